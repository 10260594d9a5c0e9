/*
 * Builds and receives offline SQLite packages for a desktop client. Database copies seed databases
 * into a per-user temp folder, fills them with reference data and one file per scheduled visit,
 * marks those visits as downloaded and returns a password-protected zip. PostUpdateDatabase takes
 * such a zip back, replaces each visit's server-side liquidations, factors and salary bases with
 * the file's contents, clears the downloaded flag and uploads any PDF records found next to it.
 * All server reads and writes go through the shared unit of work, and temporary files and folders
 * are removed in finally blocks whatever the outcome.
 */
using Calmevia.NSIIR.DataAccess;
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Business.Api.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Calmevia.NSIIR.Business
{
    public class DesktopBLL : IDesktopBLL
    {
        /// <summary>
        /// One logger for the class, named after the declaring type.
        /// </summary>
        private static readonly log4net.ILog Logger =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Shared unit of work; it is also handed to the VerificacionOnlineBLL and LiquidacionBLL
        /// instances created below, so all of them use the same repositories.
        /// </summary>
        private readonly UnitOfWork.UnitOfWork uoW;

        /// <summary>
        /// Application base folder; the seed databases "seed-usr.db" and "seed-dorvenia.db" and the
        /// "Plantillas" folder are read from here.
        /// </summary>
        private readonly string vLiteDBDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// System temp folder; holds the per-user working folders, the shared application database
        /// named after the user id, and uploaded zips.
        /// </summary>
        private readonly string vTmpDir = Path.GetTempPath();

        public DesktopBLL(UnitOfWork.UnitOfWork pUoW)
        {
            this.uoW = pUoW;
        }

        public bool Ping()
        {
            return true;
        }

        public string Version()
        {
            return Entity.Version.Numero;
        }

        /// <summary>
        /// Package flow: the user folder is recreated empty, the user database gets one row for
        /// pUsr, and a shared application database is filled once with reference tables and staff.
        /// That file is then copied per visit and each copy gets that visit's own tables. Visits
        /// are flagged as downloaded, templates are added, and the folder is zipped with pUsr.Clave
        /// as password. Example: two programaciones with three visits in total yield usr.db plus
        /// three visit files in the zip.
        /// </summary>
        public byte[] Database(int[] pIdsProg, UsuarioDesktop pUsr)
        {
            Logger.Debug($"this.vTmpDir = {this.vTmpDir}, this.vLiteDBDir = {this.vLiteDBDir}");
            // Working folder named after the login, so two concurrent calls for the same login
            // share and wipe the same folder.
            var lVUsrDirPath = Path.Combine(this.vTmpDir, pUsr.Login);
            // InitDir deletes any leftover folder first, which is why the File.Copy calls into it
            // below can run without overwrite.
            this.InitDir(lVUsrDirPath);
            // Stays null until the shared database path is built; File.Exists(null) returns false,
            // so the finally block does nothing for it if an earlier step fails.
            string dorveniaDb = null;

            try
            {
                #region Sqlite

                // Base de datos USUARIO y poblarla
                string lVUsrDbFile = Path.Combine(lVUsrDirPath, "usr.db");
                // usr.db is a copy of the seed, so the seed's schema is what the pUsr row is saved
                // into.
                File.Copy(Path.Combine(this.vLiteDBDir, "seed-usr.db"), lVUsrDbFile);

                using (var vUsrCtx = new UsuarioDesktopContext(
                    new SQLiteConnection(
                        $"Data Source={lVUsrDbFile}; Version = 3;"), true))
                {
                    vUsrCtx.UsuarioDesktop.Add(pUsr);
                    vUsrCtx.SaveChanges();
                }

                // Base de datos APLICACIÓN y poblarla
                dorveniaDb = Path.Combine(this.vTmpDir, pUsr.IdUsuario + ".db");
                // File.Copy without overwrite throws if the target exists, so a file left by an
                // earlier run for the same user id is removed first.
                DeleteFile(dorveniaDb, true);
                File.Copy(Path.Combine(this.vLiteDBDir, "seed-dorvenia.db"), dorveniaDb);

                // Búsqueda de funcionarios
                string regionalPattern = '%' + pUsr.NombreRegional.Substring(0, pUsr.NombreRegional.Length - 1) + '%';
                var vLFuncionarios = this.uoW.FuncionariosRepository.GetFuncionariosSIREC(regionalPattern);
                var vFuncionariosList = new List<FuncionariosDesktopDTO>();
                // Each staff row is turned into its desktop DTO before being written to SQLite.
                vLFuncionarios.ForEach(x => vFuncionariosList.Add(FuncionariosDesktopDTO.MakeForDesktop(x)));
                using (var vDorveniaCtx = new DorveniaDesktopContext(
                    new SQLiteConnection(
                        $"Data Source={dorveniaDb}; Version = 3;"), true))
                {
                    // Reference tables and staff are saved together, before any per-visit copy is
                    // taken, so every visit file starts with the same shared data.
                    this.CopyReferenceTables(vDorveniaCtx);
                    vDorveniaCtx.CopyList(vFuncionariosList, vDorveniaCtx.Funcionarios);

                    // Guardar
                    vDorveniaCtx.SaveChanges();
                }

                #endregion

                #region Copiar tablas por visita y guardarlas

                // Collects every visit written to a file; only these are flagged as downloaded
                // afterwards.
                var vIdsVisitas = new List<int>();
                foreach (var vIdProg in pIdsProg)
                {
                    var vItemsToDownload = this.GetVisitaItems(vIdProg);
                    foreach (var vItem in vItemsToDownload)
                    {
                        // File name comes from the item; because File.Copy below does not
                        // overwrite, two items that give the same name make the second copy throw
                        // IOException.
                        string vDestPath = Path.Combine(lVUsrDirPath, vItem.ToFileName("db"));
                        // Copies the already-filled shared database, so only the visit-specific
                        // tables are added to this copy.
                        File.Copy(dorveniaDb, vDestPath);

                        using (var vDorveniaCtx = new DorveniaDesktopContext(
                            new SQLiteConnection(
                                $"Data Source={vDestPath}; Version = 3;"), true))
                        {
                            this.CopyViewingTables(vDorveniaCtx, vItem.IdVisitaVerificacion, vIdProg, pUsr.Login);
                            vDorveniaCtx.SaveChanges();
                        }

                        vIdsVisitas.Add(vItem.IdVisitaVerificacion);
                    }
                }

                // Flagging happens only after every visit file has been built; a failure in any
                // copy stops the method before any visit is marked.
                var vVerificacion = this.uoW.VisitaVerificacionRepository.FindBy(x =>
                                                                                     vIdsVisitas.Contains(
                                                                                         x.IdVisitaVerificacion)).ToList();
                foreach (var visitaVerificacion in vVerificacion)
                {
                    visitaVerificacion.Descargada = true;
                    visitaVerificacion.UsuarioModificaServer = pUsr.Login;
                    visitaVerificacion.FechaModificaServer = DateTime.Now;
                    visitaVerificacion.IdUsuarioModificaServer = pUsr.IdUsuario;
                }

                // One bulk update for all collected visits; with an empty list the array is empty.
                this.uoW.VisitaVerificacionRepository.BulkUpdate(vVerificacion.ToArray());
                #endregion

                #region Copiar plantillas

                // Template copy has its own catch: failures are printed to the console and the zip
                // is still built without some or all templates.
                try
                {
                    string vPlantPath = Path.Combine(this.vLiteDBDir, "Plantillas");
                    string lVUsrPlantillas = Path.Combine(lVUsrDirPath, "plantillas");
                    this.InitDir(lVUsrPlantillas);
                    foreach (string file in Directory.GetFiles(vPlantPath))
                    {
                        // Target path is built by replacing the source folder prefix with the
                        // user's templates folder, and existing files are overwritten.
                        File.Copy(file, file.Replace(vPlantPath, lVUsrPlantillas), true);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.StackTrace);
                }

                #endregion

                #region Descargar

                // Returning from inside the try means the finally block runs only after the zip
                // bytes exist, so the folder is deleted after it has been packed.
                return this.PackZip(lVUsrDirPath, pUsr.Clave);
                #endregion

            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown to the caller; the finally block still cleans up.
                Logger.Error("Error en " + nameof(Database) + "()", ex);
                throw ex;
            }
            finally
            {
                // Both cleanups run with pSecure true, so a failed delete is only logged and does
                // not hide the original exception.
                DeleteDir(lVUsrDirPath, true);
                DeleteFile(dorveniaDb, true);
            }
        }

        /// <summary>
        /// Lists the visits a user can download today: verifications for the current year and month
        /// from VerificacionOnlineBLL, only those whose programación has at least one
        /// VisitaVerificacion, expanded into one item per visit. Visits whose liquidation is
        /// already CERRADA are left out. Each filter sends one repository query per element.
        /// </summary>
        public List<VisitaVerificacionItemDTO> GetVisitasProgramadas(string pIdRegional, long pIdUsuario)
        {
            DateTime hoy = DateTime.Today;
            var lResult = new VerificacionOnlineBLL(this.uoW).ConsultarVerificacion(pIdRegional, hoy.Year, hoy.Month,
                                                                                    hoy, true, pIdUsuario)
                                                     .Where(x => this.uoW.VisitaVerificacionRepository.FindBy(
                                                                     y => y.IdProgramacionVisita ==
                                                                          x.IdProgramacionVisita).Any()).ToList();
            var vList = new List<VisitaVerificacionItemDTO>();
            foreach (var rs in lResult)
            {
                // A visit is dropped when any of its liquidations has Estado "CERRADA"; open or
                // missing liquidations keep it in the list.
                var lProgramacion = this.GetVisitaItems(rs.IdProgramacionVisita).Where(x => !this.uoW.LiquidacionRepository.FindBy(y => y.IdVisitaVerificacion == x.IdVisitaVerificacion && y.Estado == "CERRADA").Any()).ToList();
                vList.AddRange(lProgramacion);
            }

            return vList;
        }

        /// <summary>
        /// Takes back a client zip and returns the names of the .db files that were imported.
        /// Errors per file are logged and the loop moves to the next file; an error while saving or
        /// extracting is logged and an empty or partial array is returned instead of throwing.
        /// </summary>
        public string[] PostUpdateDatabase(byte[] pArchivo, string pLogin, long pIdUsuario)
        {
            // Login plus the current tick count gives each upload its own zip name and extraction
            // folder, so repeated uploads by one user do not collide.
            string vDirName = pLogin + DateTime.Now.Ticks.ToString();
            var vDbFile = this.SaveFile(pArchivo, vDirName + ".zip");
            string vUsrDir = Path.Combine(this.vTmpDir, vDirName);
            var vResults = new List<string>();

            try
            {
                using (
                    var vZipFile = new ZipFile(vDbFile))
                {
                    if (!Directory.Exists(vUsrDir))
                    {
                        Directory.CreateDirectory(vUsrDir);
                    }

                    vZipFile.ExtractAll(vUsrDir);
                }

                // Only top-level files ending in ".db" are imported; the actas folders are read
                // per visit below.
                var vDbFiles = Directory.GetFiles(vUsrDir).Where(x => x.EndsWith(".db")).ToArray();

                var vLiquidacionBLL = new LiquidacionBLL(this.uoW);
                foreach (var vDb in vDbFiles)
                {
                    try
                    {

                        // Throws when a visit in the file already has a CERRADA liquidation; the
                        // catch below logs it and the file name is not added to the results.
                        int vIdVisita = this.ImportSqliteDb(vDb, pLogin, pIdUsuario);
                        // The name is added right after a successful import, so a later failure
                        // while uploading PDFs still leaves it in the results.
                        vResults.Add(Path.GetFileName(vDb));

                        // ImportSqliteDb returns 0 for a file with no visits; First() then throws
                        // unless a visit with id 0 exists, and that error is logged by the inner
                        // catch.
                        decimal vNumVerificacion = this.uoW.VisitaVerificacionRepository
                                                       .FindBy(x => x.IdVisitaVerificacion == vIdVisita)
                                                       .Select(x => x.NumeroVerificacion).First();
                        // Folder name uses the "0.#" format, so 1520 gives "actas_1520" and 1520.5
                        // gives "actas_1520.5".
                        string vActasPath = Path.Combine(vUsrDir, "actas_" + $"{vNumVerificacion:0.#}");
                        if (Directory.Exists(vActasPath))
                        {
                            foreach (var vActaPath in Directory.GetFiles(vActasPath, "*.pdf"))
                            {
                                string vFileName = Path.GetFileName(vActaPath);
                                Logger.Info($"Copiando {vActaPath} a {vFileName}");
                                // Each PDF is uploaded under the imported visit id with its
                                // original file name.
                                vLiquidacionBLL.SubirArchivo(vIdVisita, vFileName, File.ReadAllBytes(vActaPath));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(string.Empty, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(string.Empty, ex);
            }
            finally
            {
                // Zip and extraction folder are removed whether or not the import succeeded.
                this.DeleteFile(vDbFile, true);
                this.DeleteDir(vUsrDir, true);
            }

            return vResults.ToArray();
        }


        #region Copiar tablas

        /// <summary>
        /// Fills the shared desktop database with lookup data. Most tables go through Copy with a
        /// whole repository; regional codes are limited to ACTIVA == "X" and the three
        /// salary-factor tables to rows with Estado true, passed as filtered lists.
        /// </summary>
        private void CopyReferenceTables(DorveniaDesktopContext pCtx)
        {
            pCtx.Copy(this.uoW.DepartamentoSACRepository, pCtx.DepartamentosSAC);
            pCtx.Copy(this.uoW.CiudadSACRepository, pCtx.CiudadesSAC);
            pCtx.Copy(this.uoW.RegionalSACRepository, pCtx.RegionalesSAC);
            pCtx.Copy(RepositoryFactory.Instance.GetDefault<ActividadesEconomicasSecciones>(), pCtx.ActividadesEconomicasSecciones);
            pCtx.Copy(RepositoryFactory.Instance.GetDefault<ActividadesEconomicasDivisiones>(), pCtx.ActividadesEconomicasDivisiones);
            pCtx.Copy(this.uoW.ActividadesEconomicasRepository, pCtx.ActividadesEconomicas);
            pCtx.Copy(this.uoW.DataAplicacionRepository, pCtx.DataAplicaciones);
            pCtx.Copy(this.uoW.DepartamentosRepository, pCtx.Departamentos);
            pCtx.Copy(this.uoW.MunicipiosRepository, pCtx.Municipios);
            pCtx.Copy(this.uoW.DiasFestivosRepository, pCtx.DiasFestivos);
            pCtx.Copy(RepositoryFactory.Instance.GetDefault<Empresas>(), pCtx.Empresas);
            pCtx.Copy(this.uoW.EstadoVerificacionRepository, pCtx.EstadosVerificacion);
            pCtx.Copy(this.uoW.EstadoVisitaRepository, pCtx.EstadosVisita);
            pCtx.Copy(this.uoW.NaturalezaJuridicaRepository, pCtx.NaturalezaJuridica);
            pCtx.Copy(this.uoW.TipoCancelacionRepository, pCtx.TiposCancelacion);
            pCtx.Copy(this.uoW.TiposDocumentosRepository, pCtx.TiposDocumentos);
            pCtx.Copy(this.uoW.TipoTiempoRepository, pCtx.TiposTiempo);
            pCtx.Copy(this.uoW.TipoVerificacionRepository, pCtx.TiposVerificacion);
            pCtx.CopyList(this.uoW.CODREGIONALRepository.FindBy(x => x.ACTIVA == "X").ToList(), pCtx.CODREGIONALES);
            pCtx.Copy(this.uoW.CODSECTORRepository, pCtx.CODSECTORES);
            pCtx.Copy(this.uoW.TasaInteresRepository, pCtx.TasasInteres);
            pCtx.Copy(this.uoW.AsesoresRepository, pCtx.Asesores);
            pCtx.Copy(this.uoW.TiempoAsignacionVerificacionVisitaRepository, pCtx.TiempoAsignacionVerificacionVisita);
            pCtx.Copy(this.uoW.DatosAdicionalesRazonSocialRepository, pCtx.DatosAdicionalesRazonSocial);

            pCtx.CopyList(this.uoW.FactoresBasesSalarialesNominaRepository.FindBy(x => x.Estado == true).ToList(), pCtx.FactoresBasesSalarialesNomina);
            pCtx.CopyList(this.uoW.FactoresBasesSalarialesBalanceRepository.FindBy(x => x.Estado == true).ToList(), pCtx.FactoresBasesSalarialesBalance);
            pCtx.CopyList(this.uoW.FactoresBasesSalarialesEjecucionPresupuestalRepository.FindBy(x => x.Estado == true).ToList(), pCtx.FactoresBasesEjecucionPresupuestal);
        }

        /// <summary>
        /// Adds one visit's data to its own database copy: the visit, its programación, the
        /// consolidated record and the records it points to, payments, salary bases, monthly
        /// factors and liquidations with their Detalles.
        /// </summary>
        private void CopyViewingTables(DorveniaDesktopContext pCtx, int pIdVisita, int pIdProg, string pLogin)
        {
            // VisitaVerificacion
            pCtx.CopyBy(this.uoW.VisitaVerificacionRepository, pCtx.VisitaVerificacion,
                        x => x.IdVisitaVerificacion == pIdVisita);

            // ProgramacionVisita
            pCtx.CopyBy(this.uoW.ProgramacionVisitaRepository, pCtx.ProgramacionVisita,
                        x => x.IdProgramacionVisita == pIdProg);

            // Read again on its own because its IdInformacionInexactoConsolidadoUGPP is needed to
            // find the consolidated record.
            ProgramacionVisita vProg = this.uoW.ProgramacionVisitaRepository
                                           .FindBy(x => x.IdProgramacionVisita == pIdProg).FirstOrDefault();

            // InformacionInexactoConsolidadoUGPP
            var vIicu = this.uoW.InformacionInexactoConsolidadoUGPPRepository
                            .FindBy(x => x.IdInformacionInexactoConsolidadoUGPP == vProg.IdInformacionInexactoConsolidadoUGPP)
                            .FirstOrDefault();
            pCtx.InformacionInexactoConsolidadoUGPP.Add(vIicu);
            // Runs after the consolidated record is added, because CopyIIs reads the ids on that
            // record.
            this.CopyIIs(pCtx, vIicu, pLogin);

            // Bases salariales
            pCtx.CopyList(this.uoW.BasesSalarialesNominaRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisita, null, "", false).ToList(), pCtx.BasesSalarialesNomina);
            pCtx.CopyList(this.uoW.BasesSalarialesBalanceRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisita, null, "", false).ToList(), pCtx.BasesSalarialesBalance);
            pCtx.CopyList(this.uoW.BasesSalarialesEjecucionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisita, null, "", false).ToList(), pCtx.BasesSalarialesEjecucion);

            // Factores
            pCtx.CopyList(this.uoW.FactorMesNominaRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisita).ToList(), pCtx.FactorMesNomina);
            pCtx.CopyList(this.uoW.FactorMesBalanceRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisita).ToList(), pCtx.FactorMesBalance);
            pCtx.CopyList(this.uoW.FactorMesEjecucionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisita).ToList(), pCtx.FactorMesEjecucion);

            pCtx.CopyList(this.uoW.LiquidacionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisita, null, "Detalles").ToList(),
                          pCtx.Liquidacion);
        }

        /// <summary>
        /// Resolves the NIT and company name for a consolidated record and copies the related
        /// source records and payments. The newer record is used first; the older record and its
        /// UGPP detail are consulted only when the newer one gives no NIT.
        /// </summary>
        private void CopyIIs(DorveniaDesktopContext pCtx, InformacionInexactoConsolidadoUGPP pIicu, string pLogin)
        {
            string vNit = null;
            string vRazonSocial = null;

            if (pIicu.IdInformacionInexactosNuevoUGPP != null)
            {
                var vIiNuevo = this.uoW.InformacionInexactosNuevoUGPPRepository
                                   .FindBy(x => x.IdInformacionInexactosNuevoUGPP == pIicu.IdInformacionInexactosNuevoUGPP)
                                   .FirstOrDefault();
                vNit = vIiNuevo?.NumeroIdentificacion;
                vRazonSocial = vIiNuevo?.RazonSocial;
                pCtx.InformacionInexactosNuevoUGPP.SecureAdd(vIiNuevo);
            }

            // Covers both a null newer-record id and a newer record that is missing or has a null
            // NumeroIdentificacion.
            if (vNit == null)
            {
                if (pIicu.IdInformacionInexactos != null)
                {
                    var vIi = this.uoW.InformacionInexactosRepository
                                  .FindBy(
                                      x =>
                                          x.IdInformacionInexactos ==
                                          pIicu.IdInformacionInexactos, null, "InformacionInexactosUGPP")
                                  .FirstOrDefault();
                    vNit = vIi?.InformacionInexactosUGPP.NumeroDocumento;
                    vRazonSocial = vIi?.InformacionInexactosUGPP.RazonSocialAportante;
                    pCtx.InformacionInexactos.SecureAdd(vIi);
                    pCtx.InformacionInexactosUGPP.SecureAdd(vIi?.InformacionInexactosUGPP);
                }
            }

            // One timestamp is taken before the loop, so every payment row gets the same creation
            // and modification time.
            DateTime vNow = DateTime.Now;
            // Payments are looked up by the resolved NIT, which is null when neither record
            // supplied one.
            List<PagosNSIR> list = this.uoW.SeguimientoRepository.Pagos(vNit);
            list.ForEach(x =>
            {
                // Each payment is stamped with the resolved NIT and name and the downloading user
                // before being copied.
                x.NumeroIdentificacion = vNit;
                x.NombreRazonSocial = vRazonSocial;
                x.UsuarioCrea = pLogin;
                x.FechaCrea = vNow;
                x.UsuarioModifica = pLogin;
                x.FechaModifica = vNow;
            });
            pCtx.CopyList(list, pCtx.PagosNSIR);
        }

        #endregion

        /// <summary>
        /// Zips the whole user folder into memory with the given password and returns the bytes;
        /// nothing is written to disk.
        /// </summary>
        private byte[] PackZip(string pUsrDirPath, string pPass)
        {
            using (var vZipFile = new ZipFile())
            {
                // Set before AddDirectory, so the entries added afterwards are encrypted with this
                // password.
                vZipFile.Password = pPass;
                vZipFile.AddDirectory(pUsrDirPath);
                using (var vStream = new MemoryStream())
                {
                    vZipFile.Save(vStream);
                    return vStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Leaves pPath existing and empty: an existing folder is deleted recursively with its
        /// contents, then created again.
        /// </summary>
        private void InitDir(string pPath)
        {
            if (Directory.Exists(pPath))
            {
                Directory.Delete(pPath, true);
            }

            Directory.CreateDirectory(pPath);
        }

        /// <summary>
        /// Builds one download item per VisitaVerificacion of the programación, all sharing one NIT
        /// and company name. The name is resolved the same way as in CopyIIs, from the newer record
        /// first and the older record only when no NIT was found. A programación with no visits
        /// gives an empty list.
        /// </summary>
        private List<VisitaVerificacionItemDTO> GetVisitaItems(int pIdProgramacionVisita)
        {
            ProgramacionVisita vProgramacion = this.uoW.ProgramacionVisitaRepository
                                                   .Find(x => x.IdProgramacionVisita == pIdProgramacionVisita, false);
            InformacionInexactoConsolidadoUGPP vIicu = this.uoW.InformacionInexactoConsolidadoUGPPRepository
                                                           .Find(
                                                               x => x.IdInformacionInexactoConsolidadoUGPP ==
                                                                    vProgramacion
                                                                        .IdInformacionInexactoConsolidadoUGPP, false);

            string vRazonSocial = null;
            string vNit = null;
            if (vIicu.IdInformacionInexactosNuevoUGPP != null)
            {
                InformacionInexactosNuevoUGPP vIiNuevo = this.uoW.InformacionInexactosNuevoUGPPRepository
                                                             .Find(
                                                                 x => x.IdInformacionInexactosNuevoUGPP ==
                                                                      vIicu.IdInformacionInexactosNuevoUGPP, false);
                vRazonSocial = vIiNuevo?.RazonSocial;
                vNit = vIiNuevo?.NumeroIdentificacion;
            }

            if (vNit == null)
            {
                if (vIicu.IdInformacionInexactos != null)
                {
                    InformacionInexactos vIi = this.uoW.InformacionInexactosRepository
                                                   .FindBy(
                                                       x =>
                                                           x.IdInformacionInexactos ==
                                                           vIicu.IdInformacionInexactos, null, "InformacionInexactosUGPP")
                                                   .FirstOrDefault();
                    vRazonSocial = vIi?.InformacionInexactosUGPP.RazonSocialAportante;
                    vNit = vIi?.InformacionInexactosUGPP.NumeroDocumento;
                }
            }
            var vResultList = new List<VisitaVerificacionItemDTO>();
            this.uoW.VisitaVerificacionRepository
                .FindBy(x =>
                            x.IdProgramacionVisita ==
                            pIdProgramacionVisita).ToList()
                .ForEach(x =>
                {
                    // Copied into locals before building the DTO; the values come from the visit
                    // entity x.
                    var vNum = x.NumeroVerificacion;
                    var vFecha = x.FechaVerificacion;
                    vResultList.Add(new VisitaVerificacionItemDTO
                    {
                        IdProgramacionVisita = pIdProgramacionVisita,
                        IdVisitaVerificacion = x.IdVisitaVerificacion,
                        NumeroVerif = vNum,
                        FechaVerif = vFecha,
                        Nit = vNit,
                        RazonSocial = vRazonSocial,
                    });
                });
            return vResultList;
        }

        /// <summary>
        /// Deletes a file if it exists; with pSecure true a failed delete is logged instead of
        /// rethrown.
        /// </summary>
        private void DeleteFile(string pFilePath, bool pSecure = false)
        {
            if (File.Exists(pFilePath))
            {
                try
                {
                    File.Delete(pFilePath);
                }
                catch (Exception ex)
                {
                    if (!pSecure)
                    {
                        throw ex;
                    }

                    Logger.Error(string.Empty, ex);
                }
            }
        }

        private void DeleteDir(string pPath, bool pSecure = false)
        {
            // Forces a collection and waits for finalizers so objects still holding file handles,
            // such as SQLite connections, can release them before the folder is deleted.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            if (Directory.Exists(pPath))
            {
                try
                {
                    // Recursive delete, so the folder is removed together with all its subfolders
                    // and files.
                    Directory.Delete(pPath, true);
                }
                catch (Exception ex)
                {
                    if (!pSecure)
                    {
                        throw ex;
                    }

                    Logger.Error(string.Empty, ex);
                }
            }
        }

        /// <summary>
        /// Loads one uploaded visit database into the server and returns its first visit id, or 0
        /// when it has no visits. Existing server data for those visits is deleted and then
        /// recreated from the file, so the upload replaces it rather than merging.
        /// </summary>
        private int ImportSqliteDb(string pDbFile, string pLogin, long pIdUsuario)
        {
            using (
                var vDorveniaCtx = new DorveniaDesktopContext(
                    new SQLiteConnection($"Data Source={pDbFile}; Version = 3;"), true))
            {
                var vIdsVisitaVerificacion = vDorveniaCtx.VisitaVerificacion.Select(x => x.IdVisitaVerificacion).ToList();

                // Fails before anything is deleted, so a file touching any visit with a closed
                // liquidation changes nothing on the server.
                if (this.uoW.LiquidacionRepository.FindBy(x => vIdsVisitaVerificacion.Contains(x.IdVisitaVerificacion) && x.Estado == "CERRADA").Any())
                {
                    throw new Exception("La liquidación se encuentra cerrada");
                }

                var vIdsLiquidacionToDel = this.uoW.LiquidacionRepository
                                               .FindBy(x =>
                                                           vIdsVisitaVerificacion
                                                               .Contains(x.IdVisitaVerificacion)).Select(x => x.IdLiquidacion)
                                               .ToList();
                // Deletes child rows first: interest rows for each detail, then the details, then
                // the liquidations themselves.
                if (vIdsLiquidacionToDel != null && vIdsLiquidacionToDel.Count > 0)
                {
                    List<LiquidacionDetalle> vList = this.uoW.LiquidacionDetalleRepository
                                                         .FindBy(x => vIdsLiquidacionToDel.Contains(x.IdLiquidacion))
                                                         .ToList();
                    // One query and one DeleteList per detail row, so the number of round trips
                    // grows with the number of details.
                    foreach (LiquidacionDetalle detalle in vList)
                    {
                        this.uoW.LiquidacionDetalleInteresRepository.DeleteList(
                            this.uoW.LiquidacionDetalleInteresRepository.FindBy(x => x.IdLiquidacionDetalle == detalle.IdLiquidacionDetalle).ToList());
                    }

                    this.uoW.LiquidacionDetalleRepository.Delete(
                        x => vIdsLiquidacionToDel.Contains(x.IdLiquidacion));
                    this.uoW.LiquidacionRepository.Delete(
                        x => vIdsLiquidacionToDel.Contains(x.IdLiquidacion));
                }

                // Factores
                this.uoW.FactorMesNominaRepository.Delete(
                    x =>
                        vIdsVisitaVerificacion.Contains(
                            x.IdVisitaVerificacion));
                this.uoW.FactorMesBalanceRepository.Delete(
                    x =>
                        vIdsVisitaVerificacion.Contains(
                            x.IdVisitaVerificacion));
                this.uoW.FactorMesEjecucionRepository.Delete(
                    x =>
                        vIdsVisitaVerificacion.Contains(
                            x.IdVisitaVerificacion));

                // Bases Salariales
                this.uoW.BasesSalarialesNominaRepository.Delete(
                     x => vIdsVisitaVerificacion.Contains(x.IdVisitaVerificacion));
                this.uoW.BasesSalarialesBalanceRepository.Delete(
                     x => vIdsVisitaVerificacion.Contains(x.IdVisitaVerificacion));
                this.uoW.BasesSalarialesEjecucionRepository.Delete(
                     x => vIdsVisitaVerificacion.Contains(x.IdVisitaVerificacion));

                // Inserts run only after all deletes, so rows read from the file replace the
                // server rows instead of duplicating them.
                vDorveniaCtx.BasesSalarialesNomina.CreateInto(this.uoW.BasesSalarialesNominaRepository);
                vDorveniaCtx.BasesSalarialesBalance.CreateInto(this.uoW.BasesSalarialesBalanceRepository);
                vDorveniaCtx.BasesSalarialesEjecucion.CreateInto(this.uoW.BasesSalarialesEjecucionRepository);

                // Factores
                vDorveniaCtx.FactorMesNomina.CreateInto(this.uoW.FactorMesNominaRepository);
                vDorveniaCtx.FactorMesBalance.CreateInto(this.uoW.FactorMesBalanceRepository);
                vDorveniaCtx.FactorMesEjecucion.CreateInto(this.uoW.FactorMesEjecucionRepository);
                // Liquidations are created together with their "Detalles" navigation.
                vDorveniaCtx.Liquidacion.CreateInto(this.uoW.LiquidacionRepository, "Detalles");

                var vVerificacion = this.uoW.VisitaVerificacionRepository.FindBy(x =>
                                                                                     vIdsVisitaVerificacion.Contains(
                                                                                         x.IdVisitaVerificacion)).ToList();
                foreach (var visitaVerificacion in vVerificacion)
                {
                    // Clears the downloaded flag set by Database and stamps who updated the visit,
                    // so it can be downloaded again.
                    visitaVerificacion.Descargada = false;
                    visitaVerificacion.UsuarioModificaServer = pLogin;
                    visitaVerificacion.FechaModificaServer = DateTime.Now;
                    visitaVerificacion.IdUsuarioModificaServer = pIdUsuario;
                }

                this.uoW.VisitaVerificacionRepository.BulkUpdate(vVerificacion.ToArray());

                return vIdsVisitaVerificacion.FirstOrDefault();
            }
        }

        /// <summary>
        /// Writes the uploaded bytes to a file in the temp folder and returns its full path; any
        /// existing file with that name is deleted first.
        /// </summary>
        private string SaveFile(byte[] pDorveniaFile, string pFileName)
        {
            string vDbFilePath = Path.Combine(this.vTmpDir, pFileName);
            this.DeleteFile(vDbFilePath, true);
            File.WriteAllBytes(vDbFilePath, pDorveniaFile);
            return vDbFilePath;
        }
    }
}
