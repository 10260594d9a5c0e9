/*
 * Maps Parametrizacion.Departamentos, a department with code and name, audit fields and an int
 * RowVersion, owning a set of Municipios.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.Departamentos")]
    public class Departamentos
    {
        public Departamentos()
        {
            // The empty HashSet lets municipalities be added to a new department without a null
            // check.
            this.Municipios = new HashSet<Municipios>();
        }

        [Key]
        public int IdDepartamento { get; set; }

        /// <summary>
        /// Required with AllowEmptyStrings = true rejects null but accepts "", here and on every
        /// other Required string in this class.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(5)]
        public string CodigoDepartamento { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(75)]
        public string NombreDepartamento { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string Usuario { get; set; }

        public DateTime Created { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public string CreatedBy { get; set; }

        public DateTime Modified { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// RowVersion carries no Timestamp or ConcurrencyCheck attribute, so these annotations give
        /// it no concurrency role.
        /// </summary>
        public Int32 RowVersion { get; set; }

        public virtual ICollection<Municipios> Municipios { get; set; }
    }
}
