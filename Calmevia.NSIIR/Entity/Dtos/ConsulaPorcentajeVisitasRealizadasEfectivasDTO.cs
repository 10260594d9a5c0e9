/*
 * Holds the filters for a query on the percentage of effective visits carried out: regional,
 * asesor, date range, state and report type, each marked Required with one shared message.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Dtos
{
   public class ConsulaPorcentajeVisitasRealizadasEfectivasDTO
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
        /// Being nullable, this member fails Required validation when left null.
        /// </summary>
        [Required(ErrorMessage = "Campo Requerido")]
        public int? IdEstados { get; set; }     
      
        [Required(ErrorMessage = "Campo Requerido")]
        public int IdTipoReporte { get; set; }
    }
}
