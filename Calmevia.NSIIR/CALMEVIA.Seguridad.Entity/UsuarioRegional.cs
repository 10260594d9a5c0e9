/*
 * Maps a SEG.UsuarioRegional row that links a user id to an int regional id and keeps the
 * regional's code and name beside it. It records the creating user, the last modifier's id and the
 * modification time, and UsuarioRegionales navigates to the user.
 */
using CALMEVIA.Seguridad.Entity;
using Calmevia.NSIIR.Entity.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace CALMEVIA.Seguridad.Entity
{
    [Table("SEG.UsuarioRegional")]
    public class UsuarioRegional
    {
        [Key]
        public long IdUsuarioRegional { get; set; }

        public int IdRegional { get; set; }

        public long IdUsuario { get; set; }

        public string CodigoRegional { get; set; }

        public string NombreRegional { get; set; }

        public long? IdUsuarioModifica { get; set; }
        
        public string UsuarioCrea { get; set; }

        public DateTime? FechaModifica { get; set; }

        public virtual Usuario UsuarioRegionales { get; set; }
    }
}
