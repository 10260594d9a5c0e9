/*
 * Wraps the lookup endpoints of the parametric-data API. Every method sends its arguments as a
 * JSON POST through the inherited Post helper, including the methods named Get or Obtener. The
 * reply is deserialized into lists of entities, BaseDTO items, a single value, or an element type
 * chosen by the caller. Methods that take no arguments pass null, so the request body is the JSON
 * literal null. None of the methods keeps any state between calls.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Entity.Enums;
 
using System;
using System.Collections.Generic;

namespace Calmevia.NSIIR.ClientObjectModel
{
    public class ParametricasCOM : GeneralCOM
    {

        /// <summary>
        /// Both department filters are optional. They are sent as JSON null when omitted, together
        /// with the online flag, which defaults to true.
        /// </summary>
        public List<Municipios> ConsultarMunicipios(int? pIdDepartamento = null,
            string pCodigoDepartamento = null, bool pEsOnline = true)
        {
            var vParameters = new
            {
                pIdDepartamento = pIdDepartamento,
                pCodigoDepartamento = pCodigoDepartamento,
                pEsOnline = pEsOnline
            };


            return Post<List<Municipios>>("/api/Parametricas/ConsultarMunicipios", vParameters);

        }

        public List<TipoCancelacion> ConsultarTipoCancelacion()
        {
            return Post<List<TipoCancelacion>>("/api/Parametricas/ConsultarTipoCancelacion", null);
        } 
        public List<Departamentos> ObtenerDepartamentos(bool pEsOnline = true)
        {

            var vParameters = new
            {
                pEsOnline = pEsOnline
            };

            return Post<List<Departamentos>>("/api/Parametricas/ObtenerDepartamentos", vParameters);
        }
        

        /// <summary>
        /// The user is serialized to a JSON string before it is placed in the anonymous object, so
        /// the body carries it as a quoted string inside pUsuario rather than as a nested object.
        /// For example: {"pUsuario":"{\"...\"}","pEsOnline":true}.
        /// </summary>
        public List<CODREGIONAL> GetRegionales(Usuario pUsuario, bool pEsOnline = true)
        {
            var vParameters = new
            {
                pUsuario = Newtonsoft.Json.JsonConvert.SerializeObject(pUsuario),
                pEsOnline = pEsOnline
            };

            return Post<List<CODREGIONAL>>("/api/Parametricas/GetRegionales", vParameters);
        }
        
        public List<TiposDocumentos> ConsultarTiposDocumento()
        {

            return Post<List<TiposDocumentos>>("/api/Parametricas/ConsultarTiposDocumento", null);
        }

        /// <summary>
        /// pIdRegional is required and sent as a number, while pCodigoRegional is sent as null
        /// unless it is given.
        /// </summary>
        public List<Departamentos> ConsultarDepartamentosxUsuario(int pIdRegional, string pCodigoRegional = null)
        {
            var vParameters = new
            {
                pIdRegional = pIdRegional,
                pCodigoRegional = pCodigoRegional
            };

            return Post<List<Departamentos>>("/api/Parametricas/ConsultarDepartamentosxUsuario", vParameters);
        }

        public List<NaturalezaJuridica> ConsultarSector()
        {
            return Post<List<NaturalezaJuridica>>("/api/Parametricas/ConsultarSector", null);
        }

        public List<TipoVerificacion> ConsultarTipoVerificacion()
        {
            return Post<List<TipoVerificacion>>("/api/Parametricas/ConsultarTipoVerificacion", null);
        }

        /// <summary>
        /// This overload differs from the parameterless one by its int argument. It posts to the
        /// ById endpoint and deserializes a single item instead of a list.
        /// </summary>
        public TipoVerificacion ConsultarTipoVerificacion(int pId)
        {
            var parameters = new
            {
                pId = pId
            };
            return Post<TipoVerificacion>("/api/Parametricas/ConsultarTipoVerificacionById", parameters);

        }

        /// <summary>
        /// Any combination of code, name and id may be given. The ones left out are sent as JSON
        /// null.
        /// </summary>
        public List<ActividadesEconomicas> ConsultarActividadesEconomicas(string pCodigoActividad = null, string pNombreActividad = null, int? pIdActividad = null)
        {

            var vParameters = new
            {
                pCodigoActividad = pCodigoActividad,
                pNombreActividad = pNombreActividad,
                pIdActividad = pIdActividad
            };

            return Post<List<ActividadesEconomicas>>("/api/Parametricas/ConsultarActividadesEconomicas", vParameters);

        }

        /// <summary>
        /// pIdUsuario is a nullable decimal and is serialized as a JSON number when it is present.
        /// </summary>
        public List<Asesores> ConsultarAsesores(int? pIdRegional, decimal? pIdUsuario = null, string pCodigoRegional = null)
        {
            var vParameters = new
            {
                pIdRegional = pIdRegional,
                pIdUsuario = pIdUsuario,
                pCodigoRegional = pCodigoRegional
            };

            return Post<List<Asesores>>("/api/Parametricas/ConsultarAsesores", vParameters);
        }

        public List<EstadoVerificacion> ConsultarEstadoVerificacion()
        {

            return Post<List<EstadoVerificacion>>("/api/Parametricas/ConsultarEstadoVerificacion", null);
        }
        public List<EstadoVisita> ConsultarEstadoVisita()
        {
            return Post<List<EstadoVisita>>("/api/Parametricas/ConsultarEstadoVisita", null);
        }

        public List<BaseDTO> ConsultarEstadoAsignacion()
        {
            return Post<List<BaseDTO>>("/api/Parametricas/ConsultarEstadoAsignacion", null);
        }

        /// <summary>
        /// Both bounds of the year range are sent as given. The server builds the list of years
        /// returned as BaseDTO items.
        /// </summary>
        public List<BaseDTO> ObtenerAnios(int pAnioInicio, int pAnioFin)
        {
            var vParameters = new
            {
                pAnioInicio = pAnioInicio,
                pAnioFin = pAnioFin
            };
            return Post<List<BaseDTO>>("/api/Parametricas/ObtenerAnios", vParameters);
        }

        public List<BaseDTO> ObtenerMeses()
        {
            return Post<List<BaseDTO>>("/api/Parametricas/ObtenerMeses", null);
        }

        public List<BaseDTO> ObtenerTipoReportePorcentajeVisita()
        {
            return Post <List<BaseDTO>> ("/api/Parametricas/ObtenerTipoReportePorcentajeVisita", null);
        }

        /// <summary>
        /// The caller picks the element type, and the reply is deserialized into it with unknown
        /// JSON members ignored.
        /// </summary>
        public List<T> GetVariables<T>()
        {
            return Post<List<T>>("/api/Parametricas/GetVariables", null);
        }
        /// <summary>
        /// Unlike the list helpers, this returns a single object deserialized from the reply for
        /// the named variable.
        /// </summary>
        public T GetVariable<T>(String pNombreVariable) where T : new()
        {
            var parameters = new
            {
                pNombreVariable = pNombreVariable
            };
            return Post<T>("/api/Parametricas/GetVariable", parameters);
        }
        public List<T> GetAccionRol<T>()
        {
            return Post<List<T>>("/api/Parametricas/GetAccionRol", null);
        }
        /// <summary>
        /// The year is sent as pAnio, and the reply is deserialized into a list of the caller's
        /// chosen type.
        /// </summary>
        public List<T> GetDiasFestivos<T>(int pAnio)
        {

            var parameters = new
            {
                pAnio = pAnio
            }; 
            
            return Post<List<T>>("/api/Parametricas/GetDiasFestivos", parameters);
        }



        /// <summary>
        /// The reply body must be a JSON number so that it can be deserialized straight into
        /// decimal. If no year is given, pAnio is sent as 0.
        /// </summary>
        public decimal GetSalarioMinimo(int pAnio = 0)
        {
           var parameters = new
           {
               pAnio = pAnio
           };

           return Post<decimal>("/api/Parametricas/GetSalarioMinimo", parameters);
        }

        public List<T> GetActasDocumentosVerificacion<T>()
        {
            return Post<List<T>>("/api/Parametricas/GetActasDocumentosVerificacion", null);
        }

        public List<T> GetDocumentosRequeridosActas<T>()
        {
            return Post<List<T>>("/api/Parametricas/GetDocumentosRequeridosActas", null);
        }

        public List<T> GetLugarVisitas<T>()
        {
            return Post<List<T>>("/api/Parametricas/GetLugarVisitas", null);
        }

        public List<T> GetPersonalAutorizado<T>()
        {
            return Post<List<T>>("/api/Parametricas/GetPersonalAutorizado", null);
        }

        /// <summary>
        /// The enum value is placed in the body as pTipoActa and serialized by Newtonsoft under the
        /// enum's own settings.
        /// </summary>
        public List<T> GetOrigenDeLaVerificacion<T>(EnumTipoActa pTipoActa)
        {
            var vParameters = new
            {
                pTipoActa = pTipoActa
            };
            return Post<List<T>>("/api/Parametricas/GetOrigenDeLaVerificacion", vParameters);
        }

        public List<T> GetDescripcionDocumentosRequeridosActas<T>()
        {
            return Post<List<T>>("/api/Parametricas/GetDescripcionDocumentosRequeridosActas", null);
        }

        public List<BaseDTO> ObtenerEstadosSolicitud()
        {
            return Post<List<BaseDTO>>("/api/Parametricas/ObtenerEstadosSolicitud", null);
        }

        public List<BaseDTO> ObtenerEstadosAjuste()
        {
            return Post<List<BaseDTO>>("/api/Parametricas/ObtenerEstadosAjuste", null);
        }

        public List<BaseDTO> ObtenerTiposAjuste()
        {
            return Post<List<BaseDTO>>("/api/Parametricas/ObtenerTiposAjuste", null);
        }

        /// <summary>
        /// Sent as JSON null when no adjustment type is given.
        /// </summary>
        public List<BaseDTO> ObtenerConceptosAjuste(string pIdTipoAjuste = null)
        {
            var vParameters = new
            {
                pIdTipoAjuste = pIdTipoAjuste
            };

            return Post<List<BaseDTO>>("/api/Parametricas/ObtenerConceptosAjuste", vParameters);
        }


    }
}
