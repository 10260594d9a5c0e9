/*
 * Maps a Verificacion.InterfazContable row. Each row holds a settlement detail's capital and
 * interest amounts with the account each goes to, plus the contributor, regional, period and act
 * number.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.InterfazContable")]
    public class InterfazContable
    {
        [Key]
        public int IdInterfazContable { get; set; }
        public int IdLiquidacionDetalle { get; set; }
        public string CuentaCapital { get; set; }
        public string CuentaIntereses { get; set; }
        /// <summary>
        /// A string here, while UsuarioRegional.IdRegional is an int.
        /// </summary>
        public string IdRegional { get; set; }
        public string NumeroIdentificacion { get; set; }
        public string RazonSocial { get; set; }
        public DateTime Periodo { get; set; }
        public decimal Capital { get; set; }
        public decimal Intereses { get; set; }
        public string NumeroActa { get; set; }
    }
}
