/*
 * Describes one file attached to an adjustment request. It links IdAjusteVerificacion and
 * IdRutaArchivo to the AjustesVerificacionDTO and RutaArchivoDTO navigations, and keeps the file
 * name and the server audit fields.
 */
using System;

using Calmevia.NSIIR.Entity.Entities;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class ArchivoAjustesVerificacionDTO
    {
        #region Propiedades

        public int IdArchivoAjustesVerificacion { get; set; }

        public int IdAjusteVerificacion { get; set; }

        public int IdRutaArchivo { get; set; }

        public string NombreArchivoAjustesVerificacion { get; set; }

        public string UsuarioCreaServer { get; set; }

        public DateTime FechaCreaServer { get; set; }

        public string UsuarioModificaServer { get; set; }

        /// <summary>
        /// FechaCreaServer always holds a value, while the modification date and both numeric user
        /// ids may be null.
        /// </summary>
        public DateTime? FechaModificaServer { get; set; }

        public decimal? IdUsuarioCreaServer { get; set; }

        public decimal? IdUsuarioModificaServer { get; set; }


        #endregion
        #region Navegacion

        public virtual AjustesVerificacionDTO AjustesVerificacion { get; set; }

        public virtual RutaArchivoDTO RutaArchivo { get; set; }

        #endregion
    }
}
