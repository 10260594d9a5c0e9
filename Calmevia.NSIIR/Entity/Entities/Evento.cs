/*
 * Maps an event catalog row whose key is chosen by the caller, with audit fields and a one-to-many
 * link to the ProgramacionVisita rows that reference the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.Evento")]
    public class Evento
    {
        public Evento()
        {
            this.ProgramacionVisita = new HashSet<ProgramacionVisita>();
        }

        /// <summary>
        /// Generation is turned off, so an insert must set a unique IdEvento itself. A row left at
        /// 0 saves with key 0, and a second insert with the same value fails on the primary key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int IdEvento { get; set; }
        [Required]
        [StringLength(250)]
        public string NombreEvento { get; set; }
        [StringLength(255)]
        public string Descripcion { get; set; }
        public bool Estado { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }
        public System.DateTime FechaCrea { get; set; }
        [StringLength(250)]
        public string UsuarioModifica { get; set; }
        public Nullable<System.DateTime> FechaModifica { get; set; }
    
        public virtual ICollection<ProgramacionVisita> ProgramacionVisita { get; set; }
    }
}
