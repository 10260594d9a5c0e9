/*
 * Join entity for the SEG.ObjNegocioProgramaAplicacion table, linking one ObjNegocioPrograma to
 * one Aplicacion through IdObjNegocioPrograma and IdAplicacion, with a separate long key of its
 * own.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("SEG.ObjNegocioProgramaAplicacion")]
    public partial class ObjNegocioProgramaAplicacion
    {
        [Key]
        public long IdObjNegocioProgramaAplicacion { get; set; }
        public long IdObjNegocioPrograma { get; set; }
        public long IdAplicacion { get; set; }
    
        public virtual Aplicacion Aplicacion { get; set; }
        public virtual ObjNegocioPrograma ObjNegocioPrograma { get; set; }
    }
}
