/*
 * Maps a lookup row of Parametrizacion.EstadoVerificacion: a key, a required name of up to 75
 * characters, an active flag, and audit fields in which the modification pair is optional.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
	[Table("Parametrizacion.EstadoVerificacion")]
	public class EstadoVerificacion
	{
		#region Propiedades
			[Key]
			public int IdEstadoVerificacion { get; set; }

			[Required]
			[StringLength(75)]
			public string NombreEstadoVerificacion { get; set; }

			public bool Estado { get; set; }

			[Required]
			[StringLength(250)]
			public string UsuarioCrea { get; set; }

			public DateTime FechaCrea { get; set; }

			[StringLength(250)]
			public string UsuarioModifica { get; set; }

			public DateTime? FechaModifica { get; set; }
		#endregion
	}
}
