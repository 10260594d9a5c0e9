/*
 * Maps one row of a trace log table with the lowercase column names given in the attributes. Every
 * text and date field is optional, and the database assigns the numeric key on insert.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("TRZ.EventoLog")]
    public class EventoLog
    {
        /// <summary>
        /// The key is a decimal over a numeric column and is filled in from the database after
        /// SaveChanges, so any value set before the insert is not written.
        /// </summary>
        [Key]
        [Column(TypeName = "numeric")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal IdEventoLog { get; set; }
        [StringLength(50)]
        [Column("aplicacion")]
        public string Aplicacion { get; set; }
        [StringLength(10)]
        [Column("tipo")]
        public string Tipo { get; set; }
        [StringLength(50)]
        [Column("maquina")]
        public string Maquina { get; set; }
        [StringLength(50)]
        [Column("programa")]
        public string Programa { get; set; }
        [StringLength(100)]
        public string ClienteIntercambio { get; set; }
        [StringLength(250)]
        [Column("componente")]
        public string Componente { get; set; }
        [Column("fecha")]
        public Nullable<System.DateTime> Fecha { get; set; }
        [StringLength(50)]
        [Column("usuario")]
        public string Usuario { get; set; }
        /// <summary>
        /// Pila and Contenido have no StringLength, unlike the other text fields, so long text in
        /// them is not rejected by length validation.
        /// </summary>
        [Column("pila")]
        public string Pila { get; set; }
        [Column("contenido")]
        public string Contenido { get; set; }
        [StringLength(100)]
        [Column("codigo")]
        public string Codigo { get; set; }
    }
}
