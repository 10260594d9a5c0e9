/*
 * Declares one query returning FuncionariosDTO items from SIREC for a regional given by name.
 */
using Calmevia.NSIIR.Entity.Dtos;
using System.Collections.Generic;

namespace Calmevia.NSIIR.Business.Api.IBusiness
{
    public interface IFuncionariosBLL
    {
        List<FuncionariosDTO> GetFuncionariosSIREC(string pNombreRegional);
    }
}
