/*
 * Data holder for one audit entry, every field prefixed AUD; all but AUDFecha are strings, and
 * nothing here fills or checks them.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
public class AuditoriaDTO
   {
        public string AUDAplicacion { get; set; } 
        public string AUDTipoAuditoria { get; set; } 
        public string AUDEntidad { get; set; } 
        public string AUDPrograma { get; set; } 
        public string AUDComponente { get; set; } 
        /// <summary>
        /// The only non-string field, and not nullable, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime AUDFecha { get; set; } 
        public string AUDUsuario { get; set; } 
        public string AUDMaquina { get; set; } 
        public string AUDContenido { get; set; } 
        public string AUDComprobacion { get; set; } 
        public string AUDTipo { get; set; } 
        public string AUDClienteIntercambio { get; set; } 
        public string AUDPila { get; set; } 
        public string AUDCodigo { get; set; } 
    }
}
