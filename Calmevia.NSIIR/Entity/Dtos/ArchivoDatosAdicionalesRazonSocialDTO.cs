using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    /// Clase que representa la Entidad de ArchivoDatosAdicionalesRazonSocialDTO
    /// </summary>	
    public class ArchivoDatosAdicionalesRazonSocialDTO
    {
        /// <summary>
        /// Obtiene o establece un valor para IdArchivoDatosAdicionalesRazonSocial
        /// </summary>		
        public int IdArchivoDatosAdicionalesRazonSocial { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para IdArchivoDatosAdicionalesRazonSocialOffLine
        /// </summary>		
        public int? IdArchivoDatosAdicionalesRazonSocialOffLine { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para IdDatosAdicionalesRazonSocial
        /// </summary>		
        public int IdDatosAdicionalesRazonSocial { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para IdDatosAdicionalesRazonSocialOnline
        /// </summary>		
        public int? IdDatosAdicionalesRazonSocialOnline { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para IdRutaArchivo
        /// </summary>		
        public int IdRutaArchivo { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para IdRutaArchivoOnline
        /// </summary>		
        public int? IdRutaArchivoOnline { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para NombreArchivoDatosAdicionalesRazonSocial
        /// </summary>		
        public string NombreArchivoDatosAdicionalesRazonSocial { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para UsuarioCrea
        /// </summary>		
        public string UsuarioCrea { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para FechaCrea
        /// </summary>		
        public DateTime FechaCrea { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para UsuarioModifica
        /// </summary>		
        public string UsuarioModifica { get; set; }
        
        /// <summary>
        /// Obtiene o establece un valor para FechaModifica
        /// </summary>		
        public DateTime? FechaModifica { get; set; }
        /// <summary>
        /// Virtual, so a derived type can override it. It stays null until something assigns it.
        /// Nothing in this class keeps it consistent with IdDatosAdicionalesRazonSocial, so a
        /// caller that changes one must set the other.
        /// </summary>
        public virtual DatosAdicionalesRazonSocialDTO DatosAdicionalesRazonSocial { get; set; }
        /// <summary>
        /// Like the navigation above, this has no link in code to IdRutaArchivo. The id and the
        /// object can disagree unless both are set together. The nullable Online and OffLine ids
        /// beside them are optional.
        /// </summary>
        public virtual RutaArchivoDTO RutaArchivo { get; set; }
    }
}
