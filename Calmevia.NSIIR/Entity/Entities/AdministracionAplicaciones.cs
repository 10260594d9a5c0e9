/*
 * Stores one named configuration parameter of an application as a code, value, label and
 * description. It is attached to its Aplicacion through IdAplicacion and carries creator fields
 * and optional modifier fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene la información de los parametros de configuracion de las Aplicaciones
    /// </summary>
    [Table("SEG.AdministracionAplicaciones")]
    public partial class AdministracionAplicaciones
    {
		
		
        public AdministracionAplicaciones()
        {
            
        }
        
        [Key]
		public long IdAdminAplicaciones { get; set; }
		public long IdAplicacion { get; set; }
		[Required]
		[ StringLength(50)]
		public string CodigoParametro { get; set; }
		[ StringLength(256)]
		public string Descripcion { get; set; }
		[ StringLength(256)]
		public string Valor { get; set; }
		[ StringLength(256)]
		public string Label { get; set; }
		/// <summary>
		/// Only the creator fields are mandatory; UsuarioMod is optional and FechaMod is nullable,
		/// so a row can exist without any modification data.
		/// </summary>
		[Required]
		[ StringLength(256)]
		public string UsuarioCrea { get; set; }
		public DateTime FechaCrea { get; set; }
		[ StringLength(256)]
		public string UsuarioMod { get; set; }
		public Nullable<DateTime> FechaMod { get; set; }
        public virtual Aplicacion Aplicacion { get; set; }
    }
}
