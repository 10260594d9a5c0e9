/*
 * Declares the verification planning operations. They insert and read
 * InformacionInexactosNuevoUGPP records, insert and modify InformacionInexactos, and check a
 * document type and number. They also build the VerificacionRazonSocialDTO of a programmed visit,
 * validate actions on a consolidated record, and provide a filtered listing.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.Utilities.Exceptions;
using System.Linq;
using System;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IPlanearVerificacionBLL
    {
        InformacionInexactosNuevoUGPP InsertarPlanearVerificacion(InformacionInexactosNuevoUGPP pInformacion);

        /// <summary>
        /// pIdProgramacionVisita is optional and defaults to 0.
        /// </summary>
        InformacionInexactoConsolidadoUGPPDTO ConsultarPlanearVerificacion(int pIdInformacionInexactosNuevoUGPP, int pIdProgramacionVisita = 0);

        InformacionInexactos InsertarInformacionInexactos(InformacionInexactos pInformacion);

        bool VerificarPlanearVerificacion(int pIdTipoDocumento, string pNumeroIdentificacion);

        InformacionInexactos ModificarInformacionInexactos(Entity.Entities.InformacionInexactos pInformacion);

        /// <summary>
        /// Same optional pIdProgramacionVisita defaulting to 0 as ConsultarPlanearVerificacion.
        /// </summary>
        InformacionInexactoConsolidadoUGPPDTO ConsultarInformacionInexactosUGPP(int pIdInformacionInexactosUGPP, int pIdProgramacionVisita = 0);

        VerificacionRazonSocialDTO GetVisitaVerificacion(int pIdInformacionInexactosUGPP, int pIdProgramacion, bool pEsOrigenDorvenia);

        void ValidarAccionesVerificacion(InformacionInexactoConsolidadoUGPPDTO pInformacion);

        /// <summary>
        /// Overload by parameter list: year and month are nullable, while the regional,
        /// identification, name, state, user and two decimal values must all be passed.
        /// </summary>
        System.Collections.Generic.List<InformacionInexactosNuevoUGPPDTO> ConsultarInformacionInexactosUGPP(int? pAnio, int? pMes, string pIdRegional, string pNumeroIdentificacion,
            string pRazonSocial, string pIdEstadoVerificacion, long pIdUsuario, decimal pValor1, decimal pValor2);
    }
}
