/*
 * Business logic for verification visits to companies that reach this module through two origins:
 * a new-referral record (InformacionInexactosNuevoUGPP) or a DORVENIA-origin record
 * (InformacionInexactos with its UGPP data), both joined by a consolidated record whose Origen
 * field tells them apart (non-zero is new referral, zero is DORVENIA, as ConsultarVerificacion
 * maps it). The create and modify methods first update the origin record. When that update
 * succeeds, they write the company's additional data, optionally a certificate file path plus a
 * link row, and then create or refresh the verification visit, numbered by GetNumeroVerificacion.
 * Other methods cancel visits, register and edit adjustment requests with an attached file, and
 * query verifications and adjustments from the vDatosVerificacion view. Every method works through
 * the single UnitOfWork given to the constructor.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Utilities;
using Calmevia.Utilities.Exceptions;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    /// <summary>
    /// Clase de negocio de verificación online y nuevo referido
    /// </summary>
    public class VerificacionOnlineBLL : IVerificacionOnlineBLL
    {
        /// <summary>
        /// instancia de trazabilidad
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(VerificacionOnlineBLL));

        /// <summary>
        /// Instancia del unit of work
        /// </summary>
        private readonly UnitOfWork.UnitOfWork uoW;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="pUnitOfWork">instancia del unit of work</param>
        public VerificacionOnlineBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            // Every method reads and writes through this one unit of work, so all repositories
            // used by one instance share it. Nothing in this class calls anything on it besides
            // its repository properties, so the repository Create, Update and Find calls are the
            // only data operations this class performs.
            this.uoW = pUnitOfWork;
        }

        /// <summary>
        /// Metodo para desactivar una visita.
        /// </summary>
        /// <param name="pVisita">entidad de vista</param>
        /// <param name="pIdInformacionInexactoConsolidadoUGPP">Identificador del consolidado</param>
        /// <returns>entidad con el dato guardado</returns>
        public VisitaVerificacion CancelarVisita(VisitaVerificacion pVisita, int pIdInformacionInexactoConsolidadoUGPP)
        {
            // The cancellation runs in four steps. It chooses the verification state implied by
            // the cancellation type, then loads the stored visit by its verification number and
            // the consolidated record by id. It writes the state on the new-referral record when
            // the consolidated record has that origin, and finally stamps the cancellation and
            // audit data on the visit.
            try
            {
                // Holds either the TRASLADO or the EXENTO state row. It is read only inside the
                // new-referral branch below, so for DORVENIA-origin records the lookup has no
                // effect.
                EstadoVerificacion vEstadoExento;
                // The cancellation type is found by the id carried on the incoming visit, and its
                // name is compared with string.Equals, which is case and accent sensitive. Only
                // the exact name "Trasladar Razón Social" leads to TRASLADO; every other type
                // leads to EXENTO.
                if (uoW.TipoCancelacionRepository.Find(x => x.IdTipoCancelacion == pVisita.IdTipoCancelacion, false).NombreTipoCancelacion.Equals("Trasladar Razón Social"))
                {
                    // The stored state names are upper-cased before comparing, so a row named
                    // "Traslado" or "traslado" matches as well.
                    vEstadoExento = uoW.EstadoVerificacionRepository.Find(x => x.NombreEstadoVerificacion.ToUpper() == "TRASLADO", false);
                }
                else
                {
                    // Used for every cancellation type other than the transfer one, with the same
                    // upper-case comparison on the state name.
                    vEstadoExento = uoW.EstadoVerificacionRepository.Find(x => x.NombreEstadoVerificacion.ToUpper() == "EXENTO", false);
                }
                // The visit is re-read by NumeroVerificacion instead of being taken from the
                // argument. Only the fields copied below change on the stored row, and the
                // incoming object merely carries the cancellation data and the audit stamps.
                VisitaVerificacion vVisita = uoW.VisitaVerificacionRepository.Find(x => x.NumeroVerificacion == pVisita.NumeroVerificacion, false);
                // The consolidated id comes from the separate parameter, not from the visit. It is
                // loaded only to read Origen and the new-referral id.
                var vConsolidado = uoW.InformacionInexactoConsolidadoUGPPRepository.Find(x => x.IdInformacionInexactoConsolidadoUGPP == pIdInformacionInexactoConsolidadoUGPP, false);

                // A non-zero Origen marks a new-referral record, matching the mapping in
                // ConsultarVerificacion. For the DORVENIA origin no verification state is written,
                // and only the visit changes.
                if (vConsolidado.Origen != 0)
                {
                    // The new-referral record is reached through the consolidated record's
                    // IdInformacionInexactosNuevoUGPP, so that id must be set whenever Origen is
                    // non-zero.
                    var vNuevoReferido = uoW.InformacionInexactosNuevoUGPPRepository.Find(x => x.IdInformacionInexactosNuevoUGPP == vConsolidado.IdInformacionInexactosNuevoUGPP, false);
                    // Example: cancelling with type "Trasladar Razón Social" gives this record the
                    // TRASLADO state's id, while any other cancellation type gives it the EXENTO
                    // state's id.
                    vNuevoReferido.IdEstadoVerificacion = vEstadoExento.IdEstadoVerificacion;
                    // The update's boolean result is not checked; the visit is cancelled whatever
                    // it returns.
                    uoW.InformacionInexactosNuevoUGPPRepository.Update(vNuevoReferido);
                }

                // The visit state is set to the literal id 1, not looked up by name as the "EN
                // PROCESO" state is elsewhere in this class, so this step depends on that id's row
                // in the visit state table.
                vVisita.IdEstadoVisita = 1;
                vVisita.IdTipoCancelacion = pVisita.IdTipoCancelacion;
                vVisita.DescripcionCancelacion = pVisita.DescripcionCancelacion;
                // The cancellation time comes from the server clock, whereas the modification
                // dates below are copied from the caller's object.
                vVisita.FechaCancelacion = DateTime.Now;
                // The modifier user fields are filled from the caller's creation user fields
                // (UsuarioCreaServer, UsuarioCreaSync and their ids), while the modification dates
                // come from its modification date fields. A caller therefore has to put the acting
                // user in the creation fields of the visit it passes.
                vVisita.UsuarioModificaServer = pVisita.UsuarioCreaServer;
                vVisita.IdUsuarioModificaServer = pVisita.IdUsuarioCreaServer;
                vVisita.FechaModificaServer = pVisita.FechaModificaServer;
                vVisita.UsuarioModificaSync = pVisita.UsuarioCreaSync;
                vVisita.IdUsuarioModificaSync = pVisita.IdUsuarioCreaSync;
                vVisita.FechaModificaSync = pVisita.FechaModificaSync;

                // The update's result is not checked either; the modified entity is returned in
                // every case that reaches this point.
                uoW.VisitaVerificacionRepository.Update(vVisita);

                return vVisita;
            }
            catch (UserInterfaceException)
            {
                // UserInterfaceException passes through unchanged. Any other exception is wrapped
                // in GenericException below, without logging.
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Crear la información básica de Nuevo Referido
        /// </summary>
        /// <param name="pInformacion">Entidad de Información de Nuevo Referido</param>
        /// <returns>Entidad de la Información de Nuevo Referido</returns>
        public InformacionInexactoConsolidadoUGPPDTO CrearDatosBasicosOnlineNuevoReferido(InformacionInexactoConsolidadoUGPPDTO pInformacion)
        {
            ParametricasBLL parametricas = new ParametricasBLL(uoW);
            // This method loads with FindBy(...).FirstOrDefault() rather than Find. The id in the
            // nested DTO must name an existing new-referral record, because FirstOrDefault yields
            // null when nothing matches and the next line writes to the result.
            var vInformacionInexactosNuevoUGPP = uoW.InformacionInexactosNuevoUGPPRepository.FindBy(x => x.IdInformacionInexactosNuevoUGPP == pInformacion.InformacionInexactosNuevoUGPP.IdInformacionInexactosNuevoUGPP).FirstOrDefault();
            // Only the legal representative, sector, economic activity, insolvency (Concursal) and
            // verification type values come from the nested new-referral DTO. The audit fields
            // further down come from the outer consolidated DTO.
            vInformacionInexactosNuevoUGPP.IdTipoDocumentoRL = pInformacion.InformacionInexactosNuevoUGPP.IdTipoDocumentoRL; ;
            vInformacionInexactosNuevoUGPP.NumeroDocumentoRL = pInformacion.InformacionInexactosNuevoUGPP.NumeroDocumentoRL;
            vInformacionInexactosNuevoUGPP.IdSector = pInformacion.InformacionInexactosNuevoUGPP.IdSector;
            vInformacionInexactosNuevoUGPP.IdActividadEconomica = pInformacion.InformacionInexactosNuevoUGPP.IdActividadEconomica;
            // The Concursal flag and its opening order date and number are stored on the origin
            // record here, and the same date and number are copied again onto the additional-data
            // row below.
            vInformacionInexactosNuevoUGPP.Concursal = pInformacion.InformacionInexactosNuevoUGPP.Concursal;
            vInformacionInexactosNuevoUGPP.ConcursalFechaAutoApertura = pInformacion.InformacionInexactosNuevoUGPP.ConcursalFechaAutoApertura;
            vInformacionInexactosNuevoUGPP.ConcursalNumeroAutoApertura = pInformacion.InformacionInexactosNuevoUGPP.ConcursalNumeroAutoApertura;
            vInformacionInexactosNuevoUGPP.IdTipoVerificacion = pInformacion.InformacionInexactosNuevoUGPP.IdTipoVerificacion;
            // Audit stamps are copied exactly as given, with no server clock involved. The caller
            // supplies user ids, names and dates for both the server and the sync sides.
            vInformacionInexactosNuevoUGPP.IdUsuarioModificaServer = pInformacion.IdUsuarioModificaServer;
            vInformacionInexactosNuevoUGPP.UsuarioModificaServer = pInformacion.UsuarioModificaServer;
            vInformacionInexactosNuevoUGPP.FechaModificaServer = pInformacion.FechaModificaServer;
            vInformacionInexactosNuevoUGPP.IdUsuarioModificaSync = pInformacion.IdUsuarioModificaSync;
            vInformacionInexactosNuevoUGPP.UsuarioModificaSync = pInformacion.UsuarioModificaSync;
            vInformacionInexactosNuevoUGPP.FechaModificaSync = pInformacion.FechaModificaSync;
            // A null name is stored as an empty string and any other value is trimmed, so leading
            // and trailing spaces never reach the stored row. Several string fields later in this
            // class follow the same null-to-empty-and-trim rule.
            vInformacionInexactosNuevoUGPP.NombreRepresentanteLegal = pInformacion.InformacionInexactosNuevoUGPP.NombreRepresentanteLegal == null ? string.Empty : pInformacion.InformacionInexactosNuevoUGPP.NombreRepresentanteLegal.Trim();

            // Any() reads the consolidated collection on the loaded entity. When at least one
            // consolidated record exists, only the first one is touched.
            if (vInformacionInexactosNuevoUGPP.InformacionInexactoConsolidadoUGPP.Any())
            {
                // Clearing the first consolidated record's additional-data navigation before
                // Update leaves the graph handed to the repository without additional-data rows.
                // The new additional-data row is then written by its own Create call below.
                vInformacionInexactosNuevoUGPP.InformacionInexactoConsolidadoUGPP.FirstOrDefault().DatosAdicionalesRazonSocial = null;
            }

            // The boolean from Update gates everything that follows. When it is false, no
            // additional data, file or visit is created, but the method still re-reads and returns
            // the consolidated record.
            var existeModificadoInformacion = uoW.InformacionInexactosNuevoUGPPRepository.Update(vInformacionInexactosNuevoUGPP);
            // Declared here so the file-link block below can read the generated key from the same
            // instance that was created.
            DatosAdicionalesRazonSocial vDatosAdicionales = null;
            if (existeModificadoInformacion)
            {
                // A new additional-data row is always created on this path, while
                // ModificarBasicosOnlineNuevoReferido edits an existing row found by id. An
                // IdActividadEconomica of 0 is stored as null, and the address, position and
                // representative strings are trimmed, with null stored as empty.
                vDatosAdicionales = new DatosAdicionalesRazonSocial
                {
                    IdUsuarioCreaServer = pInformacion.IdUsuarioCreaServer,
                    UsuarioCreaServer = pInformacion.UsuarioCreaServer,
                    IdSector = pInformacion.DatosAdicionalesRazonSocial.IdSector,
                    IdActividadEconomica = pInformacion.DatosAdicionalesRazonSocial.IdActividadEconomica == 0 ? null : pInformacion.DatosAdicionalesRazonSocial.IdActividadEconomica,
                    CodigoDepartamento = pInformacion.DatosAdicionalesRazonSocial.CodigoDepartamento,
                    CodigoMunicipio = pInformacion.DatosAdicionalesRazonSocial.CodigoMunicipio,
                    AgregarDireccion = pInformacion.DatosAdicionalesRazonSocial.AgregarDireccion == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.AgregarDireccion.Trim(),
                    AgregarTelefono = pInformacion.DatosAdicionalesRazonSocial.AgregarTelefono,
                    CorreoElectronico = pInformacion.DatosAdicionalesRazonSocial.CorreoElectronico,
                    FechaCreaServer = pInformacion.FechaCreaServer,
                    ExoneradoAportes = pInformacion.DatosAdicionalesRazonSocial.ExoneradoAportes,
                    NumeroEmpleados = pInformacion.DatosAdicionalesRazonSocial.NumeroEmpleados,
                    FechaCamaraComercio = pInformacion.DatosAdicionalesRazonSocial.FechaCamaraComercio,
                    Cargo = pInformacion.DatosAdicionalesRazonSocial.Cargo == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.Cargo.Trim(),
                    PersonalAutorizado = pInformacion.DatosAdicionalesRazonSocial.PersonalAutorizado,
                    IdTipoDocumentoRL = pInformacion.DatosAdicionalesRazonSocial.IdTipoDocumentoRL,
                    RepLegalDocumento = pInformacion.DatosAdicionalesRazonSocial.RepLegalDocumento == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.RepLegalDocumento.Trim(),
                    RepLegalNombre = pInformacion.DatosAdicionalesRazonSocial.RepLegalNombre == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.RepLegalNombre.Trim(),
                    RepLegalApellido = pInformacion.DatosAdicionalesRazonSocial.RepLegalApellido == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.RepLegalApellido.Trim(),
                    IdInformacionInexactoConsolidadoUGPP = pInformacion.IdInformacionInexactoConsolidadoUGPP,
                    IdInformacionInexactoConsolidadoUGPPSync = pInformacion.IdInformacionInexactoConsolidadoUGPPSync,
                    IdUsuarioModificaSync = pInformacion.IdUsuarioModificaSync,
                    UsuarioModificaSync = pInformacion.UsuarioModificaSync,
                    FechaModificaSync = pInformacion.FechaModificaSync,
                    IdUsuarioCreaSync = pInformacion.IdUsuarioCreaSync,
                    UsuarioCreaSync = pInformacion.UsuarioCreaSync,
                    FechaCreaSync = pInformacion.FechaCreaSync,
                    ConcursalFechaAutoApertura = pInformacion.InformacionInexactosNuevoUGPP.ConcursalFechaAutoApertura,
                    ConcursalNumeroAutoApertura = pInformacion.InformacionInexactosNuevoUGPP.ConcursalNumeroAutoApertura
                };
                // Create returns a bool. The link row below reads
                // vDatosAdicionales.IdDatosAdicionalesRazonSocial from this same entity after the
                // call, so this Create must run first.
                var notasInformacionAdicionalCreada = uoW.DatosAdicionalesRazonSocialRepository.Create(vDatosAdicionales);
                // The certificate file is recorded only when the additional data was created, a
                // sector is set on it, and the DTO carries at least one file entry. Any() is
                // called directly on ArchivoDatosAdicionalesRazonSocial, so the list must not be
                // null. Example: with a null sector and one attached file, no file row is written.
                if (notasInformacionAdicionalCreada && vDatosAdicionales.IdSector.HasValue && pInformacion.DatosAdicionalesRazonSocial.ArchivoDatosAdicionalesRazonSocial.Any())
                {
                    // Only the first file entry's URL is used, and any further entries are
                    // ignored. The description is fixed text naming the certificate for the
                    // new-referral flow, and the creation time comes from the server clock.
                    var vRutaArchivo = new RutaArchivo
                    {
                        UrlArchivo = pInformacion.DatosAdicionalesRazonSocial.ArchivoDatosAdicionalesRazonSocial.FirstOrDefault().RutaArchivo.UrlArchivo,
                        Descripcion = "CERTIFICADO DE EXISTENCIA Y REPRESENTACIÓN LEGAL - NUEVO REFERIDO",
                        FechaCreaServer = DateTime.Now,
                        UsuarioCreaServer = pInformacion.UsuarioCreaServer,
                        IdUsuarioCreaServer = pInformacion.IdUsuarioCreaServer,
                        IdUsuarioModificaSync = pInformacion.IdUsuarioModificaSync,
                        UsuarioModificaSync = pInformacion.UsuarioModificaSync,
                        FechaModificaSync = pInformacion.FechaModificaSync,
                        IdUsuarioCreaSync = pInformacion.IdUsuarioCreaSync,
                        UsuarioCreaSync = pInformacion.UsuarioCreaSync,
                        FechaCreaSync = pInformacion.FechaCreaSync
                    };
                    // The path row is created before the link row because the link needs
                    // IdRutaArchivo and IdRutaArchivoSync, which are read from this entity after
                    // Create.
                    var rutaArchivoCreada = uoW.RutaArchivoRepository.Create(vRutaArchivo);
                    // When the path row is not created, no link is written, and the flow continues
                    // with the visit.
                    if (rutaArchivoCreada)
                    {
                        // The link ties the additional-data row to the path row. Its file name is
                        // the last segment of the URL as returned by Path.GetFileName; for
                        // example, "docs/cert.pdf" gives "cert.pdf".
                        var vArchivoDatosAdicionalesRazonSocial = new ArchivoDatosAdicionalesRazonSocial
                        {
                            FechaCreaServer = DateTime.Now,
                            UsuarioCreaServer = pInformacion.UsuarioCreaServer,
                            IdDatosAdicionalesRazonSocial = vDatosAdicionales.IdDatosAdicionalesRazonSocial,
                            IdRutaArchivo = vRutaArchivo.IdRutaArchivo,
                            IdRutaArchivoSync = vRutaArchivo.IdRutaArchivoSync,
                            NombreArchivoDatosAdicionalesRazonSocial = Path.GetFileName(vRutaArchivo.UrlArchivo),
                            IdUsuarioCreaServer = vDatosAdicionales.IdUsuarioCreaServer,
                            IdUsuarioModificaSync = pInformacion.IdUsuarioModificaSync,
                            UsuarioModificaSync = pInformacion.UsuarioModificaSync,
                            FechaModificaSync = pInformacion.FechaModificaSync,
                            IdUsuarioCreaSync = pInformacion.IdUsuarioCreaSync,
                            UsuarioCreaSync = pInformacion.UsuarioCreaSync,
                            FechaCreaSync = pInformacion.FechaCreaSync
                        };
                        // The link's Create result is not checked.
                        uoW.ArchivoDatosAdicionalesRazonSocialRepository.Create(vArchivoDatosAdicionalesRazonSocial);
                    }
                }


                // The visit is created only after the new-referral update succeeded.
                var vVisita = new VisitaVerificacion();
                // The visit belongs to the programming passed in the DTO, so ProgramacionVisita
                // must be set on the input.
                vVisita.IdProgramacionVisita = pInformacion.ProgramacionVisita.IdProgramacionVisita;
                vVisita.IdProgramacionVisitaSync = pInformacion.ProgramacionVisita.IdProgramacionVisitaSync;
                vVisita.IdTipoVerificacion = pInformacion.InformacionInexactosNuevoUGPP.IdTipoVerificacion;
                // The state is found by the exact name "EN PROCESO"; Equals is case sensitive, so
                // the stored name must match in case as well.
                vVisita.IdEstadoVisita = uoW.EstadoVisitaRepository.Find(x => x.NombreEstadoVisita.Equals("EN PROCESO"), false).IdEstadoVisita;
                // The regional part of the number comes from the department code in the additional
                // data when that code is non-empty. Otherwise it comes from the new-referral
                // record's CodigoRegional. Example: additional data with code "05" numbers the
                // visit in the "05" block of the current year.
                vVisita.NumeroVerificacion = GetNumeroVerificacion(string.IsNullOrEmpty(pInformacion.DatosAdicionalesRazonSocial.CodigoDepartamento) ? vInformacionInexactosNuevoUGPP.CodigoRegional : pInformacion.DatosAdicionalesRazonSocial.CodigoDepartamento);
                // This is the fixed type label for this flow; the DORVENIA flow writes its own
                // label.
                vVisita.NombreTipoVerificacion = "VERIFICACIÓN NUEVO REFERIDO";
                vVisita.FechaCreaServer = pInformacion.FechaCreaServer;
                vVisita.UsuarioCreaServer = pInformacion.UsuarioCreaServer;
                vVisita.IdUsuarioCreaServer = pInformacion.IdUsuarioCreaServer;
                // FechaVerificacion comes from the server clock, while the creation stamps are
                // copied from the caller.
                vVisita.FechaVerificacion = DateTime.Now;
                vVisita.FechaCreaSync = pInformacion.FechaCreaSync;
                vVisita.UsuarioCreaSync = pInformacion.UsuarioCreaSync;
                vVisita.IdUsuarioCreaSync = pInformacion.IdUsuarioCreaSync;
                // The visit's Create result is not checked, and the number computed above is
                // stored as it is.
                uoW.VisitaVerificacionRepository.Create(vVisita);
            }
            // The consolidated record is re-read with its additional data included, so the
            // returned DTO reflects the row created above. The input's consolidated id must exist,
            // because the DTO below is built from the result of FirstOrDefault.
            var informacionConsolidado = uoW.InformacionInexactoConsolidadoUGPPRepository.FindBy(x => x.IdInformacionInexactoConsolidadoUGPP == pInformacion.IdInformacionInexactoConsolidadoUGPP, null, "DatosAdicionalesRazonSocial").FirstOrDefault();
            // Only part of the consolidated record is mapped: the first additional-data row, the
            // first programming entry, the linked origin entities and the creation and
            // modification fields. ProgramacionVisita is not in the include list above, so it is
            // read from whatever the loaded entity provides.
            return new InformacionInexactoConsolidadoUGPPDTO()
            {
                DatosAdicionalesRazonSocial = informacionConsolidado.DatosAdicionalesRazonSocial.FirstOrDefault(),
                FechaCreaServer = informacionConsolidado.FechaCreaServer,
                FechaModificaServer = informacionConsolidado.FechaModificaServer,
                IdInformacionInexactoConsolidadoUGPP = informacionConsolidado.IdInformacionInexactoConsolidadoUGPP,
                IdInformacionInexactoConsolidadoUGPPSync = informacionConsolidado.IdInformacionInexactoConsolidadoUGPPSync,
                IdInformacionInexactos = informacionConsolidado.IdInformacionInexactos,
                IdInformacionInexactosNuevoUGPP = informacionConsolidado.IdInformacionInexactosNuevoUGPP,
                IdInformacionInexactosNuevoUGPPSync = informacionConsolidado.IdInformacionInexactosNuevoUGPPSync,
                IdInformacionInexactosSync = informacionConsolidado.IdInformacionInexactosSync,
                InformacionInexactos = informacionConsolidado.InformacionInexactos,
                InformacionInexactosNuevoUGPP = informacionConsolidado.InformacionInexactosNuevoUGPP,
                Origen = informacionConsolidado.Origen,
                ProgramacionVisita = informacionConsolidado.ProgramacionVisita.FirstOrDefault(),
                UsuarioCreaServer = informacionConsolidado.UsuarioCreaServer,
                UsuarioModificaServer = informacionConsolidado.UsuarioModificaServer
            };
        }

        /// <summary>
        /// Modificar la información básica de Nuevo Referido
        /// </summary>
        /// <param name="pInformacion">Entidad de Información de Nuevo Referido</param>
        /// <returns>Entidad de la Información de Nuevo Referido modificada</returns>
        public InformacionInexactoConsolidadoUGPPDTO ModificarBasicosOnlineNuevoReferido(InformacionInexactoConsolidadoUGPPDTO pInformacion)
        {
            ParametricasBLL parametricas = new ParametricasBLL(uoW);
            // This follows the same field copy as the create path but loads with Find. The nested
            // DTO's id must name an existing new-referral record.
            var vInformacionInexactosNuevoUGPP = uoW.InformacionInexactosNuevoUGPPRepository.Find(x => x.IdInformacionInexactosNuevoUGPP == pInformacion.InformacionInexactosNuevoUGPP.IdInformacionInexactosNuevoUGPP, false);
            vInformacionInexactosNuevoUGPP.IdTipoDocumentoRL = pInformacion.InformacionInexactosNuevoUGPP.IdTipoDocumentoRL;
            // Unlike the create path, NumeroDocumentoRL is trimmed here, with null stored as
            // empty.
            vInformacionInexactosNuevoUGPP.NumeroDocumentoRL = pInformacion.InformacionInexactosNuevoUGPP.NumeroDocumentoRL == null ? string.Empty : pInformacion.InformacionInexactosNuevoUGPP.NumeroDocumentoRL.Trim();
            vInformacionInexactosNuevoUGPP.IdSector = pInformacion.InformacionInexactosNuevoUGPP.IdSector;
            vInformacionInexactosNuevoUGPP.IdActividadEconomica = pInformacion.InformacionInexactosNuevoUGPP.IdActividadEconomica;
            vInformacionInexactosNuevoUGPP.Concursal = pInformacion.InformacionInexactosNuevoUGPP.Concursal;
            vInformacionInexactosNuevoUGPP.ConcursalFechaAutoApertura = pInformacion.InformacionInexactosNuevoUGPP.ConcursalFechaAutoApertura;
            vInformacionInexactosNuevoUGPP.ConcursalNumeroAutoApertura = pInformacion.InformacionInexactosNuevoUGPP.ConcursalNumeroAutoApertura;
            vInformacionInexactosNuevoUGPP.IdTipoVerificacion = pInformacion.InformacionInexactosNuevoUGPP.IdTipoVerificacion;
            vInformacionInexactosNuevoUGPP.IdUsuarioModificaServer = pInformacion.IdUsuarioModificaServer;
            vInformacionInexactosNuevoUGPP.UsuarioModificaServer = pInformacion.UsuarioModificaServer;
            vInformacionInexactosNuevoUGPP.FechaModificaServer = pInformacion.FechaModificaServer;
            vInformacionInexactosNuevoUGPP.IdUsuarioModificaSync = pInformacion.IdUsuarioModificaSync;
            vInformacionInexactosNuevoUGPP.UsuarioModificaSync = pInformacion.UsuarioModificaSync;
            vInformacionInexactosNuevoUGPP.FechaModificaSync = pInformacion.FechaModificaSync;
            vInformacionInexactosNuevoUGPP.NombreRepresentanteLegal = pInformacion.InformacionInexactosNuevoUGPP.NombreRepresentanteLegal == null ? string.Empty : pInformacion.InformacionInexactosNuevoUGPP.NombreRepresentanteLegal.Trim();

            // As in creation, the update's boolean gates the additional-data, file and visit
            // steps. The final re-read and return happen regardless.
            var existeModificadoInformacion = uoW.InformacionInexactosNuevoUGPPRepository.Update(vInformacionInexactosNuevoUGPP);
            DatosAdicionalesRazonSocial vDatosAdicionales = null;
            if (existeModificadoInformacion)
            {
                // This edits the existing additional-data row named by the DTO's
                // IdDatosAdicionalesRazonSocial instead of creating one, so that id must name an
                // existing row.
                vDatosAdicionales = uoW.DatosAdicionalesRazonSocialRepository.Find(x => x.IdDatosAdicionalesRazonSocial == pInformacion.DatosAdicionalesRazonSocial.IdDatosAdicionalesRazonSocial, false);
                // Only modification stamps are written; the row keeps its original creation
                // stamps.
                vDatosAdicionales.IdUsuarioModificaServer = pInformacion.IdUsuarioModificaServer;
                vDatosAdicionales.UsuarioModificaServer = pInformacion.UsuarioModificaServer;
                vDatosAdicionales.IdSector = pInformacion.DatosAdicionalesRazonSocial.IdSector;
                // An IdActividadEconomica of 0 means none selected and is stored as null, as on
                // the create path.
                vDatosAdicionales.IdActividadEconomica = pInformacion.DatosAdicionalesRazonSocial.IdActividadEconomica == 0 ? null : pInformacion.DatosAdicionalesRazonSocial.IdActividadEconomica;
                vDatosAdicionales.CodigoDepartamento = pInformacion.DatosAdicionalesRazonSocial.CodigoDepartamento;
                vDatosAdicionales.CodigoMunicipio = pInformacion.DatosAdicionalesRazonSocial.CodigoMunicipio;
                vDatosAdicionales.AgregarDireccion = pInformacion.DatosAdicionalesRazonSocial.AgregarDireccion == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.AgregarDireccion.Trim();
                vDatosAdicionales.AgregarTelefono = pInformacion.DatosAdicionalesRazonSocial.AgregarTelefono;
                vDatosAdicionales.CorreoElectronico = pInformacion.DatosAdicionalesRazonSocial.CorreoElectronico;
                vDatosAdicionales.FechaModificaServer = pInformacion.FechaModificaServer;
                vDatosAdicionales.ExoneradoAportes = pInformacion.DatosAdicionalesRazonSocial.ExoneradoAportes;
                vDatosAdicionales.NumeroEmpleados = pInformacion.DatosAdicionalesRazonSocial.NumeroEmpleados;
                vDatosAdicionales.FechaCamaraComercio = pInformacion.DatosAdicionalesRazonSocial.FechaCamaraComercio;
                vDatosAdicionales.Cargo = pInformacion.DatosAdicionalesRazonSocial.Cargo == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.Cargo.Trim();
                // PersonalAutorizado is trimmed here, with null stored as empty, whereas the
                // new-referral create path copies it untouched.
                vDatosAdicionales.PersonalAutorizado = pInformacion.DatosAdicionalesRazonSocial.PersonalAutorizado == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.PersonalAutorizado.Trim();
                vDatosAdicionales.IdTipoDocumentoRL = pInformacion.DatosAdicionalesRazonSocial.IdTipoDocumentoRL;
                vDatosAdicionales.RepLegalDocumento = pInformacion.DatosAdicionalesRazonSocial.RepLegalDocumento == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.RepLegalDocumento.Trim();
                vDatosAdicionales.RepLegalNombre = pInformacion.DatosAdicionalesRazonSocial.RepLegalNombre == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.RepLegalNombre.Trim();
                vDatosAdicionales.RepLegalApellido = pInformacion.DatosAdicionalesRazonSocial.RepLegalApellido == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.RepLegalApellido.Trim();
                // The link to the consolidated record is rewritten from the DTO on every edit, so
                // the row follows whatever consolidated id the DTO carries.
                vDatosAdicionales.IdInformacionInexactoConsolidadoUGPP = pInformacion.IdInformacionInexactoConsolidadoUGPP;
                vDatosAdicionales.IdInformacionInexactoConsolidadoUGPPSync = pInformacion.IdInformacionInexactoConsolidadoUGPPSync;
                vDatosAdicionales.IdUsuarioModificaSync = pInformacion.IdUsuarioModificaSync;
                vDatosAdicionales.UsuarioModificaSync = pInformacion.UsuarioModificaSync;
                vDatosAdicionales.FechaModificaSync = pInformacion.FechaModificaSync;
                // The insolvency date and number are taken from the nested new-referral DTO, the
                // same values written to the origin record above.
                vDatosAdicionales.ConcursalFechaAutoApertura = pInformacion.InformacionInexactosNuevoUGPP.ConcursalFechaAutoApertura;
                vDatosAdicionales.ConcursalNumeroAutoApertura = pInformacion.InformacionInexactosNuevoUGPP.ConcursalNumeroAutoApertura;
                var notasInformacionAdicionalModificada = uoW.DatosAdicionalesRazonSocialRepository.Update(vDatosAdicionales);
                // Every edit that carries a file creates a new path row and a new link row, and
                // earlier link rows stay in place. ConsultarVerificacionxRazonSocial shows the
                // link with the highest id, so the newest upload is the one displayed.
                if (notasInformacionAdicionalModificada && vDatosAdicionales.IdSector.HasValue 
                    && pInformacion.DatosAdicionalesRazonSocial.ArchivoDatosAdicionalesRazonSocial.Any())
                {
                    // The creation stamps of the new path row come from the DTO's modification
                    // fields, because the acting user on this path is the editor.
                    var vRutaArchivo = new RutaArchivo
                    {
                        UrlArchivo = pInformacion.DatosAdicionalesRazonSocial.ArchivoDatosAdicionalesRazonSocial.FirstOrDefault().RutaArchivo.UrlArchivo,
                        Descripcion = "CERTIFICADO DE EXISTENCIA Y REPRESENTACIÓN LEGAL - NUEVO REFERIDO",
                        FechaCreaServer = DateTime.Now,
                        UsuarioCreaServer = pInformacion.UsuarioModificaServer,
                        IdUsuarioCreaServer = pInformacion.IdUsuarioModificaServer,
                        FechaCreaSync = pInformacion.FechaModificaSync,
                        UsuarioCreaSync = pInformacion.UsuarioModificaSync,
                        IdUsuarioCreaSync = pInformacion.IdUsuarioModificaSync
                    };
                    // The link below reads the path row's keys after this Create, so the order
                    // matters here as well.
                    var rutaArchivoCreada = uoW.RutaArchivoRepository.Create(vRutaArchivo);
                    if (rutaArchivoCreada)
                    {
                        // The link's sync creation fields are filled from the server modification
                        // fields (FechaModificaServer, UsuarioModificaServer,
                        // IdUsuarioModificaServer) rather than from the sync fields used for the
                        // path row.
                        var vArchivoDatosAdicionalesRazonSocial = new ArchivoDatosAdicionalesRazonSocial
                        {
                            FechaCreaServer = DateTime.Now,
                            UsuarioCreaServer = vDatosAdicionales.UsuarioModificaServer,
                            IdDatosAdicionalesRazonSocial = vDatosAdicionales.IdDatosAdicionalesRazonSocial,
                            IdRutaArchivo = vRutaArchivo.IdRutaArchivo,
                            IdRutaArchivoSync = vRutaArchivo.IdRutaArchivoSync,
                            NombreArchivoDatosAdicionalesRazonSocial = Path.GetFileName(vRutaArchivo.UrlArchivo),
                            IdUsuarioCreaServer = pInformacion.IdUsuarioModificaServer,
                            FechaCreaSync = pInformacion.FechaModificaServer,
                            UsuarioCreaSync = pInformacion.UsuarioModificaServer,
                            IdUsuarioCreaSync = pInformacion.IdUsuarioModificaServer,
                        };
                        // The Create result is not checked.
                        uoW.ArchivoDatosAdicionalesRazonSocialRepository.Create(vArchivoDatosAdicionalesRazonSocial);
                    }
                }

                // The existing visit is found by its programming id. Its number and state stay as
                // they are, and only the verification type, the modification stamps and
                // FechaVerificacion change.
                var vVisita = uoW.VisitaVerificacionRepository.Find(x => x.IdProgramacionVisita == pInformacion.ProgramacionVisita.IdProgramacionVisita, false);
                vVisita.IdTipoVerificacion = pInformacion.InformacionInexactosNuevoUGPP.IdTipoVerificacion;
                vVisita.FechaModificaServer = pInformacion.FechaModificaServer;
                vVisita.UsuarioModificaServer = pInformacion.UsuarioModificaServer;
                vVisita.IdUsuarioModificaServer = pInformacion.IdUsuarioModificaServer;
                vVisita.FechaModificaSync = pInformacion.FechaModificaSync;
                vVisita.UsuarioModificaSync = pInformacion.UsuarioModificaSync;
                vVisita.IdUsuarioModificaSync = pInformacion.IdUsuarioModificaSync;
                // The verification date is reset to the server clock on each successful edit.
                vVisita.FechaVerificacion = DateTime.Now;
                uoW.VisitaVerificacionRepository.Update(vVisita);
            }
            // The record is re-read with plain Find, without the include list used on the create
            // path. The additional-data and programming collections in the returned DTO come from
            // whatever that Find loads.
            var informacionConsolidado = uoW.InformacionInexactoConsolidadoUGPPRepository.Find(x => x.IdInformacionInexactoConsolidadoUGPP == pInformacion.IdInformacionInexactoConsolidadoUGPP, false);
            // The same mapping as the create path, so both return shapes match for the caller.
            return new InformacionInexactoConsolidadoUGPPDTO()
            {
                DatosAdicionalesRazonSocial = informacionConsolidado.DatosAdicionalesRazonSocial.FirstOrDefault(),
                FechaCreaServer = informacionConsolidado.FechaCreaServer,
                FechaModificaServer = informacionConsolidado.FechaModificaServer,
                IdInformacionInexactoConsolidadoUGPP = informacionConsolidado.IdInformacionInexactoConsolidadoUGPP,
                IdInformacionInexactoConsolidadoUGPPSync = informacionConsolidado.IdInformacionInexactoConsolidadoUGPPSync,
                IdInformacionInexactos = informacionConsolidado.IdInformacionInexactos,
                IdInformacionInexactosNuevoUGPP = informacionConsolidado.IdInformacionInexactosNuevoUGPP,
                IdInformacionInexactosNuevoUGPPSync = informacionConsolidado.IdInformacionInexactosNuevoUGPPSync,
                IdInformacionInexactosSync = informacionConsolidado.IdInformacionInexactosSync,
                InformacionInexactos = informacionConsolidado.InformacionInexactos,
                InformacionInexactosNuevoUGPP = informacionConsolidado.InformacionInexactosNuevoUGPP,
                Origen = informacionConsolidado.Origen,
                ProgramacionVisita = informacionConsolidado.ProgramacionVisita.FirstOrDefault(),
                UsuarioCreaServer = informacionConsolidado.UsuarioCreaServer,
                UsuarioModificaServer = informacionConsolidado.UsuarioModificaServer
            };
        }

        /// <summary>
        /// Crear la información básica de Origen DORVENIA
        /// </summary>
        /// <param name="pInformacion">Entidad de Información de Nuevo Referido</param>
        /// <returns>Entidad de la Información de Nuevo Referido</returns>
        public InformacionInexactoConsolidadoUGPPDTO CrearDatosBasicosOnlineOrigenDorvenia(InformacionInexactoConsolidadoUGPPDTO pInformacion)
        {
            ParametricasBLL parametricas = new ParametricasBLL(uoW);
            // The DORVENIA-origin record is loaded by the DTO's IdInformacionInexactos, and its
            // UGPP record is taken from the navigation property.
            var vInformacionInexactos = uoW.InformacionInexactosRepository.Find(x => x.IdInformacionInexactos == pInformacion.IdInformacionInexactos, false);
            var vInformacionInexactoUGPP = vInformacionInexactos.InformacionInexactosUGPP;

            // When the navigation is not populated, the UGPP record is fetched by its foreign key
            // instead. It is used only as the fallback regional for the visit number below.
            if (vInformacionInexactoUGPP == null)
            {
                vInformacionInexactoUGPP = uoW.InformacionInexactosUGPPRepository.Find(x => x.IdInformacionInexactosUGPP == vInformacionInexactos.IdInformacionInexactosUGPP, false);
            }

            // The assignment-time row is chosen by verification type. The DTO's nested
            // TiempoAsignacionVerificacionVisita supplies the type id, and the row found supplies
            // both the id stored on the record and the visit's type below. InformacionInexactos
            // and its nested object must therefore be set on the input.
            var tiempoAsignacion = uoW.TiempoAsignacionVerificacionVisitaRepository.Find(x => x.IdTipoVerificacion == pInformacion.InformacionInexactos.TiempoAsignacionVerificacionVisita.IdTipoVerificacion, false);
            vInformacionInexactos.Concursal = pInformacion.InformacionInexactos.Concursal;
            vInformacionInexactos.IdTiempoAsignacionVerificacionVisita = tiempoAsignacion.IdTiempoAsignacionVerificacionVisita;
            // On the server side, the modifier user, id and date come from the DTO's creation
            // fields, while the sync side uses its modification fields.
            vInformacionInexactos.IdUsuarioModificaServer = pInformacion.IdUsuarioCreaServer;
            vInformacionInexactos.UsuarioModificaServer = pInformacion.UsuarioCreaServer;
            vInformacionInexactos.FechaModificaServer = pInformacion.FechaCreaServer;
            vInformacionInexactos.IdUsuarioModificaSync = pInformacion.IdUsuarioModificaSync;
            vInformacionInexactos.UsuarioModificaSync = pInformacion.UsuarioModificaSync;
            vInformacionInexactos.FechaModificaSync = pInformacion.FechaModificaSync;

            // As in the new-referral creation, the first consolidated record's additional-data
            // navigation is cleared before the update, so the Update call carries no
            // additional-data rows.
            if (vInformacionInexactos.InformacionInexactoConsolidadoUGPP.FirstOrDefault() != null)
            {
                vInformacionInexactos.InformacionInexactoConsolidadoUGPP.FirstOrDefault().DatosAdicionalesRazonSocial = null;
            }

            // When this update reports false, no additional data or file is written, but the visit
            // below is still created.
            var existeModificadoInformacion = uoW.InformacionInexactosRepository.Update(vInformacionInexactos);
            DatosAdicionalesRazonSocial vDatosAdicionales = null;

            if (existeModificadoInformacion)
            {
                 // The representative name, surname and document are copied without trimming. The
                 // insolvency data comes from the additional-data DTO rather than from the origin
                 // DTO, which differs from the new-referral flow.
                 vDatosAdicionales = new DatosAdicionalesRazonSocial
                {
                    IdUsuarioCreaServer = pInformacion.IdUsuarioCreaServer,
                    UsuarioCreaServer = pInformacion.UsuarioCreaServer,
                    IdSector = pInformacion.DatosAdicionalesRazonSocial.IdSector,
                    IdActividadEconomica = pInformacion.DatosAdicionalesRazonSocial.IdActividadEconomica == 0 ? null : pInformacion.DatosAdicionalesRazonSocial.IdActividadEconomica,
                    CodigoDepartamento = pInformacion.DatosAdicionalesRazonSocial.CodigoDepartamento,
                    CodigoMunicipio = pInformacion.DatosAdicionalesRazonSocial.CodigoMunicipio,
                    AgregarDireccion = pInformacion.DatosAdicionalesRazonSocial.AgregarDireccion == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.AgregarDireccion.Trim(),
                    AgregarTelefono = pInformacion.DatosAdicionalesRazonSocial.AgregarTelefono,
                    CorreoElectronico = pInformacion.DatosAdicionalesRazonSocial.CorreoElectronico,
                    FechaCreaServer = pInformacion.FechaCreaServer,
                    ExoneradoAportes = pInformacion.DatosAdicionalesRazonSocial.ExoneradoAportes,
                    NumeroEmpleados = pInformacion.DatosAdicionalesRazonSocial.NumeroEmpleados,
                    FechaCamaraComercio = pInformacion.DatosAdicionalesRazonSocial.FechaCamaraComercio,
                    Cargo = pInformacion.DatosAdicionalesRazonSocial.Cargo == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.Cargo.Trim(),
                    PersonalAutorizado = pInformacion.DatosAdicionalesRazonSocial.PersonalAutorizado == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.PersonalAutorizado.Trim(),
                    IdInformacionInexactoConsolidadoUGPP = pInformacion.IdInformacionInexactoConsolidadoUGPP,
                    IdInformacionInexactoConsolidadoUGPPSync = pInformacion.IdInformacionInexactoConsolidadoUGPPSync,
                    IdUsuarioCreaSync = pInformacion.IdUsuarioCreaSync,
                    UsuarioCreaSync = pInformacion.UsuarioCreaSync,
                    FechaCreaSync = pInformacion.FechaCreaSync,
                    IdTipoDocumentoRL = pInformacion.DatosAdicionalesRazonSocial.IdTipoDocumentoRL,
                    RepLegalNombre = pInformacion.DatosAdicionalesRazonSocial.RepLegalNombre,
                    RepLegalApellido = pInformacion.DatosAdicionalesRazonSocial.RepLegalApellido,
                    RepLegalDocumento = pInformacion.DatosAdicionalesRazonSocial.RepLegalDocumento,
                    ConcursalFechaAutoApertura = pInformacion.DatosAdicionalesRazonSocial.ConcursalFechaAutoApertura,
                    ConcursalNumeroAutoApertura = pInformacion.DatosAdicionalesRazonSocial.ConcursalNumeroAutoApertura
                };
                // The link below reads the generated key of this row, so this Create comes first.
                var notasInformacionAdicionalCreada = uoW.DatosAdicionalesRazonSocialRepository.Create(vDatosAdicionales);
                // The same three conditions apply as on the new-referral path: the row was
                // created, a sector is set, and at least one file entry is present. The file list
                // must not be null.
                if (notasInformacionAdicionalCreada && vDatosAdicionales.IdSector.HasValue && pInformacion.DatosAdicionalesRazonSocial.ArchivoDatosAdicionalesRazonSocial.Any())
                {
                    // The creation user of the path row is read back from the additional-data
                    // entity, which holds the values that the DTO supplied.
                    var vRutaArchivo = new RutaArchivo
                    {
                        UrlArchivo = pInformacion.DatosAdicionalesRazonSocial.ArchivoDatosAdicionalesRazonSocial.FirstOrDefault().RutaArchivo.UrlArchivo,
                        Descripcion = "CERTIFICADO DE EXISTENCIA Y REPRESENTACIÓN LEGAL - ORIGEN DORVENIA",
                        FechaCreaServer = DateTime.Now,
                        UsuarioCreaServer = vDatosAdicionales.UsuarioCreaServer,
                        IdUsuarioCreaServer = vDatosAdicionales.IdUsuarioCreaServer,
                        IdUsuarioCreaSync = pInformacion.IdUsuarioCreaSync,
                        UsuarioCreaSync = pInformacion.UsuarioCreaSync,
                        FechaCreaSync = pInformacion.FechaCreaSync
                    };
                    // The path row is created before the link because the link needs this row's
                    // keys.
                    var rutaArchivoCreada = uoW.RutaArchivoRepository.Create(vRutaArchivo);
                    if (rutaArchivoCreada)
                    {
                        // The link joins the additional-data row and the new path row, using the
                        // keys of both that are read after their Create calls.
                        var vArchivoDatosAdicionalesRazonSocial = new ArchivoDatosAdicionalesRazonSocial
                        {
                            FechaCreaServer = DateTime.Now,
                            UsuarioCreaServer = vDatosAdicionales.UsuarioCreaServer,
                            IdDatosAdicionalesRazonSocial = vDatosAdicionales.IdDatosAdicionalesRazonSocial,
                            IdRutaArchivo = vRutaArchivo.IdRutaArchivo,
                            IdRutaArchivoSync = vRutaArchivo.IdRutaArchivoSync,
                            NombreArchivoDatosAdicionalesRazonSocial = Path.GetFileName(vRutaArchivo.UrlArchivo),
                            IdUsuarioCreaServer = vDatosAdicionales.IdUsuarioCreaServer,
                            IdUsuarioCreaSync = pInformacion.IdUsuarioCreaSync,
                            UsuarioCreaSync = pInformacion.UsuarioCreaSync,
                            FechaCreaSync = pInformacion.FechaCreaSync
                        };

                        uoW.ArchivoDatosAdicionalesRazonSocialRepository.Create(vArchivoDatosAdicionalesRazonSocial);
                    }
                }
            }
            
            // This block sits outside the update check, so every call creates a visit, whereas
            // CrearDatosBasicosOnlineNuevoReferido creates one only after a successful update. No
            // IdProgramacionVisitaSync is set on this path.
            var vVisita = new VisitaVerificacion();
            vVisita.IdProgramacionVisita = pInformacion.ProgramacionVisita.IdProgramacionVisita;
            // The visit type comes from the assignment-time row found above, not directly from the
            // DTO.
            vVisita.IdTipoVerificacion = tiempoAsignacion.IdTipoVerificacion;
            // The state is found by the exact, case-sensitive name "EN PROCESO", as on the
            // new-referral path.
            vVisita.IdEstadoVisita = uoW.EstadoVisitaRepository.Find(x => x.NombreEstadoVisita.Equals("EN PROCESO"), false).IdEstadoVisita;
            // The regional part comes from the department code in the additional data when
            // non-empty, otherwise from the UGPP record's CodigoDepartamento loaded earlier. A
            // non-numeric code makes decimal.Parse in GetNumeroVerificacion throw FormatException,
            // which this method does not catch.
            vVisita.NumeroVerificacion = GetNumeroVerificacion(string.IsNullOrEmpty(pInformacion.DatosAdicionalesRazonSocial.CodigoDepartamento) ? vInformacionInexactoUGPP.CodigoDepartamento : pInformacion.DatosAdicionalesRazonSocial.CodigoDepartamento);
            vVisita.NombreTipoVerificacion = "VERIFICACION ORIGEN DORVENIA";
            vVisita.FechaCreaServer = pInformacion.FechaCreaServer;
            vVisita.UsuarioCreaServer = pInformacion.UsuarioCreaServer;
            vVisita.IdUsuarioCreaServer = pInformacion.IdUsuarioCreaServer;
            // FechaVerificacion comes from the server clock, while the creation stamps are copied
            // from the caller.
            vVisita.FechaVerificacion = DateTime.Now;
            vVisita.FechaCreaSync = pInformacion.FechaCreaSync;
            vVisita.UsuarioCreaSync = pInformacion.UsuarioCreaSync;
            vVisita.IdUsuarioCreaSync = pInformacion.IdUsuarioCreaSync;
            uoW.VisitaVerificacionRepository.Create(vVisita);
            // The record is re-read with the additional data included, mirroring the new-referral
            // create path.
            var informacionConsolidado = uoW.InformacionInexactoConsolidadoUGPPRepository.FindBy(x => x.IdInformacionInexactoConsolidadoUGPP == pInformacion.IdInformacionInexactoConsolidadoUGPP, null, "DatosAdicionalesRazonSocial").FirstOrDefault();
            return new InformacionInexactoConsolidadoUGPPDTO()
            {
                DatosAdicionalesRazonSocial = informacionConsolidado.DatosAdicionalesRazonSocial.FirstOrDefault(),
                FechaCreaServer = informacionConsolidado.FechaCreaServer,
                FechaModificaServer = informacionConsolidado.FechaModificaServer,
                IdInformacionInexactoConsolidadoUGPP = informacionConsolidado.IdInformacionInexactoConsolidadoUGPP,
                IdInformacionInexactoConsolidadoUGPPSync = informacionConsolidado.IdInformacionInexactoConsolidadoUGPPSync,
                IdInformacionInexactos = informacionConsolidado.IdInformacionInexactos,
                IdInformacionInexactosNuevoUGPP = informacionConsolidado.IdInformacionInexactosNuevoUGPP,
                IdInformacionInexactosNuevoUGPPSync = informacionConsolidado.IdInformacionInexactosNuevoUGPPSync,
                IdInformacionInexactosSync = informacionConsolidado.IdInformacionInexactosSync,
                InformacionInexactos = informacionConsolidado.InformacionInexactos,
                InformacionInexactosNuevoUGPP = informacionConsolidado.InformacionInexactosNuevoUGPP,
                Origen = informacionConsolidado.Origen,
                ProgramacionVisita = informacionConsolidado.ProgramacionVisita.FirstOrDefault(),
                UsuarioCreaServer = informacionConsolidado.UsuarioCreaServer,
                UsuarioModificaServer = informacionConsolidado.UsuarioModificaServer
            };
        }

        /// <summary>
        /// Modificar la información básica de Origen DORVENIA
        /// </summary>
        /// <param name="pInformacion">Entidad de Información de Nuevo Referido</param>
        /// <returns>Entidad de la Información de Nuevo Referido modificada</returns>
        public InformacionInexactoConsolidadoUGPPDTO ModificarBasicosOnlineOrigenDorvenia(InformacionInexactoConsolidadoUGPPDTO pInformacion)
        {
            ParametricasBLL parametricas = new ParametricasBLL(uoW);
            // The edit path loads the record with Find and, unlike creation, does not clear the
            // consolidated record's navigation before updating.
            var vInformacionInexactos = uoW.InformacionInexactosRepository.Find(x => x.IdInformacionInexactos == pInformacion.IdInformacionInexactos, false);
            // The assignment-time row is looked up again from the DTO's verification type, so a
            // changed type on the DTO moves both the record and the visit to the matching row.
            var tiempoAsignacion = uoW.TiempoAsignacionVerificacionVisitaRepository.Find(x => x.IdTipoVerificacion == pInformacion.InformacionInexactos.TiempoAsignacionVerificacionVisita.IdTipoVerificacion, false);
            vInformacionInexactos.Concursal = pInformacion.InformacionInexactos.Concursal;
            vInformacionInexactos.IdTiempoAsignacionVerificacionVisita = tiempoAsignacion.IdTiempoAsignacionVerificacionVisita;
            // Here the modifier fields come from the DTO's modification fields, whereas the
            // DORVENIA create path uses its creation fields.
            vInformacionInexactos.IdUsuarioModificaServer = pInformacion.IdUsuarioModificaServer;
            vInformacionInexactos.UsuarioModificaServer = pInformacion.UsuarioModificaServer;
            vInformacionInexactos.FechaModificaServer = pInformacion.FechaModificaServer;
            vInformacionInexactos.IdUsuarioModificaSync = pInformacion.IdUsuarioModificaSync;
            vInformacionInexactos.UsuarioModificaSync = pInformacion.UsuarioModificaSync;
            vInformacionInexactos.FechaModificaSync = pInformacion.FechaModificaSync;

            // The update's boolean gates the additional-data, file and visit steps; the re-read
            // below runs in every case.
            var existeModificadoInformacion = uoW.InformacionInexactosRepository.Update(vInformacionInexactos);
            DatosAdicionalesRazonSocial vDatosAdicionales = null;
            if (existeModificadoInformacion)
            {
                // This edits the existing additional-data row named in the DTO, so that id must
                // exist.
                vDatosAdicionales = uoW.DatosAdicionalesRazonSocialRepository.Find(x => x.IdDatosAdicionalesRazonSocial == pInformacion.DatosAdicionalesRazonSocial.IdDatosAdicionalesRazonSocial, false);
                vDatosAdicionales.IdUsuarioModificaServer = pInformacion.IdUsuarioModificaServer;
                vDatosAdicionales.UsuarioModificaServer = pInformacion.UsuarioModificaServer;
                vDatosAdicionales.IdSector = pInformacion.DatosAdicionalesRazonSocial.IdSector;
                // An IdActividadEconomica of 0 is stored as null, as on every other path.
                vDatosAdicionales.IdActividadEconomica = pInformacion.DatosAdicionalesRazonSocial.IdActividadEconomica == 0 ? null : pInformacion.DatosAdicionalesRazonSocial.IdActividadEconomica;
                vDatosAdicionales.CodigoDepartamento = pInformacion.DatosAdicionalesRazonSocial.CodigoDepartamento;
                vDatosAdicionales.CodigoMunicipio = pInformacion.DatosAdicionalesRazonSocial.CodigoMunicipio;
                vDatosAdicionales.AgregarDireccion = pInformacion.DatosAdicionalesRazonSocial.AgregarDireccion == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.AgregarDireccion.Trim();
                vDatosAdicionales.AgregarTelefono = pInformacion.DatosAdicionalesRazonSocial.AgregarTelefono;
                vDatosAdicionales.CorreoElectronico = pInformacion.DatosAdicionalesRazonSocial.CorreoElectronico;
                vDatosAdicionales.FechaModificaServer = pInformacion.FechaModificaServer;
                vDatosAdicionales.ExoneradoAportes = pInformacion.DatosAdicionalesRazonSocial.ExoneradoAportes;
                vDatosAdicionales.NumeroEmpleados = pInformacion.DatosAdicionalesRazonSocial.NumeroEmpleados;
                vDatosAdicionales.FechaCamaraComercio = pInformacion.DatosAdicionalesRazonSocial.FechaCamaraComercio;
                vDatosAdicionales.Cargo = pInformacion.DatosAdicionalesRazonSocial.Cargo == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.Cargo.Trim();
                vDatosAdicionales.PersonalAutorizado = pInformacion.DatosAdicionalesRazonSocial.PersonalAutorizado == null ? string.Empty : pInformacion.DatosAdicionalesRazonSocial.PersonalAutorizado.Trim();
                vDatosAdicionales.IdInformacionInexactoConsolidadoUGPP = pInformacion.IdInformacionInexactoConsolidadoUGPP;
                vDatosAdicionales.IdInformacionInexactoConsolidadoUGPPSync = pInformacion.IdInformacionInexactoConsolidadoUGPPSync;
                vDatosAdicionales.IdUsuarioModificaSync = pInformacion.IdUsuarioModificaSync;
                vDatosAdicionales.UsuarioModificaSync = pInformacion.UsuarioModificaSync;
                vDatosAdicionales.FechaModificaSync = pInformacion.FechaModificaSync;
                vDatosAdicionales.IdTipoDocumentoRL = pInformacion.DatosAdicionalesRazonSocial.IdTipoDocumentoRL;
                // The representative fields and the insolvency data are copied untrimmed from the
                // additional-data DTO, as on the DORVENIA create path.
                vDatosAdicionales.RepLegalDocumento = pInformacion.DatosAdicionalesRazonSocial.RepLegalDocumento;
                vDatosAdicionales.RepLegalApellido = pInformacion.DatosAdicionalesRazonSocial.RepLegalApellido;
                vDatosAdicionales.RepLegalNombre = pInformacion.DatosAdicionalesRazonSocial.RepLegalNombre;
                vDatosAdicionales.ConcursalFechaAutoApertura = pInformacion.DatosAdicionalesRazonSocial.ConcursalFechaAutoApertura;
                vDatosAdicionales.ConcursalNumeroAutoApertura = pInformacion.DatosAdicionalesRazonSocial.ConcursalNumeroAutoApertura;
                var notasInformacionAdicionalModificada = uoW.DatosAdicionalesRazonSocialRepository.Update(vDatosAdicionales);
                // Same conditions and behaviour as the new-referral edit: each edit that carries a
                // file adds a new path row and a new link row, and earlier rows stay in place.
                if (notasInformacionAdicionalModificada && vDatosAdicionales.IdSector.HasValue && pInformacion.DatosAdicionalesRazonSocial.ArchivoDatosAdicionalesRazonSocial.Any())
                {
                    // The creation stamps of the path row come from the DTO's modification fields,
                    // for both the server and the sync sides.
                    var vRutaArchivo = new RutaArchivo
                    {
                        UrlArchivo = pInformacion.DatosAdicionalesRazonSocial.ArchivoDatosAdicionalesRazonSocial.FirstOrDefault().RutaArchivo.UrlArchivo,
                        Descripcion = "CERTIFICADO DE EXISTENCIA Y REPRESENTACIÓN LEGAL - ORIGEN DORVENIA",
                        FechaCreaServer = DateTime.Now,
                        UsuarioCreaServer = pInformacion.UsuarioModificaServer,
                        IdUsuarioCreaServer = pInformacion.IdUsuarioModificaServer,
                        IdUsuarioCreaSync = pInformacion.IdUsuarioModificaSync,
                        UsuarioCreaSync = pInformacion.UsuarioModificaSync,
                        FechaCreaSync = pInformacion.FechaModificaSync,
                    };
                    var rutaArchivoCreada = uoW.RutaArchivoRepository.Create(vRutaArchivo);
                    if (rutaArchivoCreada)
                    {
                        // The link's sync creation fields are filled from the server modification
                        // fields, as in the new-referral edit.
                        var vArchivoDatosAdicionalesRazonSocial = new ArchivoDatosAdicionalesRazonSocial
                        {
                            FechaCreaServer = DateTime.Now,
                            UsuarioCreaServer = vDatosAdicionales.UsuarioModificaServer,
                            IdDatosAdicionalesRazonSocial = vDatosAdicionales.IdDatosAdicionalesRazonSocial,
                            IdRutaArchivo = vRutaArchivo.IdRutaArchivo,
                            IdRutaArchivoSync = vRutaArchivo.IdRutaArchivoSync,
                            NombreArchivoDatosAdicionalesRazonSocial = Path.GetFileName(vRutaArchivo.UrlArchivo),
                            IdUsuarioCreaServer = pInformacion.IdUsuarioModificaServer,
                            FechaCreaSync = pInformacion.FechaModificaServer,
                            UsuarioCreaSync = pInformacion.UsuarioModificaServer,
                            IdUsuarioCreaSync = pInformacion.IdUsuarioModificaServer
                        };
                        uoW.ArchivoDatosAdicionalesRazonSocialRepository.Create(vArchivoDatosAdicionalesRazonSocial);
                    }
                }

                // The visit is found by programming id and is updated only inside the update
                // check. Its number stays unchanged, and its type follows the assignment-time row.
                var vVisita = uoW.VisitaVerificacionRepository.Find(x => x.IdProgramacionVisita == pInformacion.ProgramacionVisita.IdProgramacionVisita, false);
                vVisita.IdTipoVerificacion = tiempoAsignacion.IdTipoVerificacion;
                vVisita.FechaModificaServer = pInformacion.FechaModificaServer;
                vVisita.UsuarioModificaServer = pInformacion.UsuarioModificaServer;
                vVisita.IdUsuarioModificaServer = pInformacion.IdUsuarioModificaServer;
                vVisita.FechaModificaSync = pInformacion.FechaModificaSync;
                vVisita.UsuarioModificaSync = pInformacion.UsuarioModificaSync;
                vVisita.IdUsuarioModificaSync = pInformacion.IdUsuarioModificaSync;
                // The verification date is reset to the server clock on each successful edit.
                vVisita.FechaVerificacion = DateTime.Now;
                uoW.VisitaVerificacionRepository.Update(vVisita);
            }
            // The record is re-read with plain Find, as in the new-referral edit, and mapped to
            // the same DTO shape.
            var informacionConsolidado = uoW.InformacionInexactoConsolidadoUGPPRepository.Find(x => x.IdInformacionInexactoConsolidadoUGPP == pInformacion.IdInformacionInexactoConsolidadoUGPP, false);
            return new InformacionInexactoConsolidadoUGPPDTO()
            {
                DatosAdicionalesRazonSocial = informacionConsolidado.DatosAdicionalesRazonSocial.FirstOrDefault(),
                FechaCreaServer = informacionConsolidado.FechaCreaServer,
                FechaModificaServer = informacionConsolidado.FechaModificaServer,
                IdInformacionInexactoConsolidadoUGPP = informacionConsolidado.IdInformacionInexactoConsolidadoUGPP,
                IdInformacionInexactoConsolidadoUGPPSync = informacionConsolidado.IdInformacionInexactoConsolidadoUGPPSync,
                IdInformacionInexactos = informacionConsolidado.IdInformacionInexactos,
                IdInformacionInexactosNuevoUGPP = informacionConsolidado.IdInformacionInexactosNuevoUGPP,
                IdInformacionInexactosNuevoUGPPSync = informacionConsolidado.IdInformacionInexactosNuevoUGPPSync,
                IdInformacionInexactosSync = informacionConsolidado.IdInformacionInexactosSync,
                InformacionInexactos = informacionConsolidado.InformacionInexactos,
                InformacionInexactosNuevoUGPP = informacionConsolidado.InformacionInexactosNuevoUGPP,
                Origen = informacionConsolidado.Origen,
                ProgramacionVisita = informacionConsolidado.ProgramacionVisita.FirstOrDefault(),
                UsuarioCreaServer = informacionConsolidado.UsuarioCreaServer,
                UsuarioModificaServer = informacionConsolidado.UsuarioModificaServer
            };
        }


        /// <summary>
        /// Obtiene el numero de verificación
        /// </summary>
        /// <param name="pCodigoRegional">código de la regional a la que pertenece</param>
        /// <returns>Número interno de verificación</returns>
        private decimal GetNumeroVerificacion(string pCodigoRegional)
        {
            // The base is the text of the current year, then the regional code, then six zeros,
            // parsed as a decimal. Example with code "05": the year's four digits followed by
            // 05000000. A null or empty code drops out of the text, leaving the year followed by
            // six zeros, and a non-numeric code makes decimal.Parse throw FormatException.
            decimal vBase = decimal.Parse(DateTime.Now.Year.ToString() + pCodigoRegional + "000000");
            // Adding 1,000,000 raises the regional part by one. With code "05", the top is the
            // same year followed by 06000000, so each regional owns one block per year.
            decimal vTope = vBase + 1000000;
            // The search is exclusive at both ends, so it covers base+1 through base+999,999.
            // Casting to decimal? makes Max return null on an empty match instead of throwing, and
            // the ?? below then starts from the base.
            var vUltimo = uoW.VisitaVerificacionRepository.FindBy(x => x.NumeroVerificacion > vBase && x.NumeroVerificacion < vTope)
                                                          .Select(x => (decimal?)x.NumeroVerificacion).Max();
            // Example: if the highest number found is base+37, the result is base+38, and with no
            // visits yet for that year and regional the result is base+1. Numbering restarts in
            // each new year because the year is part of the base.
            return (vUltimo ?? vBase) + 1;
        }

        /// <summary>
        /// Consulta el número de verificación de una visita
        /// </summary>
        /// <param name="pIdVisitaVerificacion">Id Visita Verificación</param>
        /// <param name="pIdProgramacionVisita">Id Programación de la visita</param>
        /// <returns>Número de verificación, 0 si no hay visita</returns>
        public decimal ConsultarNumeroVerificacion(int pIdVisitaVerificacion, int? pIdProgramacionVisita)
        {
            try
            {
                // A visit matches either by its own id or by its programming id. FirstOrDefault
                // over decimal values returns 0 when nothing matches, which is the documented "no
                // visit" value.
                return uoW.VisitaVerificacionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion || x.IdProgramacionVisita == pIdProgramacionVisita)
                                                       .Select(x => x.NumeroVerificacion).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // The error is logged under the method name before being wrapped. The create and
                // modify methods above have no try block, so their exceptions propagate unwrapped
                // and unlogged.
                Log.Error("ConsultarNumeroVerificacion", ex);
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Crea el número de verificación que sigue para la regional
        /// </summary>
        /// <param name="pRegional">código de la regional</param>
        /// <returns>Número interno de verificación</returns>
        public decimal CrearNumeroVerificacion(int? pRegional = null)
        {
            try
            {
                // The regional is formatted with at least two digits, so 5 becomes "05" and 12
                // stays "12". A null regional gives a null string through ?., which numbers in the
                // year-only block. This only computes the number and stores nothing, so two calls
                // with no visit created in between return the same value.
                return GetNumeroVerificacion(pRegional?.ToString("00"));
            }
            catch (Exception ex)
            {
                // A FormatException from parsing the base ends up here, is logged and is wrapped.
                Log.Error("CrearNumeroVerificacion", ex);
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Consultar las verificaciones registradas en Online para Ajustes
        /// </summary>
        /// <param name="pIdIdentificacion">Id de identificación</param>
        /// <param name="pIdRazonSocial">Id Razón Social</param>
        /// <param name="pIdNumeroVerificacion">Id Número Verificación</param>
        /// <param name="pIdUsuario">Usuario que realiza la consulta</param>
        /// <returns>Lista de Verificaciones</returns>
        public List<DatosVerificacionDTO> ConsultarVerificacionesAjustes(string pIdIdentificacion, string pIdRazonSocial, string pIdNumeroVerificacion, bool pEsOnline = true, long pIdUsuario = 0)
        {
            try
            {
                // Each filter is skipped when its text is null or empty; otherwise it is a
                // substring match (Contains) on the view column. With all three empty, the whole
                // view is returned. Example: pIdNumeroVerificacion "0500" matches every
                // verification number containing those digits. An empty Estado is shown as "SIN
                // ESTADO".
                return uoW.vDatosVerificacionRepository.FindBy().Where(a=> 
                                                                    (string.IsNullOrEmpty(pIdNumeroVerificacion) || a.NumeroVerificacion.Contains(pIdNumeroVerificacion))
                                                                    && (string.IsNullOrEmpty(pIdIdentificacion) || a.NumeroIdentificacion.Contains(pIdIdentificacion))
                                                                    && (string.IsNullOrEmpty(pIdRazonSocial) || a.RazonSocial.Contains(pIdRazonSocial))
                                                              ).Select(a => new DatosVerificacionDTO()
                                                              {
                                                                  IdVisitaVerificacion = a.IdVisitaVerificacion,
                                                                  IdProgramacionVisita = a.IdProgramacionVisita,
                                                                  IdInformacionInexactoConsolidadoUGPP = a.IdInformacionInexactoConsolidadoUGPP,
                                                                  IdInformacionInexactosNuevoUGPP = a.IdInformacionInexactosNuevoUGPP,
                                                                  IdInformacionInexactos = a.IdInformacionInexactos,
                                                                  IdInformacionInexactosUGPP = a.IdInformacionInexactosUGPP,
                                                                  NumeroVerificacion = a.NumeroVerificacion,
                                                                  FechaVerificacion = a.FechaVerificacion,
                                                                  NumeroIdentificacion = a.NumeroIdentificacion,
                                                                  RazonSocial = a.RazonSocial,
                                                                  IdLiquidacion = a.IdLiquidacion,
                                                                  Estado = string.IsNullOrEmpty(a.Estado) ? "SIN ESTADO" : a.Estado,
                                                                  Ibc = a.Ibc,
                                                                  Aportes = a.Aportes,
                                                                  ValorBeneficio = a.ValorBeneficio,
                                                                  FactorBeneficio = a.FactorBeneficio,
                                                                  Pagos = a.Pagos,
                                                                  SaldoFavorCALMEVIA = a.SaldoFavorCALMEVIA,
                                                                  SaldoFavorAportante = a.SaldoFavorAportante,
                                                                  Intereses = a.Intereses,
                                                                  TotalPagar = a.TotalPagar
                                                              }).ToList();
                                                              
            }
            catch (Exception ex)
            {
                // Any query failure is logged under the method name and rethrown as
                // GenericException.
                Log.Error("ConsultarVerificacionesAjustes", ex);
                throw new GenericException(ex);
            }

        }

        /// <summary>
        /// Crear un Ajuste de una Verificación
        /// </summary>
        /// <param name="pInformacion">Datos del Ajuste a Crear</param>
        /// <returns>Datos Creados</returns>
        public AjustesVerificacionDTO CrearAjustesVerificaciones(AjustesVerificacionDTO pInformacion)
        {
            // The returned object is the caller's own DTO, because pInformacionAjustesVerificacion
            // is just another reference to pInformacion. The caller therefore sees
            // IdAjusteVerificacion set on the very object it passed.
            AjustesVerificacion vAjustesVerificacion = null;
            AjustesVerificacionDTO pInformacionAjustesVerificacion = pInformacion;
            // All adjustment fields, including the audit stamps, are copied from the DTO with no
            // server clock involved.
            vAjustesVerificacion = new AjustesVerificacion()
            {
                IdVisitaVerificacion = pInformacion.IdVisitaVerificacion,
                IdTipoAjuste = pInformacion.IdTipoAjuste,
                NombreTipoAjuste = pInformacion.NombreTipoAjuste,
                IdConceptoAjuste = pInformacion.IdConceptoAjuste,
                NombreConceptoAjuste = pInformacion.NombreConceptoAjuste,
                IdEstadoSolicitudAjuste = pInformacion.IdEstadoSolicitudAjuste,
                NombreEstadoSolicitudAjuste = pInformacion.NombreEstadoSolicitudAjuste,
                Justificacion = pInformacion.Justificacion,
                UsuarioCreaServer = pInformacion.UsuarioCreaServer,
                FechaCreaServer = pInformacion.FechaCreaServer,
                UsuarioModificaServer = pInformacion.UsuarioModificaServer,
                FechaModificaServer = pInformacion.FechaModificaServer,
                IdUsuarioCreaServer = pInformacion.IdUsuarioCreaServer,
                IdUsuarioModificaServer = pInformacion.IdUsuarioModificaServer
            };

            // When Create reports false, no id is written back, and the DTO is returned unchanged
            // at the end.
            var resultado = uoW.AjustesVerificacionRepository.Create(vAjustesVerificacion);

            if (resultado)
            {
                // The id is the key of the row just created, read from the entity after Create.
                pInformacionAjustesVerificacion.IdAjusteVerificacion = vAjustesVerificacion.IdAjusteVerificacion;
                // Without attached files the method stops here. Any() is called directly on
                // ArchivoAjustesVerificacion, so the list must not be null.
                if (!pInformacion.ArchivoAjustesVerificacion.Any())
                {
                    return pInformacionAjustesVerificacion;
                }
                // Only the first file entry is stored, with its description taken from the DTO.
                // The sync creation fields repeat the server creation user, stamped with the
                // current server time.
                var vRutaArchivo = new RutaArchivo
                {
                    UrlArchivo = pInformacion.ArchivoAjustesVerificacion.FirstOrDefault().RutaArchivo.UrlArchivo,
                    Descripcion = pInformacion.ArchivoAjustesVerificacion.FirstOrDefault().RutaArchivo.Descripcion,
                    FechaCreaServer = DateTime.Now,
                    UsuarioCreaServer = vAjustesVerificacion.UsuarioCreaServer,
                    IdUsuarioCreaServer = vAjustesVerificacion.IdUsuarioCreaServer,
                    IdUsuarioCreaSync = vAjustesVerificacion.IdUsuarioCreaServer,
                    UsuarioCreaSync = vAjustesVerificacion.UsuarioCreaServer,
                    FechaCreaSync = DateTime.Now
                };
                var rutaArchivo = uoW.RutaArchivoRepository.Create(vRutaArchivo);

                // The link row is written only when the path row was created, because it needs
                // IdRutaArchivo from that entity.
                if (rutaArchivo)
                {
                    // This is the link row between the adjustment and the path row. No sync fields
                    // are set on it, and its Create result is not checked.
                    var vArchivoAjustesVerificacion = new ArchivoAjustesVerificacion
                    {
                        FechaCreaServer = DateTime.Now,
                        UsuarioCreaServer = vAjustesVerificacion.UsuarioCreaServer,
                        IdAjusteVerificacion = vAjustesVerificacion.IdAjusteVerificacion,
                        IdRutaArchivo = vRutaArchivo.IdRutaArchivo,
                        NombreArchivoAjustesVerificacion = Path.GetFileName(vRutaArchivo.UrlArchivo),
                        IdUsuarioCreaServer = vAjustesVerificacion.IdUsuarioCreaServer
                    };
                    uoW.ArchivoAjustesVerificacionRepository.Create(vArchivoAjustesVerificacion);
                }
            }

            return pInformacionAjustesVerificacion;
        }

        /// <summary>
        /// Modificar un Ajuste de una Verificación
        /// </summary>
        /// <param name="pInformacion">Datos del Ajuste a Modificar</param>
        /// <returns>Datos Modificados</returns>
        public AjustesVerificacionDTO ModificarAjustesVerificaciones(AjustesVerificacionDTO pInformacion)
        {
            AjustesVerificacion vAjustesVerificacion = null;
            AjustesVerificacionDTO pInformacionAjustesVerificacion = pInformacion;
            // A fresh entity carrying the DTO's IdAjusteVerificacion is handed to Update, so every
            // mapped field, including the creation stamps, takes the DTO's values. The id must
            // name an existing adjustment.
            vAjustesVerificacion = new AjustesVerificacion()
            {
                IdAjusteVerificacion = pInformacion.IdAjusteVerificacion,
                IdVisitaVerificacion = pInformacion.IdVisitaVerificacion,
                IdTipoAjuste = pInformacion.IdTipoAjuste,
                NombreTipoAjuste = pInformacion.NombreTipoAjuste,
                IdConceptoAjuste = pInformacion.IdConceptoAjuste,
                NombreConceptoAjuste = pInformacion.NombreConceptoAjuste,
                IdEstadoSolicitudAjuste = pInformacion.IdEstadoSolicitudAjuste,
                NombreEstadoSolicitudAjuste = pInformacion.NombreEstadoSolicitudAjuste,
                Justificacion = pInformacion.Justificacion,
                UsuarioCreaServer = pInformacion.UsuarioCreaServer,
                FechaCreaServer = pInformacion.FechaCreaServer,
                UsuarioModificaServer = pInformacion.UsuarioModificaServer,
                FechaModificaServer = pInformacion.FechaModificaServer,
                IdUsuarioCreaServer = pInformacion.IdUsuarioCreaServer,
                IdUsuarioModificaServer = pInformacion.IdUsuarioModificaServer
            };

            var resultado = uoW.AjustesVerificacionRepository.Update(vAjustesVerificacion);
            if (resultado)
            {
                // The adjustment is re-read by visit id, not by adjustment id. Its creation user
                // fields then stamp the file rows, and its IdAjusteVerificacion goes on the link.
                vAjustesVerificacion = uoW.AjustesVerificacionRepository.Find(x => x.IdVisitaVerificacion == pInformacion.IdVisitaVerificacion, false);

                // File changes apply only when at least one entry is present and its URL is
                // non-empty; an empty URL leaves the existing file rows untouched. Count is read
                // directly, so the list must not be null.
                if (pInformacion.ArchivoAjustesVerificacion.Count > 0
                    && !string.IsNullOrEmpty(pInformacion.ArchivoAjustesVerificacion.FirstOrDefault().RutaArchivo.UrlArchivo))
                {
                    // This updates the existing path row whose id comes from the DTO's first file
                    // entry, instead of creating a new one as the create path does.
                    // FechaCreaServer and FechaCreaSync are reset to the current server time.
                    var vRutaArchivo = new RutaArchivo
                    {
                        IdRutaArchivo = pInformacion.ArchivoAjustesVerificacion.FirstOrDefault().IdRutaArchivo,
                        UrlArchivo = pInformacion.ArchivoAjustesVerificacion.FirstOrDefault().RutaArchivo.UrlArchivo,
                        Descripcion = pInformacion.ArchivoAjustesVerificacion.FirstOrDefault().RutaArchivo.Descripcion,
                        FechaCreaServer = DateTime.Now,
                        UsuarioCreaServer = vAjustesVerificacion.UsuarioCreaServer,
                        IdUsuarioCreaServer = vAjustesVerificacion.IdUsuarioCreaServer,
                        IdUsuarioCreaSync = vAjustesVerificacion.IdUsuarioCreaServer,
                        UsuarioCreaSync = vAjustesVerificacion.UsuarioCreaServer,
                        FechaCreaSync = DateTime.Now
                    };
                    var rutaArchivo = uoW.RutaArchivoRepository.Update(vRutaArchivo);
                    if (rutaArchivo)
                    {
                        // The existing link row, identified by the DTO's
                        // IdArchivoAjustesVerificacion, is rewritten with the new file name
                        // produced by Path.GetFileName.
                        var vArchivoAjustesVerificacion = new ArchivoAjustesVerificacion
                        {
                            IdArchivoAjustesVerificacion = pInformacion.ArchivoAjustesVerificacion.FirstOrDefault().IdArchivoAjustesVerificacion,
                            FechaCreaServer = DateTime.Now,
                            UsuarioCreaServer = vAjustesVerificacion.UsuarioCreaServer,
                            IdAjusteVerificacion = vAjustesVerificacion.IdAjusteVerificacion,
                            IdRutaArchivo = vRutaArchivo.IdRutaArchivo,
                            NombreArchivoAjustesVerificacion = Path.GetFileName(vRutaArchivo.UrlArchivo),
                            IdUsuarioCreaServer = vAjustesVerificacion.IdUsuarioCreaServer
                        };
                        uoW.ArchivoAjustesVerificacionRepository.Update(vArchivoAjustesVerificacion);
                    }
                }

            }

            // The caller's DTO is returned as received; nothing from the re-read entity is copied
            // back into it.
            return pInformacionAjustesVerificacion;
        }

        /// <summary>
        /// Consultar el ajuste por la verificación.
        /// </summary>
        /// <param name="pIdVisitaVerificacion">Id Visita Verificacion</param>
        /// <returns>Ajuste</returns>
        public AjustesVerificacionDTO ConsultarAjustesPorVerificacion(int pIdVisitaVerificacion)
        {
            // Each adjustment of the visit is projected in the query, ToList materializes all
            // matches, and FirstOrDefault keeps the first in the order the query returns them. The
            // file list is passed through as the entity's collection.
            var ajustesVerificacion = uoW.AjustesVerificacionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Select(a => new AjustesVerificacionDTO()
                {
                    IdAjusteVerificacion = a.IdAjusteVerificacion,
                    IdVisitaVerificacion = a.IdVisitaVerificacion,
                    IdTipoAjuste = a.IdTipoAjuste,
                    NombreTipoAjuste = a.NombreTipoAjuste,
                    IdConceptoAjuste = a.IdConceptoAjuste,
                    NombreConceptoAjuste = a.NombreConceptoAjuste,
                    IdEstadoSolicitudAjuste = a.IdEstadoSolicitudAjuste,
                    NombreEstadoSolicitudAjuste = a.NombreEstadoSolicitudAjuste,
                    Justificacion = a.Justificacion,
                    UsuarioCreaServer = a.UsuarioCreaServer,
                    FechaCreaServer = a.FechaCreaServer,
                    UsuarioModificaServer = a.UsuarioModificaServer,
                    FechaModificaServer = a.FechaModificaServer,
                    IdUsuarioCreaServer = a.IdUsuarioCreaServer,
                    IdUsuarioModificaServer = a.IdUsuarioModificaServer,
                    ArchivoAjustesVerificacion = a.ArchivoAjustesVerificacion
                }).ToList().FirstOrDefault();

            // When the visit has no adjustment yet, an empty DTO is returned instead of null. It
            // has id 0, empty names and an empty file list, with the visit id filled in, so
            // callers can tell a new adjustment by IdAjusteVerificacion being 0.
            if (ajustesVerificacion == null)
            {
                ajustesVerificacion = new AjustesVerificacionDTO() {
                    IdAjusteVerificacion = 0,
                    IdVisitaVerificacion = pIdVisitaVerificacion,
                    IdTipoAjuste = 0,
                    NombreTipoAjuste = string.Empty,
                    IdConceptoAjuste = 0,
                    NombreConceptoAjuste = string.Empty,
                    IdEstadoSolicitudAjuste = 0,
                    NombreEstadoSolicitudAjuste = string.Empty,
                    Justificacion = string.Empty,
                    ArchivoAjustesVerificacion = new List<ArchivoAjustesVerificacion>()
                };
            }

            return ajustesVerificacion;
        }

        /// <summary>
        /// Consultar los ajustes registrados en verificaciones Online
        /// </summary>
        /// <param name="pRegional">Cod Regional</param>
        /// <param name="pIdentificacion">Id de identificación</param>
        /// <param name="pRazonSocial">Id Razón Social</param>
        /// <param name="pNumeroVerificacion">Id Número Verificación</param>
        /// <param name="pEstadoVerificacion">Estado Verificación</param>
        /// <param name="pEstadoSolicitud">Estado Solicitud</param>
        /// <param name="pFechaInicial">Fecha Inicial</param>
        /// <param name="pFechaFinal">Fecha Final</param>
        /// <param name="pIdUsuario">Usuario que realiza la consulta</param>
        /// <returns>Lista de Verificaciones</returns>
        public List<DatosVerificacionDTO> ConsultarAjustesRegistrados(string pRegional, string pIdentificacion, string pRazonSocial, string pNumeroVerificacion, string pEstadoVerificacion, int? pEstadoSolicitud, DateTime pFechaInicial, DateTime pFechaFinal, long pIdUsuario = 0)
        {
            try
            {
                // Regional and verification state must match exactly when given. Identification,
                // verification number and company name use substring matching, and
                // pEstadoSolicitud filters only when it is not null. Both date bounds are
                // inclusive and compared as full DateTime values, so a final date at midnight
                // admits only requests up to that instant. Rows without an adjustment are always
                // excluded.
                return uoW.vDatosVerificacionRepository.FindBy().Where(a =>
                                                                      (a.CodigoRegional == pRegional || string.IsNullOrEmpty(pRegional))
                                                                      && (string.IsNullOrEmpty(pIdentificacion) || a.NumeroIdentificacion.Contains(pIdentificacion))
                                                                      && (string.IsNullOrEmpty(pNumeroVerificacion) || a.NumeroVerificacion.Contains(pNumeroVerificacion))
                                                                      && (string.IsNullOrEmpty(pRazonSocial) || a.RazonSocial.Contains(pRazonSocial))
                                                                      && (a.Estado == pEstadoVerificacion || string.IsNullOrEmpty(pEstadoVerificacion))
                                                                      && (a.IdEstadoSolicitudAjuste == pEstadoSolicitud || pEstadoSolicitud == null)
                                                                      && a.FechaSolicitud >= pFechaInicial
                                                                      && a.FechaSolicitud <= pFechaFinal
                                                                      && a.IdAjusteVerificacion != null
                                                                ).Select(a => new DatosVerificacionDTO()
                                                                {
                                                                    IdVisitaVerificacion = a.IdVisitaVerificacion,
                                                                    IdProgramacionVisita = a.IdProgramacionVisita,
                                                                    IdInformacionInexactoConsolidadoUGPP = a.IdInformacionInexactoConsolidadoUGPP,
                                                                    IdInformacionInexactosNuevoUGPP = a.IdInformacionInexactosNuevoUGPP,
                                                                    IdInformacionInexactos = a.IdInformacionInexactos,
                                                                    IdInformacionInexactosUGPP = a.IdInformacionInexactosUGPP,
                                                                    NumeroVerificacion = a.NumeroVerificacion,
                                                                    FechaVerificacion = a.FechaVerificacion,
                                                                    NumeroIdentificacion = a.NumeroIdentificacion,
                                                                    RazonSocial = a.RazonSocial,
                                                                    Periodo = a.Periodo,
                                                                    IdLiquidacion = a.IdLiquidacion,
                                                                    Estado = string.IsNullOrEmpty(a.Estado) ? "SIN ESTADO" : a.Estado,
                                                                    Ibc = a.Ibc,
                                                                    Aportes = a.Aportes,
                                                                    ValorBeneficio = a.ValorBeneficio,
                                                                    FactorBeneficio = a.FactorBeneficio,
                                                                    Pagos = a.Pagos,
                                                                    SaldoFavorCALMEVIA = a.SaldoFavorCALMEVIA,
                                                                    SaldoFavorAportante = a.SaldoFavorAportante,
                                                                    Intereses = a.Intereses,
                                                                    TotalPagar = a.TotalPagar,
                                                                    CodigoRegional = a.CodigoRegional,
                                                                    NombreRegional = a.NombreRegional,
                                                                    IdAjusteVerificacion = a.IdAjusteVerificacion,
                                                                    FechaSolicitud = a.FechaSolicitud,
                                                                    IdEstadoSolicitudAjuste = a.IdEstadoSolicitudAjuste,
                                                                    NombreEstadoSolicitudAjuste = a.NombreEstadoSolicitudAjuste,
                                                                    IdTipoAjuste = a.IdTipoAjuste,
                                                                    NombreTipoAjuste = a.NombreTipoAjuste,
                                                                    IdConceptoAjuste = a.IdConceptoAjuste,
                                                                    NombreConceptoAjuste = a.NombreConceptoAjuste,
                                                                    Concursal = a.Concursal
                                                                }).ToList();
            }
            catch (Exception ex)
            {
                // Any query failure is logged under the method name and rethrown as
                // GenericException.
                Log.Error("ConsultarAjustesRegistrados", ex);
                throw new GenericException(ex);
            }

        }

        /// <summary>
        /// Consultar un ajuste registrado en Verificación Online
        /// </summary>
        /// <param name="pIdVisitaVerificacion">Id de Visita Verificación</param>
        /// <returns>Ajuste</returns>
        public DatosVerificacionDTO ConsultarAjustesRegistradosPorVerificacion(int pIdVisitaVerificacion)
        {
            try
            {
                // This returns the first view row for the visit, with its adjustment columns when
                // an adjustment exists, or null when the view has no row for that visit.
                return uoW.vDatosVerificacionRepository.FindBy().Where(a => a.IdVisitaVerificacion == pIdVisitaVerificacion).Select(a => new DatosVerificacionDTO()
                                                                {
                                                                    IdVisitaVerificacion = a.IdVisitaVerificacion,
                                                                    IdProgramacionVisita = a.IdProgramacionVisita,
                                                                    IdInformacionInexactoConsolidadoUGPP = a.IdInformacionInexactoConsolidadoUGPP,
                                                                    IdInformacionInexactosNuevoUGPP = a.IdInformacionInexactosNuevoUGPP,
                                                                    IdInformacionInexactos = a.IdInformacionInexactos,
                                                                    IdInformacionInexactosUGPP = a.IdInformacionInexactosUGPP,
                                                                    NumeroVerificacion = a.NumeroVerificacion,
                                                                    FechaVerificacion = a.FechaVerificacion,
                                                                    NumeroIdentificacion = a.NumeroIdentificacion,
                                                                    RazonSocial = a.RazonSocial,
                                                                    Periodo = a.Periodo,
                                                                    IdLiquidacion = a.IdLiquidacion,
                                                                    Estado = string.IsNullOrEmpty(a.Estado) ? "SIN ESTADO" : a.Estado,
                                                                    Ibc = a.Ibc,
                                                                    Aportes = a.Aportes,
                                                                    ValorBeneficio = a.ValorBeneficio,
                                                                    FactorBeneficio = a.FactorBeneficio,
                                                                    Pagos = a.Pagos,
                                                                    SaldoFavorCALMEVIA = a.SaldoFavorCALMEVIA,
                                                                    SaldoFavorAportante = a.SaldoFavorAportante,
                                                                    Intereses = a.Intereses,
                                                                    TotalPagar = a.TotalPagar,
                                                                    CodigoRegional = a.CodigoRegional,
                                                                    NombreRegional = a.NombreRegional,
                                                                    IdAjusteVerificacion = a.IdAjusteVerificacion,
                                                                    FechaSolicitud = a.FechaSolicitud,
                                                                    IdEstadoSolicitudAjuste = a.IdEstadoSolicitudAjuste,
                                                                    NombreEstadoSolicitudAjuste = a.NombreEstadoSolicitudAjuste,
                                                                    IdTipoAjuste = a.IdTipoAjuste,
                                                                    NombreTipoAjuste = a.NombreTipoAjuste,
                                                                    IdConceptoAjuste = a.IdConceptoAjuste,
                                                                    NombreConceptoAjuste = a.NombreConceptoAjuste,
                                                                    Concursal = a.Concursal
                                                                }).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                Log.Error("ConsultarAjustesRegistradosPorVerificacion", ex);
                throw new GenericException(ex);
            }

        }

        /// <summary>
        /// Consultar las razones sociales con visitas programadas; los filtros nulos o vacíos no filtran
        /// </summary>
        /// <param name="pRegional">Cod Regional</param>
        /// <param name="pIdAnio">Año de la visita</param>
        /// <param name="pIdMes">Mes de la visita</param>
        /// <param name="pFecha">Fecha de la visita</param>
        /// <param name="pEsOnline">Consulta de verificación online</param>
        /// <param name="pIdUsuario">Asesor de las visitas</param>
        /// <returns>Lista de razones sociales con su programación</returns>
        public List<RazonSocialDTO> ConsultarVerificacion(string pRegional, int? pIdAnio, int? pIdMes, DateTime? pFecha, bool pEsOnline = true, long pIdUsuario = 0)
        {
            try
            {
                // All departments are loaded into memory once, so the name lookup for new-referral
                // rows below runs against this list instead of issuing one query per row.
                var vDepartamentos = uoW.DepartamentosRepository.FindBy().ToList();
                // Null filters are skipped, and a pIdUsuario of 0 means any advisor. The regional
                // filter compares the new-referral CodigoRegional when present, otherwise the UGPP
                // CodigoDepartamento of the DORVENIA record. Example: pIdMes 3 with no year
                // returns programmings in March of any year. The include paths load both origin
                // branches and the visits with their state.
                return uoW.ProgramacionVisitaRepository.FindBy(x =>
                                                                    (pIdAnio == null || x.Fecha.Value.Year == pIdAnio)
                                                                    && (pIdMes == null || x.Fecha.Value.Month == pIdMes)
                                                                    && (pFecha == null || x.Fecha == pFecha)
                                                                    && (pIdUsuario == 0 || x.IdAsesor == pIdUsuario)
                                                                    && (string.IsNullOrEmpty(pRegional) || (x.InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP.CodigoRegional
                                                                        ?? x.InformacionInexactoConsolidadoUGPP.InformacionInexactos.InformacionInexactosUGPP.CodigoDepartamento) == pRegional),
                                                                null, "InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP,InformacionInexactoConsolidadoUGPP.InformacionInexactos.InformacionInexactosUGPP,VisitaVerificacion.EstadoVisita", false)
                                                        .ToList().Select(x =>
                                                        {
                                                            // The ToList before Select moves the projection into
                                                            // memory, because a block-bodied lambda cannot be
                                                            // turned into an expression tree and so could not
                                                            // run inside the database query.
                                                            var vNuevoReferido = x.InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP;
                                                            // The ?. covers consolidated records that have no
                                                            // DORVENIA-origin record. Such rows need the
                                                            // new-referral branch, since the fields below read
                                                            // vUgpp whenever vNuevoReferido is null.
                                                            var vUgpp = x.InformacionInexactoConsolidadoUGPP.InformacionInexactos?.InformacionInexactosUGPP;
                                                            // The latest visit is the one with the highest id,
                                                            // and it is null when the programming has no visit
                                                            // yet.
                                                            var vVisita = x.VisitaVerificacion.OrderBy(y => y.IdVisitaVerificacion).LastOrDefault();
                                                            // Each field takes the new-referral value when that
                                                            // record exists, otherwise the UGPP value. Estado is
                                                            // "PROGRAMADA" when there is no visit, otherwise the
                                                            // latest visit's state name. Origen is "NUEVO
                                                            // REFERIDO" for a non-zero Origen and "DORVENIA" for
                                                            // zero.
                                                            return new RazonSocialDTO()
                                                            {
                                                                IdEntidad = vNuevoReferido != null ? vNuevoReferido.IdInformacionInexactosNuevoUGPP : vUgpp.IdInformacionInexactosUGPP,
                                                                IdConsolidado = x.IdInformacionInexactoConsolidadoUGPP,
                                                                NumeroDocumento = vNuevoReferido != null ? vNuevoReferido.NumeroIdentificacion : vUgpp.NumeroDocumento,
                                                                NombreDepartamento = vNuevoReferido != null ? vDepartamentos.Where(y => y.CodigoDepartamento == vNuevoReferido.CodigoRegional).Select(y => y.NombreDepartamento).FirstOrDefault() : vUgpp.NombreDepartamento,
                                                                CodigoRegional = vNuevoReferido != null ? vNuevoReferido.CodigoRegional : vUgpp.CodigoDepartamento,
                                                                CodigoMunicipio = vNuevoReferido != null ? vNuevoReferido.CodigoMunicipio : vUgpp.CodigoMunicipio,
                                                                NombreRazonSocial = vNuevoReferido != null ? vNuevoReferido.RazonSocial : vUgpp.RazonSocialAportante,
                                                                Fecha = x.Fecha.Value,
                                                                IdOrigen = x.InformacionInexactoConsolidadoUGPP.Origen,
                                                                Origen = x.InformacionInexactoConsolidadoUGPP.Origen != 0 ? "NUEVO REFERIDO" : "DORVENIA",
                                                                Estado = vVisita == null ? "PROGRAMADA" : vVisita.EstadoVisita.NombreEstadoVisita,
                                                                IdProgramacionVisita = x.IdProgramacionVisita
                                                            };
                                                        }).ToList();
            }
            catch (Exception ex)
            {
                Log.Error("ConsultarVerificacion", ex);
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Consultar los datos básicos de la razón social de Nuevo Referido con su última visita
        /// </summary>
        /// <param name="pId">Id de la razón social de Nuevo Referido</param>
        /// <returns>Datos básicos de la razón social</returns>
        public InformacionInexactosNuevoUGPPDTO ConsultarVerificacionxRazonSocial(int pId)
        {
            try
            {
                // One query loads the consolidated record for the new-referral id together with
                // the economic activity, the additional data with its file paths, and the
                // programmings with their visits. The id must have a consolidated record, because
                // its fields are read directly below.
                var vConsolidado = uoW.InformacionInexactoConsolidadoUGPPRepository.FindBy(x => x.IdInformacionInexactosNuevoUGPP == pId, null,
                    "InformacionInexactosNuevoUGPP.ActividadesEconomicas,DatosAdicionalesRazonSocial.ArchivoDatosAdicionalesRazonSocial.RutaArchivo,ProgramacionVisita.VisitaVerificacion", false).FirstOrDefault();
                var vNuevoReferido = vConsolidado.InformacionInexactosNuevoUGPP;
                // When there is no additional data, an empty entity is used so that the reads
                // below need no branches. Its IdDatosAdicionalesRazonSocial of 0 becomes null in
                // the result, and ActualizaDatosBasicosOnline relies on that null to skip the
                // additional-data update.
                var vDatosAdicionales = vConsolidado.DatosAdicionalesRazonSocial.FirstOrDefault() ?? new DatosAdicionalesRazonSocial();
                // The newest file link, the one with the highest id, is shown, so repeated uploads
                // from the edit paths resolve to the latest file.
                var vArchivo = vDatosAdicionales.ArchivoDatosAdicionalesRazonSocial.OrderBy(x => x.IdArchivoDatosAdicionalesRazonSocial).LastOrDefault();
                // The latest programming is taken by highest id, and the latest visit within it by
                // highest id as well. Either can be null, and the ?. reads below then leave those
                // fields null.
                var vProgramacion = vConsolidado.ProgramacionVisita.OrderBy(x => x.IdProgramacionVisita).LastOrDefault();
                var vVisita = vProgramacion?.VisitaVerificacion.OrderBy(x => x.IdVisitaVerificacion).LastOrDefault();
                // The state name is looked up separately and read with ?., so a missing state row
                // gives a null name.
                var vEstado = uoW.EstadoVerificacionRepository.Find(x => x.IdEstadoVerificacion == vNuevoReferido.IdEstadoVerificacion, false);
                // Telefono is parsed as a decimal and becomes 0 when it cannot be parsed; for
                // example, "12345" gives 12345 and "12-34" gives 0. A null Concursal becomes
                // false, and an IdDatosAdicionalesRazonSocial of 0 becomes null.
                return new InformacionInexactosNuevoUGPPDTO()
                {
                    IdInformacionInexactoConsolidadoUGPP = vConsolidado.IdInformacionInexactoConsolidadoUGPP,
                    IdInformacionInexactosNuevoUGPP = vNuevoReferido.IdInformacionInexactosNuevoUGPP,
                    IdRegional = vNuevoReferido.CodigoRegional,
                    IdTipoDocumento = vNuevoReferido.IdTipoDocumento,
                    IdTipoDocumentoRL = vNuevoReferido.IdTipoDocumentoRL,
                    IdSector = vNuevoReferido.IdSector,
                    IdActividadEconomica = vNuevoReferido.IdActividadEconomica,
                    CodigoActividadEconomica = vNuevoReferido.ActividadesEconomicas?.CodigoActividadEconomica,
                    NombreActividadEconomica = vNuevoReferido.ActividadesEconomicas?.NombreActividadEconomica,
                    IdEstadoVerificacion = vNuevoReferido.IdEstadoVerificacion,
                    NombreEstadoVerificacion = vEstado?.NombreEstadoVerificacion,
                    IdTipoVerificacion = vNuevoReferido.IdTipoVerificacion,
                    IdTiempoAsignacionVerificacionVisita = vNuevoReferido.IdTiempoAsignacionVerificacionVisita,
                    Concursal = vNuevoReferido.Concursal ?? false,
                    NumeroIdentificacion = vNuevoReferido.NumeroIdentificacion,
                    RazonSocial = vNuevoReferido.RazonSocial,
                    Direccion = vNuevoReferido.Direccion,
                    Telefono = decimal.TryParse(vNuevoReferido.Telefono, out var vTelefono) ? vTelefono : 0,
                    CorreoElectronico = vNuevoReferido.CorreoElectronico,
                    NumeroDocumentoRL = vNuevoReferido.NumeroDocumentoRL,
                    NombreRepresentanteLegal = vNuevoReferido.NombreRepresentanteLegal,
                    FechaLimite = vNuevoReferido.FechaLimite,
                    FechaAsignacion = vNuevoReferido.FechaAsignacion,
                    IdOrigen = vConsolidado.Origen,
                    Origen = "NUEVO REFERIDO",
                    IdProgramacionVisita = vProgramacion?.IdProgramacionVisita,
                    IdEvento = vProgramacion?.IdEvento,
                    Fecha = vProgramacion?.Fecha,
                    NumeroVerificacion = vVisita?.NumeroVerificacion,
                    FechaVerificacion = vVisita?.FechaVerificacion,
                    IdDatosAdicionalesRazonSocial = vDatosAdicionales.IdDatosAdicionalesRazonSocial == 0 ? (int?)null : vDatosAdicionales.IdDatosAdicionalesRazonSocial,
                    CodigoDepartamento = vDatosAdicionales.CodigoDepartamento,
                    IdSectorAgregar = vDatosAdicionales.IdSector,
                    IdActividadEconomicaagregar = vDatosAdicionales.IdActividadEconomica,
                    IdMunicipioagregar = vDatosAdicionales.IdMunicipio,
                    AgregarDireccion = vDatosAdicionales.AgregarDireccion,
                    AgregarTelefono = vDatosAdicionales.AgregarTelefono,
                    CorreoElectronicoagregar = vDatosAdicionales.CorreoElectronico,
                    PersonalAutorizado = vDatosAdicionales.PersonalAutorizado,
                    Cargoagregar = vDatosAdicionales.Cargo,
                    NumeroEmpleados = vDatosAdicionales.NumeroEmpleados,
                    ExoneradoAportes = vDatosAdicionales.ExoneradoAportes,
                    IdArchivoDatosAdicionalesRazonSocial = vArchivo?.IdArchivoDatosAdicionalesRazonSocial,
                    IdRutaArchivo = vArchivo?.IdRutaArchivo,
                    UrlArchivo = vArchivo?.RutaArchivo?.UrlArchivo
                };
            }
            catch (Exception ex)
            {
                // Any failure is logged under the method name and rethrown as GenericException.
                Log.Error("ConsultarVerificacionxRazonSocial", ex);
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Actualiza los datos básicos de la razón social de Nuevo Referido y sus datos adicionales
        /// </summary>
        /// <param name="pCollection">Datos básicos de la razón social</param>
        /// <returns>Datos básicos de la razón social actualizados</returns>
        public InformacionInexactosNuevoUGPPDTO ActualizaDatosBasicosOnline(InformacionInexactosNuevoUGPPDTO pCollection)
        {
            try
            {
                // The new-referral record is updated from the flat DTO. Only UsuarioModificaServer
                // is stamped, and the Update result is not checked.
                var vInformacionInexactosNuevoUGPP = uoW.InformacionInexactosNuevoUGPPRepository.Find(x => x.IdInformacionInexactosNuevoUGPP == pCollection.IdInformacionInexactosNuevoUGPP, false);
                vInformacionInexactosNuevoUGPP.IdTipoDocumentoRL = pCollection.IdTipoDocumentoRL;
                // For the representative's document and name, null becomes empty and any other
                // value is trimmed.
                vInformacionInexactosNuevoUGPP.NumeroDocumentoRL = pCollection.NumeroDocumentoRL == null ? string.Empty : pCollection.NumeroDocumentoRL.Trim();
                vInformacionInexactosNuevoUGPP.NombreRepresentanteLegal = pCollection.NombreRepresentanteLegal == null ? string.Empty : pCollection.NombreRepresentanteLegal.Trim();
                vInformacionInexactosNuevoUGPP.IdSector = pCollection.IdSector;
                vInformacionInexactosNuevoUGPP.IdActividadEconomica = pCollection.IdActividadEconomica;
                vInformacionInexactosNuevoUGPP.Concursal = pCollection.Concursal;
                vInformacionInexactosNuevoUGPP.IdTipoVerificacion = pCollection.IdTipoVerificacion;
                vInformacionInexactosNuevoUGPP.UsuarioModificaServer = pCollection.UsuarioModifica;
                uoW.InformacionInexactosNuevoUGPPRepository.Update(vInformacionInexactosNuevoUGPP);

                // Additional data is updated only when the DTO carries its id, which
                // ConsultarVerificacionxRazonSocial leaves null when no row exists. No additional
                // data is ever created on this path.
                if (pCollection.IdDatosAdicionalesRazonSocial.HasValue)
                {
                    var vDatosAdicionales = uoW.DatosAdicionalesRazonSocialRepository.Find(x => x.IdDatosAdicionalesRazonSocial == pCollection.IdDatosAdicionalesRazonSocial, false);
                    vDatosAdicionales.IdSector = pCollection.IdSectorAgregar;
                    // An economic activity of 0 is stored as null, as on the other paths.
                    vDatosAdicionales.IdActividadEconomica = pCollection.IdActividadEconomicaagregar == 0 ? null : pCollection.IdActividadEconomicaagregar;
                    // This path writes IdMunicipio, while the create and edit flows above write
                    // CodigoMunicipio and CodigoDepartamento.
                    vDatosAdicionales.IdMunicipio = pCollection.IdMunicipioagregar;
                    vDatosAdicionales.AgregarDireccion = pCollection.AgregarDireccion == null ? string.Empty : pCollection.AgregarDireccion.Trim();
                    vDatosAdicionales.AgregarTelefono = pCollection.AgregarTelefono;
                    vDatosAdicionales.CorreoElectronico = pCollection.CorreoElectronicoagregar;
                    vDatosAdicionales.PersonalAutorizado = pCollection.PersonalAutorizado == null ? string.Empty : pCollection.PersonalAutorizado.Trim();
                    vDatosAdicionales.Cargo = pCollection.Cargoagregar == null ? string.Empty : pCollection.Cargoagregar.Trim();
                    // GetValueOrDefault stores the underlying type's default for a null employee
                    // count, which is 0 for a numeric type.
                    vDatosAdicionales.NumeroEmpleados = pCollection.NumeroEmpleados.GetValueOrDefault();
                    vDatosAdicionales.ExoneradoAportes = pCollection.ExoneradoAportes;
                    vDatosAdicionales.UsuarioModificaServer = pCollection.UsuarioModifica;
                    uoW.DatosAdicionalesRazonSocialRepository.Update(vDatosAdicionales);
                }

                // The result is re-read through ConsultarVerificacionxRazonSocial, so the caller
                // receives the stored values, including the latest programming, visit and file,
                // rather than its own DTO.
                return ConsultarVerificacionxRazonSocial(pCollection.IdInformacionInexactosNuevoUGPP);
            }
            catch (UserInterfaceException)
            {
                // UserInterfaceException passes through unchanged. Anything else is wrapped in
                // GenericException below without logging, unlike the query methods above.
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }
    }
}
