/*
 * Flattens a LiquidacionDTO into a view of strings, dates and lists. From copies header fields
 * from the Liquidacion entity and its DatosAdicionalesRazonSocial, and splits pipe-delimited text
 * into lists. It keeps only the detail lines whose Clasificacion passes an optional
 * comma-separated filter, then formats four totals as currency. The Get_ methods sum those
 * filtered LiquidacionDetalle entities: lines with positive Deuda feed the debt, interest and
 * grand totals, and lines with negative Deuda feed the balance in favour. InexactoUOmiso reads the
 * converted detail list afterwards.
 */
using Calmevia.NSIIR.Entity.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class LiquidacionP
    {
        public int IdLiquidacion { get; set; }
        public int IdVisitaVerificacion { get; set; }
        public string Estado { get; set; }
        public DateTime Fecha { get; set; }
        public string Usuario { get; set; }
        public DateTime Desde { get; set; }
        public DateTime Hasta { get; set; }
        public string Observaciones { get; set; }

        public string NumeroEmpleados { get; set; }
        public string Regional { get; set; }
        public string Municipio { get; set; }
        public string Direccion { get; set; }
        public string Telefono { get; set; }
        public string RepLegalDocumento { get; set; }
        public string RepLegalNombre { get; set; }
        public string RepLegalApellido { get; set; }
        public string CorreoElectronico { get; set; }

        public string PersonalAutorizado { get; set; }
        public string PersonalAutorizadoCargo { get; set; }
        public string PersonalAutorizadoDocumento { get; set; }
        public string Concursal { get; set; }
        public string Exonerado { get; set; }

        public string AsesorNombre { get; set; }
        public string AsesorCargo { get; set; }
        public string AsesorNumeroDocumento { get; set; }
        public string CoordinadorNombre { get; set; }
        public string CoordinadorCargo { get; set; }
        public string CoordinadorNumeroDocumento { get; set; }

        /// <summary>
        /// From fills these four as currency text (format C0, current culture), not as numbers, so
        /// they cannot be added again without parsing.
        /// </summary>
        public string TotalDeuda { get; set; }
        public string TotalSaldoAFavor { get; set; }
        public string TotalIntereses { get; set; }
        public string Total { get; set; }

        public string NoAportes { get; set; }
        public string NoAportesJustificacion { get; set; }
        public string Otros { get; set; }
        public string Conclusion { get; set; }

        public string RazonSocial { get; set; }
        public string RazonSocialDocumento { get; set; }
        public string RazonSocialDocumentoExpedicion { get; set; }
        public string NumeroActa { get; set; }
        /// <summary>
        /// From fills this from a pipe-separated string; a null, empty or whitespace-only source
        /// gives an empty list.
        /// </summary>
        public List<string> Documentos { get; set; }
        /// <summary>
        /// From fills this from a pipe-separated string, but only a null source gives an empty
        /// list; an empty string yields one empty entry.
        /// </summary>
        public List<string> Factores { get; set; }
        /// <summary>
        /// Each entry is a two-slot array built from a "first;second" segment, with the second slot
        /// null when the segment has no semicolon; the list stays null when the source is null.
        /// </summary>
        public List<string[]> ActasDigitalizadas { get; set; }

        /// <summary>
        /// Holds only the detail lines that passed From's classification filter, converted to
        /// LiquidacionDetalleP.
        /// </summary>
        public List<LiquidacionDetalleP> Detalles { get; set; }

        /// <summary>
        /// Returns "I" when Detalles is null or any line's Clasificacion is exactly "INEXACTO";
        /// otherwise it returns "O", which includes an empty non-null list.
        /// </summary>
        public string InexactoUOmiso
        {
            get
            {
                if (this.Detalles == null) return "I";

                // Calling Equals on the literal gives an ordinal, case-sensitive match and returns
                // false for a null Clasificacion instead of throwing.
                foreach (LiquidacionDetalleP item in this.Detalles)
                    if ("INEXACTO".Equals(item.Clasificacion)) return "I";

                return "O";
            }
        }

        public string ObservacionesCierre { get; set; }
        public string ObservacionesExcepcion { get; set; }
        public string NumRadicadoExcepcion { get; set; }

        public string LugarVisita { get; set; }

        public DateTime? FechaRadicadoExcepcion { get; set; }

        /// <summary>
        /// pClasificacion, when given, lists the classifications to keep, separated by commas; for
        /// example, "A,B" keeps lines classified exactly "A" or "B". pLiquidacion, its Liquidacion,
        /// DatosAdicionalesRazonSocial and Liquidacion.Detalles are all dereferenced, so none may
        /// be null.
        /// </summary>
        public static LiquidacionP From(LiquidacionDTO pLiquidacion, string pClasificacion = null)
        {
            // Most header fields come from Liquidacion, the representative and authorized-person
            // fields come from DatosAdicionalesRazonSocial, and PersonalAutorizadoDocumento is set
            // to an empty string.
            LiquidacionP lP = new LiquidacionP()
            {
                IdLiquidacion = pLiquidacion.Liquidacion.IdLiquidacion,
                IdVisitaVerificacion = pLiquidacion.Liquidacion.IdVisitaVerificacion,
                Estado = pLiquidacion.Liquidacion.Estado,
                Fecha = pLiquidacion.Liquidacion.Fecha,
                Usuario = pLiquidacion.Liquidacion.Usuario,
                Desde = pLiquidacion.Liquidacion.Desde,
                Hasta = pLiquidacion.Liquidacion.Hasta,
                Observaciones = pLiquidacion.Liquidacion.Observaciones,

                NumeroEmpleados = pLiquidacion.Liquidacion.NumeroEmpleados,
                Regional = pLiquidacion.Liquidacion.Regional,
                Municipio = pLiquidacion.Liquidacion.Municipio,
                Direccion = pLiquidacion.Liquidacion.Direccion,
                Telefono =  pLiquidacion.Liquidacion.Telefono,
                RepLegalDocumento = pLiquidacion.DatosAdicionalesRazonSocial.RepLegalDocumento,
                RepLegalNombre = pLiquidacion.DatosAdicionalesRazonSocial.RepLegalNombre,
                RepLegalApellido = pLiquidacion.DatosAdicionalesRazonSocial.RepLegalApellido,
                CorreoElectronico = pLiquidacion.Liquidacion.CorreoElectronico,

                PersonalAutorizado = pLiquidacion.DatosAdicionalesRazonSocial.PersonalAutorizado,
                PersonalAutorizadoCargo = pLiquidacion.DatosAdicionalesRazonSocial.Cargo,
                PersonalAutorizadoDocumento = "",
                Concursal = pLiquidacion.Liquidacion.Concursal,
                Exonerado = pLiquidacion.Liquidacion.Exonerado,

                AsesorNombre = pLiquidacion.Liquidacion.AsesorNombre,
                AsesorCargo = pLiquidacion.Liquidacion.AsesorCargo,
                AsesorNumeroDocumento = pLiquidacion.Liquidacion.AsesorNumeroDocumento,
                CoordinadorNombre = pLiquidacion.Liquidacion.CoordinadorNombre,
                CoordinadorCargo = pLiquidacion.Liquidacion.CoordinadorCargo,
                CoordinadorNumeroDocumento = pLiquidacion.Liquidacion.CoordinadorNumeroDocumento,

                NoAportes = pLiquidacion.Liquidacion.NoAportes,
                NoAportesJustificacion = pLiquidacion.Liquidacion.NoAportesJustificacion,
                Otros = pLiquidacion.Liquidacion.Otros,
                Conclusion = pLiquidacion.Liquidacion.Conclusion,

                RazonSocial = pLiquidacion.Liquidacion.RazonSocial,
                RazonSocialDocumento = pLiquidacion.Liquidacion.RazonSocialDocumento,
                RazonSocialDocumentoExpedicion = pLiquidacion.Liquidacion.RazonSocialDocumentoExpedicion,
                NumeroActa = pLiquidacion.Liquidacion.NumeroActa,

                ObservacionesCierre = pLiquidacion.Liquidacion.ObservacionesCierre,
                ObservacionesExcepcion = pLiquidacion.Liquidacion.ObservacionesExcepcion,
                NumRadicadoExcepcion = pLiquidacion.Liquidacion.NumRadicadoExcepcion,
                FechaRadicadoExcepcion = pLiquidacion.Liquidacion.FechaRadicadoExcepcion,
                LugarVisita = pLiquidacion.Liquidacion.LugarVisita,

                Documentos = new List<string>(string.IsNullOrWhiteSpace(pLiquidacion.Liquidacion.Documentos) ? new string[] { } : pLiquidacion.Liquidacion.Documentos.Split('|')),
                Factores = new List<string>(pLiquidacion.Liquidacion.Factores == null  ? new string[] { } : pLiquidacion.Liquidacion.Factores.Split('|'))
            };

            if (pLiquidacion.Liquidacion.ActasDigitalizadas != null)
            {
                lP.ActasDigitalizadas = new List<string[]>();
                foreach (string s in pLiquidacion.Liquidacion.ActasDigitalizadas.Split('|'))
                {
                    // Only the first two parts of a segment are kept: "a;b" gives {"a","b"}, "a"
                    // gives {"a", null}, and "a;b;c" drops "c".
                    string[] ss = s.Split(';');
                    string[] sss = new string[] { ss[0], null };
                    if (ss.Length > 1) sss[1] = ss[1];
                    lP.ActasDigitalizadas.Add(sss);
                }
            }


            // Keeps the entity lines alongside the converted ones, because the Get_ total methods
            // take LiquidacionDetalle, not LiquidacionDetalleP.
            List<LiquidacionDetalle> lDetalles = new List<LiquidacionDetalle>();
            lP.Detalles = new List<LiquidacionDetalleP>();
            // A null filter keeps every line; the split is not trimmed, so "A, B" keeps " B" with
            // its leading space and will not match "B".
            HashSet<string> lClasificaciones = (pClasificacion == null) ? null : new HashSet<string>(pClasificacion.Split(','));
            foreach (LiquidacionDetalle detalle in pLiquidacion.Liquidacion.Detalles)
            {
                if (lClasificaciones == null || lClasificaciones.Contains(detalle.Clasificacion))
                {
                    lDetalles.Add(detalle);
                    lP.Detalles.Add(LiquidacionDetalleP.From(detalle));
                }
            }
            // Totals cover only the filtered lines and are rounded to whole currency units in the
            // current culture; for example, 1234.56 shows as "$1,235" under en-US.
            lP.TotalDeuda = lP.Get_totalDeuda(lDetalles).ToString("C0", CultureInfo.CurrentCulture);
            lP.TotalIntereses = lP.Get_totalIntereses(lDetalles).ToString("C0", CultureInfo.CurrentCulture);
            lP.Total = lP.Get_total(lDetalles).ToString("C0", CultureInfo.CurrentCulture);
            lP.TotalSaldoAFavor = lP.Get_totalSaldoAFavor(lDetalles).ToString("C0", CultureInfo.CurrentCulture);

            return lP;
        }

        /// <summary>
        /// Sums Deuda over the lines where it is positive, skipping zero and negative lines; like
        /// the other Get_ methods, it reads no instance state.
        /// </summary>
        public decimal Get_totalDeuda(List<LiquidacionDetalle> pDetalles)
        {
            decimal lResult = 0;
            foreach (LiquidacionDetalle lDetalle in pDetalles)
            {
                if (lDetalle.Deuda > 0)
                {
                    lResult = lResult + lDetalle.Deuda;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Adds Intereses only for lines with positive Deuda, so interest on a line with zero or
        /// negative Deuda is left out even when that interest is nonzero.
        /// </summary>
        public decimal Get_totalIntereses(List<LiquidacionDetalle> pDetalles)
        {
            decimal lResult = 0;
            foreach (LiquidacionDetalle lDetalle in pDetalles)
            {
                if (lDetalle.Deuda > 0)
                {
                    lResult = lResult + lDetalle.Intereses;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Sums each line's Total under the same positive-Deuda rule; for example, lines (Deuda
        /// 100, Total 120) and (Deuda -50, Total -40) give 120.
        /// </summary>
        public decimal Get_total(List<LiquidacionDetalle> pDetalles)
        {
            decimal lResult = 0;
            foreach (LiquidacionDetalle lDetalle in pDetalles)
            {
                if (lDetalle.Deuda > 0)
                {
                    lResult = lResult + lDetalle.Total;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Adds the magnitude of each negative Deuda, so Deuda values of -50 and -30 give 80; a
        /// list of only positive lines gives 0.
        /// </summary>
        public decimal Get_totalSaldoAFavor(List<LiquidacionDetalle> pDetalles)
        {
            decimal lResult = 0;
            foreach (LiquidacionDetalle lDetalle in pDetalles)
            {
                if (lDetalle.Deuda < 0)
                {
                    lResult = lResult + (-lDetalle.Deuda);
                }
            }
            return lResult;
        }
    }    
}
