/*
 * Plans verification work over two kinds of records: a newly referred company
 * (InformacionInexactosNuevoUGPP) and a record tied to a UGPP source row (InformacionInexactos).
 * It also reads them back for display. When a record is first inserted it is saved, an
 * advisor-history row is written, and a consolidated row (InformacionInexactoConsolidadoUGPP) is
 * created with Origen 1 or 0. The read methods later find that consolidated row by the record's
 * id, so the insert has to come before any consult. The two Consultar methods gather the
 * consolidated row, its additional company data and its visit schedule into a DTO, then let
 * ValidarAccionesVerificacion set add/edit flags from today's date. GetVisitaVerificacion picks
 * one of those reads by its boolean flag and flattens the result; all repository work shares the
 * unit of work given to the constructor.
 */
#region Imports Directives

using System;
using System.Linq;
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.Utilities.Exceptions;

#endregion

namespace Calmevia.NSIIR.Business
{
    /// <summary>
    /// Clase que define las funciones de negocio del módulo de planear verificación
    /// </summary>
    /// <date>15/12/2016</date>
    public partial class PlanearVerificacionBLL : IPlanearVerificacionBLL
    {
        /// <summary>
        /// Every repository call in this class goes through this one unit of work, so records
        /// created by one step can be referred to by later steps of the same method.
        /// </summary>
        private readonly UnitOfWork.UnitOfWork uoW;
        private readonly SeguridadSCBLL vSeguridadSCBLL;
        private readonly ParametricasBLL vParametricasBLL;

        /// <summary>
        /// The same unit of work is handed to both helper business objects, so the security and
        /// parametric lookups run against the instance this class uses.
        /// </summary>
        public PlanearVerificacionBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            uoW = pUnitOfWork;
            vSeguridadSCBLL = new SeguridadSCBLL(pUnitOfWork);
            vParametricasBLL = new ParametricasBLL(pUnitOfWork);
        }

        /// <summary>
        /// Permite insertar la información de los inexactos
        /// </summary>
        /// <date>08/07/2016</date>
        public InformacionInexactosNuevoUGPP InsertarPlanearVerificacion(InformacionInexactosNuevoUGPP pInformacion)
        {
            try
            {
                // The parametric variable's ValorVariable is compared against the upper-cased
                // state name. A stored name "En Proceso" matches a variable value "EN PROCESO",
                // but a mixed-case variable value would never match, because only the stored side
                // is upper-cased.
                var vEnproceso = vParametricasBLL.GetVariable("ESTADO VERIFICACION EN PROCESO");

                // This state is only used on the insert branch below, where it becomes the
                // starting state of a new record; edits keep whatever state is stored.
                var vEnVerificacionPorCompletar = 
                    uoW.EstadoVerificacionRepository.Find(x => x.NombreEstadoVerificacion.ToUpper() == vEnproceso.ValorVariable);

                var vInformacionOriginal = new InformacionInexactosNuevoUGPP();
                // An id of 0 means the caller is creating a record; any non-zero id is treated as
                // an edit of an existing row with that id.
                var vEsModificacion = (pInformacion.IdInformacionInexactosNuevoUGPP != 0);
                if (vEsModificacion)
                {
                    // On edit, the values are copied onto the stored row instead of saving
                    // pInformacion directly. Any field not copied here, such as
                    // IdEstadoVerificacion or the creation audit fields, keeps its stored value.
                    vInformacionOriginal =
                        uoW.InformacionInexactosNuevoUGPPRepository.Find(
                            x => x.IdInformacionInexactosNuevoUGPP == pInformacion.IdInformacionInexactosNuevoUGPP);

                    // IdTipoVerificacion is assigned again a few lines below with the same value,
                    // so either assignment alone gives the same result.
                    vInformacionOriginal.IdTipoVerificacion = pInformacion.IdTipoVerificacion;
                    vInformacionOriginal.UsuarioModificaServer = pInformacion.UsuarioModificaServer;
                    vInformacionOriginal.CodigoMunicipio = pInformacion.CodigoMunicipio;
                    vInformacionOriginal.CodigoRegional = pInformacion.CodigoRegional;
                    vInformacionOriginal.Concursal = pInformacion.Concursal;
                    vInformacionOriginal.CorreoElectronico = pInformacion.CorreoElectronico;
                    vInformacionOriginal.Direccion = pInformacion.Direccion;
                    vInformacionOriginal.IdTipoDocumento = pInformacion.IdTipoDocumento;
                    vInformacionOriginal.NumeroIdentificacion = pInformacion.NumeroIdentificacion;
                    vInformacionOriginal.IdTipoDocumentoRL = pInformacion.IdTipoDocumentoRL;
                    vInformacionOriginal.NumeroDocumentoRL = pInformacion.NumeroDocumentoRL;
                    vInformacionOriginal.IdSector = pInformacion.IdSector;
                    vInformacionOriginal.IdActividadEconomica = pInformacion.IdActividadEconomica;
                    vInformacionOriginal.IdTipoVerificacion = pInformacion.IdTipoVerificacion;
                    vInformacionOriginal.Telefono = pInformacion.Telefono;
                    vInformacionOriginal.NombreRepresentanteLegal = pInformacion.NombreRepresentanteLegal;
                    /*Agregar en el historico IdAsesor. Ya que la asignacion la hace un dorvenia interno el cual actualiza el idasesor
                     * luego ejecuta la asignacion. Lo que significa que su idasesor cambia y debe registrar ese cambio en el historico*/
                    vInformacionOriginal.IdAsesor = pInformacion.IdAsesor;
                    // Only the modification audit fields are copied, so the stored creation user
                    // and date stay as they were.
                    vInformacionOriginal.FechaModificaServer = pInformacion.FechaModificaServer;
                    vInformacionOriginal.IdUsuarioModificaServer = pInformacion.IdUsuarioModificaServer;
                    vInformacionOriginal.RazonSocial = pInformacion.RazonSocial;
                    // The deadline and the time-assignment row are recomputed from the
                    // verification type on every edit, so changing the type also moves the
                    // deadline.
                    vInformacionOriginal.FechaLimite = CalcularFechaLimite(pInformacion.IdTipoVerificacion);
                    vInformacionOriginal.IdTiempoAsignacionVerificacionVisita = GetTiempoAsignacion(pInformacion.IdTipoVerificacion);
                    vInformacionOriginal.ConcursalFechaAutoApertura = pInformacion.ConcursalFechaAutoApertura;
                    vInformacionOriginal.ConcursalNumeroAutoApertura = pInformacion.ConcursalNumeroAutoApertura;
                }
                else
                {
                    // A new record gets its deadline and time-assignment from its verification
                    // type, and starts in the in-process state loaded above.
                    pInformacion.FechaLimite = CalcularFechaLimite(pInformacion.IdTipoVerificacion);
                    pInformacion.IdTiempoAsignacionVerificacionVisita = GetTiempoAsignacion(pInformacion.IdTipoVerificacion);
                    pInformacion.IdEstadoVerificacion = vEnVerificacionPorCompletar.IdEstadoVerificacion;
                }

                // The boolean returned by Update or Create decides whether the history and
                // consolidated rows are written at all. If it is false, the method still returns
                // pInformacion without those rows.
                var vResult = vEsModificacion ? uoW.InformacionInexactosNuevoUGPPRepository.Update(vInformacionOriginal) : uoW.InformacionInexactosNuevoUGPPRepository.Create(pInformacion);

                // Both objects are built even when the save fails, but they are only passed to a
                // repository inside the success branch.
                var vHistorico = new HistoricoInformacionInexactoNuevoAsesor();
                var vInformacionInexactoConsolidadoUGPP = new InformacionInexactoConsolidadoUGPP();

                if (vResult)
                {
                    
                    // The history row is filled from pInformacion, not from the stored row. On
                    // edit it therefore records the values the caller sent, including the new
                    // advisor.
                    vHistorico.FechaAsignacion = pInformacion.FechaAsignacion;
                    // IdAsesor must have a value. A null advisor makes .Value throw
                    // InvalidOperationException, which the general catch below wraps in a
                    // GenericException.
                    vHistorico.IdAsesor = pInformacion.IdAsesor.Value;
                    // The history row's creation audit comes from the modify fields on an edit and
                    // from the create fields on a first insert. For example, an edit by user 5
                    // records user 5 as the creator of that history entry.
                    vHistorico.UsuarioCreaServer = vEsModificacion ? pInformacion.UsuarioModificaServer : pInformacion.UsuarioCreaServer;
                    // The id is read after the save, so on the create branch it carries whatever
                    // value pInformacion holds once Create has returned.
                    vHistorico.IdInformacionInexactosNuevoUGPP = pInformacion.IdInformacionInexactosNuevoUGPP;
                    // On the edit branch FechaModificaServer must have a value, because .Value is
                    // taken unconditionally there.
                    vHistorico.FechaCreaServer = vEsModificacion ? pInformacion.FechaModificaServer.Value : pInformacion.FechaCreaServer;
                    vHistorico.IdUsuarioCreaServer = vEsModificacion ? pInformacion.IdUsuarioModificaServer : pInformacion.IdUsuarioCreaServer;
                    vHistorico.FechaCreaSync = pInformacion.FechaCreaSync;
                    vHistorico.IdUsuarioCreaSync = pInformacion.IdUsuarioCreaSync;

                    uoW.HistoricoInformacionInexactoNuevoAsesorRepository.Create(vHistorico);

                    // The consolidated row is created only on a first insert; edits keep pointing
                    // at the consolidated row created then.
                    if (!vEsModificacion)
                    {

                        // ConsultarPlanearVerificacion finds this consolidated row through
                        // IdInformacionInexactosNuevoUGPP. Origen 1 separates it from rows made by
                        // InsertarInformacionInexactos, which use 0.
                        vInformacionInexactoConsolidadoUGPP.Origen = 1; //1 Nuevo DORVENIA.
                        vInformacionInexactoConsolidadoUGPP.IdInformacionInexactosNuevoUGPP = pInformacion.IdInformacionInexactosNuevoUGPP;
                        vInformacionInexactoConsolidadoUGPP.IdInformacionInexactosNuevoUGPPSync = pInformacion.IdInformacionInexactosNuevoUGPPSync;
                        vInformacionInexactoConsolidadoUGPP.UsuarioCreaServer = pInformacion.UsuarioCreaServer;
                        vInformacionInexactoConsolidadoUGPP.FechaCreaServer = pInformacion.FechaCreaServer;
                        vInformacionInexactoConsolidadoUGPP.IdUsuarioCreaServer = pInformacion.IdUsuarioCreaServer;


                        uoW.InformacionInexactoConsolidadoUGPPRepository.Create(vInformacionInexactoConsolidadoUGPP);
                    }
                }

                // The caller always gets its own input object back. On an edit, fields recomputed
                // on the stored row, such as FechaLimite, are not reflected in it.
                return pInformacion;
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Permite consultar la información de planear de verificación
        /// </summary>
        /// <date>08/07/2016</date>
        public InformacionInexactoConsolidadoUGPPDTO ConsultarPlanearVerificacion(int pIdInformacionInexactosNuevoUGPP, int pIdProgramacionVisita = 0)
        {
            // The consolidated row is looked up by the new-referral id and is expected to exist,
            // as created by InsertarPlanearVerificacion; the dereferences below assume a non-null
            // result.
            var vInformacion = uoW.InformacionInexactoConsolidadoUGPPRepository.Find(x => x.IdInformacionInexactosNuevoUGPP == pIdInformacionInexactosNuevoUGPP, false);


            // Additional company data is loaded with its attached files and economic activities as
            // include paths, so the DTO carries them without further queries.
            vInformacion.DatosAdicionalesRazonSocial =
                uoW.DatosAdicionalesRazonSocialRepository.FindBy(x => x.IdInformacionInexactoConsolidadoUGPP == vInformacion.IdInformacionInexactoConsolidadoUGPP, null,
                    "ArchivoDatosAdicionalesRazonSocial,ActividadesEconomicas").ToList();

            // A placeholder with ExoneradoAportes set to false is added when nothing is stored, so
            // the DTO's DatosAdicionalesRazonSocial is not null. Its id stays 0, which
            // GetVisitaVerificacion uses to tell it from stored data.
            if (vInformacion.DatosAdicionalesRazonSocial.Any() == false)
            {
                vInformacion.DatosAdicionalesRazonSocial.Add(new DatosAdicionalesRazonSocial { ExoneradoAportes = false });
            }

            // The new-referral record is loaded separately only when the consolidated row did not
            // come with it.
            if (vInformacion.InformacionInexactosNuevoUGPP == null)
            {
                vInformacion.InformacionInexactosNuevoUGPP =
                    uoW.InformacionInexactosNuevoUGPPRepository.FindBy(x => x.IdInformacionInexactosNuevoUGPP == vInformacion.IdInformacionInexactosNuevoUGPP).FirstOrDefault();
            }
            // The economic activity is fetched only when the record has an activity id and the
            // navigation was not already filled.
            if (vInformacion.InformacionInexactosNuevoUGPP.IdActividadEconomica != null &&
                vInformacion.InformacionInexactosNuevoUGPP.ActividadesEconomicas == null)
                vInformacion.InformacionInexactosNuevoUGPP.ActividadesEconomicas =
                    uoW.ActividadesEconomicasRepository.Find(
                        x => x.IdActividadEconomica == vInformacion.InformacionInexactosNuevoUGPP.IdActividadEconomica);

            // When pIdProgramacionVisita is 0, the second condition compares the column with
            // itself, so every visit of the consolidated row is returned. When it is, say, 42,
            // only visit 42 is kept.
            vInformacion.ProgramacionVisita =
                uoW.ProgramacionVisitaRepository.FindBy(x => x.IdInformacionInexactoConsolidadoUGPP == vInformacion.IdInformacionInexactoConsolidadoUGPP && 
                    x.IdProgramacionVisita == (pIdProgramacionVisita == 0 ? x.IdProgramacionVisita : pIdProgramacionVisita), null, "VisitaVerificacion.EstadoVisita").ToList();

            // The DTO keeps only the first additional-data entry and the last visit in the loaded
            // list. With pIdProgramacionVisita set, that last visit is the requested one.
            var vInformacionDtoRetorno = new InformacionInexactoConsolidadoUGPPDTO
            {
                DatosAdicionalesRazonSocial = vInformacion.DatosAdicionalesRazonSocial.FirstOrDefault(),
                FechaCreaServer = vInformacion.FechaCreaServer,
                FechaModificaServer = vInformacion.FechaModificaServer,
                IdInformacionInexactoConsolidadoUGPP = vInformacion.IdInformacionInexactoConsolidadoUGPP,
                IdInformacionInexactoConsolidadoUGPPSync = vInformacion.IdInformacionInexactoConsolidadoUGPPSync,
                IdInformacionInexactos = vInformacion.IdInformacionInexactos,
                IdInformacionInexactosNuevoUGPP = vInformacion.IdInformacionInexactosNuevoUGPP,
                IdInformacionInexactosNuevoUGPPSync = vInformacion.IdInformacionInexactosNuevoUGPPSync,
                IdInformacionInexactosSync = vInformacion.IdInformacionInexactosSync,
                InformacionInexactos = vInformacion.InformacionInexactos,
                InformacionInexactosNuevoUGPP = vInformacion.InformacionInexactosNuevoUGPP,
                Origen = vInformacion.Origen,
                ProgramacionVisita = vInformacion.ProgramacionVisita.LastOrDefault(),
                UsuarioCreaServer = vInformacion.UsuarioCreaServer,
                UsuarioModificaServer = vInformacion.UsuarioModificaServer
            };
            // Sets the add/edit visibility flags from the chosen visit before the DTO is returned.
            ValidarAccionesVerificacion(vInformacionDtoRetorno);
            return vInformacionDtoRetorno;
        }

        /// <summary>
        /// Rows are unique by IdInformacionInexactosUGPP: if one already exists nothing is saved
        /// and null is returned, which callers can use to detect a duplicate.
        /// </summary>
        public InformacionInexactos InsertarInformacionInexactos(InformacionInexactos pInformacion)
        {
            if (
                uoW.InformacionInexactosRepository.FindBy(
                    x => x.IdInformacionInexactosUGPP == pInformacion.IdInformacionInexactosUGPP).Any())
            {
                return null;
            }


            // Time-assignment rows are joined to verification types, keeping those whose type name
            // is exactly "POR CLASIFICAR". A new row therefore starts under that type's deadline.
            var tiempos = uoW.TiempoAsignacionVerificacionVisitaRepository.FindBy();
            var tiposVerificacion = uoW.TipoVerificacionRepository.FindBy();

            var vTiposVer =
                from tavv in tiempos
                join tv in tiposVerificacion on tavv.IdTipoVerificacion equals tv.IdTipoVerificacion
                where tv.Nombre.Equals("POR CLASIFICAR")
                select tavv;

            // A time-assignment row for that type must exist, because its fields are read on the
            // next lines without a null check.
            var vTiempoAsignacion = vTiposVer.FirstOrDefault();

            pInformacion.FechaLimite = CalcularFechaLimite(vTiempoAsignacion.IdTipoVerificacion);
            // Unlike InsertarPlanearVerificacion, the verification type for this kind of record is
            // reached through the time-assignment row. GetVisitaVerificacion reads it back the
            // same way.
            pInformacion.IdTiempoAsignacionVerificacionVisita = vTiempoAsignacion.IdTiempoAsignacionVerificacionVisita;

            // History and consolidated rows are written only when Create reports success;
            // otherwise pInformacion is returned with only its deadline fields set.
            if (uoW.InformacionInexactosRepository.Create(pInformacion))
            {
                // FechaCreaServer uses the server's local clock rather than a value supplied by
                // the caller.
                var vHistorico = new HistoricoInformacionInexactoAsesor
                {
                    IdInformacionInexactos = pInformacion.IdInformacionInexactos,
                    IdInformacionInexactosSync = pInformacion.IdInformacionInexactosSync,
                    FechaAsignacion = pInformacion.FechaAsignacion,
                    IdAsesor = pInformacion.IdAsesor.Value,
                    UsuarioCreaServer = pInformacion.UsuarioCreaServer,
                    FechaCreaServer = DateTime.Now
                };
                uoW.HistoricoInformacionInexactoAsesorRepository.Create(vHistorico);

                // Origen 0 marks a consolidated row built from a UGPP source record, as opposed to
                // 1 for new referrals. ConsultarInformacionInexactosUGPP finds it through
                // IdInformacionInexactos.
                var vItemInformacionInexactoUGPP = new InformacionInexactoConsolidadoUGPP
                {
                    Origen = 0, // Dorvenia.
                    IdInformacionInexactos = pInformacion.IdInformacionInexactos,
                    IdInformacionInexactosSync = pInformacion.IdInformacionInexactosSync,
                    UsuarioCreaServer = pInformacion.UsuarioCreaServer,
                    IdUsuarioCreaServer = pInformacion.IdUsuarioCreaServer,
                    FechaCreaServer = DateTime.Now
                };

                uoW.InformacionInexactoConsolidadoUGPPRepository.Create(vItemInformacionInexactoUGPP);
            }
            return pInformacion;
        }

        /// <summary>
        /// Returns true when the document type and number already exist in either the UGPP source
        /// rows or the new-referral rows, so a caller can refuse to plan the same company twice.
        /// </summary>
        public bool VerificarPlanearVerificacion(int pIdTipoDocumento, string pNumeroIdentificacion)
        {
            var vVerificate = uoW.InformacionInexactosUGPPRepository.FindBy(null, null, "");
            var vTipoDocumentos = uoW.TiposDocumentosRepository.FindBy();

            // UGPP source rows store a document type code, not an id, so they are joined to
            // TiposDocumentos by code to compare against pIdTipoDocumento. The number match is
            // exact and case-sensitive, as string.Equals is.
            var vResult =
                vVerificate.Join(vTipoDocumentos, iiu => iiu.CodigoTipoDocumento, d => d.CodigoTipoDocumento,
                    (iiu, d) => new { iiu, d })
                    .Where(
                        x => x.d.IdTipoDocumento == pIdTipoDocumento && x.iiu.NumeroDocumento.Equals(pNumeroIdentificacion))
                    .Select(x => x.iiu)
                    .Any();

            var vVerificateNuevoReferido = uoW.InformacionInexactosNuevoUGPPRepository.FindBy(
                null,
                null,
                "");

            var vTipoDocumentosNuevosReferidos = uoW.TiposDocumentosRepository.FindBy();

            // New-referral rows already store IdTipoDocumento, so this join only confirms that the
            // type exists before comparing the id and number.
            var vNuevoReferidoExiste =
                vVerificateNuevoReferido.Join(vTipoDocumentosNuevosReferidos, iinu => iinu.IdTipoDocumento,
                    d => d.IdTipoDocumento, (iinu, d) => new { iinu, d })
                    .Where(x =>
                        x.d.IdTipoDocumento == pIdTipoDocumento &&
                        x.iinu.NumeroIdentificacion.Equals(pNumeroIdentificacion))
                    .Select(x => x.iinu)
                    .Any();

            

            // Either match is enough. For example, a number found only among new referrals still
            // returns true.
            return (vResult || vNuevoReferidoExiste);
        }

        /// <summary>
        /// Permite modificar la información de los inexactos
        /// </summary>
        /// <date>08/07/2016</date>
        public InformacionInexactos ModificarInformacionInexactos(Entity.Entities.InformacionInexactos pInformacion)
        {
            // Only Concursal, IdAsesor and FechaAsignacion are copied onto the stored row; every
            // other incoming field is ignored.
            var vInformacion = uoW.InformacionInexactosRepository.Find(x => x.IdInformacionInexactos == pInformacion.IdInformacionInexactos);

            vInformacion.Concursal = pInformacion.Concursal;
            vInformacion.IdAsesor = pInformacion.IdAsesor;
            vInformacion.FechaAsignacion = pInformacion.FechaAsignacion;



            // Before Update, the additional-data navigation on the first consolidated row is set
            // to null, so that related data is not part of the object handed to the repository.
            if (vInformacion.InformacionInexactoConsolidadoUGPP.Count != 0)
            {
                vInformacion.InformacionInexactoConsolidadoUGPP.FirstOrDefault().DatosAdicionalesRazonSocial = null;
            }
            uoW.InformacionInexactosRepository.Update(vInformacion);

            // The history entry uses the current time as its FechaAsignacion, not the assignment
            // date just saved on the record. Its creation audit comes from the modify fields of
            // the input.
            var vTablaHistorico = new Entity.Entities.HistoricoInformacionInexactoAsesor
            {
                IdInformacionInexactos = pInformacion.IdInformacionInexactos,
                FechaAsignacion = DateTime.Now,
                IdAsesor = pInformacion.IdAsesor.Value,
                UsuarioCreaServer = pInformacion.UsuarioModificaServer,
                FechaCreaServer = DateTime.Now,
                IdUsuarioCreaServer = pInformacion.IdUsuarioModificaServer
            };
            uoW.HistoricoInformacionInexactoAsesorRepository.Create(vTablaHistorico);

            // The input object is returned, not the stored row that was updated.
            return pInformacion;
        }

        /// <summary>
        /// Permite consultar la información de los inexactos UGPP
        /// </summary>
        /// <date>08/07/2016</date>
        public InformacionInexactoConsolidadoUGPPDTO ConsultarInformacionInexactosUGPP(int pIdInformacionInexactosUGPP, int pIdProgramacionVisita = 0)
        {
            InformacionInexactoConsolidadoUGPP vInformacionInexactoConsolidadoUGPP;
            Entity.Entities.InformacionInexactos vInformacionInexactos = null;

            // When a visit id is given, the record is first reached through that visit's
            // consolidated row. It is kept only if it belongs to the requested UGPP id.
            if (pIdProgramacionVisita != 0)
            {
                var vIdConsolidado =
                    uoW.ProgramacionVisitaRepository.FindBy(x => x.IdProgramacionVisita == pIdProgramacionVisita, null, "")
                        .Select(x => x.IdInformacionInexactoConsolidadoUGPP)
                        .FirstOrDefault();

                var vConsolidado =
                     uoW.InformacionInexactoConsolidadoUGPPRepository.FindBy(x => x.IdInformacionInexactoConsolidadoUGPP == vIdConsolidado, null, "InformacionInexactos.TiempoAsignacionVerificacionVisita")
                         .FirstOrDefault();

                vInformacionInexactos = vConsolidado.InformacionInexactos;

                // Example: visit 7 belongs to a record with UGPP id 10. Asking for UGPP id 12 with
                // visit 7 discards that record, and the lookup below by UGPP id is used instead.
                if (vInformacionInexactos.IdInformacionInexactosUGPP != pIdInformacionInexactosUGPP)
                {
                    vInformacionInexactos = null;
                }
            }

            // The fallback lookup also loads the time-assignment row, so the verification type can
            // be read later without another query.
            if (vInformacionInexactos == null)
            {
                vInformacionInexactos =
                    uoW.InformacionInexactosRepository.FindBy(x => x.IdInformacionInexactosUGPP == pIdInformacionInexactosUGPP, null, "TiempoAsignacionVerificacionVisita")
                        .FirstOrDefault();
            }

            if (vInformacionInexactos != null)
            {

                // The consolidated row is located through the record id; Origen 0 rows created by
                // InsertarInformacionInexactos are the ones that match.
                vInformacionInexactoConsolidadoUGPP =
                uoW.InformacionInexactoConsolidadoUGPPRepository.Find(x => x.IdInformacionInexactos == vInformacionInexactos.IdInformacionInexactos, false);

                var vInformacionInexactosUGPP = uoW.InformacionInexactosUGPPRepository.Find(x => x.IdInformacionInexactosUGPP == pIdInformacionInexactosUGPP);

                // The record loaded above, with its time-assignment row, replaces whatever the
                // consolidated row came with.
                vInformacionInexactoConsolidadoUGPP.InformacionInexactos = vInformacionInexactos;

                // The UGPP source row is attached only if the record did not already carry it.
                if (vInformacionInexactoConsolidadoUGPP.InformacionInexactos.InformacionInexactosUGPP == null)
                {
                    vInformacionInexactoConsolidadoUGPP.InformacionInexactos.InformacionInexactosUGPP =
                        uoW.InformacionInexactosUGPPRepository.Find(x => x.IdInformacionInexactosUGPP == vInformacionInexactoConsolidadoUGPP.InformacionInexactos.IdInformacionInexactosUGPP);
                }
            }
            else
            {
                // With no record yet, a stand-alone consolidated row is built that holds only the
                // UGPP source row. Its id stays at the default 0, so the visit and additional-data
                // queries below search for consolidated id 0.
                var vInformacionInexactosUGPP = uoW.InformacionInexactosUGPPRepository.Find(x => x.IdInformacionInexactosUGPP == pIdInformacionInexactosUGPP);
                vInformacionInexactoConsolidadoUGPP = new InformacionInexactoConsolidadoUGPP
                {
                    InformacionInexactos = new Entity.Entities.InformacionInexactos
                    {
                        InformacionInexactosUGPP = vInformacionInexactosUGPP
                    }
                };
            }

            // The same self-comparison as in ConsultarPlanearVerificacion applies: 0 returns every
            // visit of the consolidated row, any other value returns only that visit.
            vInformacionInexactoConsolidadoUGPP.ProgramacionVisita =
                uoW.ProgramacionVisitaRepository.FindBy(x => x.IdInformacionInexactoConsolidadoUGPP == vInformacionInexactoConsolidadoUGPP.IdInformacionInexactoConsolidadoUGPP &&
                    x.IdProgramacionVisita == (pIdProgramacionVisita == 0 ? x.IdProgramacionVisita : pIdProgramacionVisita), null, "VisitaVerificacion.EstadoVisita").ToList();

            vInformacionInexactoConsolidadoUGPP.DatosAdicionalesRazonSocial =
                uoW.DatosAdicionalesRazonSocialRepository.FindBy(x => x.IdInformacionInexactoConsolidadoUGPP == vInformacionInexactoConsolidadoUGPP.IdInformacionInexactoConsolidadoUGPP, 
                    null, "ArchivoDatosAdicionalesRazonSocial").ToList();

            // A placeholder is added when no additional data is stored, so the FirstOrDefault
            // calls below have an entry to work on.
            if (vInformacionInexactoConsolidadoUGPP.DatosAdicionalesRazonSocial.Any() == false)
            {
                vInformacionInexactoConsolidadoUGPP.DatosAdicionalesRazonSocial.Add(new DatosAdicionalesRazonSocial { ExoneradoAportes = false });
            }

            // The economic activity is looked up from the first additional-data entry's activity
            // id. For the placeholder that is whatever default the new object holds.
            var vIdActividadesAdicionales =
                vInformacionInexactoConsolidadoUGPP.DatosAdicionalesRazonSocial.FirstOrDefault().IdActividadEconomica;
            vInformacionInexactoConsolidadoUGPP.DatosAdicionalesRazonSocial.FirstOrDefault().ActividadesEconomicas =
                uoW.ActividadesEconomicasRepository
                    .Find(x => x.IdActividadEconomica == vIdActividadesAdicionales);

            var vItemDto = new InformacionInexactoConsolidadoUGPPDTO();

            // The advisor is resolved from the list of users with the administrator role read from
            // parametric data. The application id comes from the IdAplicacion app setting, and
            // long.Parse throws if that setting is missing or not a number.
            var vAdministradorWeb = vParametricasBLL.GetVariable("ADMINISTRADOR DORVENIA WEB");

            var vListaResultado = vSeguridadSCBLL.GetUsuarioPorRol(vAdministradorWeb.ValorVariable,
                vAdministradorWeb.NombreVariable, long.Parse(System.Configuration.ConfigurationManager.AppSettings["IdAplicacion"]), "-1");

            if (vInformacionInexactoConsolidadoUGPP.InformacionInexactos != null)
            {
                // The advisor is matched by user id within that role list; an advisor outside the
                // list leaves Asesor null.
                var vItem =vListaResultado.Find(x => x.IdUsuario == vInformacionInexactoConsolidadoUGPP.InformacionInexactos.IdAsesor);

                vItemDto = new InformacionInexactoConsolidadoUGPPDTO
                {
                    Asesor = vItem,
                    DatosAdicionalesRazonSocial = vInformacionInexactoConsolidadoUGPP.DatosAdicionalesRazonSocial.FirstOrDefault(),
                    InformacionInexactos = vInformacionInexactoConsolidadoUGPP.InformacionInexactos,
                    FechaCreaServer = vInformacionInexactoConsolidadoUGPP.FechaCreaServer,
                    FechaModificaServer = vInformacionInexactoConsolidadoUGPP.FechaModificaServer,
                    IdInformacionInexactoConsolidadoUGPP = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactoConsolidadoUGPP,
                    IdInformacionInexactoConsolidadoUGPPSync = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactoConsolidadoUGPPSync,
                    IdInformacionInexactos = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactos,
                    IdInformacionInexactosNuevoUGPP = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactosNuevoUGPP,
                    IdInformacionInexactosNuevoUGPPSync = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactosNuevoUGPPSync,
                    IdInformacionInexactosSync = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactosSync,
                    Origen = vInformacionInexactoConsolidadoUGPP.Origen,
                    ProgramacionVisita = vInformacionInexactoConsolidadoUGPP.ProgramacionVisita.LastOrDefault(),
                    UsuarioCreaServer = vInformacionInexactoConsolidadoUGPP.UsuarioCreaServer,
                    UsuarioModificaServer = vInformacionInexactoConsolidadoUGPP.UsuarioModificaServer
                };

                if (vItemDto.DatosAdicionalesRazonSocial == null)
                {
                    vItemDto.DatosAdicionalesRazonSocial = new DatosAdicionalesRazonSocial();
                }

                // This path serves UGPP source records, so the new-referral side is set to an
                // empty object.
                vItemDto.InformacionInexactosNuevoUGPP = new InformacionInexactosNuevoUGPP();

                // The visibility flags are set here, just as in ConsultarPlanearVerificacion, so
                // both consult paths share the same add/edit rules.
                ValidarAccionesVerificacion(vItemDto);

                return vItemDto;
            }

            vItemDto = new InformacionInexactoConsolidadoUGPPDTO
            {
                DatosAdicionalesRazonSocial = vInformacionInexactoConsolidadoUGPP.DatosAdicionalesRazonSocial.FirstOrDefault(),
                InformacionInexactos = vInformacionInexactoConsolidadoUGPP.InformacionInexactos,
                FechaCreaServer = vInformacionInexactoConsolidadoUGPP.FechaCreaServer,
                FechaModificaServer = vInformacionInexactoConsolidadoUGPP.FechaModificaServer,
                IdInformacionInexactoConsolidadoUGPP = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactoConsolidadoUGPP,
                IdInformacionInexactoConsolidadoUGPPSync = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactoConsolidadoUGPPSync,
                IdInformacionInexactos = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactos,
                IdInformacionInexactosNuevoUGPP = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactosNuevoUGPP,
                IdInformacionInexactosNuevoUGPPSync = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactosNuevoUGPPSync,
                IdInformacionInexactosSync = vInformacionInexactoConsolidadoUGPP.IdInformacionInexactosSync,
                Origen = vInformacionInexactoConsolidadoUGPP.Origen,
                ProgramacionVisita = vInformacionInexactoConsolidadoUGPP.ProgramacionVisita.LastOrDefault(),
                UsuarioCreaServer = vInformacionInexactoConsolidadoUGPP.UsuarioCreaServer,
                UsuarioModificaServer = vInformacionInexactoConsolidadoUGPP.UsuarioModificaServer
            };

            if (vItemDto.DatosAdicionalesRazonSocial == null)
            {
                vItemDto.DatosAdicionalesRazonSocial = new DatosAdicionalesRazonSocial();
            }

            vItemDto.InformacionInexactosNuevoUGPP = new InformacionInexactosNuevoUGPP();

            ValidarAccionesVerificacion(vItemDto);

            return vItemDto;
        }

        /// <summary>
        /// Permite consultar la información de una visita de verificación
        /// </summary>
        /// <date>13/07/2016</date>
        public VerificacionRazonSocialDTO GetVisitaVerificacion(int pIdInformacionInexactosUGPP, int pIdProgramacion, bool pEsOrigenDorvenia)
        {
            InformacionInexactoConsolidadoUGPPDTO pConsolidado = null;

            // The flag picks the read path. With it false, pIdInformacionInexactosUGPP is passed
            // on as a new-referral id.
            if (pEsOrigenDorvenia)
            {
                pConsolidado = ConsultarInformacionInexactosUGPP(pIdInformacionInexactosUGPP, pIdProgramacion);
            }
            else
            {
                pConsolidado = ConsultarPlanearVerificacion(pIdInformacionInexactosUGPP, pIdProgramacion);
            }

            // The consolidated id and its Origen (0 or 1) are copied for every result, whichever
            // path was used.
            VerificacionRazonSocialDTO vItemReturn = new VerificacionRazonSocialDTO
            {
                IdConsolidado = pConsolidado.IdInformacionInexactoConsolidadoUGPP,
                IdOrigen = pConsolidado.Origen
            };

            // The visit details come from FirstOrDefault in whatever order the collection holds.
            // ValidarAccionesVerificacion, by contrast, picks the highest IdVisitaVerificacion.
            if (pConsolidado.ProgramacionVisita?.VisitaVerificacion != null &&
                 pConsolidado.ProgramacionVisita.VisitaVerificacion.Any())
            {
                var vVisitaVerificacion = pConsolidado.ProgramacionVisita.VisitaVerificacion.FirstOrDefault();
                vItemReturn.FechaVerificacion = vVisitaVerificacion.FechaVerificacion;
                vItemReturn.NumeroVerificacion = vVisitaVerificacion.NumeroVerificacion;
                vItemReturn.Descargada = vVisitaVerificacion.Descargada;
                vItemReturn.IdVisitaVerificacion = vVisitaVerificacion.IdVisitaVerificacion;
            }

            //Datos adicionales.
            if (pConsolidado.DatosAdicionalesRazonSocial != null && pConsolidado.DatosAdicionalesRazonSocial.IdDatosAdicionalesRazonSocial != 0)
            {
                vItemReturn.ExoneradoAportes = pConsolidado.DatosAdicionalesRazonSocial.ExoneradoAportes.Value;
                vItemReturn.Cargo = pConsolidado.DatosAdicionalesRazonSocial.Cargo;
                vItemReturn.PersonalAutorizado = pConsolidado.DatosAdicionalesRazonSocial.PersonalAutorizado;
                // A null AgregarTelefono becomes an empty string; otherwise the stored value is
                // converted with ToString.
                vItemReturn.Telefono = !pConsolidado.DatosAdicionalesRazonSocial.AgregarTelefono.HasValue ? string.Empty : pConsolidado.DatosAdicionalesRazonSocial.AgregarTelefono.ToString();
                vItemReturn.DireccionRazonSocial = pConsolidado.DatosAdicionalesRazonSocial.AgregarDireccion;
                vItemReturn.IdDatosAdicionalesRazonSocial = pConsolidado.DatosAdicionalesRazonSocial.IdDatosAdicionalesRazonSocial;
                vItemReturn.ConcursalFechaAutoApertura = pConsolidado.DatosAdicionalesRazonSocial.ConcursalFechaAutoApertura;
                vItemReturn.ConcursalNumeroAutoApertura = pConsolidado.DatosAdicionalesRazonSocial.ConcursalNumeroAutoApertura;
            }

            // On the new-referral path the consolidated row may carry no UGPP record. It is
            // reloaded by IdInformacionInexactos, and Concursal is taken from it when one is
            // found.
            if (pConsolidado.InformacionInexactos == null)
            {
                pConsolidado.InformacionInexactos = uoW.InformacionInexactosRepository.FindBy(x => x.IdInformacionInexactos == pConsolidado.IdInformacionInexactos, null, "InformacionInexactosUGPP").FirstOrDefault();

                if (pConsolidado.InformacionInexactos != null)
                {
                    vItemReturn.Concursal = pConsolidado.InformacionInexactos.Concursal;
                }
            }
                        if (pEsOrigenDorvenia)
                        {
                            // The UGPP source row is loaded only if it did not come with the
                            // record, since the fields below read from it.
                            if (pConsolidado.InformacionInexactos.InformacionInexactosUGPP == null)
                            {
                                pConsolidado.InformacionInexactos.InformacionInexactosUGPP = uoW.InformacionInexactosUGPPRepository.Find(x => x.IdInformacionInexactosUGPP == pConsolidado.InformacionInexactos.IdInformacionInexactosUGPP);
                            }

                            // CodigoRegional is filled from the source row's CodigoDepartamento.
                            vItemReturn.CodigoRegional = pConsolidado.InformacionInexactos.InformacionInexactosUGPP.CodigoDepartamento; ;
                            vItemReturn.Origen = "DORVENIA";
                            vItemReturn.IdEntidad = pConsolidado.InformacionInexactos.InformacionInexactosUGPP.IdInformacionInexactosUGPP;
                            vItemReturn.NombreRazonSocial = pConsolidado.InformacionInexactos.InformacionInexactosUGPP.RazonSocialAportante;
                            vItemReturn.NumeroDocumento = pConsolidado.InformacionInexactos.InformacionInexactosUGPP.NumeroDocumento;
                            vItemReturn.NombreNaturalezaJuridica = pConsolidado.InformacionInexactosNuevoUGPP?.NaturalezaJuridica?.NombreNaturalezaJuridica;
                            vItemReturn.IdEstadoVerificacion = pConsolidado.EstadoVisita?.IdEstadoVisita;
            vItemReturn.Concursal = pConsolidado.InformacionInexactos.Concursal;
                            vItemReturn.NombreEstadoVerificacion = pConsolidado.EstadoVisita?.NombreEstadoVisita;
                            // The sector defaults to -1 when there is no additional data or its
                            // IdSector is null. For example, a stored entry with no sector gives
                            // -1, and sector 3 gives 3.
                            vItemReturn.IdSector = pConsolidado.DatosAdicionalesRazonSocial == null
                                ? -1
                                : pConsolidado.DatosAdicionalesRazonSocial.IdSector;
                            vItemReturn.IdSector = vItemReturn.IdSector ?? -1;

            // The time-assignment row is loaded when missing, because this kind of record reaches
            // its verification type only through that row.
            if (pConsolidado.InformacionInexactos.TiempoAsignacionVerificacionVisita == null)
            {
                pConsolidado.InformacionInexactos.TiempoAsignacionVerificacionVisita =
                    uoW.TiempoAsignacionVerificacionVisitaRepository.Find(x => x.IdTiempoAsignacionVerificacionVisita == pConsolidado.InformacionInexactos.IdTiempoAsignacionVerificacionVisita);
            }

            vItemReturn.IdTipoVerificacion = pConsolidado.InformacionInexactos.TiempoAsignacionVerificacionVisita.IdTipoVerificacion;
                        }
                        else
                        {
                            // New-referral records store region, sector, verification type and the
                            // insolvency details directly, so all of them are read from the record
                            // itself.
                            vItemReturn.CodigoRegional = pConsolidado.InformacionInexactosNuevoUGPP.CodigoRegional;
                            vItemReturn.Origen = "NUEVO REFERIDO";
                            vItemReturn.IdEntidad = pConsolidado.InformacionInexactosNuevoUGPP.IdInformacionInexactosNuevoUGPP;
                            vItemReturn.NombreRazonSocial = pConsolidado.InformacionInexactosNuevoUGPP.RazonSocial;
                            vItemReturn.NumeroDocumento = pConsolidado.InformacionInexactosNuevoUGPP.NumeroIdentificacion;
                            vItemReturn.NombreNaturalezaJuridica = pConsolidado.InformacionInexactosNuevoUGPP.NaturalezaJuridica?.NombreNaturalezaJuridica;
                            vItemReturn.Concursal = pConsolidado.InformacionInexactosNuevoUGPP.Concursal;
                            vItemReturn.ConcursalFechaAutoApertura = pConsolidado.InformacionInexactosNuevoUGPP.ConcursalFechaAutoApertura;
                            vItemReturn.ConcursalNumeroAutoApertura = pConsolidado.InformacionInexactosNuevoUGPP.ConcursalNumeroAutoApertura;
            vItemReturn.IdEstadoVerificacion = pConsolidado.EstadoVisita?.IdEstadoVisita;
                            vItemReturn.NombreEstadoVerificacion = pConsolidado.EstadoVisita?.NombreEstadoVisita;
            vItemReturn.IdSector = pConsolidado.InformacionInexactosNuevoUGPP.IdSector;
            vItemReturn.IdTipoVerificacion = pConsolidado.InformacionInexactosNuevoUGPP.IdTipoVerificacion;
                        }
            return vItemReturn;
        }
        #region Metodos Complementarios

        /// <summary>
        /// Sets the add/edit visibility flags on the DTO from its visit and today's date. It only
        /// ever sets flags to true or false and reads nothing else.
        /// </summary>
        public void ValidarAccionesVerificacion(InformacionInexactoConsolidadoUGPPDTO pInformacion)
        {
            // With no visit, all three flags are reset to false.
            if (pInformacion.ProgramacionVisita != null)
            {
                if (pInformacion.ProgramacionVisita.VisitaVerificacion != null && pInformacion.ProgramacionVisita.VisitaVerificacion.Any())
                {
                    // When the visit has verifications, the one with the highest
                    // IdVisitaVerificacion is treated as the latest.
                    var vUltimaVerificacion = pInformacion.ProgramacionVisita.VisitaVerificacion.OrderByDescending(x => x.IdVisitaVerificacion).FirstOrDefault();

                    // Only a latest verification whose state name is exactly "EN PROCESO" changes
                    // any flag; other states leave the flags untouched.
                    if (vUltimaVerificacion.EstadoVisita.NombreEstadoVisita.Equals("EN PROCESO"))
                    {
                        // Dates are compared as short date strings in the current culture, so only
                        // the calendar day counts. For example, 09:00 and 17:30 on the same day
                        // match, and editing becomes visible.
                        if (vUltimaVerificacion.FechaVerificacion.ToShortDateString().Equals(DateTime.Now.ToShortDateString()))
                        {
                            pInformacion.EsVisibleEditarVerificacion = true;
                        }
                        else
                        {
                            pInformacion.NoEsDiaDeVerificacion = true;
                        }
                    }
                }
                else
                {
                    // With no verification yet, adding one is offered only on the visit's
                    // scheduled day. The visit's Fecha must have a value for this comparison.
                    if (pInformacion.ProgramacionVisita.Fecha.Value.ToShortDateString().Equals(DateTime.Now.ToShortDateString()))
                    {
                        pInformacion.EsVisibleAgregarVerificacion = true;
                        pInformacion.NoEsDiaDeVerificacion = false;
                    }
                    else
                    {
                        pInformacion.NoEsDiaDeVerificacion = true;
                    }
                }
            }
            else
            {
                pInformacion.EsVisibleAgregarVerificacion = false;
                pInformacion.NoEsDiaDeVerificacion = false;
                pInformacion.EsVisibleEditarVerificacion = false;
            }
        }
        #endregion
    }
}
