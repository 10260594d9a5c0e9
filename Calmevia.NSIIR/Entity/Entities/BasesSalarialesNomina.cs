/*
 * Maps one monthly payroll amount for one identified person within a verification visit, linked to
 * a FactoresBasesSalarialesNomina row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.BasesSalarialesNomina")]
    public class BasesSalarialesNomina
    {
        [Key]
        public int IdBasesSalarialesNomina { get; set; }
        public int IdVisitaVerificacion { get; set; }
        public int IdFactoresBasesSalarialesNomina { get; set; }
        /// <summary>
        /// Type, number and name are all Required, with maximum lengths of 6, 20 and 80 characters;
        /// a longer or empty value fails validation.
        /// </summary>
        [Required]
        [StringLength(6)]
        public string TipoIdentificacion { get; set; }
        [Required]
        [StringLength(20)]
        public string NumeroIdentificacion { get; set; }
        [Required]
        [StringLength(80)]
        public string NombresApellidos { get; set; }
        public int Anio { get; set; }
        public int Mes { get; set; }
        public decimal Valor { get; set; }
        public bool? Seleccionado { get; set; }
        public bool? Revisado { get; set; }
        [Required]
        [StringLength(255)]
        public string UsuarioCreaServer { get; set; }
        public DateTime FechaCreaServer { get; set; }
        [StringLength(255)]
        public string UsuarioModificaServer { get; set; }
        public DateTime? FechaModificaServer { get; set; }
        /// <summary>
        /// ForeignKey links this navigation to IdFactoresBasesSalarialesNomina. The nullable
        /// Seleccionado and Revisado flags above allow a third, unset state besides true and false.
        /// </summary>
        [ForeignKey("IdFactoresBasesSalarialesNomina")]
        public virtual FactoresBasesSalarialesNomina FactoresBasesSalarialesNomina { get; set; }
    }
}
