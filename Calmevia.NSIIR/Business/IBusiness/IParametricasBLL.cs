/*
 * Declares the reference data read across the application: geographic catalogs, document types,
 * sectors, economic activities, verification and visit states, regionals, advisors, application
 * variables, holidays, minimum wage, and the options for acts, adjustments and visits. It also
 * pairs a Get list with a Save for factor tables, interest rates, monthly minimum wages, bank
 * accounts and non-working days, and each Save returns the entity type it receives.
 */
using CALMEVIA.Parametricas.Entity;
using CALMEVIA.Seguridad.Entity;
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Entity.Enums;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Linq;
using System;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IParametricasBLL
    {
        List<TipoCancelacion> ConsultarTipoCancelacion();

        /// <summary>
        /// pEsOnline defaults to true here, as it does on GetDiasFestivos, GetSalarioMinimo and the
        /// department-filtered ObtenerMunicipios.
        /// </summary>
        List<Departamentos> ObtenerDepartamentos(bool pEsOnline = true);

        List<TiposDocumentos> ConsultarTipoDocumento();

        /// <summary>
        /// pIdRegional must always be passed, even as null, while pCodigoRegional can be left out
        /// and then is null.
        /// </summary>
        List<Departamentos> ConsultarDepartamentosxUsuario(int? pIdRegional, string pCodigoRegional = null);

        List<NaturalezaJuridica> ConsultarSector();

        List<TipoVerificacion> ConsultarTipoVerificacion();

        TipoVerificacion ConsultarTipoVerificacionById(int pId);

        /// <summary>
        /// All three filters are optional and default to null, so a call with no arguments is
        /// valid.
        /// </summary>
        List<ActividadesEconomicas> ConsultarActividadesEconomicas(string pCodigoActividad = null, string pNombreActividad = null, int? pIdActividad = null);

        /// <summary>
        /// pIdUsuario is a nullable decimal here, unlike the long user ids taken by other
        /// contracts.
        /// </summary>
        List<Asesores> ConsultarAsesores(int? pIdRegional, decimal? pIdUsuario, string pCodigoRegional = null);

        List<EstadoVerificacion> ConsultarEstadoVerificacion();

        List<EstadoVisita> ConsultarEstadoVisita();

        List<BaseDTO> ConsultarEstadoAsignacion();

        List<BaseDTO> ObtenerAnios(int pAnioInicio, int pAnioFin);

        List<BaseDTO> ObtenerMeses();

        List<BaseDTO> ObtenerTipoReportePorcentajeVisita();

        List<DataAplicacion> GetVariables();

        /// <summary>
        /// Single-variable counterpart of GetVariables, selected by the variable's name.
        /// </summary>
        DataAplicacion GetVariable(string pNombreVariable);

        List<CODREGIONAL> GetRegionales();

        List<CODREGIONAL> GetRegionalesUsuario(Usuario pUsuario);

        List<AccionRol> GetAccionRol();

        /// <summary>
        /// In this overload pEsOnline has no default and must be passed, so ObtenerMunicipios()
        /// with no arguments cannot resolve to it.
        /// </summary>
        List<Municipios> ObtenerMunicipios(bool pEsOnline);

        /// <summary>
        /// The department can be given by nullable id or by code; pCodigoDepartamento defaults to
        /// null and pEsOnline to true. A call with one bool argument binds to the overload above,
        /// not to this one.
        /// </summary>
        List<Municipios> ObtenerMunicipios(int? pIdDepartamento, string pCodigoDepartamento = null, bool pEsOnline = true);

        List<DiaDTO> GetDiasFestivos(int pAnio, bool pEsOnline = true);

        /// <summary>
        /// Both parameters are optional, so GetSalarioMinimo() passes year 0 with pEsOnline true.
        /// </summary>
        decimal GetSalarioMinimo(int pAnio = 0, bool pEsOnline = true);

        List<BaseDTO> GetActasDocumentosVerificacion();

        List<BaseDTO> GetDocumentosRequeridosActas();

        List<RegistroParametrica> GetDocumentosRequeridosActasDescripcion();

        List<BaseDTO> GetDescripcionDocumentosRequeridosActas();

        List<FactoresBasesSalarialesBalance> GetFactoresBalance();

        FactoresBasesSalarialesBalance SaveFactoresBalance(FactoresBasesSalarialesBalance pEntity);

        List<FactoresBasesSalarialesNomina> GetFactoresNomina();

        FactoresBasesSalarialesNomina SaveFactoresNomina(FactoresBasesSalarialesNomina pEntity);

        List<FactoresBasesEjecucionPresupuestal> GetFactoresEjecucion();

        FactoresBasesEjecucionPresupuestal SaveFactoresEjecucion(FactoresBasesEjecucionPresupuestal pEntity);

        List<TasaInteres> GetTasaInteres();

        TasaInteres SaveTasaInteres(TasaInteres pEntity);

        List<SalarioMinimoMensual> GetSalarioMinimoMensual();

        SalarioMinimoMensual SaveSalarioMinimoMensual(SalarioMinimoMensual pEntity);

        List<CuentasBancariasFiscalizacion> GetCuentasBancarias();

        CuentasBancariasFiscalizacion SaveCuentasBancarias(CuentasBancariasFiscalizacion pEntity);

        List<DiasFestivos> GetDiasNoHabiles();

        DiasFestivos SaveDiasNoHabiles(DiasFestivos pEntity);

        List<BaseDTO> ObtenerEstadosSolicitud();

        List<BaseDTO> ObtenerEstadosAjuste();

        List<BaseDTO> ObtenerTiposAjuste();

        /// <summary>
        /// pIdTipoAjuste is a string defaulting to null, so the concepts can be requested without
        /// an adjustment type.
        /// </summary>
        List<BaseDTO> ObtenerConceptosAjuste(string pIdTipoAjuste = null);

        List<BaseDTO> GetLugarVisitas();

        List<BaseDTO> GetPersonalAutorizado();

        /// <summary>
        /// The options returned depend on the EnumTipoActa value passed, which is the only
        /// overload.
        /// </summary>
        List<BaseDTO> GetOrigenDeLaVerificacion(EnumTipoActa pTipoActa);
    }
}
