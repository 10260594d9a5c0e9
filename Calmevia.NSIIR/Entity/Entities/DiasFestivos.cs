/*
 * Maps Parametrizacion.DiasFestivos rows, each an int key plus Nombreregistro, which is typed as a
 * DateTime.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.DiasFestivos")]
    public class DiasFestivos
    {
        [Key]
        public int IdRegistro { get; set; }

        public DateTime Nombreregistro { get; set; }
    }
}
