/*
 * Carries the extra contact and company details recorded for one consolidated UGPP entry: sector,
 * economic activity, location, address, phone, email, authorised contact, staff count and
 * chamber-of-commerce date. It also has audit fields and a collection of attached file DTOs. The
 * constructor starts that collection as an empty set, so code can add files without a null check.
 */
using System;
using System.Collections.Generic;

namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    ///         DatosAdicionalesRazonSocial Object.
    /// </summary> 
    public class DatosAdicionalesRazonSocialDTO
    { 
        /// <summary>
        /// Starts ArchivoDatosAdicionalesRazonSocial as an empty HashSet. Assigning the property
        /// later replaces that set.
        /// </summary>
        public DatosAdicionalesRazonSocialDTO()        
        {
            this.ArchivoDatosAdicionalesRazonSocial = new HashSet<ArchivoDatosAdicionalesRazonSocialDTO>();
        } 
        public int IdDatosAdicionalesRazonSocial { get; set; }

        /// <summary>
        /// Nullable counterpart of IdDatosAdicionalesRazonSocial. It is null when no OffLine id is
        /// set.
        /// </summary>
        public System.Nullable<int> IdDatosAdicionalesRazonSocialOffLine { get; set; }

        public int IdInformacionInexactoConsolidadoUGPP { get; set; }

        public System.Nullable<int> IdInformacionInexactoConsolidadoUGPPOffLine { get; set; }

        public int IdSector { get; set; }

        public int IdActividadEconomica { get; set; }

        public int IdDepartamento { get; set; }

        public int IdMunicipio { get; set; }

        /// <summary>
        /// Stored as text next to the numeric IdDepartamento, so a code such as "05" keeps its
        /// leading zero.
        /// </summary>
        public string CodigoDepartamento { get; set; }

        public string CodigoMunicipio { get; set; }

        public string AgregarDireccion { get; set; }

        /// <summary>
        /// Held as a nullable decimal, so a number's leading zeros are not kept and null means no
        /// phone.
        /// </summary>
        public Nullable<decimal> AgregarTelefono { get; set; }

        public string CorreoElectronico { get; set; }

        public string Cargo { get; set; }

        public string PersonalAutorizado { get; set; }

        public Nullable<bool> ExoneradoAportes { get; set; }

        public decimal NumeroEmpleados { get; set; }

        public DateTime FechaCamaraComercio { get; set; }

        public string UsuarioCrea { get; set; }

        public DateTime FechaCrea { get; set; }

        public string UsuarioModifica { get; set; }

        /// <summary>
        /// Null until the record is modified, while FechaCrea always has a value.
        /// </summary>
        public DateTime? FechaModifica { get; set; }
        public string CodigoActividadEconomica { get; set; }
        public string NombreActividadEconomica { get; set; }
        /// <summary>
        /// Virtual, so a subclass may override the collection.
        /// </summary>
        public virtual ICollection<ArchivoDatosAdicionalesRazonSocialDTO> ArchivoDatosAdicionalesRazonSocial { get; set; }
    }
}
