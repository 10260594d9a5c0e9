/*
 * Maps SEG.TipoUsuarioPrevencion: a caller-assigned key, a description, and audit fields mapped to
 * camel-case column names. It also holds a collection of DatosAdicionalesUsuarioPrevencion rows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
	[Table("SEG.TipoUsuarioPrevencion")]
	public class TipoUsuarioPrevencion
	{
		public TipoUsuarioPrevencion()
		{
			// The collection starts empty so callers can add DatosAdicionalesUsuarioPrevencion
			// entries before saving. Its property name differs from the element type's name.
			DatosUsuarioPrevencion = new HashSet<DatosAdicionalesUsuarioPrevencion>();
		}
		#region Propiedades
			[Key]
			[DatabaseGenerated(DatabaseGeneratedOption.None)]
			public int IdUsuarioPrevencion { get; set; }

			/// <summary>
			/// Every Column attribute in this class pins the property to an exact column name, so
			/// renaming a property does not change the mapping.
			/// </summary>
			[Required]
			[StringLength(256)]

			[Column("descripcionPrevencion")] 
			public string DescripcionPrevencion { get; set; }

			[Required]
			[StringLength(256)]

			[Column("usuariocrea")] 
			public string UsuarioCrea { get; set; }

			[Column("fechaCrea")] 
			public DateTime FechaCrea { get; set; }

			[StringLength(256)]

			[Column("usuarioModifica")] 
			public string UsuarioModifica { get; set; }

			[Column("fechaModifica")] 
			public DateTime? FechaModifica { get; set; }

			public virtual ICollection<DatosAdicionalesUsuarioPrevencion> DatosUsuarioPrevencion { get; set; }
		#endregion

	}
}
