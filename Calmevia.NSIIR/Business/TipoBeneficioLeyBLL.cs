/*
 * Turns tipo-beneficio-ley entities into DTOs holding only id, code and name, using the repository
 * of the unit of work given to the constructor.
 */
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Business.IBusiness;
using System.Collections.Generic;
using System.Linq;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;

namespace Calmevia.NSIIR.Business
{
    public class TipoBeneficioLeyBLL : ITipoBeneficioLeyBLL
    {
        private UnitOfWork.UnitOfWork uoW;

        public TipoBeneficioLeyBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            uoW = pUnitOfWork;
        }

        public List<TipoBeneficioLeyDTO> ConsultarTipoBeneficioLey()
        {
            // A null filter is passed to FindBy, and ToList runs the projection once, copying
            // three fields per row.
            return uoW.TipoBeneficioLeyRepository.FindBy(null).Select(a => new TipoBeneficioLeyDTO()
            {
                IdTipoBeneficioLey = a.IdTipoBeneficioLey,
                Codigo = a.Codigo,
                NombreTipoBeneficioLey = a.NombreTipoBeneficioLey
            }).ToList();
        }
    }
}
