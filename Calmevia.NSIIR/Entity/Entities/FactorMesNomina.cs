/*
 * Maps one dated monthly factor value for a verification visit, linked to a
 * FactoresBasesSalarialesNomina row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.FactorMesNomina")]
    public class FactorMesNomina
    {
        [Key]
        public int IdFactorMesNomina { get; set; }
        public int IdVisitaVerificacion { get; set; }
        public int IdFactoresBasesSalarialesNomina { get; set; }
        public int Anio { get; set; }
        public int Mes { get; set; }
        /// <summary>
        /// Fecha sits beside Anio and Mes, with no check here that they match.
        /// </summary>
        public DateTime Fecha { get; set; }
        public decimal Valor { get; set; }
        public bool? Cargado { get; set; }
        /// <summary>
        /// The creating user is Required and at most 255 characters long, while the modification
        /// user and date stay null until an edit.
        /// </summary>
        [Required]
        [StringLength(255)]
        public string UsuarioCreaServer { get; set; }
        public DateTime FechaCreaServer { get; set; }
        [StringLength(255)]
        public string UsuarioModificaServer { get; set; }
        public DateTime? FechaModificaServer { get; set; }
        [ForeignKey("IdFactoresBasesSalarialesNomina")]
        public virtual FactoresBasesSalarialesNomina FactoresBasesSalarialesNomina { get; set; }
    }
}
