/*
 * Maps Parametrizacion.TiposDocumentos, a catalog of document types with a short code and a name,
 * whose audit fields (Usuario, Created, CreatedBy, Modified, ModifiedBy, RowVersion) follow a
 * different pattern from the other entities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.TiposDocumentos")]
    public class TiposDocumentos
    {
        public TiposDocumentos()
        {
            this.InformacionInexactosNuevoUGPP = new HashSet<InformacionInexactosNuevoUGPP>();
            this.InformacionInexactosNuevoUGPP1 = new HashSet<InformacionInexactosNuevoUGPP>();
        }

        /// <summary>
        /// With no DatabaseGenerated attribute on a single int key, EF convention makes this an
        /// identity column that the database fills in.
        /// </summary>
        [Key]
        public int IdTipoDocumento { get; set; }
        [Required]
        [StringLength(20)]
        public string CodigoTipoDocumento { get; set; }
        [Required]
        [StringLength(75)]
        public string NombreTipoDocumento { get; set; }
        [Required]
        [StringLength(50)]
        public string Usuario { get; set; }
        public System.DateTime Created { get; set; }
        [Required]
        [StringLength(128)]
        public string CreatedBy { get; set; }
        /// <summary>
        /// Modified and ModifiedBy are non-nullable and required, so they must be filled in even
        /// when a row is first created.
        /// </summary>
        public System.DateTime Modified { get; set; }
        [Required]
        [StringLength(128)]
        public string ModifiedBy { get; set; }
        public int RowVersion { get; set; }

        public virtual ICollection<InformacionInexactosNuevoUGPP> InformacionInexactosNuevoUGPP { get; set; }
        /// <summary>
        /// A second collection of the same child type, standing for a second relationship between
        /// the two tables; its contents are separate from InformacionInexactosNuevoUGPP.
        /// </summary>
        public virtual ICollection<InformacionInexactosNuevoUGPP> InformacionInexactosNuevoUGPP1 { get; set; }
    }
}
