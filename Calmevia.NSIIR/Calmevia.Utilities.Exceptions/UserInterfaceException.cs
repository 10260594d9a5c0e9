using System;
namespace Calmevia.Utilities.Exceptions
{
    /// <summary>
    /// Excepcion especializada para la capa de presentacion de la aplicacion
    /// </summary>
    [Serializable]
    public class UserInterfaceException: System.Exception
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public UserInterfaceException() {}

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="message">Mensaje de la excepcion</param>
        public UserInterfaceException(string message): base(message){}

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="message">Mensaje de la excepcion</param>
        /// <param name="inner">Excepcion interna</param>
        public UserInterfaceException(string message, System.Exception inner): base(message, inner){}   

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected UserInterfaceException (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context): base(info, context){}
    }
}
