/*
 * Maps one row of Parametrizacion.SalarioMinimoMensual per record. It holds a year, a salary
 * value, a variation, an inflation figure and decree data, with an active flag and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.SalarioMinimoMensual")]
    public class SalarioMinimoMensual
    {
        [Key]
        public int IdSalarioMinimo { get; set; }
        public int Vigencia { get; set; }
        public decimal ValorSalario { get; set; }
        public decimal Variacion { get; set; }
        public decimal Inflacion { get; set; }
        /// <summary>
        /// None of the strings here has a StringLength or Required attribute, so validation applies
        /// no length limit and does not check that they are present.
        /// </summary>
        public string NumeroDecreto { get; set; }
        public Nullable<System.DateTime> FechaDecreto { get; set; }
        public bool Estado { get; set; }
        public string UsuarioCrea { get; set; }
        public System.DateTime FechaCrea { get; set; }
        public string UsuarioModifica { get; set; }
        public Nullable<System.DateTime> FechaModifica { get; set; }
    }
}
