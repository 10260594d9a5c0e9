/*
 * Manages transfer records through the shared unit of work. Trasladar stores a new transfer as
 * unauthorized and dated today. GetPorAutorizar lists a regional's pending transfers. Autorizar
 * marks one authorized and sets its linked verification visit to the state named CERRADA. Changes
 * go through the repositories' Create and Update calls.
 */
using Calmevia.NSIIR.Business.Api.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    public class TrasladoBLL : ITrasladoBLL
    {
        private readonly UnitOfWork.UnitOfWork uoW;

        public TrasladoBLL(UnitOfWork.UnitOfWork pUoW)
        {
            this.uoW = pUoW;
        }

        public Traslado Autorizar(int pIdTraslado)
        {
            // Yields null for an unknown id, in which case nothing is updated and null is
            // returned.
            var vTr = uoW.TrasladoRepository.FindBy(x => x.IdTraslado == pIdTraslado).FirstOrDefault();
            if (vTr != null)
            {
                vTr.Autorizado = true;
                uoW.TrasladoRepository.Update(vTr);

                //Cambiar estado visita asociada a cerrada
                var vVisita = uoW.VisitaVerificacionRepository.FindBy(x => x.IdVisitaVerificacion == vTr.IdVisitaVerificacion).FirstOrDefault();
                // If no state is named CERRADA, FirstOrDefault gives the default id value.
                vVisita.IdEstadoVisita = uoW.EstadoVisitaRepository.FindBy(x => x.NombreEstadoVisita=="CERRADA").Select(x => x.IdEstadoVisita).FirstOrDefault();
                uoW.VisitaVerificacionRepository.Update(vVisita);
            }
            return vTr;
        }

        public Traslado FindByDocumentoIdentificacion(string pDocumentoIdentificacion)
        {
            // Matches the given value against RazonSocialDocumento and returns the first hit or
            // null.
            return uoW.TrasladoRepository.FindBy(x => x.RazonSocialDocumento == pDocumentoIdentificacion).FirstOrDefault();
        }

        public List<Traslado> GetPorAutorizar(string pCodigoRegional)
        {
            return uoW.TrasladoRepository.FindBy(x => x.CodigoRegional==pCodigoRegional && x.Autorizado == false).ToList();
        }

        public Traslado Trasladar(Traslado pTraslado)
        {
            // New transfers always start unauthorized, so they show in GetPorAutorizar until
            // Autorizar runs. Today carries no time of day.
            pTraslado.Autorizado = false;
            pTraslado.Fecha = System.DateTime.Today;
            uoW.TrasladoRepository.Create(pTraslado);
            return pTraslado;
        }
    }
}
