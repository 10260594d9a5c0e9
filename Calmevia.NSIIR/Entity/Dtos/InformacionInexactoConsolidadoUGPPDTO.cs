/*
 * Joins one consolidated inaccuracy entry with its related entities: the original or new UGPP
 * record, additional company data, visit programming and asesor. It adds screen flags for showing
 * edit or add verification actions and server and sync audit fields. EstadoVisita is computed from
 * the visit programming rather than stored.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    ///         InformacionInexactoConsolidadoUGPPObject
    /// </summary> 
    public class InformacionInexactoConsolidadoUGPPDTO
    {
        public int IdInformacionInexactoConsolidadoUGPP { get; set; }

        /// <summary>
        /// String ids ending in Sync sit next to the integer ids they pair with.
        /// </summary>
        public string IdInformacionInexactoConsolidadoUGPPSync { get; set; }

        public int? IdInformacionInexactos { get; set; }

        public string IdInformacionInexactosSync { get; set; }

        public int? IdInformacionInexactosNuevoUGPP { get; set; }

        public string IdInformacionInexactosNuevoUGPPSync { get; set; }

        public int Origen { get; set; }

        public Entities.DatosAdicionalesRazonSocial DatosAdicionalesRazonSocial { get; set; }
        public Entities.ProgramacionVisita ProgramacionVisita { get; set; }
        /// <summary>
        /// Returns null when ProgramacionVisita or its VisitaVerificacion list is missing, or when
        /// the list is empty. Otherwise it returns the EstadoVisita of the last item in the list's
        /// order, not sorted by date. The setter discards any value, so assigning this property
        /// changes nothing.
        /// </summary>
        public Entities.EstadoVisita EstadoVisita
        {
            get
            {
                if (this.ProgramacionVisita == null)
                {
                    return null;
                }

                if (this.ProgramacionVisita.VisitaVerificacion == null)
                {
                    return null;
                }

                var respuesta = this.ProgramacionVisita.VisitaVerificacion.LastOrDefault();

                return respuesta?.EstadoVisita;
            }
            set { }
        }
        public Entities.InformacionInexactos InformacionInexactos { get; set; }
        public Entities.InformacionInexactosNuevoUGPP InformacionInexactosNuevoUGPP { get; set; }
        public Entities.Usuario Asesor { get; set; }
        /// <summary>
        /// Flags for the view, set by the code that fills this DTO. Nothing here derives them.
        /// </summary>
        public bool EsVisibleEditarVerificacion { get; set; }
        public bool EsVisibleAgregarVerificacion { get; set; }
        public bool NoEsDiaDeVerificacion { get; set; }
        public string UsuarioCreaServer { get; set; }

        public DateTime FechaCreaServer { get; set; }        

        public string UsuarioModificaServer { get; set; }

        public DateTime? FechaModificaServer { get; set; }

        public string UsuarioCreaSync { get; set; }

        public DateTime? FechaCreaSync { get; set; }

        public string UsuarioModificaSync { get; set; }

        public DateTime? FechaModificaSync { get; set; }

        /// <summary>
        /// Audit user ids held as long, while FactoresBasesSalarialesBalanceDTO uses decimal? for
        /// the same names.
        /// </summary>
        public long IdUsuarioCreaServer { get; set; }

        public long IdUsuarioCreaSync { get; set; }

        public long IdUsuarioModificaServer { get; set; }

        public long IdUsuarioModificaSync { get; set; }

        public string FileStatus { get; set; }
    }
}
