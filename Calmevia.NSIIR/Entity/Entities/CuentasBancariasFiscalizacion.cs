/*
 * Maps a Parametrizacion.CuentasBancariasFiscalizacion row describing one bank account: its
 * regional, bank, branch, account number and type, plus an active flag. Unlike the verification
 * tables, it carries no data-annotation limits and uses English audit names: Created, Createdby,
 * Modified and Modifiedby.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.CuentasBancariasFiscalizacion")]
    public class CuentasBancariasFiscalizacion
    {
        [Key]
        public int IdCuentaBancariaFiscalizacion { get; set; }

        public string CodigoRegional { get; set; }

        public string NombreRegional { get; set; }

        public string CodigoBanco { get; set; }
        public string NombreBanco { get; set; }
        public string NitBanco { get; set; }

        public string CodigoSucursal { get; set; }
        public string NombreSucursal { get; set; }

        /// <summary>
        /// A string, so leading zeros in an account number are kept.
        /// </summary>
        public string NumeroCuenta { get; set; }

        public string TipoCuenta { get; set; }

        public bool Estado { get; set; }

        public DateTime Created { get; set; }
        public string Createdby { get; set; }
        public DateTime? Modified { get; set; }
        public string Modifiedby { get; set; }
    }
}
