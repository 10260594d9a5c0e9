/*
 * Carries one detail entry of an adjustment request, linked by IdAjusteVerificacion. It holds the
 * state it sets with its name, the justification, the acting user with name and email, the action
 * text and the server audit fields. Files for this entry are kept as
 * ArchivoDetallesAjustesVerificacion entities.
 */
using System;
using System.Collections.Generic;
using Calmevia.NSIIR.Entity.Entities;


namespace Calmevia.NSIIR.Entity.Dtos
{
    public class DetallesAjustesVerificacionDTO
    {
        public DetallesAjustesVerificacionDTO()
        {
            // Starts the attachment set empty rather than null; as a HashSet it ignores an item
            // already present by equality.
            ArchivoDetallesAjustesVerificacion = new HashSet<ArchivoDetallesAjustesVerificacion>();
        }
        public int IdDetalleAjusteVerificacion { get; set; }
        public int IdAjusteVerificacion { get; set; }
        public int IdEstadoSolicitudAjuste { get; set; }
        public string NombreEstadoSolicitudAjuste { get; set; }
        public string Justificacion { get; set; }
        public string UsuarioDetalleAjuste { get; set; }
        public string NombreUsuarioDetalleAjuste { get; set; }
        public string CorreoUsuarioDetalleAjuste { get; set; }
        public string AccionDetalleAjuste { get; set; }
        public string UsuarioCreaServer { get; set; }
        public DateTime FechaCreaServer { get; set; }
        public string UsuarioModificaServer { get; set; }
        public DateTime? FechaModificaServer { get; set; }
        public decimal? IdUsuarioCreaServer { get; set; }
        public decimal? IdUsuarioModificaServer { get; set; }

        public virtual ICollection<ArchivoDetallesAjustesVerificacion> ArchivoDetallesAjustesVerificacion { get; set; }
        public string FileStatus { get; set; }
    }
}
