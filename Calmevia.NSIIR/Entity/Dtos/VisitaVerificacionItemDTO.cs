/*
 * Describes a verification visit and converts it to and from a file name of the form
 * number_date_nit_razonsocial.ext, with the date written as dd-MM-yyyy. ToFileName and
 * FromFileName use the same pieces and separators, so a name built by one reads back through the
 * other. This holds as long as the Nit has no underscore and the number has at most one decimal.
 */
using System;
using System.Globalization;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class VisitaVerificacionItemDTO
    {
        private const string DATEFORMAT = "dd-MM-yyyy";

        public int IdVisitaVerificacion { get; set; }
        public int IdProgramacionVisita { get; set; }
        public decimal NumeroVerif { get; set; }
        public DateTime FechaVerif { get; set; }
        public string Nit { get; set; }
        public string RazonSocial { get; set; }

        public string NumeroVerifStr
        {
            get
            {
                // Format 0.# drops a zero fraction and keeps at most one decimal, so 15 gives "15"
                // and 15.26 gives "15.3".
                return String.Format("{0:0.#}", NumeroVerif);
            }
        }

        public string FechaVerifStr
        {
            get
            {
                return FechaVerif.ToString(DATEFORMAT);
            }
        }

        public static VisitaVerificacionItemDTO FromFileName(string pFileName)
        {
            // Cuts at the last '.', so only the final extension is removed; a name with no '.'
            // makes LastIndexOf return -1, and Substring then throws.
            pFileName = pFileName.Substring(0, pFileName.LastIndexOf('.'));
            // The limit of 4 leaves any further underscores inside RazonSocial; for example,
            // "12_dd-MM-yyyy_900_A_B.pdf" gives RazonSocial "A_B".
            string[] parts = pFileName.Split(new[] { '_' }, 4);
            return new VisitaVerificacionItemDTO()
            {
                NumeroVerif = Convert.ToDecimal(parts[0]),
                FechaVerif = DateTime.ParseExact(parts[1], DATEFORMAT, CultureInfo.InvariantCulture),
                Nit = parts[2],
                RazonSocial = parts[3]
            };
        }

        public override string ToString()
        {
            return "No. Verificación: " + NumeroVerifStr
                + " / Fecha Verificación: " + FechaVerifStr
                + " / No. Identificación: " + Nit
                + " / Razón Social: " + RazonSocial;
        }

        public string ToFileName(string pExt)
        {
            return NumeroVerifStr + "_" + FechaVerifStr + "_" + Nit
                + "_" + RazonSocial + "." + pExt;
        }
    }
}
