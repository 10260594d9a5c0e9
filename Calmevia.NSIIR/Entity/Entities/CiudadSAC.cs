/*
 * Maps a city row with a code, a name, an optional description, a department code and a link to
 * its DepartamentoSAC row, plus audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SAC.CiudadSAC")]
    public class CiudadSAC
    {
        [Key]
        public long IdRegistro { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string CodigoRegistro { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string NombreRegistro { get; set; }
        [StringLength(1000)]
        public string DescripcionRegistro { get; set; }
        /// <summary>
        /// The department is held twice, as an optional text code and as the required long
        /// IdRegistroDepartamento, and nothing here keeps the two in step.
        /// </summary>
        [StringLength(10)]
        public string CodigoDepartamento { get; set; }
        public long IdRegistroDepartamento { get; set; }
        public bool EstadoRegistro { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }
        public DateTime FechaCrea { get; set; }
        /// <summary>
        /// The modification user and date here are non-nullable, so they need values when the row
        /// is created; AllowEmptyStrings still accepts an empty user.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        public string UsuarioModifica { get; set; }
        public DateTime FechaModifica { get; set; }

        public virtual DepartamentoSAC DepartamentoSAC { get; set; }
    }
}
