/*
 * One calendar day cell as built by CalendarioDTO, with its number, name, text value and
 * availability flags.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class DiaDTO
    {
        public int NumeroDia { get; set; }
        public string NombreDia { get; set; }
        public string ValorDia { get; set; }
        /// <summary>
        /// Null when the day is not among CalendarioDTO's programmed days.
        /// </summary>
        public int? EsDisponible { get; set; }
        public int HorasAgendadas { get; set; }
        public bool EsFestivo { get; set; }
        public bool EsHabil { get; set; }
        /// <summary>
        /// Set to 1 when the day is in the expired list, otherwise 0.
        /// </summary>
        public int EsVencida { get; set; }
        public DateTime Fecha { get; set; }
    }
}
