/*
 * Maps SEG.TipoUsuario, a lookup with a caller-assigned key and a description of up to 20
 * characters. It exposes every Usuario row of this type through a collection that starts empty.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
	[Table("SEG.TipoUsuario")]
	public class TipoUsuario
	{
		public TipoUsuario()
		{
		this.Usuario = new HashSet<Usuario>();
		}
		#region Propiedades
			/// <summary>
			/// The key is not generated by the database, so inserts must supply the id.
			/// </summary>
			[Key]
			[DatabaseGenerated(DatabaseGeneratedOption.None)]
			public int IdTipoUsuario { get; set; }

			[Required]
			[StringLength(20)]
			[Column("descripcion")] 
			public string Descripcion { get; set; }

			[Required]
			[StringLength(256)]
			public string UsuarioCrea { get; set; }

			public DateTime FechaCrea { get; set; }

			[StringLength(256)]
			public string UsuarioModifica { get; set; }

			public DateTime? FechaModifica { get; set; }

			/// <summary>
			/// Virtual, so EF can load the related Usuario rows lazily.
			/// </summary>
			public virtual ICollection<Usuario> Usuario { get; set; }
		#endregion
	}
}
