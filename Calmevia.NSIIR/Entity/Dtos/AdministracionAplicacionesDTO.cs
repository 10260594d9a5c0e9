using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    /// Clase que representa la Entidad de AdministracionAplicacionesDTO
    /// </summary>
    [Table("SEG.AdministracionAplicaciones")]
    public class AdministracionAplicacionesDTO
    {
        /// <summary>
        /// Obtiene o establece un valor para IdAdminAplicaciones
        /// </summary>
        [Key]
        public long IdAdminAplicaciones { get; set; }

        /// <summary>
        /// Obtiene o establece un valor para IdAplicacion
        /// </summary>
        public long IdAplicacion { get; set; }

        /// <summary>
        /// Obtiene o establece un valor para CodigoParametro
        /// </summary>
        [Required]
        [StringLength(50)]
        public string CodigoParametro { get; set; }

        /// <summary>
        /// Obtiene o establece un valor para Descripcion
        /// </summary>
        [StringLength(256)]
        public string Descripcion { get; set; }

        /// <summary>
        /// Obtiene o establece un valor para Valor
        /// </summary>
        [StringLength(256)]
        public string Valor { get; set; }

        /// <summary>
        /// Obtiene o establece un valor para Label
        /// </summary>
        [StringLength(256)]
        public string Label { get; set; }

        /// <summary>
        /// Obtiene o establece un valor para UsuarioCrea
        /// </summary>
        [Required]
        [StringLength(256)]
        public string UsuarioCrea { get; set; }

        /// <summary>
        /// Obtiene o establece un valor para FechaCrea
        /// </summary>
        public DateTime FechaCrea { get; set; }

        /// <summary>
        /// Obtiene o establece un valor para UsuarioMod
        /// </summary>
        [StringLength(256)]
        public string UsuarioMod { get; set; }

        /// <summary>
        /// Obtiene o establece un valor para FechaMod
        /// </summary>
        public DateTime? FechaMod { get; set; }

        /// <summary>
        /// Obtiene o establece un valor para Aplicacion
        /// </summary>
        public virtual Entities.Aplicacion Aplicacion { get; set; }
    }
}
