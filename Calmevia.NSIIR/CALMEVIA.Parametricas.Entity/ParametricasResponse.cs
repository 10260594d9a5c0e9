using System.Collections.Generic;
using CALMEVIA.Parametricas.Entity;

namespace CALMEVIA.Parametricas.Entity
{
    /// <summary>
    /// Generic envelope holding a code, a message and an untyped content list, so any entity type
    /// can be returned in the same shape.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Constructor por defecto de la clase
        /// </summary>
        public Response()
        {
            // Inicialización de la lista
            ContenidoRespuesta = new List<object>();
        }

        /// <summary>
        /// Retorna o asigna el valor del campo CodigoRespuesta de la clase
        /// </summary>
        public string CodigoRespuesta { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo MensajeRespuesta de la clase
        /// </summary>
        public string MensajeRespuesta { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo ContenidoRespuesta de la clase
        /// </summary>
        public List<object> ContenidoRespuesta { get; set; }

        /// <summary>
        /// Método de la clase que agrega un objeto a la lista de "ContenidoRespuesta"
        /// </summary>
        public void Add(object item)
        {
            // Null items are accepted and stored as entries.
            ContenidoRespuesta.Add(item);
        }

        /// <summary>
        /// Método de la clase que agrega una lista a la lista de "ContenidoRespuesta"
        /// </summary>
        public void AddRange(IEnumerable<object> parametricas)
        {
            // List.AddRange throws ArgumentNullException when given null; items are appended in
            // enumeration order after the existing ones.
            ContenidoRespuesta.AddRange(parametricas);
        }
    }
}
