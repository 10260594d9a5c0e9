/*
 * Data carriers for visit scheduling and verification. They cover a scheduled visit, a business
 * name row, a stored file path with its related additional data, visit count statistics, the
 * verification data of a business, and a visit verification record. Many types keep parallel
 * identifiers for the same record: an int key plus Sync, Server or OffLine variants, and separate
 * creator and modifier audit fields for the Server and Sync copies. Only ProgramacionVisitaDTO
 * carries validation attributes, and only RutaArchivoDTO sets up state in a constructor. The rest
 * start with default values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    /// The DataAnnotations attributes on this class apply only when something runs a validator over
    /// it, such as model binding or Validator.TryValidateObject. By default, Required on a string
    /// rejects null, empty and whitespace-only values.
    /// </summary>
    public class ProgramacionVisitaDTO
    {
        public int IdProgramacionVisita { get; set; }
        /// <summary>
        /// A string identifier kept next to the int key, so a record can be matched before or
        /// without its int key.
        /// </summary>
        public string IdProgramacionVisitaSync { get; set; }
        public int IdInformacionInexactoConsolidadoUGPP { get; set; }
        public string IdInformacionInexactoConsolidadoUGPPSync { get; set; }
        public int? IdEvento { get; set; }
        public long? IdAsesor { get; set; }
        public string CodigoAsesor { get; set; }
        /// <summary>
        /// CustomValidation calls the public static ValidaFecha method on UsuarioDateTimeValidation
        /// with the property value. Fecha is a non-nullable DateTime, so an unset value reaches
        /// that check as DateTime.MinValue, not null.
        /// </summary>
        [CustomValidation(typeof(UsuarioDateTimeValidation), "ValidaFecha")]
        [Required(ErrorMessage = "Campo Obligatorio")]
        [DataType(DataType.Date)]
        public DateTime Fecha { get; set; }
        /// <summary>
        /// Start and end times are held as free text. Required checks only that text is present,
        /// not its format or that HoraFinal comes after HoraInicial.
        /// </summary>
        [Required(ErrorMessage = "Campo Obligatorio")]
        public string HoraInicial { get; set; }
        [Required(ErrorMessage = "Campo Requerido")]
        public string HoraFinal { get; set; }
        [Required(ErrorMessage = "Campo Requerido")]
        public string Descripcion { get; set; }
        public string UsuarioCrea { get; set; }
        public DateTime? FechaCrea { get; set; }
        public string UsuarioModifica { get; set; }
        public DateTime? FechaModifica { get; set; }

        public string NombreDepartamento { get; set; }

        public string NombreEvento { get; set; }

        /// <summary>
        /// Required here means a schedule cannot pass validation without the business name text,
        /// even though the record also carries identifier fields.
        /// </summary>
        [Required(ErrorMessage = "Campo Requerido")]
        public string RazonSocial { get; set; }

        public string NombreAsesor { get; set;}

        public int? IdInformacionInexactosNuevoUGPP { get; set; }
        public int? Idinformacioninexactos { get; set; }
        public string Codregional { get; set; }
        public int IdOrigen { get; set; }
        public string UsuarioCreaServer { get; set; }
        /// <summary>
        /// FechaCreaServer is non-nullable while the other audit dates are nullable, so an unset
        /// value shows up as DateTime.MinValue.
        /// </summary>
        public DateTime FechaCreaServer { get; set; }
        public string UsuarioModificaServer { get; set; }
        public DateTime? FechaModificaServer { get; set; }
        /// <summary>
        /// Server and Sync user identifiers are nullable decimals, unlike the non-nullable decimals
        /// in VisitaVerificacionDTO.
        /// </summary>
        public decimal? IdUsuarioCreaServer { get; set; }
        public decimal? IdUsuarioModificaServer { get; set; }
        public string UsuarioCreaSync { get; set; }
        public DateTime? FechaCreaSync { get; set; }
        public string UsuarioModificaSync { get; set; }
        public DateTime? FechaModificaSync { get; set; }
        /// <summary>
        /// The server-side key of this schedule, kept separate from IdProgramacionVisita and
        /// IdProgramacionVisitaSync.
        /// </summary>
        public int? IdProgramacionVisitaServer { get; set; }
        public decimal? IdUsuarioCreaSync { get; set; }
        public decimal? IdUsuarioModificaSync { get; set; }
    }

    /// <summary>
    /// A flat row that joins a business entity, its consolidated record, its location codes and the
    /// schedule it belongs to. Fecha is non-nullable, so a missing date is DateTime.MinValue.
    /// </summary>
    public class RazonSocialDTO
    {
        public int IdEntidad { get; set; }
        public int IdConsolidado { get; set; }
        public string NumeroDocumento { get; set; }
        public string NombreDepartamento { get; set; }
        public string CodigoRegional { get; set; }
        public DateTime Fecha { get; set; }
        public string Origen { get; set; }
        public string Estado { get; set; }
        public int IdOrigen { get; set; }
        public string NombreRazonSocial { get; set; }
        public string CodigoMunicipio { get; set; }
        public int IdProgramacionVisita { get; set; }
    }

    public class RutaArchivoDTO
    {
        /// <summary>
        /// The collection starts empty, so callers can add items without a null check. A caller can
        /// still replace it with null through the setter.
        /// </summary>
        public RutaArchivoDTO()
        {
            this.ArchivoDatosAdicionalesRazonSocial = new HashSet<ArchivoDatosAdicionalesRazonSocialDTO>();
        }
        public int IdRutaArchivo { get; set; }
        public int? IdRutaArchivoOffLine { get; set; }
        public string UrlArchivo { get; set; }
        public string Descripcion { get; set; }
        public string UsuarioCrea { get; set; }
        public DateTime FechaCrea { get; set; }
        public string UsuarioModifica { get; set; }
        public Nullable<System.DateTime> FechaModifica { get; set; }

        public virtual ICollection<ArchivoDatosAdicionalesRazonSocialDTO> ArchivoDatosAdicionalesRazonSocial { get; set; }
         

    }

    /// <summary>
    /// Holds counts and percentages as they are set by whoever fills the object. Nothing here
    /// computes PorcentajeVisitasEfectivas or PorcentajeVisitasReprogramadas from the counts.
    /// </summary>
    public class PorcentajeVisitasRealizadasEfectivasDTO
    {
        public int NumeroVisitasAsignadas { get; set; }
        public int NumeroVisitasProgramadas { get; set; }

        public int NumeroVisitasPendientesProgramar { get; set; }
        
        public int NumeroVisitasCerradas { get; set; }
        
        public Decimal PorcentajeVisitasEfectivas { get; set; }
        
        public Decimal PorcentajeVisitasReprogramadas { get; set; }
        
        public string Asesor { get; set; }
        public string Estado { get; set; }
    }

    public class VerificacionRazonSocialDTO
    {
        public int IdVisitaVerificacion { get; set; }

        public int IdEntidad { get; set; }

        public int IdConsolidado { get; set; }

        /// <summary>
        /// Nullable here, but non-nullable in VisitaVerificacionDTO. Code that converts between the
        /// two must decide what to do with null.
        /// </summary>
        public decimal? NumeroVerificacion { get; set; }

        public string NombreRazonSocial { get; set; }

        public string NombreEstadoVerificacion { get; set; }

        public string NombreNaturalezaJuridica { get; set; }

        public string NumeroDocumento { get; set; }

        public string CodigoRegional { get; set; }

        public DateTime? FechaVerificacion { get; set; }

        public string Origen { get; set; }

        public int IdOrigen { get; set; }

        public int? IdEstadoVerificacion { get; set; }

        public int? IdSector { get; set; }

        public bool ExoneradoAportes { get; set; }

        /// <summary>
        /// Not initialized, so it stays null until it is assigned. ObservableCollection raises
        /// change notifications when items are added or removed.
        /// </summary>
        public ObservableCollection<Acciones> Acciones { get; set; }

        public long IdUsuarioCrea { get; set; }

        public string UsuarioCrea { get; set; }

        public string IdBasesSalarialesVisitaSync { get; set; }

        public string Cargo { get; set; }

        public string PersonalAutorizado { get; set; }

        public string DireccionRazonSocial { get; set; }

        public string Telefono { get; set; }

        public int IdTipoVerificacion { get; set; }

        public int IdDatosAdicionalesRazonSocial { get; set; }

        public long IdUsuario { get; set; }

        public int? IdConsolidadoServer { get; set; }

        /// <summary>
        /// A classification held as text, not as a bool.
        /// </summary>
        public string EsClasificacoMoroso { get; set; }

        public string CorreoElectronico { get; set; }

        /// <summary>
        /// The nullable bool gives three states: true, false, and not set.
        /// </summary>
        public bool? Concursal { get; set; }

        public DateTime? ConcursalFechaAutoApertura { get; set; }

        public string ConcursalNumeroAutoApertura { get; set; }

        public bool Descargada { get; set; }
    }

    /// <summary>
    /// A visit verification record with nullable OffLine keys alongside the main keys. Server and
    /// Sync audit user identifiers are non-nullable decimals, so unset values read as 0.
    /// </summary>
    public class VisitaVerificacionDTO
    {
        public int IdVisitaVerificacion { get; set; }

        public int? IdVisitaVerificacionOffLine { get; set; }

        public int IdProgramacionVisita { get; set; }

        public int? IdProgramacionVisitaOffLine { get; set; }

        public int IdTipoCancelacion { get; set; }

        public int IdTipoVerificacion { get; set; }

        public int IdEstadoVisita { get; set; }

        public decimal NumeroVerificacion { get; set; }

        public string NombreTipoVerificacion { get; set; }

        public DateTime FechaVerificacion { get; set; }

        public string DescripcionCancelacion { get; set; }

        public string UsuarioCreaServer { get; set; }

        public DateTime FechaCreaServer { get; set; }

        public string UsuarioModificaServer { get; set; }

        public DateTime? FechaModificaServer { get; set; }

        public int IdInformacionInexactoConsolidadoUGPP { get; set; }

        /// <summary>
        /// Non-nullable, so 0 stands for an unset user.
        /// </summary>
        public decimal IdUsuarioCreaServer { get; set; }

        public decimal IdUsuarioModificaServer { get; set; }

        public string UsuarioCreaSync { get; set; }

        public DateTime? FechaCreaSync { get; set; }

        public string UsuarioModificaSync { get; set; }

        public Nullable<System.DateTime> FechaModificaSync { get; set; }

        public decimal IdUsuarioCreaSync { get; set; }

        public decimal IdUsuarioModificaSync { get; set; }
    }
}
