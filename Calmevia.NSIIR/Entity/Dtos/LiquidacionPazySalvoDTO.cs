using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    /// Clase que representa la Entidad de LiquidacionPazySalvoDTO
    /// </summary>	
    public class LiquidacionPazySalvoDTO
    {
        /// <summary>
        /// Obtiene o establece un valor para IdLiquidacionPazySalvo
        /// </summary>		
        public int IdLiquidacionPazySalvo { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para IdVisitaVerificacion
        /// </summary>		
        public int IdVisitaVerificacion { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para IdLiquidador
        /// </summary>		
        public long IdLiquidador { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para NumeroPazySalvo
        /// </summary>		
        public string NumeroPazySalvo { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para CierreVerificacion
        /// </summary>		
        public bool CierreVerificacion { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para Observaciones
        /// </summary>		
        public string Observaciones { get; set; }
        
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
    }
}
