/*
 * Passes a regional name straight to the funcionarios repository and returns its DTO list
 * unchanged, holding only the unit of work given to the constructor.
 */
using Calmevia.NSIIR.Business.Api.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Dtos;
using System.Collections.Generic;

namespace Calmevia.NSIIR.Business
{
    public class FuncionariosBLL : IFuncionariosBLL
    {
        private UnitOfWork.UnitOfWork uoW;

        public FuncionariosBLL(UnitOfWork.UnitOfWork unitOfWork)
        {
            uoW = unitOfWork;
        }

        public List<FuncionariosDTO> GetFuncionariosSIREC(string pNombreRegional)
        {
            return uoW.FuncionariosRepository.GetFuncionariosSIREC(pNombreRegional);
        }

    }
}
