/*
 * Maps SEG.TipoProfesional, a lookup with a caller-assigned int key, a required description, and
 * creation and modification audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
	[Table("SEG.TipoProfesional")]
	public class TipoProfesional
	{
		public TipoProfesional()
		{
		}
		#region Propiedades
			[Key]
			[DatabaseGenerated(DatabaseGeneratedOption.None)]
			public int IdTipoProfesional { get; set; }

			/// <summary>
			/// Column("descripcion") maps this property to the lower-case column name, so the
			/// property name can change without the mapping changing.
			/// </summary>
			[Required]
			[StringLength(256)]
			[Column("descripcion")] 
			public string Descripcion { get; set; }

			[Required]
			[StringLength(256)]
			public string UsuarioCrea { get; set; }

			public DateTime FechaCrea { get; set; }

			[StringLength(256)]
			public string UsuarioModifica { get; set; }

			public DateTime? FechaModifica { get; set; }

		#endregion

	}
}
