/*
 * Maps SEG.UnidadNegocio, a unit that refers to itself through a nullable IdPadre, the
 * UnidadNegocio1 collection and the UnidadNegocio2 reference. It also owns collections of
 * Aplicacion, Grupo, Menu and Modulo. Most properties are pinned to camel-case columns, and the
 * database computes the code.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
	[Table("SEG.UnidadNegocio")]
	public class UnidadNegocio
	{
		public UnidadNegocio()
		{
		// All five collections start empty, so navigation code can add to them or iterate them
		// without checking for null.
		this.Aplicacion = new HashSet<Aplicacion>();
		this.Grupo = new HashSet<Grupo>();
		this.Menu = new HashSet<Menu>();
		this.Modulo = new HashSet<Modulo>();
		this.UnidadNegocio1 = new HashSet<UnidadNegocio>();
		}
		#region Propiedades
			/// <summary>
			/// There is no DatabaseGenerated attribute on this single long key, so by EF convention
			/// the database generates its value on insert.
			/// </summary>
			[Key]

			[Column("idUnidadNegocio")] 
			public long IdUnidadNegocio { get; set; }

			/// <summary>
			/// DatabaseGenerated(Computed) means EF never writes this value and reads it back from
			/// the database after each save. Any value a caller assigns is discarded.
			/// </summary>
			[DatabaseGenerated(DatabaseGeneratedOption.Computed)]
			[StringLength(7)]

			[Column("codigoUnidadNegocio")] 
			public string CodigoUnidadNegocio { get; set; }

			/// <summary>
			/// Nullable, so a unit may be stored with no IdPadre value at all.
			/// </summary>
			[Column("idPadre")] 
			public long? IdPadre { get; set; }

			[Required]
			[StringLength(100)]

			[Column("nombre")] 
			public string Nombre { get; set; }

			[StringLength(4000)]

			[Column("descripcion")] 
			public string Descripcion { get; set; }

			[Column("posicion")] 
			public int? Posicion { get; set; }

			[Column("estado")] 
			public bool? Estado { get; set; }

			[Required]
			[StringLength(256)]

			[Column("usuarioCrea")] 
			public string UsuarioCrea { get; set; }

			[Column("fechaCrea")] 
			public DateTime FechaCrea { get; set; }

			[StringLength(256)]

			[Column("usuarioModifica")] 
			public string UsuarioModifica { get; set; }

			[Column("fechaModifica")] 
			public DateTime? FechaModifica { get; set; }

			/// <summary>
			/// There is no Column attribute here, so this property maps by its own name, unlike the
			/// camel-case columns around it.
			/// </summary>
			public long? IdAsignadoA { get; set; }

			public virtual ICollection<Aplicacion> Aplicacion { get; set; }
			public virtual ICollection<Grupo> Grupo { get; set; }
			public virtual ICollection<Menu> Menu { get; set; }
			public virtual ICollection<Modulo> Modulo { get; set; }
			public virtual ICollection<UnidadNegocio> UnidadNegocio1 { get; set; }
			public virtual UnidadNegocio UnidadNegocio2 { get; set; }
		#endregion
	}
}
