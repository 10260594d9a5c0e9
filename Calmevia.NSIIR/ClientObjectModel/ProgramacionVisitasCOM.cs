/*
 * Wraps the ProgramacionVisitas actions for scheduling visits, reading calendars and checking
 * availability. Each method builds an anonymous body from its arguments and sends it through the
 * inherited Post. The result comes back as T or List<T>, whichever the caller chooses. No state is
 * kept between calls beyond the constant path prefix. Several bodies rename their arguments, so
 * the property name, not the parameter name, is what the service receives.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;

namespace Calmevia.NSIIR.ClientObjectModel
{
    public class ProgramacionVisitasCOM : GeneralCOM
    {
        private const string component_api = "/api/ProgramacionVisitas/";

        public T ValidarProgramacionxDia<T>(DateTime pFecha, string pUser) where T : new()
        {
            var loBodyMessage = new
            {
                pUser = pUser,
                pFecha = pFecha
            };
            // The date goes as a DateTime here, while ValidarDisponibilidadxDia takes its date
            // already as a string.
            return Post<T>(component_api + "ValidarProgramacionxDia", loBodyMessage);
        }

        public List<T> ConsultarVisitasRegistroxAnio<T>(int pIdAnio, int pIdMes, long pIdasesor, DateTime? pFecha = null) where T : new()
        {
            // Body names differ from parameter names: pIdAnio goes as pAnio, pIdMes as pMes and
            // pIdasesor as pAsesor. pFecha defaults to null and is passed through as null.
            var loBodyMessage = new
            {
                pAnio = pIdAnio,
                pMes = pIdMes,
                pAsesor = pIdasesor,
                pFecha = pFecha
            };
            return Post<List<T>>(component_api + "ConsultarVisitasRegistroxAnio", loBodyMessage);
        }


        public List<T> ConsultarVisitas<T>(int pAnio, int pMes) where T : new()
        {

            var loBodyMessage = new
            {
                pAnio= pAnio,
                pMes = pMes
            };
            return Post<List<T>>(component_api + "ConsultarVisitas", loBodyMessage);
        }

        public List<T> ConsultarRazonSocialCU29<T>(long pIdUsuario) where T : new()
        {

            var loBodyMessage = new
            {
                pIdUsuario= pIdUsuario
            };
            return Post<List<T>>(component_api + "ConsultarRazonSocialCU29", loBodyMessage);
        }

        public List<T> ConsultarRazonSocial<T>() where T : new()
        {

            // The only call in these classes that posts a null body; this action takes no filters.
            return Post<List<T>>(component_api + "ConsultarRazonSocial", null);
        }

        public T ValidarDisponibilidadxDia<T>(string pFecha, long pIdUsuario) where T : new()
        {

            // pFecha is passed as the caller's string, so its format is whatever the caller built.
            var loBodyMessage = new
            {
                pFecha  =pFecha,
                pIdUsuario= pIdUsuario
            };
            return Post<T>(component_api + "ValidarDisponibilidadxDia", loBodyMessage);
        }

        public T ConsultarProgramacionVisitas<T>(int pId) where T : new()
        {

            var loBodyMessage = new
            {
                pId = pId
            };
            return Post<T>(component_api + "ConsultarProgramacionVisitas", loBodyMessage);
        }

        public T ValidarDisponibilidadxHora<T>(int pIdprogramacionvisita, string pFecha, string pHoraInicial, string pHoraFinal, long pIdusuario) where T : new()
        {

            // pIdprogramacionvisita goes as pId, and the hour fields are spelled phoraInicial and
            // phoraFinal with a lowercase h.
            var loBodyMessage = new
            {
                pId = pIdprogramacionvisita,
                pFecha = pFecha,
                phoraInicial = pHoraInicial,
                phoraFinal = pHoraFinal,
                pIdusuario = pIdusuario
            };
            return Post<T>(component_api + "ValidarDisponibilidadxHora", loBodyMessage);
        }

        public T AgregarVisitas<T>(ProgramacionVisitaDTO pV) where T : new()
        {
            // The action is GuardaVisitas, not a name matching the method; the DTO is posted as it
            // is.
            return Post<T>(component_api + "GuardaVisitas", pV);
        }     

        public List<T> ConsultarVisitasRegistro<T>(string pIdRegional,long pIdAsesor, int? pAnio = null, int? pMes = null, DateTime? pFecha = null ) where T : new()
        {

            // Year, month and date default to null and go through as null, while regional and
            // advisor are always part of the body.
            var loBodyMessage = new
            {
                pAnio = pAnio,
                pMes = pMes,
                pIdRegional = pIdRegional,
                pIdAsesor = pIdAsesor,
                pFecha=pFecha
            };

            return Post<List<T>>(component_api + "ConsultarVisitasRegistro", loBodyMessage);
        }

        public T ReprogramarVisitas<T>(ProgramacionVisitaDTO pV) where T : new()
        {
            // Posts the whole DTO unchanged, like AgregarVisitas, but to the ReprogramarVisitas
            // action.
            return Post<T>(component_api + "ReprogramarVisitas", pV);
        }

        public List<T> ConsultarDisponibilidadDias<T>(int pAnio, int pMes, long? pIdAsesor= null,string pIdRegional =null ) where T : new()
        {
            // Advisor and regional default to null. ConsultarDiasVencidos takes the same four
            // arguments and builds the same body for a different action.
            var loBodyMessage = new
            {
                pAnio = pAnio,
                pMes = pMes,
                pIdAsesor = pIdAsesor,
                 pIdRegional= pIdRegional
            };

            return Post<List<T>>(component_api + "ConsultarDisponibilidadDias", loBodyMessage);
        }

        public T ValidarConsolidadoUgpp<T>(int pIdRazon) where T : new()
        {

            var loBodyMessage = new
            {
                pIdRazon = pIdRazon
            };
            return Post<T>(component_api + "ValidarConsolidadoUgpp", loBodyMessage);
        }

        public List<T> ConsultarDiasFestivos<T>(int pAnio) where T : new()
        {
            var loBodyMessage = new
            {
                pAnio = pAnio
            };

            // Only the year is sent, so the result covers the whole year rather than a month.
            return Post<List<T>>(component_api + "ConsultarDiasFestivos", loBodyMessage);
        }

        public List<T> ConsultarDiasVencidos<T>(int pAnio, int pMes, long? pIdAsesor = null, string pIdRegional = null) where T : new()
        {
            var loBodyMessage = new
            {
                pAnio = pAnio,
                pMes = pMes,
                pIdAsesor = pIdAsesor,
                pIdRegional = pIdRegional
            };

            return Post<List<T>>(component_api + "ConsultarDiasVencidos", loBodyMessage);
        }

        public T ValidarProgramacionxDiaEdita<T>(DateTime pFecha, string pUser) where T : new()
        {
            // Carries the same two fields as ValidarProgramacionxDia but goes to the Edita action;
            // only the order of properties differs.
            var loBodyMessage = new
            {
                pFecha = pFecha,
                pUser = pUser
            };
            return Post<T>(component_api + "ValidarProgramacionxDiaEdita", loBodyMessage);
        }

        public T ValidarRazonSocialxEvento<T>(long pIdUsuario, int pIdRazon) where T : new()
        {

            // Both ids go under their own parameter names, unlike the renamed fields elsewhere in
            // this class.
            var loBodyMessage = new
            {
                pIdUsuario = pIdUsuario,
                pIdRazon = pIdRazon
            };
            return Post<T>(component_api + "ValidarRazonSocialxEvento", loBodyMessage);
        }
      
       
    }
}
