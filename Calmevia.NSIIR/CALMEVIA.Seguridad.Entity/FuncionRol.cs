/*
 * Maps the SEG.FuncionRol row that pairs a function id with a role id. Its NotMapped fields hold a
 * function name, a program id and a program code, which are filled outside the table and never
 * saved.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Seguridad.Entity
{
    [Table("SEG.FuncionRol")]
    public class FuncionRol
    {
        [Key]
        public long IdFuncionRol { get; set; }

        public long IdFuncion { get; set; }

        public long IdRol { get; set; }

        [NotMapped]
        [StringLength(256)]
        public string NombreFuncion { get; set; }

        [NotMapped]
        public long IdObjetoNegocioPrograma { get; set; }

        [NotMapped]
        [StringLength(256)]
        public string CodigoProgramaFuncion { get; set; }
    }
}
