/*
 * Carries six string settings, Esquema, Table, Filtro, Retorno, Tipo and Campo, with no behaviour
 * or validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class Key
    {

        public string Esquema { get; set; }
        public string Table { get; set; }
        public string Filtro { get; set; }
        public string Retorno { get; set; }
        public string Tipo { get; set; }
        public string Campo { get; set; }




    }
}
