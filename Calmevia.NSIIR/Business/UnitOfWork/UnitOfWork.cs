/*
 * Gives business code one object through which to reach data access for each entity type and for
 * the remote services. Most members are read-only properties that call
 * RepositoryFactory.Instance.GetDefault<T>() on every read, so the factory, not this class,
 * decides whether a repository is new or reused. Three properties resolve specialised repository
 * interfaces through GetImplementation instead. The methods that return IApiRepository<T> build a
 * new ApiRepository on each call from the three service consumers created with this instance, so
 * every API repository from one UnitOfWork shares those consumers. Its only state is those
 * consumers and the last login repository.
 */
using System;
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Integrations.ServiceConsumer.IServiceConsumer;
using CALMEVIA.Parametricas.Entity;


namespace Calmevia.NSIIR.Business.UnitOfWork
{
    /// <summary>
    /// There is no explicit constructor. The field initializers below run for each new UnitOfWork,
    /// so each instance builds its own set of three service consumers, and repositories from
    /// different UnitOfWork objects do not share them.
    /// </summary>
    public class UnitOfWork
    {
        /// <summary>
        /// This is the first constructor argument of every ApiRepository built in this class. It is
        /// declared as IAIPASC but always created as the concrete
        /// Integrations.ServiceConsumer.AIPASC, so using another implementation means editing this
        /// initializer.
        /// </summary>
        private readonly IAIPASC vIMTSCOM = new Integrations.ServiceConsumer.AIPASC();
        /// <summary>
        /// This is the second constructor argument of every ApiRepository built here. It is
        /// readonly, so it stays the same object for the whole life of this UnitOfWork.
        /// </summary>
        private readonly IParametricasSC vParametricasCOM = new Integrations.ServiceConsumer.ParametricasSC();
        /// <summary>
        /// This is the third constructor argument of every ApiRepository built here. The three
        /// fields are always passed in the same order, and that order must match the ApiRepository
        /// constructor.
        /// </summary>
        private readonly ISincronizacionSC vSincronizacionSC = new Integrations.ServiceConsumer.SincronizacionSC();
        #region  Repositorios
        /// <summary>
        /// Every GetDefault getter runs the factory call on each read. A caller that needs one
        /// repository across several operations should keep the returned reference rather than
        /// reading the property again. CampoParametricasSACRepository resolves the same
        /// CamposParametricas type through the same call.
        /// </summary>
        public IRepository<CamposParametricas> CamposParametricasRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<CamposParametricas>();
            }
        }

        /// <summary>
        /// This resolves the same entity type, through the same call, as
        /// RegistrosParametricasSACRepository in the content-management region.
        /// </summary>
        public IRepository<RegistrosParametricas> RegistrosParametricasRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<RegistrosParametricas>();
            }
        }

        /// <summary>
        /// RegionalesRepository further down makes the identical GetDefault&lt;CODREGIONAL&gt;()
        /// call, so both properties reach the same repository type.
        /// </summary>
        public IRepository<CODREGIONAL> CODREGIONALRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<CODREGIONAL>();
            }
        }

        /// <summary>
        /// InformacionInexactosNuevoUGPP, InformacionInexactosUGPP and InformacionInexactos are
        /// three separate type arguments, so each of these properties reaches a different entity
        /// set.
        /// </summary>
        public IRepository<InformacionInexactosNuevoUGPP> InformacionInexactosNuevoUGPPRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<InformacionInexactosNuevoUGPP>();
            }
        }

        /// <summary>
        /// This is a separate type from HistoricoInformacionInexactoAsesor, which
        /// HistoricoInformacionInexactoAsesorRepository resolves. Choose the property by the entity
        /// type it returns.
        /// </summary>
        public IRepository<HistoricoInformacionInexactoNuevoAsesor> HistoricoInformacionInexactoNuevoAsesorRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<HistoricoInformacionInexactoNuevoAsesor>();
            }
        }

        public IRepository<InformacionInexactoConsolidadoUGPP> InformacionInexactoConsolidadoUGPPRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<InformacionInexactoConsolidadoUGPP>();
            }
        }

        /// <summary>
        /// TipoVerificacion, TipoTiempo and TiempoAsignacionVerificacionVisita are each resolved on
        /// their own. Nothing in this class links them.
        /// </summary>
        public IRepository<TipoVerificacion> TipoVerificacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<TipoVerificacion>();
            }
        }

        public IRepository<TipoTiempo> TipoTiempoRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<TipoTiempo>();
            }
        }

        public IRepository<TiempoAsignacionVerificacionVisita> TiempoAsignacionVerificacionVisitaRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<TiempoAsignacionVerificacionVisita>();
            }
        }

        /// <summary>
        /// ArchivoDatosAdicionalesRazonSocialRepository resolves a separate type. Reading this
        /// property does not load records of that type.
        /// </summary>
        public IRepository<DatosAdicionalesRazonSocial> DatosAdicionalesRazonSocialRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<DatosAdicionalesRazonSocial>();
            }
        }

        public IRepository<EstadoVerificacion> EstadoVerificacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<EstadoVerificacion>();
            }
        }

        public IRepository<ActividadesEconomicas> ActividadesEconomicasRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<ActividadesEconomicas>();
            }
        }

        public IRepository<Municipios> MunicipiosRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<Municipios>();
            }
        }

        public IRepository<TipoCancelacion> TipoCancelacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<TipoCancelacion>();
            }
        }

        public IRepository<CODSECTOR> CODSECTORRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<CODSECTOR>();
            }
        }

        public IRepository<Asesores> AsesoresRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<Asesores>();
            }
        }

        public IRepository<Departamentos> DepartamentosRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<Departamentos>();
            }
        }

        public IRepository<TiposDocumentos> TiposDocumentosRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<TiposDocumentos>();
            }
        }

        public IRepository<NaturalezaJuridica> NaturalezaJuridicaRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<NaturalezaJuridica>();
            }
        }

        /// <summary>
        /// Auditoria, EventoLog and Evento are three independent GetDefault calls. Writing through
        /// one repository does not write through the others.
        /// </summary>
        public IRepository<Auditoria> AuditoriaRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<Auditoria>();
            }
        }

        public IRepository<EventoLog> EventoLogRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<EventoLog>();
            }
        }

        public IRepository<Evento> EventoRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<Evento>();
            }
        }

        public IRepository<InformacionInexactos> InformacionInexactosRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<InformacionInexactos>();
            }
        }

        public IRepository<HistoricoInformacionInexactoAsesor> HistoricoInformacionInexactoAsesorRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<HistoricoInformacionInexactoAsesor>();
            }
        }

        public IRepository<ProgramacionVisita> ProgramacionVisitaRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<ProgramacionVisita>();
            }
        }

        public IRepository<RutaArchivo> RutaArchivoRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<RutaArchivo>();
            }
        }

        public IRepository<EstadoVisita> EstadoVisitaRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<EstadoVisita>();
            }
        }

        public IRepository<VisitaVerificacion> VisitaVerificacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<VisitaVerificacion>();
            }
        }

        public IRepository<PeriodosEmergenciaSanitaria> PeriodosEmergenciaSanitariaRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<PeriodosEmergenciaSanitaria>();
            }
        }

        /// <summary>
        /// This is a separate repository from DatosAdicionalesRazonSocialRepository. Keeping
        /// records of the two types consistent is up to the caller.
        /// </summary>
        public IRepository<ArchivoDatosAdicionalesRazonSocial> ArchivoDatosAdicionalesRazonSocialRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<ArchivoDatosAdicionalesRazonSocial>();
            }
        }

        public IRepository<FactoresBasesSalarialesBalance> FactoresBasesSalarialesBalanceRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<FactoresBasesSalarialesBalance>();
            }
        }


        /// <summary>
        /// This reaches Usuario through RepositoryFactory. LoginRepository instead builds an
        /// ApiRepository&lt;Usuario&gt; over the service consumers, so the two give different
        /// repository interfaces for the same entity.
        /// </summary>
        public IRepository<Usuario> UsuarioLoginOfflineRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<Usuario>();
            }
        }

        /// <summary>
        /// The type is fully qualified because none of the using directives import
        /// CALMEVIA.Seguridad.Entity. Removing the qualifier would stop the type from resolving.
        /// </summary>
        public IRepository<CALMEVIA.Seguridad.Entity.Rol> RolRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<CALMEVIA.Seguridad.Entity.Rol>();
            }
        }

        public IRepository<UsuarioRol> UsuarioRolRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<UsuarioRol>();
            }
        }

        /// <summary>
        /// MenuRepository, PermisosRolRepository and ModuloRepository use single-line getters, but
        /// each makes the same per-read factory call as the longer getters.
        /// </summary>
        public IRepository<Menu> MenuRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<Menu>(); }
        }

        public IRepository<PermisosRol> PermisosRolRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<PermisosRol>(); }
        }

        public IRepository<Modulo> ModuloRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<Modulo>(); }
        }


        /// <summary>
        /// This is the same call as CODREGIONALRepository, so code using either name reaches a
        /// CODREGIONAL repository.
        /// </summary>
        public IRepository<CODREGIONAL> RegionalesRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<CODREGIONAL>();
            }
        }

        /// <summary>
        /// RegionalesEmpresa and HomologacionRegionales are distinct types from CODREGIONAL, each
        /// resolved by its own GetDefault call.
        /// </summary>
        public IRepository<RegionalesEmpresa> RegionalesEmpresaRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<RegionalesEmpresa>();
            }

        }
        public IRepository<HomologacionRegionales> HomologacionRegionalesRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<HomologacionRegionales>();
            }

        }

        public IRepository<AccionRol> AccionRolRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<AccionRol>();
            }
        }

        /// <summary>
        /// EstadoFlujoDescarga, EstadoProcesoSincronizacion, TipoEstadoProcesoSincronizacion and
        /// Sincronizacion are fetched independently. Any link between their records must be kept by
        /// the code that uses them.
        /// </summary>
        public IRepository<EstadoFlujoDescarga> EstadoFlujoDescargaRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<EstadoFlujoDescarga>();
            }
        }

        public IRepository<EstadoProcesoSincronizacion> EstadoProcesoSincronizacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<EstadoProcesoSincronizacion>();
            }
        }

        public IRepository<TipoEstadoProcesoSincronizacion> TipoEstadoProcesoSincronizacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<TipoEstadoProcesoSincronizacion>();
            }
        }

        public IRepository<Sincronizacion> SincronizacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<Sincronizacion>();
            }

        }

        public IRepository<EtiquetaPlantilla> EtiquetaPlantillaRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<EtiquetaPlantilla>();
            }
        }

        /// <summary>
        /// This creates a new ApiRepository&lt;Usuario&gt; on each call and stores it in
        /// usuarioRepository before returning it. A second call replaces the stored instance, but a
        /// reference returned earlier keeps working as before.
        /// </summary>
        public IApiRepository<Usuario> LoginRepository()
        {
            usuarioRepository = new ApiRepository<Usuario>(vIMTSCOM, vParametricasCOM, vSincronizacionSC);
            return usuarioRepository;
        }

        /// <summary>
        /// This is null until LoginRepository first runs, and afterwards it holds whichever
        /// instance that method created most recently.
        /// </summary>
        private IApiRepository<Usuario> usuarioRepository;

        /// <summary>
        /// This is built exactly as in LoginRepository, but the result is not stored in
        /// usuarioRepository, so calling it leaves that field unchanged.
        /// </summary>
        public IApiRepository<Usuario> GetUsuariosRolRepository()
        {
            return new ApiRepository<Usuario>(vIMTSCOM, vParametricasCOM, vSincronizacionSC);
        }

        /// <summary>
        /// RegistroParametrica here is the type served through the API repository. It is a
        /// different type argument from the RegistrosParametricas entity that the GetDefault
        /// properties resolve.
        /// </summary>
        public IApiRepository<RegistroParametrica> ParametricasRepository()
        {
            return new ApiRepository<RegistroParametrica>(vIMTSCOM, vParametricasCOM, vSincronizacionSC);
        }

        /// <summary>
        /// TestRepository, IsOnlineRepository and InfoTablaServerApiRepository all construct an
        /// identical ApiRepository&lt;string&gt; from the same three consumers. They differ only in
        /// the method name the caller picks.
        /// </summary>
        public IApiRepository<string> TestRepository()
        {
            return new ApiRepository<string>(vIMTSCOM, vParametricasCOM, vSincronizacionSC);
        }

        public IApiRepository<string> IsOnlineRepository()
        {
            return new ApiRepository<string>(vIMTSCOM, vParametricasCOM, vSincronizacionSC);
        }

        public IApiRepository<string> InfoTablaServerApiRepository()
        {
            return new ApiRepository<string>(vIMTSCOM, vParametricasCOM, vSincronizacionSC);
        }

        /// <summary>
        /// The DTO type is fully qualified because Calmevia.NSIIR.Entity.Dtos is not among the
        /// using directives.
        /// </summary>
        public IApiRepository<Calmevia.NSIIR.Entity.Dtos.VerificacionRazonSocialDTO> RazonSocialApiRepository()
        {
            return new ApiRepository<Calmevia.NSIIR.Entity.Dtos.VerificacionRazonSocialDTO>(vIMTSCOM, vParametricasCOM, vSincronizacionSC);
        }

        #endregion

        #region Sistema de administración de contenidos

        /// <summary>
        /// This Parametricas type resolves through whichever imported namespace declares it. The
        /// two properties after it repeat the CamposParametricas and RegistrosParametricas calls
        /// made at the top of the class.
        /// </summary>
        public IRepository<Parametricas> ParametricasSACRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<Parametricas>();
            }
        }

        public IRepository<CamposParametricas> CampoParametricasSACRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<CamposParametricas>();
            }
        }

        public IRepository<RegistrosParametricas> RegistrosParametricasSACRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<RegistrosParametricas>();
            }
        }
        /// <summary>
        /// CiudadSAC and DepartamentoSAC are separate types from Municipios and Departamentos, so
        /// these repositories do not reach the same entity sets as MunicipiosRepository and
        /// DepartamentosRepository.
        /// </summary>
        public IRepository<CiudadSAC> CiudadSACRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<CiudadSAC>();
            }
        }

        public IRepository<DepartamentoSAC> DepartamentoSACRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<DepartamentoSAC>();
            }
        }

        /// <summary>
        /// PlantillaReporte and PlantillaReporteSeccion are resolved separately. Loading a template
        /// through one repository does not load its sections.
        /// </summary>
        public IRepository<PlantillaReporte> PlantillaReporteRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<PlantillaReporte>();
            }
        }

        public IRepository<PlantillaReporteSeccion> PlantillaReporteSeccionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<PlantillaReporteSeccion>();
            }
        }


        #endregion

        #region SincronizacionParametrica
        /// <summary>
        /// RegionalSAC is yet another regional type, distinct from CODREGIONAL, RegionalesEmpresa
        /// and HomologacionRegionales.
        /// </summary>
        public IRepository<RegionalSAC> RegionalSACRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<RegionalSAC>();
            }
        }
        #endregion


        /// <summary>
        /// PagosNSIR, GENPAGO and GENEMPLEADOR are independent type arguments. The property names
        /// GenPagoRepository and GenEmpleadorRepository map to the upper-case types GENPAGO and
        /// GENEMPLEADOR.
        /// </summary>
        public IRepository<PagosNSIR> PagosNSIRRepository
        {

            get
            {
                return RepositoryFactory.Instance.GetDefault<PagosNSIR>();
            }

        }
        public IRepository<GENPAGO> GenPagoRepository
        {

            get
            {
                return RepositoryFactory.Instance.GetDefault<GENPAGO>();
            }
        }
        public IRepository<GENEMPLEADOR> GenEmpleadorRepository
        {

            get
            {
                return RepositoryFactory.Instance.GetDefault<GENEMPLEADOR>();
            }
        }

        public IRepository<TipoBeneficioLey> TipoBeneficioLeyRepository
        {

            get
            {
                return RepositoryFactory.Instance.GetDefault<TipoBeneficioLey>();
            }
        }
        #region EXPORTAR
        /// <summary>
        /// This resolves SincronizacionParametrica through the factory.
        /// UltimaSincronizacionParametricaRepository below returns a string-typed ApiRepository and
        /// does not go through this repository.
        /// </summary>
        public IRepository<SincronizacionParametrica> SincronizacionParametricaRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<SincronizacionParametrica>();
            }
        }
        #endregion

        public IRepository<ExceptuarRazonSocial> ExceptuarRazonSocialRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<ExceptuarRazonSocial>();
            }
        }

        #region Exceptuar
        /// <summary>
        /// CerrarVerificacion gets a repository of its own, separate from VerVerificacion,
        /// vDatosVerificacion and AjustesVerificacion.
        /// </summary>
        public IRepository<CerrarVerificacion> CerrarVerificacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<CerrarVerificacion>();
            }
        }
        #endregion

        /// <summary>
        /// Liquidacion, LiquidacionDetalle and LiquidacionDetalleInteres are fetched independently.
        /// Writes that span them need coordinating by the caller, because this class provides no
        /// shared transaction.
        /// </summary>
        public IRepository<Liquidacion> LiquidacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<Liquidacion>();
            }
        }

        public IRepository<LiquidacionDetalle> LiquidacionDetalleRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<LiquidacionDetalle>();
            }
        }

        public IRepository<LiquidacionDetalleInteres> LiquidacionDetalleInteresRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<LiquidacionDetalleInteres>();
            }
        }

        public IRepository<InterfazContable> InterfazContableRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<InterfazContable>();
            }
        }

        /// <summary>
        /// TasaInteres and SalarioMinimoMensual are fetched like every other type. The property
        /// name SalarioMinimoRepository omits the Mensual of its type.
        /// </summary>
        public IRepository<TasaInteres> TasaInteresRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<TasaInteres>();
            }
        }

        public IRepository<SalarioMinimoMensual> SalarioMinimoRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<SalarioMinimoMensual>();
            }
        }

        /// <summary>
        /// String here is System.String, available through the using System directive. The
        /// construction is the same as in TestRepository and the other string-typed API
        /// repositories.
        /// </summary>
        public IApiRepository<string> UltimaSincronizacionParametricaRepository()
        {
            return new ApiRepository<String>(vIMTSCOM, vParametricasCOM, vSincronizacionSC);
        }

        /// <summary>
        /// The property name drops Fiscalizacion, but the repository returned is for the
        /// CuentasBancariasFiscalizacion type.
        /// </summary>
        public IRepository<CuentasBancariasFiscalizacion> CuentasBancariasRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<CuentasBancariasFiscalizacion>();
            }
        }

        /// <summary>
        /// DiasFestivos is resolved through the same per-read factory call as the other properties.
        /// </summary>
        public IRepository<DiasFestivos> DiasFestivosRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<DiasFestivos>(); }

        }

        public IRepository<InformacionInexactosUGPP> InformacionInexactosUGPPRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<InformacionInexactosUGPP>(); }

        }

        public IRepository<DataAplicacion> DataAplicacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<DataAplicacion>();
            }

        }

        /// <summary>
        /// TipoActa, TipoDocumentoActa and the joining type TipoActaTipoDocumentoActa each get
        /// their own repository. Links between acta types and document types are reached only
        /// through the third one.
        /// </summary>
        public IRepository<TipoActa> TipoActaRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<TipoActa>(); }

        }

        public IRepository<TipoDocumentoActa> TipoDocumentoActaRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<TipoDocumentoActa>(); }

        }

        public IRepository<TipoActaTipoDocumentoActa> TipoActaTipoDocumentoActaRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<TipoActaTipoDocumentoActa>(); }

        }


        /// <summary>
        /// The entity type is FactoresBasesEjecucionPresupuestal, without Salariales, so look it up
        /// by the type argument rather than by the property name.
        /// </summary>
        public IRepository<FactoresBasesEjecucionPresupuestal> FactoresBasesSalarialesEjecucionPresupuestalRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<FactoresBasesEjecucionPresupuestal>(); }


        }

        public IRepository<FactoresBasesSalarialesNomina> FactoresBasesSalarialesNominaRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<FactoresBasesSalarialesNomina>(); }

        }
        public IRepository<TextoComunicacionAportante> TextoComunicacionAportanteRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<TextoComunicacionAportante>(); }

        }


        /// <summary>
        /// The BasesSalariales types for nomina, balance and ejecucion are three separate entities.
        /// They parallel the FactoresBases types for the same three sources.
        /// </summary>
        public IRepository<BasesSalarialesNomina> BasesSalarialesNominaRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<BasesSalarialesNomina>(); }

        }

        public IRepository<BasesSalarialesBalance> BasesSalarialesBalanceRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<BasesSalarialesBalance>(); }

        }


        public IRepository<BasesSalarialesEjecucion> BasesSalarialesEjecucionRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<BasesSalarialesEjecucion>(); }

        }

        /// <summary>
        /// FactorMesBalance, FactorMesNomina and FactorMesEjecucion follow the same three-way split
        /// as the BasesSalariales properties above.
        /// </summary>
        public IRepository<FactorMesBalance> FactorMesBalanceRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<FactorMesBalance>(); }
        }

        public IRepository<FactorMesNomina> FactorMesNominaRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<FactorMesNomina>(); }
        }

        public IRepository<FactorMesEjecucion> FactorMesEjecucionRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<FactorMesEjecucion>(); }
        }

        /// <summary>
        /// This uses GetImplementation rather than GetDefault and returns the specialised
        /// ISeguimientoRepository interface. The false argument is passed to the factory unchanged.
        /// </summary>
        public ISeguimientoRepository SeguimientoRepository
        {
            get { return RepositoryFactory.Instance.GetImplementation<ISeguimientoRepository>(false); }
        }

        /// <summary>
        /// IReportesRepository comes from the same GetImplementation call with false, so its
        /// behaviour depends on the registered implementation.
        /// </summary>
        public IReportesRepository ReportesRepository
        {
            get { return RepositoryFactory.Instance.GetImplementation<IReportesRepository>(false); }
        }

        /// <summary>
        /// IFuncionariosRepository is the third interface resolved through GetImplementation with
        /// the false flag. The remaining properties go back to GetDefault.
        /// </summary>
        public IFuncionariosRepository FuncionariosRepository
        {
            get { return RepositoryFactory.Instance.GetImplementation<IFuncionariosRepository>(false); }
        }

        /// <summary>
        /// VerPresunto, VerAgenda and VerVerificacion are generic IRepository types, reached
        /// through GetDefault just like ordinary entities.
        /// </summary>
        public IRepository<VerPresunto> VerPresuntoRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<VerPresunto>(); }
        }

        public IRepository<VerAgenda> VerAgendaRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<VerAgenda>(); }
        }

        public IRepository<VerVerificacion> VerVerificacionRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<VerVerificacion>(); }
        }

        /// <summary>
        /// Traslado is fully qualified to the Entities namespace, so it binds to that type
        /// regardless of the other imported namespaces.
        /// </summary>
        public IRepository<Calmevia.NSIIR.Entity.Entities.Traslado> TrasladoRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<Calmevia.NSIIR.Entity.Entities.Traslado>(); }
        }

        /// <summary>
        /// vTotalesPorLiquidacion and vDatosVerificacion keep their lower-case v prefix in both the
        /// type name and the property name.
        /// </summary>
        public IRepository<vTotalesPorLiquidacion> vTotalesPorLiquidacionRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<vTotalesPorLiquidacion>(); }
        }

        public IRepository<vDatosVerificacion> vDatosVerificacionRepository
        {
            get { return RepositoryFactory.Instance.GetDefault<vDatosVerificacion>(); }
        }

        /// <summary>
        /// AjustesVerificacion and ArchivoAjustesVerificacion are resolved separately, so records
        /// of each type are read and saved through their own repository.
        /// </summary>
        public IRepository<AjustesVerificacion> AjustesVerificacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<AjustesVerificacion>();
            }
        }


        public IRepository<ArchivoAjustesVerificacion> ArchivoAjustesVerificacionRepository
        {
            get
            {
                return RepositoryFactory.Instance.GetDefault<ArchivoAjustesVerificacion>();
            }
        }
    }
}
