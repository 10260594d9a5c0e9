using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CALMEVIA.Parametricas.Entity
{
    /// <summary>
    /// Clase para tener acceso a la tabla ParametricaGenerica de la base de datos
    /// </summary>
    public class Parametrica : CALMEVIAEntity
    {
        /// <summary>
        /// Constructor por defecto de la clase Parametrica
        /// </summary>
        public Parametrica()
        {
            // Both lists start empty rather than null, so a new instance can be iterated or
            // appended to without a null check.
            ListCamposParametrica = new List<CampoParametrica>();
            // The setters are public, so a caller can still replace either list with null; the
            // empty default holds only for freshly constructed objects.
            ListRegistroParametrica = new List<RegistroParametrica>();
        }

        /// <summary>
        /// Retorna o asigna el valor del campo IdParametrica
        /// </summary>
        [Key]
        public long IdParametrica { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo CodigoParametrica, que se corresponde al campo CodigoParametrica en la base de datos
        /// </summary>
        public string CodigoParametrica { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo NombreParametrica
        /// </summary>
        public string NombreParametrica { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo DescripcionParametrica
        /// </summary>
        public string DescripcionParametrica { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo TipoParametrica
        /// </summary>
        public int TipoParametrica { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo TablaRelacionada
        /// </summary>
        public string TablaRelacionada { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo EstadoParametrica
        /// </summary>
        public bool EstadoParametrica { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo ListCamposParametrica
        /// </summary>
        public List<CampoParametrica> ListCamposParametrica { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo ListRegistroParametrica
        /// </summary>
        public List<RegistroParametrica> ListRegistroParametrica { get; set; }
    }
}
