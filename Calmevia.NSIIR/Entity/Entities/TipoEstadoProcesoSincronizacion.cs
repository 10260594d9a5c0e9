/*
 * Maps the lookup Parametrizacion.TipoEstadoProcesoSincronizacion: a state code, a name, an active
 * flag and audit fields. It is the principal side of EstadoProcesoSincronizacion and exposes every
 * child row that carries its id.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
	[Table("Parametrizacion.TipoEstadoProcesoSincronizacion")]
	public class TipoEstadoProcesoSincronizacion
	{
		public TipoEstadoProcesoSincronizacion()
		{
		// Starts the collection empty so that children can be added without a null check. Children
		// are compared by reference.
		this.EstadoProcesoSincronizacion = new HashSet<EstadoProcesoSincronizacion>();
		}
		#region Propiedades
			/// <summary>
			/// DatabaseGenerated(None) means that the database does not generate this key. The
			/// caller must assign a unique id before inserting, otherwise the insert fails or
			/// collides with an existing row.
			/// </summary>
			[Key]
			[DatabaseGenerated(DatabaseGeneratedOption.None)]
			public int IdTipoEstadoProcesoSincronizacion { get; set; }

			[Required]
			[StringLength(50)]
			public string CodigoEstado { get; set; }

			[Required]
			[StringLength(50)]
			public string NombreEstado { get; set; }

			public bool Estado { get; set; }

			public long IdUsuarioCrea { get; set; }

			[Required]
			[StringLength(250)]
			public string UsuarioCrea { get; set; }

			public DateTime FechaCrea { get; set; }

			public long? IdUsuarioModifica { get; set; }

			[StringLength(250)]
			public string UsuarioModifica { get; set; }

			public DateTime? FechaModifica { get; set; }

			public virtual ICollection<EstadoProcesoSincronizacion> EstadoProcesoSincronizacion { get; set; }
		#endregion

	}
}
