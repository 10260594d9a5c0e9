/*
 * Sets up an Entity Framework 6 context for a desktop database. It holds lookup tables
 * (departments, municipalities, economic activities, document types), company data, salary-base
 * factors, visit scheduling and verification, inexact-information records, payments and
 * liquidations. The caller passes in the DbConnection and decides whether disposing the context
 * also disposes the connection. The Copy helpers move rows from repositories or lists into this
 * context's sets as Added entities, which are inserted only when SaveChanges runs. OnModelCreating
 * shapes the schema: it ignores many navigation properties so tables map flat, fixes string,
 * decimal and date column types, and keeps a few explicit relationships.
 */
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using CALMEVIA.Parametricas.Entity;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace Calmevia.NSIIR.DataAccess
{
    /// <summary>
    /// Each DbSet below exposes one mapped table. EF6 builds and caches the model for this context
    /// type the first time it is used, so a change to OnModelCreating takes effect only in a new
    /// process.
    /// </summary>
    public class DorveniaDesktopContext : DbContext
    {
        /// <summary>
        /// With contextOwnsConnection true, disposing the context also disposes conn. Pass false
        /// when the same connection object must stay usable after this context is disposed.
        /// </summary>
        public DorveniaDesktopContext(DbConnection conn, bool contextOwnsConnection) : base(conn, contextOwnsConnection)
        {
            // Because lazy loading is off, navigation properties that stay mapped (the
            // relationship sections in OnModelCreating) remain unloaded after a query. They are
            // filled only through Include or an explicit load.
            Configuration.LazyLoadingEnabled = false;
            // Without proxies, entities are plain instances of their own classes. Changes are
            // found by snapshot comparison when DetectChanges or SaveChanges runs, and lazy
            // loading could not work anyway because it relies on proxies.
            Configuration.ProxyCreationEnabled = false;
        }

        /// <summary>
        /// DepartamentoSAC and CiudadSAC are mapped without a link between them: OnModelCreating
        /// ignores the navigation in both directions.
        /// </summary>
        public DbSet<DepartamentoSAC> DepartamentosSAC { get; set; }

        /// <summary>
        /// Ciudades del SAC
        /// </summary>
        public DbSet<CiudadSAC> CiudadesSAC { get; set; }
        /// <summary>
        /// Regionales del SAC
        /// </summary>
        public DbSet<RegionalSAC> RegionalesSAC { get; set; }

        /// <summary>
        /// Sections, divisions and activities map as three separate tables. Their navigations to
        /// each other are ignored, so callers relate them only through key values.
        /// </summary>
        public DbSet<ActividadesEconomicasSecciones> ActividadesEconomicasSecciones { get; set; }

        public DbSet<ActividadesEconomicasDivisiones> ActividadesEconomicasDivisiones { get; set; }

        public DbSet<ActividadesEconomicas> ActividadesEconomicas { get; set; }

        public DbSet<DataAplicacion> DataAplicaciones { get; set; }

        public DbSet<Departamentos> Departamentos { get; set; }

        public DbSet<Municipios> Municipios { get; set; }

        public DbSet<DiasFestivos> DiasFestivos { get; set; }

        public DbSet<Empresas> Empresas { get; set; }

        public DbSet<EstadoVerificacion> EstadosVerificacion { get; set; }

        public DbSet<EstadoVisita> EstadosVisita { get; set; }

        public DbSet<NaturalezaJuridica> NaturalezaJuridica { get; set; }

        public DbSet<TipoCancelacion> TiposCancelacion { get; set; }

        public DbSet<TiposDocumentos> TiposDocumentos { get; set; }

        public DbSet<TipoTiempo> TiposTiempo { get; set; }

        public DbSet<TipoVerificacion> TiposVerificacion { get; set; }

        public DbSet<CODREGIONAL> CODREGIONALES { get; set; }

        public DbSet<CODSECTOR> CODSECTORES { get; set; }
        public DbSet<TasaInteres> TasasInteres { get; set; }

        public DbSet<Asesores> Asesores { get; set; }

        public DbSet<TiempoAsignacionVerificacionVisita> TiempoAsignacionVerificacionVisita { get; set; }
        public DbSet<DatosAdicionalesRazonSocial> DatosAdicionalesRazonSocial { get; set; }
        public DbSet<FactoresBasesSalarialesNomina> FactoresBasesSalarialesNomina { get; set; }
        public DbSet<FactoresBasesSalarialesBalance> FactoresBasesSalarialesBalance { get; set; }
        public DbSet<FactoresBasesEjecucionPresupuestal> FactoresBasesEjecucionPresupuestal { get; set; }
        /// <summary>
        /// Each BasesSalariales set points to its factor row through a required foreign-key column
        /// that is named in OnModelCreating. The FactorMes sets, in contrast, have their factor
        /// navigation ignored.
        /// </summary>
        public DbSet<BasesSalarialesNomina> BasesSalarialesNomina { get; set; }
        public DbSet<BasesSalarialesBalance> BasesSalarialesBalance { get; set; }
        public DbSet<BasesSalarialesEjecucion> BasesSalarialesEjecucion { get; set; }
        public DbSet<FactorMesNomina> FactorMesNomina { get; set; }
        public DbSet<FactorMesBalance> FactorMesBalance { get; set; }
        public DbSet<FactorMesEjecucion> FactorMesEjecucion { get; set; }
        /// <summary>
        /// ProgramacionVisita and VisitaVerificacion have their navigations to each other ignored,
        /// so relating a visit to its schedule takes an explicit query on their id columns.
        /// </summary>
        public DbSet<ProgramacionVisita> ProgramacionVisita { get; set; }
        public DbSet<VisitaVerificacion> VisitaVerificacion { get; set; }
        /// <summary>
        /// In this group only two relationships stay mapped, and neither cascades deletes:
        /// InformacionInexactosUGPP to InformacionInexactos, and InformacionInexactos to
        /// HistoricoInformacionInexactoAsesor.
        /// </summary>
        public DbSet<InformacionInexactoConsolidadoUGPP> InformacionInexactoConsolidadoUGPP { get; set; }
        public DbSet<InformacionInexactosUGPP> InformacionInexactosUGPP { get; set; }
        public DbSet<HistoricoInformacionInexactoAsesor> HistoricoInformacionInexactoAsesor { get; set; }
        public DbSet<HistoricoInformacionInexactoNuevoAsesor> HistoricoInformacionInexactoNuevoAsesor { get; set; }
        public DbSet<InformacionInexactos> InformacionInexactos { get; set; }
        public DbSet<InformacionInexactosNuevoUGPP> InformacionInexactosNuevoUGPP { get; set; }
        public DbSet<PagosNSIR> PagosNSIR { get; set; }
        /// <summary>
        /// Liquidacion and LiquidacionDetalle form the only relationship in this context that turns
        /// on cascade delete explicitly.
        /// </summary>
        public DbSet<Liquidacion> Liquidacion { get; set; }
        public DbSet<LiquidacionDetalle> LiquidacionDetalle { get; set; }
        /// <summary>
        /// A DTO class is mapped here as a table. It gets no configuration beyond conventions, so
        /// its key and column names come from the class itself.
        /// </summary>
        public DbSet<FuncionariosDesktopDTO> Funcionarios { get; set; }
        /// <summary>
        /// Queues as Added every row that the repository's parameterless FindBy returns. Nothing is
        /// inserted until a later SaveChanges on this context.
        /// </summary>
        public void Copy<T>(IRepository<T> from, DbSet<T> to)
           where T : class
        {
            // ToList runs the source query to the end before AddRange, so this context starts
            // tracking only after the repository's query has finished. AddRange then runs change
            // detection once for the whole batch rather than once per entity.
            to.AddRange(from.FindBy().ToList());
        }
        /// <summary>
        /// Works like Copy but hands pFilter to FindBy. A null pFilter is forwarded as null, and
        /// the repository decides which rows that selects.
        /// </summary>
        public void CopyBy<T>(IRepository<T> pFrom, DbSet<T> pTo, Expression<Func<T, bool>> pFilter = null)
            where T : class
        {
            pTo.AddRange(pFrom.FindBy(pFilter).ToList());
        }

        /// <summary>
        /// Adds objects that are already in memory without running any query. An empty list adds
        /// nothing. Each object stays tracked as Added until SaveChanges inserts it.
        /// </summary>
        public void CopyList<T>(List<T> pFrom, DbSet<T> pTo)
           where T : class
        {
            pTo.AddRange(pFrom);
        }

        /// <summary>
        /// Configuration is grouped by entity in regions. Ignore removes a property from the model,
        /// so EF neither reads nor writes it and infers no relationship or foreign key from it.
        /// HasPrecision together with HasColumnType("decimal") gives a fixed decimal(precision,
        /// scale) column. IsUnicode(false) makes a string column non-Unicode, and the NoUnicode
        /// helper is called once per property in the same places.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder pMb)
        {
            #region [DepartamentoSAC]

            // Each keyed entity first passes its key to GeneratedOptionNone. The sections without
            // that call (BasesSalariales, FactorMes, PagosNSIR, Liquidacion, LiquidacionDetalle
            // and FuncionariosDesktopDTO) take their key from conventions or attributes on the
            // class.
            pMb.GeneratedOptionNone<DepartamentoSAC>(t => t.IdRegistro);
            // Because CiudadSAC is ignored, EF never fills it when a department is read and never
            // inserts cities attached to it on SaveChanges.
            pMb.Entity<DepartamentoSAC>()
                .Ignore(t => t.CiudadSAC);

            // UsuarioCrea is the only DepartamentoSAC property passed to NoUnicode. Its other
            // string columns keep the default mapping.
            pMb.NoUnicode<DepartamentoSAC>(e => e.UsuarioCrea);
            #endregion

            #region [CiudadSAC]

            pMb.GeneratedOptionNone<CiudadSAC>(t => t.IdRegistro);
            pMb.Entity<CiudadSAC>()
                .Ignore(t => t.DepartamentoSAC);

            pMb.NoUnicode<CiudadSAC>(e => e.CodigoDepartamento);
            pMb.NoUnicode<CiudadSAC>(e => e.UsuarioCrea);

            #endregion

            #region[RegionalSAC]

            pMb.GeneratedOptionNone<RegionalSAC>(t => t.IdRegistro);
            pMb.NoUnicode<RegionalSAC>(e => e.UsuarioCrea);

            #endregion

            #region [ActividadesEconomicasSecciones]
            pMb.GeneratedOptionNone<ActividadesEconomicasSecciones>(t => t.IdSeccion);
            pMb.Entity<ActividadesEconomicasSecciones>()
                .Ignore(t => t.ActividadesEconomicasDivisiones);

            #endregion

            #region [ActividadesEconomicasDivisiones]
            pMb.GeneratedOptionNone<ActividadesEconomicasDivisiones>(t => t.IdDivision);
            // Divisions drop both their link up to the section and their link down to activities,
            // so this model creates no foreign key from divisions in either direction.
            pMb.Entity<ActividadesEconomicasDivisiones>()
                .Ignore(t => t.ActividadesEconomicas)
                .Ignore(t => t.ActividadesEconomicasSecciones);
            #endregion

            #region [ActividadesEconomicas]

            pMb.GeneratedOptionNone<ActividadesEconomicas>(t => t.IdActividadEconomica);
            // Both ends of each link are ignored here: DatosAdicionalesRazonSocial and
            // InformacionInexactosNuevoUGPP ignore their ActividadesEconomicas navigation as well.
            // If only one end were ignored, EF would still map the other end as a one-way
            // relationship.
            pMb.Entity<ActividadesEconomicas>()
                .Ignore(t => t.DatosAdicionalesRazonSocial)
                .Ignore(t => t.InformacionInexactosNuevoUGPP);

            pMb.NoUnicode<ActividadesEconomicas>(e => e.CodigoActividadEconomica);
            pMb.NoUnicode<ActividadesEconomicas>(e => e.NombreActividadEconomica);
            pMb.NoUnicode<ActividadesEconomicas>(e => e.CodigoActividadEconomicaCALMEVIA);
            pMb.NoUnicode<ActividadesEconomicas>(e => e.Usuario);
            #endregion

            #region [DataAplicacion]
            pMb.GeneratedOptionNone<DataAplicacion>(t => t.IdVariableGenerica);

            // The store type name DateTime is set explicitly here, as for the other date
            // properties below, so the column type does not depend on the provider's default for
            // System.DateTime.
            pMb.Entity<DataAplicacion>()
                .Property(e => e.FechaCrea).HasColumnType("DateTime");
            pMb.NoUnicode<DataAplicacion>(e => e.NombreVariable);
            pMb.NoUnicode<DataAplicacion>(e => e.Descripcion);
            pMb.NoUnicode<DataAplicacion>(e => e.UsuarioCrea);
            pMb.NoUnicode<DataAplicacion>(e => e.UsuarioModifica);

            #endregion

            #region [Departamentos]

            pMb.GeneratedOptionNone<Departamentos>(t => t.IdDepartamento);
            // Departamentos ignores Municipios and Municipios ignores Departamentos.
            // CodigoDepartamento, which both entities carry, therefore has to be matched by value
            // in queries.
            pMb.Entity<Departamentos>()
                .Ignore(t => t.Municipios);

            pMb.NoUnicode<Departamentos>(e => e.CodigoDepartamento);
            pMb.NoUnicode<Departamentos>(e => e.NombreDepartamento);
            pMb.NoUnicode<Departamentos>(e => e.Usuario);

            #endregion

            #region [Municipios]

            pMb.GeneratedOptionNone<Municipios>(t => t.IdMunicipio);
            // Empresas also ignores Municipios and RegionalesEmpresa, so companies and
            // municipalities are not related anywhere in this model.
            pMb.Entity<Municipios>()
                .Ignore(t => t.Departamentos)
                .Ignore(t => t.Empresas)
                .Ignore(t => t.RegionalesEmpresa);

            pMb.NoUnicode<Municipios>(e => e.CodigoDepartamento);
            pMb.NoUnicode<Municipios>(e => e.CodigoMunicipio);
            pMb.NoUnicode<Municipios>(e => e.NombreMunicipio);
            pMb.NoUnicode<Municipios>(e => e.Usuario);

            #endregion

            #region [DiasFestivos]
            pMb.GeneratedOptionNone<DiasFestivos>(t => t.IdRegistro);
            #endregion

            #region [Empresas]

            pMb.GeneratedOptionNone<Empresas>(t => t.IdEmpresa);
            pMb.Entity<Empresas>()
                .Ignore(t => t.Municipios)
                .Ignore(t => t.RegionalesEmpresa);

            pMb.NoUnicode<Empresas>(e => e.NumeroDocumento);
            pMb.NoUnicode<Empresas>(e => e.NombreEmpresa);
            pMb.NoUnicode<Empresas>(e => e.Direccion);
            pMb.NoUnicode<Empresas>(e => e.Telefono);
            pMb.NoUnicode<Empresas>(e => e.Fax);
            pMb.NoUnicode<Empresas>(e => e.CorreoElectronico);
            pMb.NoUnicode<Empresas>(e => e.PaginaWeb);
            pMb.NoUnicode<Empresas>(e => e.NumeroDocumentoRepresentanteLegal);
            pMb.NoUnicode<Empresas>(e => e.NombreRepresentanteLegal);
            pMb.NoUnicode<Empresas>(e => e.Usuario);

            #endregion

            #region [EstadoVerificacion]

            pMb.GeneratedOptionNone<EstadoVerificacion>(t => t.IdEstadoVerificacion);
            pMb.Entity<EstadoVerificacion>();

            pMb.NoUnicode<EstadoVerificacion>(e => e.NombreEstadoVerificacion);

            #endregion

            #region [EstadoVisita]

            pMb.GeneratedOptionNone<EstadoVisita>(t => t.IdEstadoVisita);
            pMb.Entity<EstadoVisita>()
                .Ignore(t => t.VisitaVerificacion);

            pMb.NoUnicode<EstadoVisita>(e => e.NombreEstadoVisita);

            #endregion

            #region [NaturalezaJuridica]

            pMb.GeneratedOptionNone<NaturalezaJuridica>(t => t.IdNaturalezaJuridica);
            pMb.Entity<NaturalezaJuridica>()
                .Ignore(t => t.DatosAdicionalesRazonSocial)
                .Ignore(t => t.InformacionInexactosNuevoUGPP);

            pMb.NoUnicode<NaturalezaJuridica>(e => e.CodigoNaturalezaJuridica);
            pMb.NoUnicode<NaturalezaJuridica>(e => e.NombreNaturalezaJuridica);
            pMb.NoUnicode<NaturalezaJuridica>(e => e.Usuario);

            #endregion

            #region [TipoCancelacion]

            pMb.GeneratedOptionNone<TipoCancelacion>(t => t.IdTipoCancelacion);
            pMb.Entity<TipoCancelacion>()
                .Ignore(t => t.VisitaVerificacion);

            #endregion


            #region [TiposDocumentos]

            pMb.GeneratedOptionNone<TiposDocumentos>(t => t.IdTipoDocumento);
            // TiposDocumentos has two collections pointing at InformacionInexactosNuevoUGPP, one
            // with and one without the 1 suffix. They pair with the TiposDocumentos and
            // TiposDocumentos1 navigations ignored on that entity, and with all four ignored
            // neither link is mapped.
            pMb.Entity<TiposDocumentos>()
                .Ignore(t => t.InformacionInexactosNuevoUGPP)
                .Ignore(t => t.InformacionInexactosNuevoUGPP1);

            pMb.NoUnicode<TiposDocumentos>(e => e.CodigoTipoDocumento);
            pMb.NoUnicode<TiposDocumentos>(e => e.NombreTipoDocumento);
            pMb.NoUnicode<TiposDocumentos>(e => e.Usuario);
            #endregion

            #region [TipoTiempo]

            pMb.GeneratedOptionNone<TipoTiempo>(t => t.IdTipoTiempo);
            pMb.Entity<TipoTiempo>()
                .Ignore(t => t.TiempoAsignacionVerificacionVisita);

            pMb.NoUnicode<TipoTiempo>(e => e.UsuarioCreaSync);
            pMb.NoUnicode<TipoTiempo>(e => e.UsuarioModificaSync);

            // The Sync id and Sync user-name columns are passed to NoUnicode, while the numeric
            // user ids below are given decimal types.
            pMb.NoUnicode<TipoTiempo>(e => e.IdTipoTiempoSync);
            // HasPrecision(10, 0) combined with the later HasColumnType("decimal") call gives
            // decimal(10,0). That is up to ten digits and no fraction, so the largest
            // CodigoTipoTiempo the column holds is 9,999,999,999.
            pMb.Entity<TipoTiempo>()
                .Property(e => e.CodigoTipoTiempo).HasPrecision(10, 0);
            // The four user-id columns become decimal(18,0): whole numbers of up to 18 digits,
            // with no digits after the decimal point.
            pMb.Entity<TipoTiempo>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<TipoTiempo>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);
            pMb.Entity<TipoTiempo>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<TipoTiempo>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            // HasColumnType is repeated for each property that already has a precision. EF keeps
            // both settings, so the order of the two calls does not matter.
            pMb.Entity<TipoTiempo>()
                .Property(e => e.CodigoTipoTiempo)
                .HasColumnType("decimal");
            pMb.Entity<TipoTiempo>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<TipoTiempo>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");
            pMb.Entity<TipoTiempo>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<TipoTiempo>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");
            #endregion

            #region [TipoVerificacion]

            pMb.GeneratedOptionNone<TipoVerificacion>(t => t.IdTipoVerificacion);
            // EtiquetaPlantilla, PlantillaReporte and TextoComunicacionAportante are ignored along
            // with the navigations. Whatever these properties hold in memory is never read from or
            // written to the table.
            pMb.Entity<TipoVerificacion>()
                .Ignore(t => t.EtiquetaPlantilla)
                .Ignore(t => t.PlantillaReporte)
                .Ignore(t => t.TiempoAsignacionVerificacionVisita)
                .Ignore(t => t.TextoComunicacionAportante)
                .Ignore(t => t.InformacionInexactosNuevoUGPP)
                .Ignore(t => t.VisitaVerificacion);

            pMb.NoUnicode<TipoVerificacion>(e => e.UsuarioCreaSync);
            pMb.NoUnicode<TipoVerificacion>(e => e.UsuarioModificaSync);
            pMb.NoUnicode<TipoVerificacion>(e => e.IdTipoVerificacionSync);
            // Codigo follows the same pattern as CodigoTipoTiempo: decimal(10,0), with a maximum
            // of 9,999,999,999.
            pMb.Entity<TipoVerificacion>()
                .Property(e => e.Codigo).HasPrecision(10, 0);
            pMb.Entity<TipoVerificacion>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<TipoVerificacion>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);
            pMb.Entity<TipoVerificacion>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<TipoVerificacion>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<TipoVerificacion>()
                 .Property(e => e.Codigo)
                 .HasColumnType("decimal");
            pMb.Entity<TipoVerificacion>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<TipoVerificacion>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");
            pMb.Entity<TipoVerificacion>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<TipoVerificacion>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");

            #endregion

            #region [CODREGIONAL]

            pMb.GeneratedOptionNone<CODREGIONAL>(t => t.CODREG);
            pMb.NoUnicode<CODREGIONAL>(e => e.CODREG);
            pMb.NoUnicode<CODREGIONAL>(e => e.NOMREG);
            pMb.NoUnicode<CODREGIONAL>(e => e.ACTIVA);
            pMb.NoUnicode<CODREGIONAL>(e => e.DIRECTOR);
            pMb.NoUnicode<CODREGIONAL>(e => e.DIRECCION);
            pMb.NoUnicode<CODREGIONAL>(e => e.TELEF);

            #endregion

            #region [CODSECTOR]

            pMb.GeneratedOptionNone<CODSECTOR>(t => t.SECTOR);
            // CODREG on CODSECTOR gets the decimal column type but no HasPrecision call, so it
            // keeps EF6's default decimal precision of (18,2).
            pMb.Entity<CODSECTOR>()
               .Property(e => e.CODREG).HasColumnType("decimal");
            #endregion

            #region [TasaInteres]

            pMb.GeneratedOptionNone<TasaInteres>(t => t.IdTasaInteres);
            pMb.Entity<TasaInteres>();

            #endregion

            #region [Asesores]
            pMb.GeneratedOptionNone<Asesores>(t => t.IdAsesor);
            // Together with the HasColumnType call below, this makes IdUsuarioAsesor a
            // decimal(18,0) column.
            pMb.Entity<Asesores>()
                .Property(e => e.IdUsuarioAsesor).HasPrecision(18, 0);

            pMb.Entity<Asesores>()
               .Property(e => e.IdUsuarioAsesor).HasColumnType("decimal");
            #endregion

            #region [TiempoAsignacionVerificacionVisita]

            pMb.GeneratedOptionNone<TiempoAsignacionVerificacionVisita>(t => t.IdTiempoAsignacionVerificacionVisita);

            pMb.NoUnicode<TiempoAsignacionVerificacionVisita>(e => e.UsuarioCreaSync);
            pMb.NoUnicode<TiempoAsignacionVerificacionVisita>(e => e.UsuarioModificaSync);
            pMb.NoUnicode<TiempoAsignacionVerificacionVisita>(e => e.IdTiempoAsignacionVerificacionVisitaSync);
            pMb.Entity<TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);
            pMb.Entity<TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<TiempoAsignacionVerificacionVisita>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");
            pMb.Entity<TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");
            #endregion

            #region [DatosAdicionalesRazonSocial]

            pMb.GeneratedOptionNone<DatosAdicionalesRazonSocial>(t => t.IdDatosAdicionalesRazonSocial);

            // Besides three navigations, ArchivoDatosAdicionalesRazonSocial is ignored, so that
            // member stays out of the table entirely.
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Ignore(t => t.ActividadesEconomicas)
                .Ignore(t => t.NaturalezaJuridica)
                .Ignore(t => t.ArchivoDatosAdicionalesRazonSocial)
                .Ignore(t => t.InformacionInexactoConsolidadoUGPP);

            pMb.NoUnicode<DatosAdicionalesRazonSocial>(e => e.IdDatosAdicionalesRazonSocialSync);
            pMb.NoUnicode<DatosAdicionalesRazonSocial>(e => e.IdInformacionInexactoConsolidadoUGPPSync);
            pMb.NoUnicode<DatosAdicionalesRazonSocial>(e => e.Cargo);
            pMb.NoUnicode<DatosAdicionalesRazonSocial>(e => e.PersonalAutorizado);
            pMb.NoUnicode<DatosAdicionalesRazonSocial>(e => e.UsuarioCreaSync);
            pMb.NoUnicode<DatosAdicionalesRazonSocial>(e => e.UsuarioModificaSync);
            // NumeroEmpleados ends up as decimal(15,0): whole numbers up to 999,999,999,999,999.
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Property(e => e.NumeroEmpleados).HasPrecision(15, 0);
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<DatosAdicionalesRazonSocial>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");
            // AgregarTelefono gets the decimal type without a precision call. EF6's default of
            // (18,2) therefore applies, unlike the scale-0 columns around it.
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Property(e => e.AgregarTelefono)
                .HasColumnType("decimal");
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Property(e => e.NumeroEmpleados)
                .HasColumnType("decimal");
            // FechaCamaraComercio uses the same explicit DateTime store type as the other date
            // columns.
            pMb.Entity<DatosAdicionalesRazonSocial>()
                .Property(e => e.FechaCamaraComercio).HasColumnType("DateTime");
            #endregion

            #region [FactoresBasesSalarialesNomina]

            // All three Factores sections give Codigo decimal(10,0) and the four Crea/Modifica
            // user ids (Server and Sync) decimal(18,0). None of these three factor sections
            // ignores any navigation.
            pMb.GeneratedOptionNone<FactoresBasesSalarialesNomina>(t => t.IdFactoresBasesSalarialesNomina);

            pMb.Entity<FactoresBasesSalarialesNomina>()
                .Property(e => e.Codigo).HasPrecision(10, 0);
            pMb.Entity<FactoresBasesSalarialesNomina>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<FactoresBasesSalarialesNomina>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<FactoresBasesSalarialesNomina>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<FactoresBasesSalarialesNomina>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);

            pMb.Entity<FactoresBasesSalarialesNomina>()
                 .Property(e => e.Codigo)
                 .HasColumnType("decimal");
            pMb.Entity<FactoresBasesSalarialesNomina>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<FactoresBasesSalarialesNomina>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");
            pMb.Entity<FactoresBasesSalarialesNomina>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<FactoresBasesSalarialesNomina>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");
            #endregion

            #region [FactoresBasesSalarialesBalance]

            pMb.GeneratedOptionNone<FactoresBasesSalarialesBalance>(t => t.IdFactoresBasesSalarialesBalance);

            pMb.Entity<FactoresBasesSalarialesBalance>()
                .Property(e => e.Codigo).HasPrecision(10, 0);
            pMb.Entity<FactoresBasesSalarialesBalance>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<FactoresBasesSalarialesBalance>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<FactoresBasesSalarialesBalance>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<FactoresBasesSalarialesBalance>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);

            pMb.Entity<FactoresBasesSalarialesBalance>()
                 .Property(e => e.Codigo)
                 .HasColumnType("decimal");
            pMb.Entity<FactoresBasesSalarialesBalance>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<FactoresBasesSalarialesBalance>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");
            pMb.Entity<FactoresBasesSalarialesBalance>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<FactoresBasesSalarialesBalance>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");
            #endregion

            #region [FactoresBasesEjecucionPresupuestal]

            pMb.GeneratedOptionNone<FactoresBasesEjecucionPresupuestal>(t => t.IdFactoresBasesEjecucionPresupuestal);

            // Of the three factor tables, only this one also passes its Sync user-name columns to
            // NoUnicode.
            pMb.NoUnicode<FactoresBasesEjecucionPresupuestal>(e => e.UsuarioCreaSync);
            pMb.NoUnicode<FactoresBasesEjecucionPresupuestal>(e => e.UsuarioModificaSync);
            pMb.Entity<FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.Codigo).HasPrecision(10, 0);
            pMb.Entity<FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);

            pMb.Entity<FactoresBasesEjecucionPresupuestal>()
                 .Property(e => e.Codigo)
                 .HasColumnType("decimal");
            pMb.Entity<FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<FactoresBasesEjecucionPresupuestal>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");
            pMb.Entity<FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");

            #endregion

            #region [BasesSalarialesNomina]

            // This is a required relationship with no inverse collection and no foreign-key
            // property. MapKey names the column IdFactoresBasesSalarialesNomina, which EF creates
            // and fills from the referenced factor's key. The column is non-nullable. With no
            // WillCascadeOnDelete call, the EF6 convention for required one-to-many relationships
            // turns cascade delete on, so deleting a factor also deletes its bases rows.
            pMb.Entity<BasesSalarialesNomina>()
                .HasRequired(e => e.FactoresBasesSalarialesNomina)
                .WithMany()
                .Map(e => e.MapKey("IdFactoresBasesSalarialesNomina"));
            #endregion

            #region [BasesSalarialesBalance]

            // This uses the same pattern for balance bases, with the foreign-key column
            // IdFactoresBasesSalarialesBalance.
            pMb.Entity<BasesSalarialesBalance>()
                .HasRequired(e => e.FactoresBasesSalarialesBalance)
                .WithMany()
                .Map(e => e.MapKey("IdFactoresBasesSalarialesBalance"));
            #endregion

            #region [BasesSalarialesEjecucion]

            // The navigation is named FactoresBasesSalarialesEjecucion, but the column is
            // IdFactoresBasesEjecucionPresupuestal, after the key of
            // FactoresBasesEjecucionPresupuestal. Renaming the property leaves the column name
            // unchanged.
            pMb.Entity<BasesSalarialesEjecucion>()
                .HasRequired(e => e.FactoresBasesSalarialesEjecucion)
                .WithMany()
                .Map(e => e.MapKey("IdFactoresBasesEjecucionPresupuestal"));

            #endregion

            #region [FactorMes]

            // The FactorMes entities drop their navigation to the factor tables, so unlike the
            // bases tables they have no mapped relationship to them. Any factor id they carry is
            // an ordinary column.
            pMb.Entity<FactorMesNomina>()
                .Ignore(t => t.FactoresBasesSalarialesNomina);

            pMb.Entity<FactorMesBalance>()
                .Ignore(t => t.FactoresBasesSalarialesBalance);

            pMb.Entity<FactorMesEjecucion>()
                .Ignore(t => t.FactoresBasesEjecucionPresupuestal);

            #endregion

            #region [ProgramacionVisita]

            pMb.GeneratedOptionNone<ProgramacionVisita>(t => t.IdProgramacionVisita);

            // HoraInicial and HoraFinal are ignored here because their Ticks counterparts are
            // mapped below under those same column names.
            pMb.Entity<ProgramacionVisita>()
                .Ignore(t => t.Evento)
                .Ignore(t => t.InformacionInexactoConsolidadoUGPP)
                .Ignore(t => t.VisitaVerificacion)
                .Ignore(t => t.HoraInicial)
                .Ignore(t => t.HoraFinal);

            pMb.NoUnicode<ProgramacionVisita>(e => e.IdProgramacionVisitaSync);
            pMb.NoUnicode<ProgramacionVisita>(e => e.IdInformacionInexactoConsolidadoUGPPSync);
            pMb.Entity<ProgramacionVisita>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<ProgramacionVisita>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<ProgramacionVisita>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<ProgramacionVisita>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);
            pMb.Entity<ProgramacionVisita>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<ProgramacionVisita>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");
            pMb.Entity<ProgramacionVisita>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<ProgramacionVisita>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");

            // Fecha uses the explicit DateTime store type.
            pMb.Entity<ProgramacionVisita>()
                .Property(e => e.Fecha).HasColumnType("DateTime");

            // HoraInicialTicks is stored in the column named HoraInicial. Reads and writes of that
            // time go only through the Ticks property. Mapping the HoraInicial property as well
            // would put two properties on one column name.
            pMb.Entity<ProgramacionVisita>()
                .Property(e => e.HoraInicialTicks)
                .HasColumnName("HoraInicial");

            // The same applies here: HoraFinalTicks fills the HoraFinal column, and the ignored
            // HoraFinal property is never persisted.
            pMb.Entity<ProgramacionVisita>()
                .Property(e => e.HoraFinalTicks)
                .HasColumnName("HoraFinal");
            #endregion

            #region [VisitaVerificacion]

            pMb.GeneratedOptionNone<VisitaVerificacion>(t => t.IdVisitaVerificacion);

            // All four of this entity's configured navigations are ignored, including
            // ProgramacionVisita, so no foreign key to the schedule table is inferred.
            // IdProgramacionVisitaSync is an ordinary column.
            pMb.Entity<VisitaVerificacion>()
                .Ignore(t => t.EstadoVisita)
                .Ignore(t => t.TipoCancelacion)
                .Ignore(t => t.TipoVerificacion)
                .Ignore(t => t.ProgramacionVisita);

            pMb.NoUnicode<VisitaVerificacion>(e => e.IdVisitaVerificacionSync);
            pMb.NoUnicode<VisitaVerificacion>(e => e.IdProgramacionVisitaSync);
            pMb.NoUnicode<VisitaVerificacion>(e => e.UsuarioCreaSync);
            pMb.NoUnicode<VisitaVerificacion>(e => e.UsuarioModificaSync);
            // NumeroVerificacion becomes decimal(13,0), so its largest value is 9,999,999,999,999.
            pMb.Entity<VisitaVerificacion>()
                .Property(e => e.NumeroVerificacion).HasPrecision(13, 0);
            pMb.Entity<VisitaVerificacion>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<VisitaVerificacion>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<VisitaVerificacion>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<VisitaVerificacion>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);
            pMb.Entity<VisitaVerificacion>()
                .Property(e => e.NumeroVerificacion)
                .HasColumnType("decimal");
            pMb.Entity<VisitaVerificacion>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<VisitaVerificacion>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");
            pMb.Entity<VisitaVerificacion>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<VisitaVerificacion>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");

            #endregion

            #region [InformacionInexactoConsolidadoUGPP]

            pMb.GeneratedOptionNone<InformacionInexactoConsolidadoUGPP>(t => t.IdInformacionInexactoConsolidadoUGPP);

            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
                .Ignore(t => t.DatosAdicionalesRazonSocial)
                .Ignore(t => t.InformacionInexactosNuevoUGPP)
                .Ignore(t => t.ProgramacionVisita);

            // This section calls IsUnicode(false) directly rather than through NoUnicode, for its
            // three Sync id strings.
            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdInformacionInexactoConsolidadoUGPPSync)
                .IsUnicode(false);

            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdInformacionInexactosSync)
                .IsUnicode(false);

            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdInformacionInexactosNuevoUGPPSync)
                .IsUnicode(false);

            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);
            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");

            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");

            #endregion

            #region [InformacionInexactosUGPP]
            pMb.GeneratedOptionNone<InformacionInexactosUGPP>(t => t.IdInformacionInexactosUGPP);
            pMb.NoUnicode<InformacionInexactosUGPP>(e => e.Periodo);
            pMb.NoUnicode<InformacionInexactosUGPP>(e => e.CodigoTipoDocumento);
            pMb.NoUnicode<InformacionInexactosUGPP>(e => e.NumeroDocumento);
            pMb.NoUnicode<InformacionInexactosUGPP>(e => e.RazonSocialAportante);
            pMb.NoUnicode<InformacionInexactosUGPP>(e => e.Direccion);
            pMb.NoUnicode<InformacionInexactosUGPP>(e => e.CodigoDepartamento);
            pMb.NoUnicode<InformacionInexactosUGPP>(e => e.CodigoMunicipio);
            pMb.NoUnicode<InformacionInexactosUGPP>(e => e.NombreDepartamento);
            pMb.NoUnicode<InformacionInexactosUGPP>(e => e.NombreMunicipio);
            pMb.NoUnicode<InformacionInexactosUGPP>(e => e.Telefono);
            pMb.NoUnicode<InformacionInexactosUGPP>(e => e.CorreoElectronico);
            // ValorDesviacion, ValorPromedio and ValorAporte get only the decimal type. They keep
            // EF6's default (18,2) and so store two decimal places, unlike the scale-0 columns
            // elsewhere.
            pMb.Entity<InformacionInexactosUGPP>()
      .Property(e => e.ValorDesviacion)
      .HasColumnType("decimal");
            pMb.Entity<InformacionInexactosUGPP>()
                .Property(e => e.ValorPromedio)
                .HasColumnType("decimal");
            pMb.Entity<InformacionInexactosUGPP>()
                .Property(e => e.ValorAporte)
                .HasColumnType("decimal");
            // This is a one-to-many from InformacionInexactosUGPP to InformacionInexactos with a
            // required foreign key. With cascade off, the database refuses to delete a parent that
            // still has child rows, so the children must be deleted first or in the same
            // SaveChanges.
            pMb.Entity<InformacionInexactosUGPP>()
                .HasMany(e => e.InformacionInexactos)
                .WithRequired(e => e.InformacionInexactosUGPP)
                .WillCascadeOnDelete(false);
            #endregion

            #region [HistoricoInformacionInexactoAsesor]

            pMb.GeneratedOptionNone<HistoricoInformacionInexactoAsesor>(t => t.IdHistoricoAsesorInexacto);
            // The history table's own Sync id and its parent's Sync id are both non-Unicode, and
            // FechaAsignacion below uses the DateTime store type.
            pMb.Entity<HistoricoInformacionInexactoAsesor>()
              .Property(e => e.IdHistoricoAsesorInexactoSync)
              .IsUnicode(false);

            pMb.Entity<HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdInformacionInexactosSync)
                .IsUnicode(false);

            pMb.Entity<HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);
            pMb.Entity<HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<HistoricoInformacionInexactoAsesor>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");

            pMb.Entity<HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");
            pMb.Entity<HistoricoInformacionInexactoAsesor>()
                .Property(e => e.FechaAsignacion)
                .HasColumnType("DateTime");
            #endregion

            #region [HistoricoInformacionInexactoNuevoAsesor]

            pMb.GeneratedOptionNone<HistoricoInformacionInexactoNuevoAsesor>(t => t.IdHistoricoInformacionInexactoNuevoAsesor);
            // Its link to InformacionInexactosNuevoUGPP is ignored, and that entity ignores
            // HistoricoInformacionInexactoNuevoAsesor too. Unlike the other asesor history, this
            // table therefore has no mapped parent.
            pMb.Entity<HistoricoInformacionInexactoNuevoAsesor>()
                 .Ignore(t => t.InformacionInexactosNuevoUGPP);

            pMb.Entity<HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);
            pMb.Entity<HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<HistoricoInformacionInexactoNuevoAsesor>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");

            pMb.Entity<HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");
            pMb.Entity<HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.FechaAsignacion)
                .HasColumnType("DateTime");
            #endregion

            #region [InformacionInexactos]

            pMb.GeneratedOptionNone<InformacionInexactos>(t => t.IdInformacionInexactos);
            // Two links are ignored, but two stay mapped: the required parent
            // InformacionInexactosUGPP configured above and the history collection configured
            // below.
            pMb.Entity<InformacionInexactos>()
                .Ignore(t => t.TiempoAsignacionVerificacionVisita)
                .Ignore(t => t.InformacionInexactoConsolidadoUGPP);

            pMb.NoUnicode<InformacionInexactos>(e => e.IdInformacionInexactosSync);
            pMb.NoUnicode<InformacionInexactos>(e => e.IdInformacionInexactosUGPPSync);
            pMb.Entity<InformacionInexactos>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<InformacionInexactos>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<InformacionInexactos>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<InformacionInexactos>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);

            pMb.Entity<InformacionInexactos>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<InformacionInexactos>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");
            pMb.Entity<InformacionInexactos>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<InformacionInexactos>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");

            // Each history row requires its InformacionInexactos parent. With cascade off,
            // deleting a parent that still has history rows fails in the database, so those rows
            // must be removed first or in the same SaveChanges.
            pMb.Entity<InformacionInexactos>()
                .HasMany(e => e.HistoricoInformacionInexactoAsesor)
                .WithRequired(e => e.InformacionInexactos)
                .WillCascadeOnDelete(false);
            #endregion

            #region [InformacionInexactosNuevoUGPP]

            pMb.GeneratedOptionNone<InformacionInexactosNuevoUGPP>(t => t.IdInformacionInexactosNuevoUGPP);

            // Eight navigations are ignored, including both TiposDocumentos references, so none of
            // this table's lookups is mapped as a relationship. Codes such as CodigoRegional and
            // CodigoMunicipio are ordinary columns passed to NoUnicode.
            pMb.Entity<InformacionInexactosNuevoUGPP>()
                .Ignore(t => t.ActividadesEconomicas)
                .Ignore(t => t.NaturalezaJuridica)
                .Ignore(t => t.TiempoAsignacionVerificacionVisita)
                .Ignore(t => t.TiposDocumentos)
                .Ignore(t => t.TiposDocumentos1)
                .Ignore(t => t.TipoVerificacion)
                .Ignore(t => t.HistoricoInformacionInexactoNuevoAsesor)
                .Ignore(t => t.InformacionInexactoConsolidadoUGPP);

            pMb.NoUnicode<InformacionInexactosNuevoUGPP>(e => e.IdInformacionInexactosNuevoUGPPSync);
            pMb.NoUnicode<InformacionInexactosNuevoUGPP>(e => e.CodigoRegional);
            pMb.NoUnicode<InformacionInexactosNuevoUGPP>(e => e.CodigoMunicipio);
            pMb.NoUnicode<InformacionInexactosNuevoUGPP>(e => e.NumeroIdentificacion);
            pMb.NoUnicode<InformacionInexactosNuevoUGPP>(e => e.RazonSocial);
            pMb.NoUnicode<InformacionInexactosNuevoUGPP>(e => e.Direccion);
            pMb.NoUnicode<InformacionInexactosNuevoUGPP>(e => e.Telefono);
            pMb.NoUnicode<InformacionInexactosNuevoUGPP>(e => e.CorreoElectronico);
            pMb.NoUnicode<InformacionInexactosNuevoUGPP>(e => e.NumeroDocumentoRL);
            pMb.NoUnicode<InformacionInexactosNuevoUGPP>(e => e.NombreRepresentanteLegal);
            pMb.Entity<InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdUsuarioCreaServer).HasPrecision(18, 0);
            pMb.Entity<InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdUsuarioModificaServer).HasPrecision(18, 0);
            pMb.Entity<InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdUsuarioCreaSync).HasPrecision(18, 0);
            pMb.Entity<InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdUsuarioModificaSync).HasPrecision(18, 0);

            pMb.Entity<InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasColumnType("decimal");
            pMb.Entity<InformacionInexactosNuevoUGPP>()
               .Property(e => e.IdUsuarioModificaServer)
               .HasColumnType("decimal");
            pMb.Entity<InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasColumnType("decimal");
            pMb.Entity<InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasColumnType("decimal");

            #endregion

            #region [PagosNSIR]

            // PagosNSIR gets no key call, so its key comes from conventions or attributes.
            pMb.NoUnicode<PagosNSIR>(e => e.IdRegional);
            pMb.NoUnicode<PagosNSIR>(e => e.NombreRazonSocial);
            pMb.NoUnicode<PagosNSIR>(e => e.NumeroIdentificacion);
            pMb.NoUnicode<PagosNSIR>(e => e.ConceptoPago);
            pMb.NoUnicode<PagosNSIR>(e => e.NoPlanilla);
            pMb.NoUnicode<PagosNSIR>(e => e.UsuarioCrea);
            pMb.NoUnicode<PagosNSIR>(e => e.UsuarioModifica);
            // Together with the decimal type below, ValorPagado becomes decimal(14,0): whole
            // amounts up to 99,999,999,999,999 with no fractional part.
            pMb.Entity<PagosNSIR>()
                .Property(e => e.ValorPagado).HasPrecision(14, 0);

            pMb.Entity<PagosNSIR>()
                .Property(e => e.ValorPagado)
                .HasColumnType("decimal");
            #endregion

            #region [Liquidacion]

            // Calling WillCascadeOnDelete() with no argument turns cascade on. Deleting a
            // Liquidacion removes its LiquidacionDetalle rows in the database, and detail entities
            // already tracked by this context are marked Deleted with it. Because lazy loading is
            // off, Detalles is filled only when loaded explicitly or through Include.
            pMb.Entity<Liquidacion>()
                .HasMany(e => e.Detalles)
                .WithRequired(otherSide => otherSide.Liquidacion)
                .WillCascadeOnDelete();


            #endregion

            #region [LiquidacionDetalle]

            // This is mapped by conventions only. Its link to Liquidacion comes from the
            // relationship configured on Liquidacion above.
            pMb.Entity<LiquidacionDetalle>();

            #endregion

            #region[FuncionariosDesktopDTO]
            // The DTO behind Funcionarios is mapped by conventions only, with no key, type or
            // Unicode settings.
            pMb.Entity<FuncionariosDesktopDTO>();
            #endregion
        }
    }

}
