using System;
using System.ComponentModel.DataAnnotations;
namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    /// Clase que representa la Entidad de PlantillaReporteDTO
    /// </summary>	
    public class PlantillaReporteDTO
    {
        /// <summary>
        /// Obtiene o establece un valor para PlantillaReporte
        /// </summary>		
        public int IdPlantillaReporte { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para TipoVerificacion
        /// </summary>		
        public int IdTipoVerificacion { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para IdSeccion
        /// </summary>		
        public int IdSeccion { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para Contenido
        /// </summary>		
        public string Contenido { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para Estado
        /// </summary>		
        public bool Estado { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para IdUsuarioCrea
        /// </summary>		
        public long IdUsuarioCrea { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para UsuarioCrea
        /// </summary>		
        public string UsuarioCrea { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para FechaCrea
        /// </summary>		
        public DateTime FechaCrea { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para IdUsuarioModifica
        /// </summary>		
        public long? IdUsuarioModifica { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para UsuarioModifica
        /// </summary>		
        public string UsuarioModifica { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para FechaModifica
        /// </summary>		
        public DateTime? FechaModifica { get; set; }
        /// <summary>
        /// NomEstado is display text kept beside the bool Estado. Nothing in this class keeps the
        /// two in agreement, so whoever sets Estado must update NomEstado too.
        /// </summary>
        public string NomEstado { get; set; }
        /// <summary>
        /// IdDocumento is a plain int, so it is zero when never set. A zero here cannot be told
        /// apart from an unassigned document unless zero is never a valid id.
        /// </summary>
        public int IdDocumento { get; set; }
    }
}
