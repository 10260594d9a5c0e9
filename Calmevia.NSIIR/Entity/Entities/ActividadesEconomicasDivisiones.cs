/*
 * Maps one division of the economic-activity catalog. A division sits between a section, reached
 * through IdSeccion and the ActividadesEconomicasSecciones navigation, and its activities in the
 * ActividadesEconomicas collection. Each row also carries audit columns for who created it and who
 * last changed it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    
    [Table("Parametrizacion.ActividadesEconomicasDivisiones")]
    public partial class ActividadesEconomicasDivisiones
    {
        /// <summary>
        /// Starts the child collection as an empty HashSet, so callers can add or iterate
        /// activities without a null check; a set also ignores a second add of the same instance.
        /// </summary>
        public ActividadesEconomicasDivisiones()
        {
            this.ActividadesEconomicas = new HashSet<ActividadesEconomicas>();
        }
        [Key]
        public int IdDivision { get; set; }
        public int IdSeccion { get; set; }
        [Required]
        [StringLength(5)]
        public string CodigoDivision { get; set; }
        [Required]
        [StringLength(200)]
        public string NombreDivision { get; set; }
        [Required]
        [StringLength(50)]
        public string Usuario { get; set; }
        public System.DateTime Created { get; set; }
        [Required]
        [StringLength(128)]
        public string CreatedBy { get; set; }
        public System.DateTime Modified { get; set; }
        [Required]
        [StringLength(128)]
        public string ModifiedBy { get; set; }
        /// <summary>
        /// RowVersion is a plain int and has no concurrency attribute in this class.
        /// </summary>
        public int RowVersion { get; set; }
        public virtual ICollection<ActividadesEconomicas> ActividadesEconomicas { get; set; }
        public virtual ActividadesEconomicasSecciones ActividadesEconomicasSecciones { get; set; }
    }
}
