/*
 * Maps a catalogue row with a required code and name, an optional second code and audit columns,
 * and links it to two child collections. The constructor fills both collections, so they can be
 * used on a new instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.ActividadesEconomicas")]
    public class ActividadesEconomicas
    {
        /// <summary>
        /// Both collections start as empty HashSets, so code can add children or enumerate them
        /// without a null check before anything is loaded.
        /// </summary>
        public ActividadesEconomicas()
        {
            this.DatosAdicionalesRazonSocial = new HashSet<DatosAdicionalesRazonSocial>();
            this.InformacionInexactosNuevoUGPP = new HashSet<InformacionInexactosNuevoUGPP>();
        }
    
        [Key]
        public int IdActividadEconomica { get; set; }
    
        [Required]
        [StringLength(10)]
        public string CodigoActividadEconomica { get; set; }
    
        [Required]
        [StringLength(200)]
        public string NombreActividadEconomica { get; set; }
    
        /// <summary>
        /// Unlike the other two text columns, this code has no Required attribute, so null is
        /// allowed.
        /// </summary>
        [StringLength(10)]
        public string CodigoActividadEconomicaCALMEVIA { get; set; }
    
        [Required]
        [StringLength(50)]
        public string Usuario { get; set; }
    
        public DateTime Created { get; set; }
    
        [Required]
        [StringLength(128)]
        public string CreatedBy { get; set; }
    
        public DateTime Modified { get; set; }
    
        [Required]
        [StringLength(128)]
        public string ModifiedBy { get; set; }
    
        public int RowVersion { get; set; }
    
        public virtual ICollection<DatosAdicionalesRazonSocial> DatosAdicionalesRazonSocial { get; set; }
        public virtual ICollection<InformacionInexactosNuevoUGPP> InformacionInexactosNuevoUGPP { get; set; }
    }
}
