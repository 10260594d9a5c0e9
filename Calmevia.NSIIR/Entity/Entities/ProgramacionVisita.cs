/*
 * Maps one row of the Verificacion.ProgramacionVisita table for Entity Framework. Each row is a
 * scheduled visit with a date, start and end times, advisor identifiers and a description, tied to
 * an Evento and an InformacionInexactoConsolidadoUGPP and holding a set of VisitaVerificacion
 * children. Times are kept as nullable TimeSpan values and mirrored as nullable tick counts so a
 * JSON serializer can rebuild them. Audit data appears twice, once with a Server suffix and once
 * with a Sync suffix.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.ProgramacionVisita")]
    public class ProgramacionVisita
    {
        public ProgramacionVisita()
        {
            // Starts the child collection empty rather than null, so visits can be added to a new
            // schedule before it is saved; a caller can still assign null through the setter.
            this.VisitaVerificacion = new HashSet<VisitaVerificacion>();
        }

        [Key]
        public int IdProgramacionVisita { get; set; }
        [StringLength(250)]
        public string IdProgramacionVisitaSync { get; set; }
        public int IdInformacionInexactoConsolidadoUGPP { get; set; }
        [StringLength(250)]
        public string IdInformacionInexactoConsolidadoUGPPSync { get; set; }
        public int IdEvento { get; set; }
        /// <summary>
        /// IdAsesor is a long and CodigoAsesor a string of up to 50 characters; no navigation
        /// property is declared for either, so here they are plain stored values.
        /// </summary>
        public long IdAsesor { get; set; }
        [StringLength(50)]
        public string CodigoAsesor { get; set; }
        /// <summary>
        /// The SQL date column keeps only the calendar day, so any time part set on Fecha is
        /// dropped on save; HoraInicial and HoraFinal carry the times.
        /// </summary>
        [Column(TypeName = "date")]
        public System.DateTime? Fecha { get; set; }
        /// <summary>
        /// HoraInicialTicks reads and writes this same value, so setting either one overwrites the
        /// other. For example, 08:30 becomes 306,000,000,000 ticks (8.5 hours at 36,000,000,000
        /// ticks per hour) and converts back the same way, and null maps to null in both
        /// directions.
        /// </summary>
        public TimeSpan? HoraInicial { get; set; }

        // Descomposición de la propiedad en sus primitivos para que Json pueda recomponer el objeto sin errores de serialización
        // Fuente: http://stackoverflow.com/questions/9920131/json-net-unable-to-get-json-serializer-to-ignore-readonly-private-properties-a
        // Fuente: http://stackoverflow.com/questions/4543092/any-limitations-with-timespan-milliseconds-with-wcf-services
        // Fuente: http://stackoverflow.com/questions/7993265/wcf-returning-a-timespan-value-loses-some-of-the-properties
        public long? HoraInicialTicks { get { var tod = HoraInicial; return (tod == null) ? (long?)null : tod.Value.Ticks; } set { HoraInicial = (value == null) ? (TimeSpan?)null : TimeSpan.FromTicks(value.Value); } }

        /// <summary>
        /// Paired with HoraFinalTicks the same way HoraInicial is paired with HoraInicialTicks;
        /// nothing in this class checks that HoraFinal is later than HoraInicial.
        /// </summary>
        public TimeSpan? HoraFinal { get; set; }

        // Descomposición de la propiedad en sus primitivos para que Json pueda recomponer el objeto sin errores de serialización
        // Fuente: http://stackoverflow.com/questions/9920131/json-net-unable-to-get-json-serializer-to-ignore-readonly-private-properties-a
        // Fuente: http://stackoverflow.com/questions/4543092/any-limitations-with-timespan-milliseconds-with-wcf-services
        // Fuente: http://stackoverflow.com/questions/7993265/wcf-returning-a-timespan-value-loses-some-of-the-properties
        public long? HoraFinalTicks { get { var tod = HoraFinal; return (tod == null) ? (long?)null : tod.Value.Ticks; } set { HoraFinal = (value == null) ? (TimeSpan?)null : TimeSpan.FromTicks(value.Value); } }


        /// <summary>
        /// [Required] rejects null, empty and whitespace-only text during validation, and
        /// [StringLength] rejects any value over 500 characters.
        /// </summary>
        [Required]
        [StringLength(500)]
        public string Descripcion { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }
        public System.DateTime FechaCreaServer { get; set; }
        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }
        public Nullable<System.DateTime> FechaModificaServer { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaServer { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaServer { get; set; }
        [StringLength(250)]
        public string UsuarioCreaSync { get; set; }
        public Nullable<System.DateTime> FechaCreaSync { get; set; }
        [StringLength(250)]
        public string UsuarioModificaSync { get; set; }
        public Nullable<System.DateTime> FechaModificaSync { get; set; }
        public Nullable<int> IdProgramacionVisitaServer { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaSync { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaSync { get; set; }
    
        public virtual Evento Evento { get; set; }
        public virtual InformacionInexactoConsolidadoUGPP InformacionInexactoConsolidadoUGPP { get; set; }
        public virtual ICollection<VisitaVerificacion> VisitaVerificacion { get; set; }
    }
}
