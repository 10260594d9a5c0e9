/*
 * Maps a row of SAC.RegistrosParametricas: a record that belongs to a Parametricas through
 * IdParametrica. Besides a code, a name and a description, it has ten optional free-text slots,
 * Campo0 to Campo9, each of up to 100 characters. It also has nullable state, unit and
 * assigned-user values, and creation and modification audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
	[Table("SAC.RegistrosParametricas")]
	public class RegistrosParametricas
	{
		#region Propiedades
			[Key]
			public long IdRegistro { get; set; }

			public long IdParametrica { get; set; }

			/// <summary>
			/// AllowEmptyStrings = true means only null fails validation. An empty code or name is
			/// accepted.
			/// </summary>
			[Required(AllowEmptyStrings = true)]
			[StringLength(50)]
			public string CodigoRegistro { get; set; }

			[Required(AllowEmptyStrings = true)]
			[StringLength(100)]
			public string NombreRegistro { get; set; }

			[StringLength(1000)]
			public string DescripcionRegistro { get; set; }

			/// <summary>
			/// The state is nullable, so it has three cases: true, false, or null for not set.
			/// </summary>
			public Nullable<bool> EstadoRegistro { get; set; }

			public Nullable<long> UnidadNegocio { get; set; }

			public Nullable<long> UsuarioAsignado { get; set; }

			/// <summary>
			/// The ten Campo slots share the same rules: each is optional and limited to 100
			/// characters. The class gives them no meaning, so what each one holds depends on the
			/// parent Parametricas.
			/// </summary>
			[StringLength(100)]
			public string Campo0 { get; set; }

			[StringLength(100)]
			public string Campo1 { get; set; }

			[StringLength(100)]
			public string Campo2 { get; set; }

			[StringLength(100)]
			public string Campo3 { get; set; }

			[StringLength(100)]
			public string Campo4 { get; set; }

			[StringLength(100)]
			public string Campo5 { get; set; }

			[StringLength(100)]
			public string Campo6 { get; set; }

			[StringLength(100)]
			public string Campo7 { get; set; }

			[StringLength(100)]
			public string Campo8 { get; set; }

			[StringLength(100)]
			public string Campo9 { get; set; }

			/// <summary>
			/// Both audit dates are non-nullable. If they are not assigned, they default to
			/// DateTime.MinValue.
			/// </summary>
			public DateTime FechaCreacion { get; set; }

			[Required(AllowEmptyStrings = true)]
			[StringLength(50)]
			public string UsuarioCreacion { get; set; }

			public DateTime FechaModificacion { get; set; }

			[Required(AllowEmptyStrings = true)]
			[StringLength(50)]
			public string UsuarioModificacion { get; set; }

			public virtual Parametricas Parametricas { get; set; }
		#endregion
	}
}
