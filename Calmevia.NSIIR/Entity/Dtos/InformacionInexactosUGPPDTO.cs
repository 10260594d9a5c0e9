/*
 * Holds one inaccuracy row from UGPP: the period, fund administrator, contributor identity and
 * location, contact data, deviation and contribution amounts, send status, and assignment to an
 * asesor with its verification state. The asesor is the only member with validation, and
 * InformacionInexactos can nest the assigned record's details.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    ///         InformacionInexactosUGPP Object.
    /// </summary> 
    public class InformacionInexactosUGPPDTO
    {
        public int IdInformacionInexactosUGPP { get; set; }

        public string Periodo { get; set; }

        public string CodigoAdministradora { get; set; }

        public string NombreAdministradora { get; set; }

        public string CodigoTipoDocumento { get; set; }

        public string NumeroDocumento { get; set; }

        public string RazonSocialAportante { get; set; }

        /// <summary>
        /// The check digit is held as an int, separate from NumeroDocumento.
        /// </summary>
        public int DigitoVerificacion { get; set; }

        public string Direccion { get; set; }

        public string CodigoDepartamento { get; set; }

        public string CodigoMunicipio { get; set; }

        public string NombreDepartamento { get; set; }

        public string NombreMunicipio { get; set; }

        /// <summary>
        /// Telefono is text here, with a separate Indicativo, while the other DTOs store the phone
        /// as a decimal.
        /// </summary>
        public string Telefono { get; set; }

        public string Indicativo { get; set; }

        public int IdTipificacionInexactos { get; set; }

        public string CorreoElectronico { get; set; }

        public decimal ValorDesviacion { get; set; }

        public decimal ValorPromedio { get; set; }

        public decimal ValorAporte { get; set; }

        public bool Enviado { get; set; }

        public DateTime? FechaEnvioInexacto { get; set; }

        /// <summary>
        /// Origen is a byte, so its values range from 0 to 255.
        /// </summary>
        public byte Origen { get; set; }

        public bool? Concursal { get; set; }

        public DateTime? FechaLimite { get; set; }

        public DateTime? FechaAsignacion { get; set; }

        /// <summary>
        /// Nullable with Required, so validation fails until an asesor is chosen.
        /// </summary>
        [Required(ErrorMessage = "Campo Requerido")]
        public int? IdAsesor { get; set; }

        public string NombreAsesor { get; set; }

        /// <summary>
        /// The verification state id is held as a string here.
        /// </summary>
        public string IdEstadoVerificacion { get; set; }

        public string NombreEstadoVerificacion { get; set; }

        public int Anio { get; set; }

        public int Mes { get; set; }

        public int? IdProgramacionVisita { get; set; }

        public int IdRegional { get; set; }

        public int? NumeroEmpleados { get; set; }

        /// <summary>
        /// Not initialised here, so it is null unless assigned.
        /// </summary>
        public InformacionInexactosDTO InformacionInexactos { get; set; }
    }
}
