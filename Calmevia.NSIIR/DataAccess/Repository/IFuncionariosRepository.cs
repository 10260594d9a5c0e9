/*
 * Declares two lookups of officials as FuncionariosDTO lists: one by the regional's name and one
 * by its code.
 */
using System.Collections.Generic;
using Calmevia.NSIIR.Entity.Dtos;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    public interface IFuncionariosRepository
    {
        List<FuncionariosDTO> GetFuncionariosSIREC(string pNombreRegional);

        List<FuncionariosDTO> GetFuncionariosSIRECCodigo(string pCodRegional);
    }
}
