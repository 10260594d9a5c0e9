/*
 * Flat row of ids, text fields and two optional dates, with no logic; everything but the ids and
 * dates is kept as text.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class AsignacionDTO
    {
        public int Id { get; set; }
        public int IdInformacionInexactosNuevoUGPP { get; set; }
        public string CodRegional { get; set; }
        public string Regional { get; set; }
        public string NumeroIdentificacion { get; set; }
        public string RazonSocial { get; set; }
        public string Direccion { get; set; }
        public string TipoVerificacion { get; set; }
        public string VisitaPrograma { get; set; }
        /// <summary>
        /// Both dates are nullable, so a row can be held before it has an assignment or scheduling
        /// date.
        /// </summary>
        public DateTime? FechaAsignacion { get; set; }
        public DateTime? FechaProgramacion { get; set; }
        public string Estado { get; set; }
    }
}
