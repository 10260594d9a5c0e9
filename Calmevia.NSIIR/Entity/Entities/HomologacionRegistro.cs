/*
 * Maps a SAC.HomologacionRegionales row that pairs a registry code of up to 50 characters with a
 * regional code of up to 100.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SAC.HomologacionRegionales")]
    public class HomologacionRegionales
    {
        [Key]
        public long IdHomologacionRegional { get; set; }

        /// <summary>
        /// AllowEmptyStrings lets an empty code pass Required, while null still fails.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string CodigoRegistro { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string CodigoRegional { get; set; }
    }
}
