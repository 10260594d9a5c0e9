/*
 * Holds a key string with its start and expiry times. NotMapped keeps it out of the EF model, so
 * it is never stored or queried as a table.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [NotMapped]
    public class Token
    {
        public String Key { get; set; }
        public DateTime Inicio { get; set; }
        public DateTime Expiracion { get; set; }
    }
}
