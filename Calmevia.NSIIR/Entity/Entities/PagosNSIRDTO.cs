/*
 * Holds payment records, plus a per-regional yearly summary with one decimal per calendar month.
 * PagosNSIRDTO keeps year and month as a short and a byte and rebuilds FechaPeriodo from them on
 * each read.
 */
using System;

namespace Calmevia.NSIIR.Entity.Entities
{
    public class PagosNSIRDTO
    {
        public long IdPagosNSIR { get; set; }

        public string IdRegional { get; set; }

        public string NombreRazonSocial { get; set; }

        public string NumeroIdentificacion { get; set; }

        public string Regional { get; set; }

        public short Ano { get; set; }

        public byte Mes { get; set; }

        public string ConceptoPago { get; set; }

        public DateTime FechaPago { get; set; }

        public decimal ValorPagado { get; set; }

        public string NoPlanilla { get; set; }

        public decimal ValorPagadoCalculado { get; set; }

        public string Periodo { get; set; }

        public DateTime FechaPeriodo
        {
            get
            {
                // The day is fixed at 1; for example, Mes 7 gives the first day of July of Ano. A
                // Mes of 0 or above 12, or an Ano below 1, makes the DateTime constructor throw
                // ArgumentOutOfRangeException, so reading this on a new instance with unset fields
                // throws.
                return new DateTime(Ano, Mes, 1);
            }
        }
    }

    public class PagosNSIRPorAnoDTO
    {
        public string Regional { get; set; }
        public decimal Enero { get; set; }
        public decimal Febrero { get; set; }
        public decimal Marzo { get; set; }
        public decimal Abril { get; set; }
        public decimal Mayo { get; set; }
        public decimal Junio { get; set; }
        public decimal Julio { get; set; }
        public decimal Agosto { get; set; }
        public decimal Septiembre { get; set; }
        public decimal Octubre { get; set; }
        public decimal Noviembre { get; set; }
        public decimal Diciembre { get; set; }
    }
}
