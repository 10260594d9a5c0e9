/*
 * Entity Framework model for one field of a parametric table, linked by IdParametrica and
 * inheriting the user-name audit columns from CALMEVIAEntity.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace CALMEVIA.Parametricas.Entity
{
    public class CampoParametrica : CALMEVIAEntity
    {
        [Key]
        public long IdCampo { get; set; }
        public long IdParametrica { get; set; }
        public string NombreCampo { get; set; }
        public string DescripcionCampo { get; set; }
        public string TipoDatoCampo { get; set; }
        public bool EstadoCampo { get; set; }
    }

}
