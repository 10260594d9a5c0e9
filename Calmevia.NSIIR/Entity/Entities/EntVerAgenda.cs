using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene la información de los eventos generados en la agenda por cada verificacion
    /// </summary>
    [Table("Verificacion.VerAgenda")]
    public partial class VerAgenda
    {
		
		
        public VerAgenda()
        {
            
        }
        
        [Key]
		public int IdAgenda { get; set; }
		public int IdVerificacion { get; set; }
         public VerVerificacion Verificacion { get; set; }
		/// <summary>
		/// Both dates are non-nullable, so every event needs a start and an end.
		/// </summary>
		public DateTime FechaInicio { get; set; }
		public DateTime FechaFin { get; set; }
		/// <summary>
		/// Only an id is kept for the event; there is no navigation for it.
		/// </summary>
		public int IdEvento { get; set; }
		public string Descripcion { get; set; }
    }
}
