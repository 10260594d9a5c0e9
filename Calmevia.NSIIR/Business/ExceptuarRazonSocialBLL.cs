/*
 * Looks up and stores ExceptuarRazonSocial records, and lists report sections and label templates,
 * all through the shared UnitOfWork repositories. No exception is caught or wrapped here, so
 * repository errors reach the caller as thrown.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    public class ExceptuarRazonSocialBLL : IExceptuarRazonSocialBLL
    {
        private UnitOfWork.UnitOfWork uoW;

        /// <summary>
        /// constructor para BLL
        /// </summary>
        /// <param name="unitOfWork">objeto base de todos los constructores de BLL que define la conexion a la bd</param>
        public ExceptuarRazonSocialBLL(UnitOfWork.UnitOfWork unitOfWork)
        {
            this.uoW = unitOfWork;
        }

        public ExceptuarRazonSocial ConsultarERS(string pNumeroDocumentoExoneracion)
        {
            // Returns the first match on the exemption document number, or null when nothing
            // matches.
            return uoW.ExceptuarRazonSocialRepository
                .FindBy(a => a.NumeroDocumentoExoneracion == pNumeroDocumentoExoneracion)
                .FirstOrDefault();
        }

        public int CrearERS(ExceptuarRazonSocial pERS)
        {
            // Creation goes through Update, and the id is then read from the same pERS object, so
            // it is whatever key the entity holds once Update returns.
            uoW.ExceptuarRazonSocialRepository.Update(pERS);
            return pERS.IdExceptuarRazonSocial;
        }

        public List<PlantillaReporte> ObtieneSeciones()
        {
            return uoW.PlantillaReporteRepository.FindBy().ToList();
        }

        public List<EtiquetaPlantilla> ObtenerEtiquetas()
        {
            return uoW.EtiquetaPlantillaRepository.FindBy().ToList();
        }
    }
}
