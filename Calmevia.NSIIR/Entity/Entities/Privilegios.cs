namespace Calmevia.NSIIR.Entity.Entities
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("SEG.Privilegios")]
    public partial class Privilegios
    {
        /// <summary>
        /// Only the key is mapped, so no other column of the table is ever read or written through
        /// this entity.
        /// </summary>
        [Key]
        public long IdPrivilegio { get; set; }
    }
}
