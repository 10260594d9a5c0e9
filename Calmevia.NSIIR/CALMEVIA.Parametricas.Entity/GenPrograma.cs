/*
 * Declares the class AreasDeInteres but maps it to the GenPrograma table. It describes a program
 * entry with its name, description, type, default option, log and report settings, plus audit
 * date, user and type fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace CALMEVIA.Parametricas.Entity
{
    [Table("GenPrograma")]
    public class AreasDeInteres
    {
        public Nullable<DateTime> fechaAuditoria { get; set; }

       
        [StringLength(128)]
        public string usuarioAuditoria { get; set; }

       
        /// <summary>
        /// Single-character code; its allowed values are not constrained here.
        /// </summary>
        [StringLength(1)]
        public string tipoAuditoria { get; set; }

        /// <summary>
        /// Mapped to a SQL numeric column instead of the default type for a decimal property.
        /// </summary>
        [Key]
        [Column(TypeName="numeric")]
        public decimal idGenPrograma { get; set; }

        [StringLength(128)]
        [Required]
        public string nombrePrograma { get; set; }

        [StringLength(128)]
        [Required]
        public string descripcion { get; set; }

        [Required]
        [StringLength(15)]
        public string tipoPrograma { get; set; }

        /// <summary>
        /// Single-character and required; the accepted values are not checked in this class.
        /// </summary>
        [Required]
        [StringLength(1)]
        public string opcionDefecto { get; set; }

        [StringLength(255)]
        public string generaLog { get; set; }

        public bool requiereAdjuntarArchivo { get; set; }

        [StringLength(255)]
        public string parametrosReportes { get; set; }
    }

}
