/*
 * Holds the filters for comparing assignment time with completion time: regional, asesor, date
 * range and state, each marked Required with one shared message.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class ConsultaTiempoAsignacionVsTiempoRealizacionDTO
    {
        [Required(ErrorMessage = "Campo Requerido")]
        public int IdRegional { get; set; }
        [Required(ErrorMessage = "Campo Requerido")]
        public int IdAsesor { get; set; }

        [Required(ErrorMessage = "Campo Requerido")]
        public DateTime FechaInicial { get; set; }
        [Required(ErrorMessage = "Campo Requerido")]
        public DateTime FechaFinal { get; set; }
        /// <summary>
        /// Nullable, so Required rejects a null state here.
        /// </summary>
        [Required(ErrorMessage = "Campo Requerido")]
        public int? IdEstados { get; set; }
    }
}
