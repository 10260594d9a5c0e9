/*
 * Represents one inaccuracy record assigned for verification, with its UGPP link, deadline,
 * assignment date, asesor and audit data. The constructor attaches a fresh
 * InformacionInexactoConsolidadoUGPPDTO, so that nested property starts non-null.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    ///         InformacionInexactos Object.
    /// </summary> 
    public class InformacionInexactosDTO
    {
        /// <summary>
        /// The new nested DTO has no ProgramacionVisita, so its EstadoVisita reads as null until
        /// one is set.
        /// </summary>
        public InformacionInexactosDTO()
        {
            this.InformacionInexactoConsolidadoUGPP = new InformacionInexactoConsolidadoUGPPDTO();
        }
        public int IdInformacionInexactos { get; set; }

        /// <summary>
        /// Nullable OffLine counterparts, null when not set.
        /// </summary>
        public int? IdInformacionInexactosOffLine { get; set; }

        public int IdInformacionInexactosUGPP { get; set; }
        public int? IdInformacionInexactosUGPPOffLine { get; set; }
        public int IdTiempoAsignacionVerificacionVisita { get; set; }

        public bool Concursal { get; set; }

        public DateTime FechaLimite { get; set; }

        public DateTime FechaAsignacion { get; set; }

        public string UsuarioCrea { get; set; }

        public DateTime FechaCrea { get; set; }

        public string UsuarioModifica { get; set; }

        public DateTime? FechaModifica { get; set; }
        public int? IdAsesor { get; set; }
        public InformacionInexactoConsolidadoUGPPDTO InformacionInexactoConsolidadoUGPP { get; set; }
    }
}
