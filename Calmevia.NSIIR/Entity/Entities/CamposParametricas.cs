/*
 * Maps one field definition belonging to a Parametricas row, with name, data type, optional state
 * and audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SAC.CamposParametricas")]
    public class CamposParametricas
    {
        [Key]
        public long IdCampo { get; set; }
        public long IdParametrica { get; set; }
        /// <summary>
        /// AllowEmptyStrings lets an empty string pass validation while null is still rejected; the
        /// same rule holds for the type and user columns below.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string NombreCampo { get; set; }
        [StringLength(1000)]
        public string DescripcionCampo { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string TipoDatoCampo { get; set; }
        /// <summary>
        /// The nullable state has three values, with null meaning none set.
        /// </summary>
        public bool? EstadoCampo { get; set; }
        public DateTime FechaCreacion { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string UsuarioCreacion { get; set; }
        public DateTime FechaModificacion { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string UsuarioModificacion { get; set; }

        public virtual Parametricas Parametricas { get; set; }
    }
}
