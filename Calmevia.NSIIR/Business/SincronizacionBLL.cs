/*
 * Serves synchronization work through a shared unit of work and the context held by
 * DorveniaContextHolder. GetInfoTablaSync reads any context table by its property name through
 * reflection, optionally narrowed to one consolidated record, and ConsultarDescarga reuses it.
 * ConsultarRazonSocial projects visit verifications into search rows. CrearFujoDescarga keeps one
 * download flow per verification: it marks one action as pending through GetEstado and
 * SetEstadoAccion and adds a pending row per file. Parametric tables keep a stored last-update
 * time, and private helpers merge server lists into local lists by key using reflection.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.DataAccess;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Entity.Enums;
using Calmevia.NSIIR.Utilities;
using Calmevia.Utilities.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Linq;

namespace Calmevia.NSIIR.Business
{
    public class SincronizacionBLL : ISincronizacionBLL
    {
        /// <summary>
        /// Column that a table must have for GetInfoTablaSync to narrow rows to one consolidated
        /// record; a filtered call on a table without it fails.
        /// </summary>
        private const string COLUMNACONSOLIDADO = "IdInformacionInexactoConsolidadoUGPP";
        /// <summary>
        /// Format for dates returned as text: 24-hour clock down to seconds, with fractions of a
        /// second and time zone dropped.
        /// </summary>
        private const string FORMATOFECHA = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Source of every repository this class reaches; it is set once in the constructor and
        /// never replaced.
        /// </summary>
        private UnitOfWork.UnitOfWork uoW;

        public SincronizacionBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            uoW = pUnitOfWork;
        }

        public List<T> GetInfoTablaServerApi<T>(string pNombreTabla)
        {
            try
            {
                return uoW.InfoTablaServerApiRepository().GetInfoTablaServerApi<T>(pNombreTabla);
            }
            catch (UserInterfaceException)
            {
                // Like the other try blocks in this class, UserInterfaceException passes through
                // unchanged and any other exception is wrapped in GenericException.
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        public T ConsultarDescargaApi<T>(string pNombreTabla, int pIdConsolidado = 0) where T : new()
        {
            try
            {
                return uoW.InfoTablaServerApiRepository().ConsultarDescargaApi<T>(pNombreTabla, pIdConsolidado);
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

        public void TestApi()
        {
            try
            {
                uoW.TestRepository().TestApi();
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

        public void Test()
        {
        }

        /// <summary>
        /// Los registros de una tabla del contexto, por su nombre; con pId, solo los del consolidado pId.
        /// </summary>
        public List<T> GetInfoTablaSync<T>(string pNombreTabla, object pId = null)
        {
            try
            {
                // Takes the DbSet property whose name equals pNombreTabla exactly, with case, so
                // the caller must match the property name letter for letter; properties of other
                // types with that name are ignored.
                PropertyInfo vTabla = DorveniaContextHolder.Instance.Context.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(pNombreTabla)
                    && x.PropertyType.IsGenericType && x.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>));
                if (vTabla == null)
                {
                    // This message, like the missing-column one below, is a plain Exception, so it
                    // reaches callers wrapped in GenericException.
                    throw new Exception(string.Format("La tabla {0} no existe", pNombreTabla));
                }
                // The entity type is the DbSet's type argument. The untyped Set(vTipo) lets one
                // method serve any table, and AsNoTracking returns rows the context will not track
                // or save back.
                Type vTipo = vTabla.PropertyType.GetGenericArguments()[0];
                IQueryable vConsulta = DorveniaContextHolder.Instance.Context.Set(vTipo).AsNoTracking();
                if (pId != null)
                {
                    PropertyInfo vColumna = vTipo.GetProperty(COLUMNACONSOLIDADO);
                    if (vColumna == null)
                    {
                        throw new Exception(string.Format("La tabla {0} no tiene la columna {1}", pNombreTabla, COLUMNACONSOLIDADO));
                    }
                    ParameterExpression vFila = Expression.Parameter(vTipo, "x");
                    // Builds x => x.IdInformacionInexactoConsolidadoUGPP == pId at runtime.
                    // ChangeType converts pId to the column's underlying type, and the constant is
                    // then typed as the column itself, so Equal sees matching operands even for
                    // nullable columns. For example, 5 boxed as int against an int? column becomes
                    // Constant(5, int?).
                    Expression vIgual = Expression.Equal(Expression.Property(vFila, vColumna),
                        Expression.Constant(Convert.ChangeType(pId, Nullable.GetUnderlyingType(vColumna.PropertyType) ?? vColumna.PropertyType), vColumna.PropertyType));
                    // Where is called through the query provider rather than on loaded rows, so
                    // the condition becomes part of the database query.
                    vConsulta = vConsulta.Provider.CreateQuery(Expression.Call(typeof(Queryable), "Where", new[] { vTipo }, vConsulta.Expression,
                        Expression.Quote(Expression.Lambda(vIgual, vFila))));
                }
                // Each row is cast to T, so T must be the entity type or a base of it such as
                // object; any other T fails the cast and surfaces as GenericException.
                return Enumerable.Cast<T>(vConsulta).ToList();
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

        public XDocument GetInfoTablaSyncXML(string pEsquema, string pNombreTabla)
        {
            return new XDocument();
        }

        public void UpdateInfoTablaSync<T>(string pNombreTabla, List<T> pLstTabla)
        {
        }

        public int SincronizarDatosBasicos(int pIdConsolidado, CustomPrincipal pUser)
        {
            return 0;
        }

        public int GuardarNuevoReferido(int pIdConsolidado, List<InformacionInexactosNuevoUGPP> pInformacionInexactosNuevoUGPPServer, CustomPrincipal pUser)
        {
            return 0;
        }

        public int GuardarOrigenDorvenia(int pIdConsolidado, List<InformacionInexactosUGPP> pInformacionInexactosUGPPServer, CustomPrincipal pUser)
        {
            return 0;
        }

        public int SincronizarBasesSalarialesBalance(int pIdConsolidado, CustomPrincipal pUser)
        {
            return 0;
        }

        public int SincronizarBasesSalarialesNomina(int pIdConsolidado, CustomPrincipal pUser)
        {
            return 0;
        }

        public int SincronizarBasesSalarialesEjecucion(int pIdConsolidado, CustomPrincipal pUser)
        {
            return 0;
        }

        public void SetForeigns<T>(string pTableName, T pItemSync)
        {
        }

        public List<T> RemoveReferences<T>(IEnumerable<T> pLstServer)
        {
            // Sets to null, in place, each property whose type's full name contains "Calmevia.".
            // Because a generic type's full name includes its arguments, collections of those
            // types are cleared along with single references, and other properties keep their
            // values.
            foreach (T vItem in pLstServer)
            {
                // TypeDescriptor lists the properties of T, not of each item's runtime type, so
                // properties declared only by a subclass are left alone.
                foreach (PropertyDescriptor vPropiedad in TypeDescriptor.GetProperties(typeof(T)))
                {
                    if (vPropiedad.PropertyType.FullName.Contains("Calmevia."))
                    {
                        vPropiedad.SetValue(vItem, null);
                    }
                }
            }
            return pLstServer.ToList();
        }

        public List<VerificacionRazonSocialDTO> ConsultarRazonSocialApi(VerificacionRazonSocialDTO pParam)
        {
            try
            {
                return uoW.RazonSocialApiRepository().ConsultarRazonSocial<VerificacionRazonSocialDTO>(pParam);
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
        /// Las verificaciones cuyo número, documento o razón social (la del nuevo referido o la de la UGPP) coinciden con los de pParam.
        /// </summary>
        public List<VerificacionRazonSocialDTO> ConsultarRazonSocial(VerificacionRazonSocialDTO pParam)
        {
            try
            {
                // The projection stays a query, not a list, so the optional filters below join the
                // same database query. Each ?? takes the new-referral value when that record
                // exists and otherwise the value from the UGPP record. Origen 1 is labeled "NUEVO
                // REFERIDO", and any other value gets the other label.
                IQueryable<VerificacionRazonSocialDTO> vConsulta = uoW.VisitaVerificacionRepository.FindBy(null, null, "", false).Select(x => new VerificacionRazonSocialDTO
                {
                    IdVisitaVerificacion = x.IdVisitaVerificacion,
                    IdConsolidado = x.ProgramacionVisita.IdInformacionInexactoConsolidadoUGPP,
                    NumeroVerificacion = x.NumeroVerificacion,
                    FechaVerificacion = x.FechaVerificacion,
                    IdTipoVerificacion = x.IdTipoVerificacion,
                    IdEstadoVerificacion = x.IdEstadoVisita,
                    NombreEstadoVerificacion = x.EstadoVisita.NombreEstadoVisita,
                    Descargada = x.Descargada,
                    IdOrigen = x.ProgramacionVisita.InformacionInexactoConsolidadoUGPP.Origen,
                    Origen = x.ProgramacionVisita.InformacionInexactoConsolidadoUGPP.Origen == 1 ? "NUEVO REFERIDO" : "DORVENIA",
                    IdEntidad = x.ProgramacionVisita.InformacionInexactoConsolidadoUGPP.IdInformacionInexactosNuevoUGPP
                        ?? x.ProgramacionVisita.InformacionInexactoConsolidadoUGPP.InformacionInexactos.IdInformacionInexactosUGPP,
                    NombreRazonSocial = x.ProgramacionVisita.InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP.RazonSocial
                        ?? x.ProgramacionVisita.InformacionInexactoConsolidadoUGPP.InformacionInexactos.InformacionInexactosUGPP.RazonSocialAportante,
                    NumeroDocumento = x.ProgramacionVisita.InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP.NumeroIdentificacion
                        ?? x.ProgramacionVisita.InformacionInexactoConsolidadoUGPP.InformacionInexactos.InformacionInexactosUGPP.NumeroDocumento,
                    CodigoRegional = x.ProgramacionVisita.InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP.CodigoRegional
                        ?? x.ProgramacionVisita.InformacionInexactoConsolidadoUGPP.InformacionInexactos.InformacionInexactosUGPP.CodigoDepartamento
                });

                // Filters combine with AND, and each applies only when its parameter is set, so a
                // pParam with no number, document or name returns every verification.
                if (pParam.NumeroVerificacion.HasValue)
                {
                    vConsulta = vConsulta.Where(x => x.NumeroVerificacion == pParam.NumeroVerificacion);
                }
                if (!string.IsNullOrEmpty(pParam.NumeroDocumento))
                {
                    // The document number must match exactly, while the name below matches as a
                    // substring.
                    vConsulta = vConsulta.Where(x => x.NumeroDocumento == pParam.NumeroDocumento);
                }
                if (!string.IsNullOrEmpty(pParam.NombreRazonSocial))
                {
                    // Upper-casing both the value and the column makes the match ignore case; for
                    // example "sur" becomes "SUR" and matches "DISTRIBUIDORA DEL SUR".
                    string vNombre = pParam.NombreRazonSocial.ToUpper();
                    vConsulta = vConsulta.Where(x => x.NombreRazonSocial.ToUpper().Contains(vNombre));
                }
                return vConsulta.ToList();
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

        public object ConsultarDescarga(string pNombreTabla, int pIdConsolidado)
        {
            // Returns the table's rows for that consolidated record as a List<object> boxed as
            // object. The int argument is never null, so the column filter always applies and the
            // table must have that column.
            return GetInfoTablaSync<object>(pNombreTabla, pIdConsolidado);
        }

        public List<VerificacionRazonSocialDTO> GetAccionesDisponibles(List<VerificacionRazonSocialDTO> pLstData, bool pEsDescarga)
        {
            return new List<VerificacionRazonSocialDTO>();
        }

        public void SetAccionProcesada(VerificacionRazonSocialDTO pVerificacion, EnumSincronizacion.Accion pAccion)
        {
        }

        public string CrearFujoDescargaApi(VerificacionRazonSocialDTO pVerificacion, List<EntidadArchivo> pArchivos, EnumSincronizacion.Accion pAccion)
        {
            return string.Empty;
        }

        /// <summary>
        /// Deja el flujo de descarga de la verificación (uno por verificación) con la acción pendiente y un estado
        /// pendiente por cada archivo; devuelve el id del flujo.
        /// </summary>
        public string CrearFujoDescarga(VerificacionRazonSocialDTO pVerificacion, List<EntidadArchivo> pArchivos, EnumSincronizacion.Accion pAccion)
        {
            try
            {
                // The pending state row is looked up by its code on every call, and its id goes
                // both into the flow's action column and into each file row.
                TipoEstadoProcesoSincronizacion vPendiente = GetEstado(EnumSincronizacion.EstadoSincronizacion.PendienteSincronizacion);
                // At most one flow is kept per verification: a found one is updated, otherwise a
                // new one is created.
                EstadoFlujoDescarga vFlujo = uoW.EstadoFlujoDescargaRepository.Find(x => x.IdVisitaVerificacion == pVerificacion.IdVisitaVerificacion);
                if (vFlujo == null)
                {
                    vFlujo = new EstadoFlujoDescarga
                    {
                        IdVisitaVerificacion = pVerificacion.IdVisitaVerificacion,
                        IdUsuarioCrea = pVerificacion.IdUsuarioCrea,
                        UsuarioCrea = pVerificacion.UsuarioCrea,
                        FechaCrea = DateTime.Now
                    };
                    // Only the column for pAccion is set and the other action columns keep their
                    // values, so one flow tracks several actions side by side.
                    SetEstadoAccion(vFlujo, pAccion, (short)vPendiente.IdTipoEstadoProcesoSincronizacion);
                    uoW.EstadoFlujoDescargaRepository.Create(vFlujo);
                }
                else
                {
                    // On reuse, the verification's creating user is recorded as the modifier; the
                    // flow's original creation fields stay untouched.
                    vFlujo.IdUsuarioModifica = pVerificacion.IdUsuarioCrea;
                    vFlujo.UsuarioModifica = pVerificacion.UsuarioCrea;
                    vFlujo.FechaModifica = DateTime.Now;
                    SetEstadoAccion(vFlujo, pAccion, (short)vPendiente.IdTipoEstadoProcesoSincronizacion);
                    uoW.EstadoFlujoDescargaRepository.Update(vFlujo);
                }

                // Adds one pending row per file, marked as not yet loaded to the server. The rows
                // read IdEstadoFlujoDescarga after Create or Update has run, so they point to the
                // flow only if that id is set by then. Each call adds a new set, so a repeat for
                // the same verification leaves earlier rows in place, and an empty pArchivos still
                // creates or updates the flow.
                uoW.EstadoProcesoSincronizacionRepository.CreateList(pArchivos.Select(x => new EstadoProcesoSincronizacion
                {
                    IdEstadoFlujoDescarga = vFlujo.IdEstadoFlujoDescarga,
                    IdTipoEstadoProcesoSincronizacion = vPendiente.IdTipoEstadoProcesoSincronizacion,
                    RutaArchivo = x.RutaArchivo,
                    NombreArchivoProcesado = x.NombreArchivo,
                    Entidad = x.Entidad,
                    CargaDataServidor = false,
                    Estado = true,
                    IdUsuarioCrea = pVerificacion.IdUsuarioCrea,
                    UsuarioCrea = pVerificacion.UsuarioCrea,
                    FechaCrea = DateTime.Now
                }).ToList());

                return vFlujo.IdEstadoFlujoDescarga.ToString();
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

        public void GuardarUltimoSync(VerificacionRazonSocialDTO pVerificacion, bool pEsCargue, EnumSincronizacion.Accion pTipoAccion)
        {
        }

        public TipoEstadoProcesoSincronizacion GetEstado(EnumSincronizacion.EstadoSincronizacion pEstado)
        {
            // Matches CodigoEstado to the enum member's name; for example, PendienteSincronizacion
            // looks for the code "PendienteSincronizacion", so stored codes must spell the member
            // names exactly.
            string vCodigo = pEstado.ToString();
            return uoW.TipoEstadoProcesoSincronizacionRepository.Find(x => x.CodigoEstado.Equals(vCodigo), false);
        }

        public string GuardartUltimaSincronizacionParametricaApi(string pNombreTablaParametrica)
        {
            return string.Empty;
        }

        public string ConsultarSincronizacionParametricaApi(string pNombreTablaParametrica)
        {
            return string.Empty;
        }

        public string SincronizarTablaParametricas(CustomPrincipal pUser)
        {
            return string.Empty;
        }

        public DataTable ConvertToDataTable<T>(IList<T> pData)
        {
            return new DataTable();
        }

        public string DescargarDatosSicronizacionParametricas()
        {
            return string.Empty;
        }

        /// <summary>
        /// Guarda ahora como la última fecha de actualización en el servidor de la tabla paramétrica y la devuelve.
        /// </summary>
        public string GuardartUltimaSincronizacionParametrica(string pNombreTablaParametrica)
        {
            try
            {
                // Read once, so the stored time and the returned text come from the same instant.
                DateTime vFecha = DateTime.Now;
                // One row per table name: the first call creates it, and later calls move its time
                // forward.
                SincronizacionParametrica vSincronizacion = uoW.SincronizacionParametricaRepository.Find(x => x.NombreTablaParametrica.Equals(pNombreTablaParametrica));
                if (vSincronizacion == null)
                {
                    uoW.SincronizacionParametricaRepository.Create(new SincronizacionParametrica
                    {
                        NombreTablaParametrica = pNombreTablaParametrica,
                        UltimaFechaActualizacionServer = vFecha
                    });
                }
                else
                {
                    vSincronizacion.UltimaFechaActualizacionServer = vFecha;
                    uoW.SincronizacionParametricaRepository.Update(vSincronizacion);
                }
                // The returned text drops fractions of a second, so it can read slightly earlier
                // than the stored value.
                return vFecha.ToString(FORMATOFECHA);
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
        /// La última fecha de actualización en el servidor de la tabla paramétrica; vacía si nunca se guardó.
        /// </summary>
        public string ConsultarSincronizacionParametrica(string pNombreTablaParametrica)
        {
            try
            {
                SincronizacionParametrica vSincronizacion = uoW.SincronizacionParametricaRepository.Find(x => x.NombreTablaParametrica.Equals(pNombreTablaParametrica), false);
                // A missing row and a row with no time both give an empty string.
                if (vSincronizacion == null || !vSincronizacion.UltimaFechaActualizacionServer.HasValue)
                {
                    return string.Empty;
                }
                return vSincronizacion.UltimaFechaActualizacionServer.Value.ToString(FORMATOFECHA);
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

        public bool IsOnline()
        {
            return true;
        }

        /// <summary>
        /// Merges server rows into local rows of the same type and returns the rows to save: each
        /// matched local row updated from the server, plus each unmatched server row prepared as
        /// new. A local row pairs with a server row when its &lt;Key&gt;Server property holds that
        /// server row's key value.
        /// </summary>
        private List<T> SincronizarTablas<T>(IEnumerable<T> pLstServer, List<T> pLstSync, CustomPrincipal pUser)
        {
            List<T> vLstResultado = new List<T>();
            foreach (T vItemServer in pLstServer)
            {
                // The key is the first property carrying an attribute whose type name is
                // KeyAttribute, compared ignoring case. The local link is the property named after
                // it plus "Server"; for example, key IdX pairs with IdXServer.
                PropertyInfo vPropLlave = vItemServer.GetType().GetProperties().FirstOrDefault(x => x.CustomAttributes.FirstOrDefault(y => y.AttributeType.Name.Equals("KeyAttribute", StringComparison.InvariantCultureIgnoreCase)) != null);
                PropertyInfo vPropLlaveServer = vItemServer.GetType().GetProperty(vPropLlave.Name + "Server");
                PropertyInfo vPropFechaCreaSync = vItemServer.GetType().GetProperty("FechaCreaSync");
                PropertyInfo vPropFechaModificaSync = vItemServer.GetType().GetProperty("FechaModificaSync");
                PropertyInfo vPropUsuarioCreaSync = vItemServer.GetType().GetProperty("UsuarioCreaSync");
                PropertyInfo vPropUsuarioModificaSync = vItemServer.GetType().GetProperty("UsuarioModificaSync");
                PropertyInfo vPropIdUsuarioCreaSync = vItemServer.GetType().GetProperty("IdUsuarioCreaSync");
                PropertyInfo vPropIdUsuarioModificaSync = vItemServer.GetType().GetProperty("IdUsuarioModificaSync");
                PropertyInfo vPropIdUsuarioCreaServer = vItemServer.GetType().GetProperty("IdUsuarioCreaServer");
                PropertyInfo vPropFechaCreaServer = vItemServer.GetType().GetProperty("FechaCreaServer");
                bool vExiste = false;
                // The runtime type name is what SetForeigns receives as the table name.
                string vNombreTabla = vItemServer.GetType().Name;

                // A type without a key, or without the key's Server counterpart, adds nothing to
                // the result.
                if (vPropLlave != null && vPropLlaveServer != null)
                {
                    foreach (T vItemSync in pLstSync)
                    {
                        // Both sides go through Convert.ToInt32, so a server key 12 matches a
                        // local IdXServer of 12 whatever numeric type each uses; a null value
                        // converts to 0.
                        int vIdServer = Convert.ToInt32(vPropLlave.GetValue(vItemServer));
                        int vIdSync = Convert.ToInt32(vPropLlaveServer.GetValue(vItemSync));
                        // Every local row linked to this id is updated and added, so duplicate
                        // links give duplicate entries in the result.
                        if (vIdServer == vIdSync)
                        {
                            vExiste = true;
                            foreach (PropertyInfo vPropiedad in vItemServer.GetType().GetProperties())
                            {
                                // Copies every server value except the key and any property whose
                                // name contains "Sync" or "Server", so the local key and the local
                                // sync and server bookkeeping survive the update.
                                if (!vPropiedad.Name.Equals(vPropLlave.Name) && !vPropiedad.Name.Contains("Sync") && !vPropiedad.Name.Contains("Server"))
                                {
                                    object vValor = vPropiedad.GetValue(vItemServer);
                                    vPropiedad.SetValue(vItemSync, vValor);
                                }
                            }
                            vLstResultado.Add(vItemSync);

                            // Audit stamps are written only when the type has all six Sync audit
                            // properties.
                            if (vPropFechaCreaSync != null && vPropUsuarioCreaSync != null && vPropIdUsuarioCreaSync != null
                                && vPropFechaModificaSync != null && vPropUsuarioModificaSync != null && vPropIdUsuarioModificaSync != null)
                            {
                                object vIdUsuarioCrea = vPropIdUsuarioCreaSync.GetValue(vItemSync);
                                // No creator recorded (null or 0) means the row is stamped as
                                // created now by pUser; otherwise it is stamped as modified.
                                if (vIdUsuarioCrea == null || (decimal?)vIdUsuarioCrea == 0)
                                {
                                    vPropFechaCreaSync.SetValue(vItemSync, DateTime.Now);
                                    vPropUsuarioCreaSync.SetValue(vItemSync, pUser.Identity.Username);
                                    vPropIdUsuarioCreaSync.SetValue(vItemSync, (decimal)pUser.Identity.Usuario.IdUsuario);
                                }
                                else
                                {
                                    vPropFechaModificaSync.SetValue(vItemSync, DateTime.Now);
                                    vPropUsuarioModificaSync.SetValue(vItemSync, pUser.Identity.Username);
                                    vPropIdUsuarioModificaSync.SetValue(vItemSync, (decimal)pUser.Identity.Usuario.IdUsuario);
                                }
                            }

                            SetForeigns<T>(vNombreTabla, vItemSync);
                        }
                    }

                    if (!vExiste)
                    {
                        PropertyInfo vPropLlaveSync = vItemServer.GetType().GetProperty(vPropLlave.Name + "Sync");
                        if (vPropLlaveSync != null)
                        {
                            vPropLlaveSync.SetValue(vItemServer, "StartSync");
                        }

                        // An unmatched server row is returned as new only if the type has the
                        // three creation Sync properties plus IdUsuarioCreaServer and
                        // FechaCreaServer; otherwise it is left out of the result.
                        if (vPropFechaCreaSync != null && vPropUsuarioCreaSync != null && vPropIdUsuarioCreaSync != null
                            && vPropIdUsuarioCreaServer != null && vPropFechaCreaServer != null)
                        {
                            vPropFechaCreaSync.SetValue(vItemServer, DateTime.Now);
                            vPropUsuarioCreaSync.SetValue(vItemServer, pUser.Identity.Username);
                            vPropIdUsuarioCreaSync.SetValue(vItemServer, Convert.ToDecimal(pUser.Identity.Usuario.IdUsuario));
                            SetForeigns<T>(vNombreTabla, vItemServer);
                            vLstResultado.Add(vItemServer);
                        }
                    }
                }
            }
            return vLstResultado;
        }

        /// <summary>
        /// Merges server rows into pLstSync itself, pairing rows whose key properties hold the same
        /// value. Matched local rows get every non-key value copied, unmatched server rows are
        /// appended, and the same list object is returned.
        /// </summary>
        private List<T> SincronizarTablasExternas<T>(IEnumerable<T> pLstServer, List<T> pLstSync, CustomPrincipal pUser)
        {
            foreach (T vItemServer in pLstServer)
            {
                PropertyInfo vPropLlave = vItemServer.GetType().GetProperties().FirstOrDefault(x => x.CustomAttributes.FirstOrDefault(y => y.AttributeType.Name.Equals("KeyAttribute", StringComparison.InvariantCultureIgnoreCase)) != null);
                bool vExiste = false;
                foreach (T vItemSync in pLstSync)
                {
                    // Keys compare as integers after Convert.ToInt32, with null counting as 0.
                    int vIdServer = Convert.ToInt32(vPropLlave.GetValue(vItemServer));
                    int vIdSync = Convert.ToInt32(vPropLlave.GetValue(vItemSync));
                    if (vIdServer == vIdSync)
                    {
                        vExiste = true;
                        foreach (PropertyInfo vPropiedad in vItemServer.GetType().GetProperties())
                        {
                            // Unlike SincronizarTablas, no Sync or Server properties are spared
                            // here; only the key keeps its local value.
                            if (!vPropiedad.Name.Equals(vPropLlave.Name))
                            {
                                object vValor = vPropiedad.GetValue(vItemServer);
                                vPropiedad.SetValue(vItemSync, vValor);
                            }
                        }
                    }
                }
                // Appending after the inner loop has finished keeps pLstSync unchanged while it is
                // being enumerated, which a foreach requires.
                if (!vExiste)
                {
                    pLstSync.Add(vItemServer);
                }
            }
            return pLstSync;
        }

        /// <summary>
        /// Maps an action to the process name stored in Sincronizacion.Proceso. ExceptuarMasivo
        /// shares "Exceptuar", and an unlisted action gives an empty string.
        /// </summary>
        private string GetProceso(EnumSincronizacion.Accion pAccion)
        {
            string vProceso = string.Empty;
            switch (pAccion)
            {
                case EnumSincronizacion.Accion.DatosBasicos:
                    vProceso = "DatosBasicos";
                    break;
                case EnumSincronizacion.Accion.Balance:
                    vProceso = "Balance";
                    break;
                case EnumSincronizacion.Accion.Nomina:
                    vProceso = "Nomina";
                    break;
                case EnumSincronizacion.Accion.EjecucionPresupuestal:
                    vProceso = "EjecucionPresupuestal";
                    break;
                case EnumSincronizacion.Accion.ResultadoLiquidacion:
                    vProceso = "ResultadoLiquidacion";
                    break;
                case EnumSincronizacion.Accion.Liquidacion:
                    vProceso = "Liquidacion";
                    break;
                case EnumSincronizacion.Accion.ActaDeMora:
                    vProceso = "ActaDeMora";
                    break;
                case EnumSincronizacion.Accion.ActaDeInexactitud:
                    vProceso = "ActaDeInexactitud";
                    break;
                case EnumSincronizacion.Accion.ActaDeOmisos:
                    vProceso = "ActaDeOmisos";
                    break;
                case EnumSincronizacion.Accion.ActaDePazYSalvos:
                    vProceso = "ActaDePazYSalvos";
                    break;
                case EnumSincronizacion.Accion.Exceptuar:
                    vProceso = "Exceptuar";
                    break;
                case EnumSincronizacion.Accion.Cierre:
                    vProceso = "Cierre";
                    break;
                case EnumSincronizacion.Accion.ExceptuarMasivo:
                    vProceso = "Exceptuar";
                    break;
            }
            return vProceso;
        }

        /// <summary>
        /// Writes the state into the flow column for pAccion. Exceptuar and ExceptuarMasivo share
        /// the Exceptuar column, and an unlisted action leaves the flow unchanged.
        /// </summary>
        private void SetEstadoAccion(EstadoFlujoDescarga pFlujo, EnumSincronizacion.Accion pAccion, short pEstado)
        {
            switch (pAccion)
            {
                case EnumSincronizacion.Accion.DatosBasicos:
                    pFlujo.EstadoDatosBasico = pEstado;
                    break;
                case EnumSincronizacion.Accion.Balance:
                    pFlujo.EstadoFactorBalance = pEstado;
                    break;
                case EnumSincronizacion.Accion.Nomina:
                    pFlujo.EstadoFactorNomina = pEstado;
                    break;
                case EnumSincronizacion.Accion.EjecucionPresupuestal:
                    pFlujo.EstadoFactorPresupuestal = pEstado;
                    break;
                case EnumSincronizacion.Accion.ResultadoLiquidacion:
                    pFlujo.EstadoResultadoLiquidacion = pEstado;
                    break;
                case EnumSincronizacion.Accion.Liquidacion:
                    pFlujo.EstadoLiquidacion = pEstado;
                    break;
                case EnumSincronizacion.Accion.ActaDeMora:
                    pFlujo.ActaMora = pEstado;
                    break;
                case EnumSincronizacion.Accion.ActaDeInexactitud:
                    pFlujo.ActaInexactitud = pEstado;
                    break;
                case EnumSincronizacion.Accion.ActaDeOmisos:
                    pFlujo.ActaOmiso = pEstado;
                    break;
                case EnumSincronizacion.Accion.ActaDePazYSalvos:
                    pFlujo.PazSalvo = pEstado;
                    break;
                case EnumSincronizacion.Accion.Exceptuar:
                case EnumSincronizacion.Accion.ExceptuarMasivo:
                    pFlujo.Exceptuar = pEstado;
                    break;
                case EnumSincronizacion.Accion.Cierre:
                    pFlujo.Cierre = pEstado;
                    break;
            }
        }

        private DateTime? GetUltimaFechaSincronizacion(EnumSincronizacion.Accion pAccion)
        {
            // Reads the last sync time of the process behind pAccion, so both exceptuar actions
            // read the same row; the result is null when no row has that process name.
            string vProceso = GetProceso(pAccion);
            Sincronizacion vSincronizacion = uoW.SincronizacionRepository.Find(x => x.Proceso.Equals(vProceso), false);
            if (vSincronizacion != null)
            {
                return vSincronizacion.UltimaFechaSincronizacion;
            }
            return null;
        }
    }
}
