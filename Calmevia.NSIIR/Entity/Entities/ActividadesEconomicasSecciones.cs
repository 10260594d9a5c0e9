/*
 * Maps the top level of the economic-activity catalog: each section owns a set of divisions, and
 * each division points back through its IdSeccion and its section navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    
    [Table("Parametrizacion.ActividadesEconomicasSecciones")]
    public partial class ActividadesEconomicasSecciones
    {
        /// <summary>
        /// The divisions collection starts empty rather than null, so a new section can take
        /// divisions before it is saved.
        /// </summary>
        public ActividadesEconomicasSecciones()
        {
            this.ActividadesEconomicasDivisiones = new HashSet<ActividadesEconomicasDivisiones>();
        }
        [Key]
        public int IdSeccion { get; set; }
        /// <summary>
        /// Unlike the division's code and name, CodigoSeccion and NombreSeccion are not Required,
        /// so a section can be stored with either of them null.
        /// </summary>
        [StringLength(5)]
        public string CodigoSeccion { get; set; }
        [StringLength(150)]
        public string NombreSeccion { get; set; }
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
        public int RowVersion { get; set; }
        public virtual ICollection<ActividadesEconomicasDivisiones> ActividadesEconomicasDivisiones { get; set; }
    }
}
