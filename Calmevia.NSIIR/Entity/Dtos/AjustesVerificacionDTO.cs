/*
 * Carries one adjustment request tied to a visit by IdVisitaVerificacion. Each id for type,
 * concept and request state travels with its display name. It also holds the justification, the
 * server audit fields and a FileStatus string. Attached files are kept as
 * ArchivoAjustesVerificacion entities, not as ArchivoAjustesVerificacionDTO.
 */
using System;
using System.Collections.Generic;
using Calmevia.NSIIR.Entity.Entities;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class AjustesVerificacionDTO
    {
        public int IdAjusteVerificacion { get; set; }
        public int IdVisitaVerificacion { get; set; }
        public int IdTipoAjuste { get; set; }
        public string NombreTipoAjuste { get; set; }
        public int IdConceptoAjuste { get; set; }
        public string NombreConceptoAjuste { get; set; }
        public int IdEstadoSolicitudAjuste { get; set; }
        public string NombreEstadoSolicitudAjuste { get; set; }
        public string Justificacion { get; set; }
      
        public string UsuarioCreaServer { get; set; }
        public DateTime FechaCreaServer { get; set; }
       
        public string UsuarioModificaServer { get; set; }
        public DateTime? FechaModificaServer { get; set; }
  
        public decimal? IdUsuarioCreaServer { get; set; }
    
        public decimal? IdUsuarioModificaServer { get; set; }



        public AjustesVerificacionDTO()
        {
            // The file set starts as an empty HashSet, so callers can add or count attachments on
            // a new instance without a null check.
            ArchivoAjustesVerificacion = new HashSet<ArchivoAjustesVerificacion>();
        }

        public virtual ICollection<ArchivoAjustesVerificacion> ArchivoAjustesVerificacion { get; set; }
        public string FileStatus { get; set; }
    }
}
