/*
 * Maps SEG.DatosAdicionalesUsuarioProteccion, a user's extra profile: professional type,
 * authorizing entity, branch, area of interest, profile and profession. Each is held as a long id
 * with a copied name and, for several, a copied code, alongside yes/no flags and free-text
 * observations. The long ids are non-nullable, so every row stores all of them, with 0 when unset.
 * Properties marked with Column use camelCase names, while the copied code and name fields map
 * under their own property names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SEG.DatosAdicionalesUsuarioProteccion")]
    public class DatosAdicionalesUsuarioProteccion
    {
        [Key]
        [Column("idUsuarioDatosProteccion")]
        public int IdUsuarioDatosProteccion { get; set; }

        [Column("idUsuario")]
        public long IdUsuario { get; set; }

        [Column("idTipoProfesional")]
        public long IdTipoProfesional { get; set; }

        [StringLength(256)]
        public string NombreTipoProfesional { get; set; }

        [Column("idEntidadAutoriza")]
        public long IdEntidadAutoriza { get; set; }

        [StringLength(50)]
        public string CodigoEntidadAutoriza { get; set; }

        [StringLength(256)]
        public string NombreEntidadAutoriza { get; set; }

        [Column("idSucursal")]
        public long IdSucursal { get; set; }

        /// <summary>
        /// CodigoSucursal allows at most 7 characters, tighter than the 50 allowed for the other
        /// code fields.
        /// </summary>
        [StringLength(7)]
        public string CodigoSucursal { get; set; }

        [StringLength(256)]
        public string NombreSucursal { get; set; }

        [Column("idAreaInteres")]
        public long IdAreaInteres { get; set; }

        [StringLength(50)]
        public string CodigoAreaInteres { get; set; }

        [StringLength(256)]
        public string NombreAreaInteres { get; set; }

        [Column("estadoAdopciones")]
        public bool EstadoAdopciones { get; set; }

        [Column("ejerceLaboresProfesionalesSIM")]
        public bool EjerceLaboresProfesionalesSIM { get; set; }

        [Column("idPerfil")]
        public long IdPerfil { get; set; }

        [StringLength(50)]
        public string CodigoPerfil { get; set; }

        [StringLength(256)]
        public string NombrePerfil { get; set; }

        [Column("idProfesion")]
        public long IdProfesion { get; set; }

        [StringLength(256)]
        public string NombreProfesion { get; set; }

        [Column("esCoordinadorCentroZonal")]
        public bool EsCoordinadorCentroZonal { get; set; }

        [Column("permiteActualizacionesOtrasRegionales")]
        public bool PermiteActualizacionesOtrasRegionales { get; set; }

        /// <summary>
        /// ObservacionesUsuario is capped at 4000 characters.
        /// </summary>
        [Column("observacionesUsuario")]
        [StringLength(4000)]
        public string ObservacionesUsuario { get; set; }

        [Column("estadoSIM")]
        public bool EstadoSIM { get; set; }
    }
}
