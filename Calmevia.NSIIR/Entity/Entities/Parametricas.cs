using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SAC.Parametricas")]
    public class Parametricas
    {
        /// <summary>
        /// Both collections start empty so callers can add to them without null checks.
        /// </summary>
        public Parametricas()
        {
            this.CamposParametricas = new HashSet<CamposParametricas>();
            this.RegistrosParametricas = new HashSet<RegistrosParametricas>();
        }

        [Key]
        public long IdParametrica { get; set; }
        /// <summary>
        /// AllowEmptyStrings = true makes validation reject null but accept "", so an empty code
        /// passes.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string CodigoParametrica { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string NombreParametrica { get; set; }
        [StringLength(1000)]
        public string DescripcionParametrica { get; set; }
        public int TipoParametrica { get; set; }
        [StringLength(100)]
        public string TablaRelacionada { get; set; }
        public bool EstadoParametrica { get; set; }
        public DateTime FechaCreacion { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string UsuarioCreacion { get; set; }
        /// <summary>
        /// Not nullable, so a value is required even when the row is first created, unlike
        /// FechaModifica in the security entities.
        /// </summary>
        public DateTime FechaModificacion { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string UsuarioModificacion { get; set; }

        public virtual ICollection<CamposParametricas> CamposParametricas { get; set; }
        public virtual ICollection<RegistrosParametricas> RegistrosParametricas { get; set; }
    }
}
