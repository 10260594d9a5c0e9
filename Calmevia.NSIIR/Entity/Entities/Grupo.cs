/*
 * Maps SEG.Grupo with its key and two optional numeric references.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SEG.Grupo")]
    public class Grupo
    {
        [Key]
        [Column("idGrupo")]
        public long IdGrupo { get; set; }

        public long? IdUnidadNegocio { get; set; }

        public long? AsignadoA { get; set; }
    }
}
