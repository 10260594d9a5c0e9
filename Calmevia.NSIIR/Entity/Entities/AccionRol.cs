/*
 * Holds one role's permissions on a menu entry as four separate flags for create, edit, query and
 * delete, keyed by IdPermisoRol and tied to both a web program code and an app program code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.AccionRol")]
    public partial class AccionRol
    {
        
        [Key]
        public int IdPermisoRol { get; set; }
        public int IdMenuMTS { get; set; }
        /// <summary>
        /// Required rejects null and, by default, empty strings during validation, and StringLength
        /// caps each program code at 250 characters.
        /// </summary>
        [Required]
        [StringLength(250)]
        public string CodigoProgramaWeb { get; set; }
        [Required]
        [StringLength(250)]
        public string CodigoProgramaApp { get; set; }
        [Required]
        [StringLength(50)]
        public string CodigoRol { get; set; }
        [StringLength(100)]
        public string NombreRol { get; set; }
        public bool Crear { get; set; }
        public bool Editar { get; set; }
        public bool Consultar { get; set; }
        public bool Eliminar { get; set; }

    }
}
