/*
 * Plain data holder for an asesor: ids, a name, a regional, and creation and modification audit
 * fields, with no logic.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class AsesoresDTO
    {
        public int IdAsesor { get; set; }
        /// <summary>
        /// Decimal and nullable, unlike the int IdAsesor.
        /// </summary>
        public decimal? IdUsuarioAsesor { get; set; }
        public string NombreAsesor { get; set; }
        public int? IdRegionalAsesor { get; set; }
        public string NombreRegionalAsesor { get; set; }
        public string UsuarioCrea { get; set; }
        public DateTime FechaCrea { get; set; }
        public string UsuarioModifica { get; set; }
        public DateTime? FechaModifica { get; set; }
    }
}
