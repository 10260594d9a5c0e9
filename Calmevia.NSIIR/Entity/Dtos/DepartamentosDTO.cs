/*
 * Holds one department row: id, code, name, user, and audit fields for creation, modification and
 * row version.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class DepartamentosDTO
    {
        public int IdDepartamento { get; set; }

        public string CodigoDepartamento { get; set; }

        public string NombreDepartamento { get; set; }

        public string Usuario { get; set; }

        public System.DateTime Created { get; set; }

        public string CreatedBy { get; set; }

        public System.DateTime Modified { get; set; }

        public string ModifiedBy { get; set; }

        public int RowVersion { get; set; }
    }
}
