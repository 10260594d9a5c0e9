/*
 * Pairs three id values, held as strings rather than numbers, with a list of
 * FactorEjecucionPresupuestalDTO rows, with no logic.
 */
using System.Collections.Generic;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class ExcelEjecucionPresupuestalDTO
    {
        public string IdPeriodicidad { get; set; }
        public string IdAnios { get; set; }
        public string IdMeses { get; set; }
        public List<FactorEjecucionPresupuestalDTO> ListaEjecucionPresupuestal { get; set; }
    }
}
