/*
 * Builds a flat user record for desktop-app authentication. The static Make method copies the
 * name, document and regional fields from a Usuario and takes the login and password from the
 * first Aspnet_Membership in its collection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene los datos de Usuario para Autenticacion en App
    /// </summary>
    [Table("UsuarioDesktop")]
    public partial class UsuarioDesktop
    {

        [Key]
        public long IdUsuario { get; set; }
        [StringLength(256)]
        public String Nombre { get; set; }
        [StringLength(256)]
        public String SegundoNombre { get; set; }
        [StringLength(256)]
        public String Apellido { get; set; }
        [StringLength(256)]
        public String SegundoApellido { get; set; }
        [StringLength(30)]
        public String NumeroDocumento { get; set; }
        [StringLength(256)]
        public String NombreRegional { get; set; }
        [StringLength(256)]
        public String CodigoRegional { get; set; }
        [StringLength(256), Required]
        public string Login { get; set; }
        [StringLength(256), Required]
        public string Clave { get; set; }


        /// <summary>
        /// Takes the first membership, or null when the collection is null or empty; in that case
        /// Login and Clave come out null while the other fields are still copied. A null pUsr
        /// throws NullReferenceException on the first property read.
        /// </summary>
        public static UsuarioDesktop Make(Usuario pUsr)
        {
            Aspnet_Membership membership = pUsr.Aspnet_Membership?.FirstOrDefault();
            UsuarioDesktop rUsr = new UsuarioDesktop()
            {
                IdUsuario = pUsr.IdUsuario,
                Nombre = pUsr.Nombre,
                SegundoNombre = pUsr.SegundoNombre,
                Apellido = pUsr.Apellido,
                SegundoApellido = pUsr.SegundoApellido,
                NumeroDocumento = pUsr.NumeroDocumento,
                NombreRegional = pUsr.NombreRegional,
                CodigoRegional = pUsr.CodigoRegional,
            };
            // Upper-cases the login with the current culture, so a stored login of "jdoe" becomes
            // "JDOE"; the password value is copied unchanged.
            rUsr.Login = membership?.Login?.ToUpper();
            rUsr.Clave = membership?.Clave;
            return rUsr;
        }
    }
}
