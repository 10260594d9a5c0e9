/*
 * Declares one parameterless query returning TipoBeneficioLeyDTO items.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface ITipoBeneficioLeyBLL
    {
        List<TipoBeneficioLeyDTO> ConsultarTipoBeneficioLey();
    }
}
