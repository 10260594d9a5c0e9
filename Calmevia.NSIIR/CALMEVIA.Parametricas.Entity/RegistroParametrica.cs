using System.ComponentModel.DataAnnotations;

namespace CALMEVIA.Parametricas.Entity
{
    /// <summary>
    /// Clase para contener los datos de la parametrica
    /// </summary>
    public class RegistroParametrica : CALMEVIAEntity
    {
        /// <summary>
        /// Retorna o asigna el valor del campo IdRegistro, que se corresponde con el campo IdRegistro en la base de datos
        /// </summary>
        [Key]
        public long IdRegistro { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo IdParametrica, que se corresponde con el campo IdParametrica en la base de datos
        /// </summary>
        public long IdParametrica { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo CodigoRegistro, que se corresponde con el campo CodigoRegistro en la base de datos
        /// </summary>
        public string CodigoRegistro { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo NombreRegistro, que se corresponde con el campo NombreRegistro en la base de datos
        /// </summary>
        public string NombreRegistro { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo DescripcionRegistro, que se corresponde con el campo DescripcionRegistro en la base de datos
        /// </summary>
        public string DescripcionRegistro { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo EstadoRegistro, que se corresponde con el campo EstadoRegistro en la base de datos
        /// </summary>
        public bool EstadoRegistro { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo Campo0, que se corresponde con el campo Campo0 en la base de datos
        /// </summary>
        public string Campo0 { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo Campo1, que se corresponde con el campo Campo1 en la base de datos
        /// </summary>
        public string Campo1 { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo Campo2, que se corresponde con el campo Campo2 en la base de datos
        /// </summary>
        public string Campo2 { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo Campo3, que se corresponde con el campo Campo3 en la base de datos
        /// </summary>
        public string Campo3 { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo Campo4, que se corresponde con el campo Campo4 en la base de datos
        /// </summary>
        public string Campo4 { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo Campo5, que se corresponde con el campo Campo5 en la base de datos
        /// </summary>
        public string Campo5 { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo Campo6, que se corresponde con el campo Campo6 en la base de datos
        /// </summary>
        public string Campo6 { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo Campo7, que se corresponde con el campo Campo7 en la base de datos
        /// </summary>
        public string Campo7 { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo Campo8, que se corresponde con el campo Campo8 en la base de datos
        /// </summary>
        public string Campo8 { get; set; }
        /// <summary>
        /// Retorna o asigna el valor del campo Campo9, que se corresponde con el campo Campo9 en la base de datos
        /// </summary>
        public string Campo9 { get; set; }
    }
}
