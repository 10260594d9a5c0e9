/*
 * Records the assignment of an asesor to a new UGPP entry: who, in what state, on what date, plus
 * creation and modification audit data.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    ///         HistoricoInformacionInexactoNuevoAsesor Object.
    /// </summary> 
    public class HistoricoInformacionInexactoNuevoAsesorDTO
    {
        public int IdHistoricoInformacionInexactoNuevoAsesor { get; set; }

        /// <summary>
        /// Nullable OffLine counterpart of the main id, left null when absent.
        /// </summary>
        public Nullable<int> IdHistoricoInformacionInexactoNuevoAsesorOffLine { get; set; }

        public int IdInformacionInexactosNuevoUGPP { get; set; }

        public Nullable<int> IdInformacionInexactosNuevoUGPPOffline { get; set; }

        public int IdAsesor { get; set; }

        /// <summary>
        /// An integer state code for the asesor. Its values are set elsewhere.
        /// </summary>
        public int EstadoAsesor { get; set; }

        public DateTime FechaAsignacion { get; set; }

        public string UsuarioCrea { get; set; }

        public DateTime FechaCrea { get; set; }

        public string UsuarioModifica { get; set; }

        public DateTime? FechaModifica { get; set; }
    }
}
