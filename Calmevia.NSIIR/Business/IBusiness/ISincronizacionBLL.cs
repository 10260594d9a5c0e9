/*
 * Declares the synchronization operations. They read and write tables by name, generically or as
 * XML, and sync the basic data and salary bases of a consolidated record for a CustomPrincipal
 * user. They also prepare entities by setting foreign keys or removing references, handle sync
 * actions, flows and states of a verification, and record or query the last sync of parametric
 * tables. Many operations come as a pair where one name ends in Api, and IsOnline returns a bool.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Entity.Enums;
using Calmevia.NSIIR.Utilities;
using Calmevia.Utilities.Exceptions;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data.Entity.Core.Objects;
using System.Data.SQLite;
using System.Data;
using System.Linq.Expressions;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface ISincronizacionBLL
    {
        List<T> GetInfoTablaServerApi<T>(string pNombreTabla);

        /// <summary>
        /// T must have a public parameterless constructor; pIdConsolidado defaults to 0.
        /// </summary>
        T ConsultarDescargaApi<T>(string pNombreTabla, int pIdConsolidado = 0) where T : new();

        void TestApi();

        void Test();

        /// <summary>
        /// pId is typed as object and defaults to null, so any key type can be passed or none.
        /// </summary>
        List<T> GetInfoTablaSync<T>(string pNombreTabla, object pId = null);

        /// <summary>
        /// Unlike the generic reads, this returns an XDocument selected by schema and table name.
        /// </summary>
        XDocument GetInfoTablaSyncXML(string pEsquema, string pNombreTabla);

        void UpdateInfoTablaSync<T>(string pNombreTabla, List<T> pLstTabla);

        /// <summary>
        /// This and the three salary-base sync methods return an int and take the acting user as a
        /// CustomPrincipal.
        /// </summary>
        int SincronizarDatosBasicos(int pIdConsolidado, CustomPrincipal pUser);

        /// <summary>
        /// Takes the server-side InformacionInexactosNuevoUGPP list to store under the consolidated
        /// id; GuardarOrigenDorvenia does the same with InformacionInexactosUGPP.
        /// </summary>
        int GuardarNuevoReferido(int pIdConsolidado, List<InformacionInexactosNuevoUGPP> pInformacionInexactosNuevoUGPPServer, CustomPrincipal pUser);

        int GuardarOrigenDorvenia(int pIdConsolidado, List<InformacionInexactosUGPP> pInformacionInexactosUGPPServer, CustomPrincipal pUser);

        int SincronizarBasesSalarialesBalance(int pIdConsolidado, CustomPrincipal pUser);

        int SincronizarBasesSalarialesNomina(int pIdConsolidado, CustomPrincipal pUser);

        int SincronizarBasesSalarialesEjecucion(int pIdConsolidado, CustomPrincipal pUser);

        void SetForeigns<T>(string pTableName, T pItemSync);

        /// <summary>
        /// Accepts any IEnumerable&lt;T&gt; and returns a List&lt;T&gt;.
        /// </summary>
        List<T> RemoveReferences<T>(IEnumerable<T> pLstServer);

        List<VerificacionRazonSocialDTO> ConsultarRazonSocialApi(VerificacionRazonSocialDTO pParam);

        List<VerificacionRazonSocialDTO> ConsultarRazonSocial(VerificacionRazonSocialDTO pParam);

        object ConsultarDescarga(string pNombreTabla, int pIdConsolidado);

        List<VerificacionRazonSocialDTO> GetAccionesDisponibles(List<VerificacionRazonSocialDTO> pLstData, bool pEsDescarga);

        /// <summary>
        /// pAccion is EnumSincronizacion.Accion, the same enum taken by the flow creation and
        /// GuardarUltimoSync.
        /// </summary>
        void SetAccionProcesada(VerificacionRazonSocialDTO pVerificacion, EnumSincronizacion.Accion pAccion);

        /// <summary>
        /// Takes a list of EntidadArchivo along with the verification and action, and returns a
        /// string.
        /// </summary>
        string CrearFujoDescargaApi(VerificacionRazonSocialDTO pVerificacion, List<EntidadArchivo> pArchivos, EnumSincronizacion.Accion pAccion);

        string CrearFujoDescarga(VerificacionRazonSocialDTO pVerificacion, List<EntidadArchivo> pArchivos, EnumSincronizacion.Accion pAccion);

        void GuardarUltimoSync(VerificacionRazonSocialDTO pVerificacion, bool pEsCargue, EnumSincronizacion.Accion pTipoAccion);

        /// <summary>
        /// Maps an EnumSincronizacion.EstadoSincronizacion value to a
        /// TipoEstadoProcesoSincronizacion.
        /// </summary>
        TipoEstadoProcesoSincronizacion GetEstado(EnumSincronizacion.EstadoSincronizacion pEstado);

        string GuardartUltimaSincronizacionParametricaApi(string pNombreTablaParametrica);

        string ConsultarSincronizacionParametricaApi(string pNombreTablaParametrica);

        string SincronizarTablaParametricas(CustomPrincipal pUser);

        /// <summary>
        /// Generic over any IList&lt;T&gt;, returning a System.Data DataTable.
        /// </summary>
        DataTable ConvertToDataTable<T>(IList<T> pData);

        string DescargarDatosSicronizacionParametricas();

        /// <summary>
        /// Same signature as the Api variant above, and each returns a string.
        /// </summary>
        string GuardartUltimaSincronizacionParametrica(string pNombreTablaParametrica);

        string ConsultarSincronizacionParametrica(string pNombreTablaParametrica);

        bool IsOnline();
    }
}
