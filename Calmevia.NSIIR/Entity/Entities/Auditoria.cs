/*
 * Maps rows of TRZ.Auditoria, each recording which application, program and component acted, when,
 * under which user and on which machine, plus the free-text Contenido and Comprobacion. Most
 * properties are bound to lowercase column names through Column attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("TRZ.Auditoria")]
    public class Auditoria
    {
        [Key]
        [Column(TypeName = "numeric")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal IdAuditoria { get; set; }

        [Column("aplicacion")]
        [StringLength(50)]
        public string Aplicacion { get; set; }

        /// <summary>
        /// TipoAuditoria has no Column name, so it maps to a column named like the property, and it
        /// is capped at 6 characters.
        /// </summary>
        [StringLength(6)]
        public string TipoAuditoria { get; set; }

        [Column("entidad")]
        public string Entidad { get; set; }

        [Column("programa")]
        [StringLength(50)]
        public string Programa { get; set; }

        [Column("componente")]
        [StringLength(250)]
        public string Componente { get; set; }

        [Column("fecha")]
        public DateTime? Fecha { get; set; }

        [Column("usuario")]
        [StringLength(50)]
        public string Usuario { get; set; }

        [Column("maquina")]
        [StringLength(50)]
        public string Maquina { get; set; }

        [Column("contenido")]
        public string Contenido { get; set; }

        [Column("comprobacion")]
        public string Comprobacion { get; set; }
    }
}
