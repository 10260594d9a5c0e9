/*
 * Maps a parameter row holding a code, a name, an active flag and a multiplier. It also has two
 * parallel audit sets, suffixed Server and Sync, and each set holds a user name, a user id and a
 * timestamp for both creation and change. Every column except the key is nullable, so rows with
 * missing values load and validate without error. The caller supplies the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.FactoresBasesEjecucionPresupuestal")]
    public class FactoresBasesEjecucionPresupuestal
    {
        /// <summary>
        /// EF assigns no value to this key, so callers must choose
        /// IdFactoresBasesEjecucionPresupuestal themselves and keep it unique.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int IdFactoresBasesEjecucionPresupuestal { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> Codigo { get; set; }
        [StringLength(80)]
        public string Nombre { get; set; }
        public Nullable<bool> Estado { get; set; }
        /// <summary>
        /// Codigo uses the numeric column type, but Multiplicador has no such annotation, so its
        /// precision comes from EF's default decimal mapping.
        /// </summary>
        public Nullable<decimal> Multiplicador { get; set; }
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }
        public Nullable<System.DateTime> FechaCreaServer { get; set; }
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
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaSync { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaSync { get; set; }
    }
}
