/*
 * Finds the business name behind a verification visit by walking from the visit to its visit
 * schedule and then to the UGPP consolidated record, each step a lookup through the unit of work.
 * The consolidated record decides where the data comes from. When it points to a new referral, the
 * name, document, regional and municipality come from that referral. Otherwise they come from the
 * UGPP record, reached through the inexact record.
 */
namespace Calmevia.NSIIR.Business
{
    using Calmevia.NSIIR.Entity.Dtos;

    public partial class LiquidacionBLL
    {
        /// <summary>
        /// La razón social detrás de una visita de verificación: la del nuevo referido de su consolidado
        /// o, si viene de DORVENIA, la del inexacto de la UGPP.
        /// </summary>
        private RazonSocialDTO RazonSocialDTO(int pIdVisitaVerificacion)
        {
            var vVisita = this.uoW.VisitaVerificacionRepository.Find(x => x.IdVisitaVerificacion == pIdVisitaVerificacion);
            var vProgramacion = this.uoW.ProgramacionVisitaRepository.Find(x => x.IdProgramacionVisita == vVisita.IdProgramacionVisita);
            var vConsolidado = this.uoW.InformacionInexactoConsolidadoUGPPRepository.Find(x => x.IdInformacionInexactoConsolidadoUGPP == vProgramacion.IdInformacionInexactoConsolidadoUGPP);
            var vRs = new RazonSocialDTO()
            {
                IdConsolidado = vConsolidado.IdInformacionInexactoConsolidadoUGPP,
                IdOrigen = vConsolidado.Origen,
                IdProgramacionVisita = vProgramacion.IdProgramacionVisita,
                Fecha = vVisita.FechaVerificacion
            };
            // The branch depends only on whether the consolidated record holds a new-referral id;
            // the Origen value copied to IdOrigen above plays no part in choosing.
            if (vConsolidado.IdInformacionInexactosNuevoUGPP != null)
            {
                var vNuevo = this.uoW.InformacionInexactosNuevoUGPPRepository.Find(x => x.IdInformacionInexactosNuevoUGPP == vConsolidado.IdInformacionInexactosNuevoUGPP);
                vRs.Origen = "NUEVO REFERIDO";
                vRs.IdEntidad = vNuevo.IdInformacionInexactosNuevoUGPP;
                vRs.NombreRazonSocial = vNuevo.RazonSocial;
                vRs.NumeroDocumento = vNuevo.NumeroIdentificacion;
                vRs.CodigoRegional = vNuevo.CodigoRegional;
                vRs.CodigoMunicipio = vNuevo.CodigoMunicipio;
            }
            else
            {
                // The UGPP data is two lookups away: the consolidated record points to an inexact
                // record, which in turn holds the id of the UGPP record.
                var vInexacto = this.uoW.InformacionInexactosRepository.Find(x => x.IdInformacionInexactos == vConsolidado.IdInformacionInexactos);
                var vUgpp = this.uoW.InformacionInexactosUGPPRepository.Find(x => x.IdInformacionInexactosUGPP == vInexacto.IdInformacionInexactosUGPP);
                vRs.Origen = "DORVENIA";
                vRs.IdEntidad = vUgpp.IdInformacionInexactosUGPP;
                vRs.NombreRazonSocial = vUgpp.RazonSocialAportante;
                vRs.NumeroDocumento = vUgpp.NumeroDocumento;
                // In this branch CodigoRegional receives the UGPP department code, and
                // NombreDepartamento is filled only here; the new-referral branch leaves it unset.
                vRs.CodigoRegional = vUgpp.CodigoDepartamento;
                vRs.CodigoMunicipio = vUgpp.CodigoMunicipio;
                vRs.NombreDepartamento = vUgpp.NombreDepartamento;
            }
            return vRs;
        }
    }
}
