    /*
     * Sends assignment filters (regional, year, month, state, adviser) as a JSON POST through the
     * inherited helper and returns the reply as a list of the caller's chosen element type.
     */
    using Calmevia.NSIIR.Entity.Entities;
    using System.Collections.Generic;
    
    namespace Calmevia.NSIIR.ClientObjectModel
    {
        public class AsignacionCOM : GeneralCOM
        {
            public List<T> ConsultarAsignaciones<T>(string pIdRegional, int? pAnio, int? pMes, string pIdEstado, long pIdasesor = 0)
            {
    
                // Property names of this anonymous object become the JSON keys, so pIdasesor is
                // sent as "pIdAsesor". When the adviser is left out it is sent as 0, and a null
                // year or month is sent as JSON null.
                var vParameters = new
                {
                    pIdRegional = pIdRegional,
                    pAnio = pAnio,
                    pMes = pMes,
                    pIdEstado = pIdEstado,
                    pIdAsesor = pIdasesor
                };
    
                return Post<List<T>>("/api/Asignacion/ConsultarAsignaciones", vParameters);
    
            }
        }
    }
