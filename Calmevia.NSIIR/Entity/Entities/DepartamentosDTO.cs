/*
 * Carries department data without mapping attributes. Unlike Departamentos it adds IdPais and
 * names its audit fields UsuarioCrea and FechaCrea, so the two types do not line up field by
 * field.
 */
using System;

namespace Calmevia.NSIIR.Entity.Entities
{
    public class DepartamentosDTO
    {
        public DepartamentosDTO()
        {
        }

        public int IdDepartamento { get; set; }
        public int IdPais { get; set; }
        public string CodigoDepartamento { get; set; }
        public string NombreDepartamento { get; set; }

        public string UsuarioCrea { get; set; }
        public string UsuarioModifica { get; set; }
        public DateTime FechaCrea { get; set; }
        public DateTime FechaModifica { get; set; }
    }
}
