/*
 * Form model for a new inaccuracy record. It holds company identification, location, contact
 * details, legal representative, verification data, and a second set of fields ending in agregar
 * or starting with Agregar for additional company details, matching
 * DatosAdicionalesRazonSocialDTO. DataAnnotations enforce required fields, maximum lengths and
 * email format, so validating the model needs both the main contact fields and the additional ones
 * filled in.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    ///         InformacionInexactosObject
    /// </summary>
    public class InformacionInexactosNuevoUGPPDTO
    {
        public int IdInformacionInexactoConsolidadoUGPP { get; set; }

        public int IdInformacionInexactosNuevoUGPP { get; set; }

        public int? IdInformacionInexactosNuevoUGPPOffline { get; set; }

        /// <summary>
        /// IdRegional is a string here, while IdRegionalagregar below is a nullable int.
        /// </summary>
        [Required(ErrorMessage = "Campo Requerido")]
        public string IdRegional { get; set; }

        /// <summary>
        /// For non-nullable ints, Required only fails if the value is null, which an int cannot be.
        /// </summary>
        [Required(ErrorMessage = "Campo Requerido")]
        public int IdTipoDocumento { get; set; }

        [Required(ErrorMessage = "Campo Requerido")]
        public int IdMunicipio { get; set; }

        public int? IdTipoDocumentoRL { get; set; }

        public int? IdSector { get; set; }

        public int? IdActividadEconomica { get; set; }

        public int? IdEstadoVerificacion { get; set; }

        [Required(ErrorMessage = "Campo Requerido")]
        public int IdTipoVerificacion { get; set; }

        public int? IdTiempoAsignacionVerificacionVisita { get; set; }

        public bool Concursal { get; set; }

        [Required(ErrorMessage = "Campo Requerido")]
        public string NumeroIdentificacion { get; set; }

        [Required(ErrorMessage = "Campo Requerido")]
        public string RazonSocial { get; set; }

        [Required(ErrorMessage = "Campo Requerido")]
        public string Direccion { get; set; }

        public decimal Telefono { get; set; }

        /// <summary>
        /// The EmailAddress check treats null as valid, so Required is what makes a value mandatory
        /// here.
        /// </summary>
        [Required(ErrorMessage = "Campo Requerido"), 
         DataType(DataType.EmailAddress, ErrorMessage = "El campo no corresponde con el formato válido xxxxx@xxxx.xxx.xx"), 
         EmailAddress(ErrorMessage = "El campo no corresponde con el formato válido xxxxx@xxxx.xxx.xx")]
        public string CorreoElectronico { get; set; }

        public string NumeroDocumentoRL { get; set; }

        public string NombreRepresentanteLegal { get; set; }

        public string ApellidoRepresentanteLegal { get; set; }

        /// <summary>
        /// Not marked Required, unlike FechaAsignacion.
        /// </summary>
        public DateTime FechaLimite { get; set; }

        [Required(ErrorMessage = "Campo Requerido")]
        public DateTime FechaAsignacion { get; set; }

        public int? IdAsesor { get; set; }

        public string UsuarioCrea { get; set; }

        public DateTime FechaCrea { get; set; }

        public string UsuarioModifica { get; set; }
        public string CodigoActividadEconomica { get; set; }

        public string NombreActividadEconomica { get; set; }


        public DateTime? FechaModifica { get; set; }
        public InformacionInexactoConsolidadoUGPPDTO InformacionInexactoConsolidadoUGPP { get; set; }
        public int? IdEvento { get; set; }
        public int? IdProgramacionVisita { get; set; }
        /// <summary>
        /// Fecha, IdEvento and IdProgramacionVisita link the record to a visit programming and stay
        /// null when there is none.
        /// </summary>
        public DateTime? Fecha { get; set; }
        public string NombreEstadoVerificacion { get; set; }
        public string Origen { get; set; }
        public int? IdRegionalagregar { get; set; }
        public int? IdDatosAdicionalesRazonSocial { get; set; }

        public decimal? NumeroEmpleados { get; set; }
        
        public bool? ExoneradoAportes { get; set; }
        public int? IdSectorAgregar { get; set; }

        public int? IdActividadEconomicaagregar { get; set; }
        public int? IdMunicipioagregar { get; set; }
        /// <summary>
        /// Required rejects null or blank, and StringLength rejects more than 100 characters.
        /// Example: a 101-character address fails with the size message.
        /// </summary>
        [Required(ErrorMessage = "Campo Requerido"), StringLength(100, ErrorMessage = "El tamaño del campo es inválido")]
        public string AgregarDireccion { get; set; }
        public decimal? AgregarTelefono { get; set; }
        /// <summary>
        /// Must be present, at most 100 characters and a valid email address. Each failed rule
        /// gives its own message.
        /// </summary>
        [Required(ErrorMessage = "Campo Requerido"), StringLength(100, ErrorMessage = "El tamaño del campo es inválido"), EmailAddress(ErrorMessage = "El campo no corresponde con el formato válido xxxxx@xxxx.xxx.xx")]
        public string CorreoElectronicoagregar { get; set; }
        /// <summary>
        /// PersonalAutorizado and Cargoagregar allow at most 80 characters, fewer than the address
        /// and email.
        /// </summary>
        [Required(ErrorMessage = "Campo Requerido"), StringLength(80, ErrorMessage = "El tamaño del campo es inválido")]
        public string PersonalAutorizado { get; set; }
        [Required(ErrorMessage = "Campo Requerido"), StringLength(80, ErrorMessage = "El tamaño del campo es inválido")]
        public string Cargoagregar { get; set; }
        /// <summary>
        /// Data for an attached file, left null when no file is linked.
        /// </summary>
        public string UrlArchivo { get; set; }
        public int? IdRutaArchivo { get; set; }
        public int? IdArchivoDatosAdicionalesRazonSocial { get; set; }
        public decimal? NumeroVerificacion { get; set; }
        public DateTime? FechaVerificacion { get; set; }
        public string CodigoDepartamento { get; set; }
        public int IdOrigen { get; set; }
    }
}
