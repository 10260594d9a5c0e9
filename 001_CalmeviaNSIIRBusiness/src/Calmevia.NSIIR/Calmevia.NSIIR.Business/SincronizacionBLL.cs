using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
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

        public List<T> GetInfoTablaSync<T>(string pNombreTabla, object pId = null)
        {
            return new List<T>();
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
            foreach (T vItem in pLstServer)
            {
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

        public List<VerificacionRazonSocialDTO> ConsultarRazonSocial(VerificacionRazonSocialDTO pParam)
        {
            return new List<VerificacionRazonSocialDTO>();
        }

        public object ConsultarDescarga(string pNombreTabla, int pIdConsolidado)
        {
            return new object();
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

        public string CrearFujoDescarga(VerificacionRazonSocialDTO pVerificacion, List<EntidadArchivo> pArchivos, EnumSincronizacion.Accion pAccion)
        {
            return string.Empty;
        }

        public void GuardarUltimoSync(VerificacionRazonSocialDTO pVerificacion, bool pEsCargue, EnumSincronizacion.Accion pTipoAccion)
        {
        }

        public TipoEstadoProcesoSincronizacion GetEstado(EnumSincronizacion.EstadoSincronizacion pEstado)
        {
            return new TipoEstadoProcesoSincronizacion();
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

        public string GuardartUltimaSincronizacionParametrica(string pNombreTablaParametrica)
        {
            return string.Empty;
        }

        public string ConsultarSincronizacionParametrica(string pNombreTablaParametrica)
        {
            return string.Empty;
        }

        public bool IsOnline()
        {
            return true;
        }

        private List<T> SincronizarTablas<T>(IEnumerable<T> pLstServer, List<T> pLstSync, CustomPrincipal pUser)
        {
            List<T> vLstResultado = new List<T>();
            foreach (T vItemServer in pLstServer)
            {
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
                string vNombreTabla = vItemServer.GetType().Name;

                if (vPropLlave != null && vPropLlaveServer != null)
                {
                    foreach (T vItemSync in pLstSync)
                    {
                        int vIdServer = Convert.ToInt32(vPropLlave.GetValue(vItemServer));
                        int vIdSync = Convert.ToInt32(vPropLlaveServer.GetValue(vItemSync));
                        if (vIdServer == vIdSync)
                        {
                            vExiste = true;
                            foreach (PropertyInfo vPropiedad in vItemServer.GetType().GetProperties())
                            {
                                if (!vPropiedad.Name.Equals(vPropLlave.Name) && !vPropiedad.Name.Contains("Sync") && !vPropiedad.Name.Contains("Server"))
                                {
                                    object vValor = vPropiedad.GetValue(vItemServer);
                                    vPropiedad.SetValue(vItemSync, vValor);
                                }
                            }
                            vLstResultado.Add(vItemSync);
                        }

                        if (vPropFechaCreaSync != null && vPropUsuarioCreaSync != null && vPropIdUsuarioCreaSync != null
                            && vPropFechaModificaSync != null && vPropUsuarioModificaSync != null && vPropIdUsuarioModificaSync != null)
                        {
                            object vIdUsuarioCrea = vPropIdUsuarioCreaSync.GetValue(vItemSync);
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

                    if (!vExiste)
                    {
                        PropertyInfo vPropLlaveSync = vItemServer.GetType().GetProperty(vPropLlave.Name + "Sync");
                        if (vPropLlaveSync != null)
                        {
                            vPropLlaveSync.SetValue(vItemServer, "StartSync");
                        }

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

        private List<T> SincronizarTablasExternas<T>(IEnumerable<T> pLstServer, List<T> pLstSync, CustomPrincipal pUser)
        {
            foreach (T vItemServer in pLstServer)
            {
                PropertyInfo vPropLlave = vItemServer.GetType().GetProperties().FirstOrDefault(x => x.CustomAttributes.FirstOrDefault(y => y.AttributeType.Name.Equals("KeyAttribute", StringComparison.InvariantCultureIgnoreCase)) != null);
                bool vExiste = false;
                foreach (T vItemSync in pLstSync)
                {
                    int vIdServer = Convert.ToInt32(vPropLlave.GetValue(vItemServer));
                    int vIdSync = Convert.ToInt32(vPropLlave.GetValue(vItemSync));
                    if (vIdServer == vIdSync)
                    {
                        vExiste = true;
                        foreach (PropertyInfo vPropiedad in vItemServer.GetType().GetProperties())
                        {
                            if (!vPropiedad.Name.Equals(vPropLlave.Name))
                            {
                                object vValor = vPropiedad.GetValue(vItemServer);
                                vPropiedad.SetValue(vItemSync, vValor);
                            }
                        }
                    }
                }
                if (!vExiste)
                {
                    pLstSync.Add(vItemServer);
                }
            }
            return pLstSync;
        }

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

        private DateTime? GetUltimaFechaSincronizacion(EnumSincronizacion.Accion pAccion)
        {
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
