/*
 * Data holder linking an asesor to an InformacionInexactos record, with an assignment date, an int
 * state code and audit fields, with no logic.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class HistoricoInformacionInexactoAsesorDTO
    {
        public int IdHistoricoAsesorInexacto { get; set; }
        /// <summary>
        /// Nullable, unlike the int IdHistoricoAsesorInexacto above it.
        /// </summary>
        public int? IdHistoricoAsesorInexactoOffLine { get; set; }
        public int IdInformacionInexactos { get; set; }
        public int IdAsesor { get; set; }
        public DateTime FechaAsignacion { get; set; }
        public int EstadoAsesor { get; set; }
        public string UsuarioCrea { get; set; }
        public DateTime FechaCrea { get; set; }
        public string UsuarioModifica { get; set; }
        public DateTime? FechaModifica { get; set; }
    }
}
