/*
 * Maps one row of the Verificacion.EstadoFlujoDescarga table, keyed by IdEstadoFlujoDescarga and
 * tied to a visit through IdVisitaVerificacion. It holds one nullable short status per stage and
 * creation and modification audit fields. It is the parent of EstadoProcesoSincronizacion: each
 * child row stores this key and is reached through the collection at the end.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
	[Table("Verificacion.EstadoFlujoDescarga")]
	public class EstadoFlujoDescarga
	{
		public EstadoFlujoDescarga()
		{
		// Starts the collection empty instead of null so callers can add child rows before saving.
		// The HashSet compares children by reference because the entity does not override Equals.
		this.EstadoProcesoSincronizacion = new HashSet<EstadoProcesoSincronizacion>();
		}
		#region Propiedades
			[Key]
			public int IdEstadoFlujoDescarga { get; set; }

			[StringLength(500)]
			public string IdEstadoFlujoDescargaSync { get; set; }

			public int? IdEstadoFlujoDescargaServer { get; set; }

			public int IdVisitaVerificacion { get; set; }

			/// <summary>
			/// Each stage status is nullable, so null means no value is stored, which is different
			/// from any code. The class does not define what the code values mean.
			/// </summary>
			public short? EstadoDatosBasico { get; set; }

			public short? EstadoFactorBalance { get; set; }

			public short? EstadoFactorNomina { get; set; }

			public short? EstadoFactorPresupuestal { get; set; }

			public short? EstadoResultadoLiquidacion { get; set; }

			public short? EstadoLiquidacion { get; set; }

			public short? ActaMora { get; set; }

			public short? ActaInexactitud { get; set; }

			public short? ActaOmiso { get; set; }

			public short? PazSalvo { get; set; }

			public short? Exceptuar { get; set; }

			public short? Cierre { get; set; }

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
