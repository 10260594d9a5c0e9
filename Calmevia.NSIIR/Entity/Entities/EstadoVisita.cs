/*
 * Maps a visit-status catalog row to an Entity Framework entity, with audit fields recording who
 * created it and who last changed it, and a one-to-many link to the VisitaVerificacion rows that
 * carry this status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.EstadoVisita")]
    public class EstadoVisita
    {
        /// <summary>
        /// The collection starts empty so that a new status can take child rows through Add before
        /// anything is loaded.
        /// </summary>
        public EstadoVisita()
        {
            this.VisitaVerificacion = new HashSet<VisitaVerificacion>();
        }

        [Key]
        public int IdEstadoVisita { get; set; }
        [Required]
        [StringLength(75)]
        public string NombreEstadoVisita { get; set; }
        public bool Estado { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }
        public System.DateTime FechaCrea { get; set; }
        [StringLength(250)]
        public string UsuarioModifica { get; set; }
        public Nullable<System.DateTime> FechaModifica { get; set; }
    
        public virtual ICollection<VisitaVerificacion> VisitaVerificacion { get; set; }
    }
}
