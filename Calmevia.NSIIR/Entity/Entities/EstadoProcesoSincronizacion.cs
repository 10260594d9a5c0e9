/*
 * Maps one row of Verificacion.EstadoProcesoSincronizacion, a child of both EstadoFlujoDescarga
 * and TipoEstadoProcesoSincronizacion. It stores a file path, a processed file name and an entity
 * name, plus two flags and audit fields. Its two int ids match the parents' key names, which is
 * how EF convention pairs them with the navigation properties at the end.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
	[Table("Verificacion.EstadoProcesoSincronizacion")]
	public class EstadoProcesoSincronizacion
	{
		#region Propiedades
			[Key]
			public int IdEstadoProcesoSincronizacion { get; set; }

			/// <summary>
			/// This id is non-nullable, so if a caller never sets it the row points at 0.
			/// </summary>
			public int IdEstadoFlujoDescarga { get; set; }

			public int IdTipoEstadoProcesoSincronizacion { get; set; }

			[StringLength(500)]
			public string RutaArchivo { get; set; }

			[StringLength(500)]
			public string NombreArchivoProcesado { get; set; }

			[StringLength(500)]
			public string Entidad { get; set; }

			public bool CargaDataServidor { get; set; }

			public bool Estado { get; set; }

			public long IdUsuarioCrea { get; set; }

			[Required]
			[StringLength(250)]
			public string UsuarioCrea { get; set; }

			public DateTime FechaCrea { get; set; }

			public long? IdUsuarioModifica { get; set; }

			[StringLength(50)]
			public string UsuarioModifica { get; set; }

			public DateTime? FechaModifica { get; set; }

			/// <summary>
			/// Both navigation properties are virtual so that EF can substitute lazy-loading
			/// proxies.
			/// </summary>
			public virtual TipoEstadoProcesoSincronizacion TipoEstadoProcesoSincronizacion { get; set; }
			public virtual EstadoFlujoDescarga EstadoFlujoDescarga { get; set; }
		#endregion
	}
}
