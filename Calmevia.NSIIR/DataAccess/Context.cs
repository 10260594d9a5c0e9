/*
 * Maps the NSIIR entity classes onto an existing relational database through Entity Framework 6
 * code-first, and is the single place where the data layer opens connections and builds its model.
 * Either constructor picks the connection, and both switch off lazy loading and proxy creation, so
 * queries return plain entity objects and related rows arrive only when a query asks for them.
 * OnModelCreating then swaps two attribute conventions, narrows many string columns to
 * non-Unicode, fixes decimal precision and scale, and declares each relationship with its required
 * or optional side and its delete behaviour. EF builds that model once and caches it, so every
 * instance sees the same mapping.
 */
namespace Calmevia.NSIIR.DataAccess
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    /// <summary>
    /// Unit of work over the NSIIR tables: each instance tracks the entities it loads or adds until
    /// SaveChanges writes them, and, being a DbContext, holds resources until it is disposed. The
    /// class is internal, so only this assembly can create instances; callers outside it go through
    /// whatever this assembly exposes.
    /// </summary>
    internal class Context : DbContext
    {
        /// <summary>
        /// The "name=" prefix makes EF look for a connection string called DataBase in the
        /// application configuration and fail if none exists. Without the prefix, EF would fall
        /// back to treating the text as a database name and open a connection by convention.
        /// </summary>
        public Context()
            : base("name=DataBase")
        {
            // Registering a null initializer stops EF from creating, seeding or checking the
            // database for this context type, so the tables must already exist and match the
            // model. A missing table or column surfaces only when a query or SaveChanges reaches
            // it. The registration is static and process-wide, so after this line runs once it
            // also covers instances made by the other constructor.
            Database.SetInitializer<Context>(null);
            // With lazy loading off, touching a navigation property never triggers a query: it
            // stays null or empty unless the query used Include or the code loaded it through
            // Entry(...).Reference or Collection.
            Configuration.LazyLoadingEnabled = false;
            // With proxies off, EF materializes the entity classes themselves rather than
            // generated subclasses, so results can be serialized or compared by type directly.
            // Change tracking then relies on snapshot comparison in DetectChanges, which
            // SaveChanges runs by default.
            Configuration.ProxyCreationEnabled = false;
        }

        /// <summary>
        /// pConnectionString goes straight to DbContext, which accepts either a full connection
        /// string or a name; a bare word is taken as a configuration entry name or, failing that,
        /// as a database name for the default connection factory.
        /// </summary>
        public Context(String pConnectionString)
            : base(pConnectionString)
        {
            // No initializer is registered here: an instance from this constructor gets the null
            // initializer only if the parameterless constructor has already run in this process;
            // otherwise EF's default initializer for the type applies.
            Configuration.LazyLoadingEnabled = false;
            Configuration.ProxyCreationEnabled = false;
        }

        /// <summary>
        /// EF discovers entity types from these DbSet properties and assigns each one an instance
        /// when the context is constructed. The table name comes from the entity type and its
        /// attributes, not from the property name. The properties are virtual, so a derived context
        /// can override them.
        /// </summary>
        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.SincronizacionParametrica> SincronizacionParametrica { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.AccionRol> AccionRol { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.ActividadesEconomicas> ActividadesEconomicas { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.ActividadesEconomicasSecciones> ActividadesEconomicasSecciones { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.ActividadesEconomicasDivisiones> ActividadesEconomicasDivisiones { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.DataAplicacion> DataAplicacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.Departamentos> Departamentos { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.Empresas> Empresas { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.EstadoVerificacion> EstadoVerificacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.PeriodosEmergenciaSanitaria> PeriodosEmergenciaSanitaria { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.EstadoVisita> EstadoVisita { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.EtiquetaPlantilla> EtiquetaPlantilla { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.Evento> Evento { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.FactoresBasesEjecucionPresupuestal> FactoresBasesEjecucionPresupuestal { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesBalance> FactoresBasesSalarialesBalance { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesNomina> FactoresBasesSalarialesNomina { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.Municipios> Municipios { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.NaturalezaJuridica> NaturalezaJuridica { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.PlantillaReporte> PlantillaReporte { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.PlantillaReporteSeccion> PlantillaReporteSeccion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.RegionalesEmpresa> RegionalesEmpresa { get; set; }



        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.HomologacionRegionales> HomologacionRegionales { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TiempoAsignacionVerificacionVisita> TiempoAsignacionVerificacionVisita { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TipoCancelacion> TipoCancelacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TipoEstadoProcesoSincronizacion> TipoEstadoProcesoSincronizacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TipoFactorBaseSalarial> TipoFactorBaseSalarial { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TipoReporte> TipoReporte { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TiposDocumentos> TiposDocumentos { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TipoTiempo> TipoTiempo { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TipoVerificacion> TipoVerificacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.CamposParametricas> CamposParametricas { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.CiudadSAC> CiudadSAC { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.DepartamentoSAC> DepartamentoSAC { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.Parametricas> Parametricas { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.RegionalSAC> RegionalSAC { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.RegistrosParametricas> RegistrosParametricas { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP> InformacionInexactosUGPP { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.Auditoria> Auditoria { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.EventoLog> EventoLog { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.Sincronizacion> Sincronizacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.ArchivoDatosAdicionalesRazonSocial> ArchivoDatosAdicionalesRazonSocial { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.Asesores> Asesores { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.BasesSalarialesEjecucion> BasesSalarialesEjecucion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.BasesSalarialesNomina> BasesSalarialesNomina { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.BasesSalarialesBalance> BasesSalarialesBalance { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.FactorMesBalance> FactorMesBalance { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.FactorMesNomina> FactorMesNomina { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.FactorMesEjecucion> FactorMesEjecucion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.Liquidacion> Liquidacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.LiquidacionDetalle> LiquidacionDetalle { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.InterfazContable> InterfazContable { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TasaInteres> TasaInteres { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.CuentasBancariasFiscalizacion> CuentasBancariasFiscalizacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.SalarioMinimoMensual> SalarioMinimoMensual { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial> DatosAdicionalesRazonSocial { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.EstadoFlujoDescarga> EstadoFlujoDescarga { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.EstadoProcesoSincronizacion> EstadoProcesoSincronizacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoAsesor> HistoricoInformacionInexactoAsesor { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoNuevoAsesor> HistoricoInformacionInexactoNuevoAsesor { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.InformacionInexactoConsolidadoUGPP> InformacionInexactoConsolidadoUGPP { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.InformacionInexactos> InformacionInexactos { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP> InformacionInexactosNuevoUGPP { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.InformacionInexactoUGPPAsesor> InformacionInexactoUGPPAsesor { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.PagosNSIR> PagosNSIR { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.ProgramacionVisita> ProgramacionVisita { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.RutaArchivo> RutaArchivo { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TextoComunicacionAportante> TextoComunicacionAportante { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.VisitaVerificacion> VisitaVerificacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.vTotalesPorLiquidacion> vTotalesPorLiquidacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.vDatosVerificacion> vDatosVerificacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.AjustesVerificacion> AjustesVerificacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.ArchivoAjustesVerificacion> ArchivoAjustesVerificacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.CODREGIONAL> CODREGIONAL { get; set; }

        /// <summary>
        /// The property is named GenPago while the entity type is GENPAGO; in EF6 the table mapping
        /// follows the type, so renaming this property changes only how C# code reaches the set.
        /// </summary>
        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.GENPAGO> GenPago { get; set; }

        /// <summary>
        /// As with GenPago, the property name GenEmpleador does not affect which table GENEMPLEADOR
        /// maps to.
        /// </summary>
        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.GENEMPLEADOR> GenEmpleador { get; set; }
        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TipoBeneficioLey> TipoBeneficioLey { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.CerrarVerificacion> CerrarVerificacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.ExceptuarRazonSocial> ExceptuarRazonSocial { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.DiasFestivos> DiasFestivos { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.VerPresunto> VerPresunto { get; set; }



        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.VerAgenda> VerAgenda { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.VerVerificacion> VerVerificacion { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TipoActa> TipoActa { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TipoDocumentoActa> TipoDocumentoActa { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.TipoActaTipoDocumentoActa> TipoActaTipoDocumentoActa { get; set; }

        public virtual DbSet<Calmevia.NSIIR.Entity.Entities.Traslado> Traslado { get; set; }




        /// <summary>
        /// EF calls this once, when the model for this context type is first built, and reuses the
        /// result for later instances, so nothing set on an instance can influence it. Fluent
        /// settings made here take precedence over data-annotation attributes on the same
        /// properties. Conventions not removed here stay active, among them pluralized table names
        /// for classes without a table attribute and cascade delete on required relationships that
        /// are not configured otherwise.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder pModelBuilder)
        {
            // The stock Column attribute convention is removed before its replacement is added, so
            // a Column attribute on an entity is read only by SQLiteColumnAttributeConvention;
            // with both active, the two would apply to the same attribute. A fluent HasColumnName,
            // such as the ones for ProgramacionVisita at the end of this method, still overrides
            // either.
            pModelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.ColumnAttributeConvention>();
            pModelBuilder.Conventions.Add(new SQLiteColumnAttributeConvention());
            // Same swap for the DatabaseGenerated attribute: identity and computed settings
            // declared on entity properties are interpreted by
            // SQLiteDatabaseGeneratedAttributeConvention instead of the stock convention.
            pModelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.DatabaseGeneratedAttributeConvention>();
            pModelBuilder.Conventions.Add(new SQLiteDatabaseGeneratedAttributeConvention());
            // DiasFestivos gets no fluent settings; its keys, columns and types come from
            // conventions and from attributes read through the conventions installed above.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DiasFestivos>();

            // IsUnicode(false) maps these strings to non-Unicode columns (varchar-style rather
            // than nvarchar-style on providers that make the distinction), and EF types query
            // parameters for them the same way. A character outside the column's code page cannot
            // be stored as written.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CerrarVerificacion>()
               .Property(e => e.IdActaVerificacionSync)
               .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CerrarVerificacion>()
                .Property(e => e.NumeroLiquidacionCierre)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CerrarVerificacion>()
                .Property(e => e.ActaDigitalizada)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CerrarVerificacion>()
                .Property(e => e.ObservacionCierre)
                .IsUnicode(false);

            // The four user-id properties on CerrarVerificacion are decimals with precision 18 and
            // scale 0: whole numbers of up to 18 digits, so the largest value is
            // 999,999,999,999,999,999, and any fractional part is not kept.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CerrarVerificacion>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CerrarVerificacion>()
                 .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CerrarVerificacion>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CerrarVerificacion>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);


            // ExceptuarRazonSocial takes the same column treatment as CerrarVerificacion: its text
            // columns (acta id, radicado, observations, reviewed document, exoneration number)
            // become non-Unicode, and its four user ids below use the same 18,0 decimal shape.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ExceptuarRazonSocial>()
            .Property(e => e.IdActaVerificacionSync)
            .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ExceptuarRazonSocial>()
                .Property(e => e.NumeroRadicado)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ExceptuarRazonSocial>()
                .Property(e => e.ObservacionExceptuar)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ExceptuarRazonSocial>()
                .Property(e => e.DocumentoRevisado)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ExceptuarRazonSocial>()
                .Property(e => e.ObservacionCierre)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ExceptuarRazonSocial>()
                .Property(e => e.NumeroDocumentoExoneracion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ExceptuarRazonSocial>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ExceptuarRazonSocial>()
                 .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ExceptuarRazonSocial>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ExceptuarRazonSocial>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);



            // AccionRol's program codes and role code and name are stored non-Unicode, so equality
            // filters on them in LINQ queries send non-Unicode parameters that match the column
            // type.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.AccionRol>()
                .Property(e => e.CodigoProgramaWeb)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.AccionRol>()
                .Property(e => e.CodigoProgramaApp)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.AccionRol>()
                .Property(e => e.CodigoRol)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.AccionRol>()
                .Property(e => e.NombreRol)
                .IsUnicode(false);

            // The economic-activity code columns and the user column on ActividadesEconomicas are
            // non-Unicode; no relationships are configured for this type here, so any it has come
            // from conventions.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ActividadesEconomicas>()
                .Property(e => e.CodigoActividadEconomica)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ActividadesEconomicas>()
                .Property(e => e.NombreActividadEconomica)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ActividadesEconomicas>()
                .Property(e => e.CodigoActividadEconomicaCALMEVIA)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ActividadesEconomicas>()
                .Property(e => e.Usuario)
                .IsUnicode(false);

            // The section and division types are registered without fluent settings, so their
            // mapping rests entirely on conventions and attributes.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ActividadesEconomicasSecciones>();

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ActividadesEconomicasDivisiones>();

            // DataAplicacion keeps its variable name, description and audit user columns as
            // non-Unicode strings.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DataAplicacion>()
                .Property(e => e.NombreVariable)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DataAplicacion>()
                .Property(e => e.Descripcion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DataAplicacion>()
                .Property(e => e.UsuarioCrea)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DataAplicacion>()
                .Property(e => e.UsuarioModifica)
                .IsUnicode(false);

            // Department code, name and user on Departamentos are non-Unicode. Municipios repeats
            // CodigoDepartamento with the same setting, so both sides of a comparison between the
            // two columns have the same type.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Departamentos>()
                .Property(e => e.CodigoDepartamento)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Departamentos>()
                .Property(e => e.NombreDepartamento)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Departamentos>()
                .Property(e => e.Usuario)
                .IsUnicode(false);

            // Every Municipio must reference a Departamento, and deleting a Departamento does not
            // cascade. If any Municipio still points at the Departamento, the delete fails on its
            // foreign key, so the Municipios must be removed or reassigned first.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Departamentos>()
                .HasMany(e => e.Municipios)
                .WithRequired(e => e.Departamentos)
                .WillCascadeOnDelete(false);

            // All ten text columns of Empresas, including identification, contact details and
            // legal representative, are stored non-Unicode.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Empresas>()
                .Property(e => e.NumeroDocumento)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Empresas>()
                .Property(e => e.NombreEmpresa)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Empresas>()
                .Property(e => e.Direccion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Empresas>()
                .Property(e => e.Telefono)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Empresas>()
                .Property(e => e.Fax)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Empresas>()
                .Property(e => e.CorreoElectronico)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Empresas>()
                .Property(e => e.PaginaWeb)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Empresas>()
                .Property(e => e.NumeroDocumentoRepresentanteLegal)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Empresas>()
                .Property(e => e.NombreRepresentanteLegal)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Empresas>()
                .Property(e => e.Usuario)
                .IsUnicode(false);

            // Each RegionalesEmpresa row requires an Empresas parent. Deleting an Empresas row
            // that still has regionals is refused rather than cascaded; the regional is also tied
            // to a Municipios row further down, so both parents must exist when it is saved.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Empresas>()
                .HasMany(e => e.RegionalesEmpresa)
                .WithRequired(e => e.Empresas)
                .WillCascadeOnDelete(false);

            // EstadoVerificacion has only its name narrowed; it is not the principal of any
            // relationship configured in this method.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EstadoVerificacion>()
                .Property(e => e.NombreEstadoVerificacion)
                .IsUnicode(false);

            // EstadoVisita's name is non-Unicode; the relationship below makes it a required
            // parent of VisitaVerificacion.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EstadoVisita>()
                .Property(e => e.NombreEstadoVisita)
                .IsUnicode(false);

            // A VisitaVerificacion cannot be saved without an EstadoVisita, and an EstadoVisita
            // still used by visits cannot be deleted, since the delete does not cascade.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EstadoVisita>()
                .HasMany(e => e.VisitaVerificacion)
                .WithRequired(e => e.EstadoVisita)
                .WillCascadeOnDelete(false);


            // EtiquetaPlantilla's label, description and audit users are non-Unicode; each label
            // belongs to a TipoVerificacion through the required relationship configured under
            // TipoVerificacion.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EtiquetaPlantilla>()
                .Property(e => e.Etiqueta)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EtiquetaPlantilla>()
                .Property(e => e.Descripcion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EtiquetaPlantilla>()
                .Property(e => e.UsuarioCrea)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EtiquetaPlantilla>()
                .Property(e => e.UsuarioModifica)
                .IsUnicode(false);

            // Every ProgramacionVisita requires an Evento; deleting an Evento that is still
            // scheduled is blocked instead of removing the schedules.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Evento>()
                .HasMany(e => e.ProgramacionVisita)
                .WithRequired(e => e.Evento)
                .WillCascadeOnDelete(false);

            // Codigo is a decimal with precision 10 and scale 0, so it holds whole numbers up to
            // 9,999,999,999; a value with eleven digits does not fit the column.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.Codigo)
                .HasPrecision(10, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            // The UsuarioCreaSync and UsuarioModificaSync strings are stored non-Unicode, while
            // the IdUsuario...Sync and IdUsuario...Server values on the same rows are 18-digit
            // whole decimals; each user reference therefore has a text form and a numeric form.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.UsuarioCreaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.UsuarioModificaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesEjecucionPresupuestal>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);


            // FactoresBasesSalarialesBalance gets the same layout as the budget-execution factors:
            // a 10-digit whole Codigo and four 18-digit whole user ids. Its Sync user names are
            // not narrowed here, unlike the budget-execution table.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesBalance>()
                .Property(e => e.Codigo)
                .HasPrecision(10, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesBalance>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesBalance>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesBalance>()
            .Property(e => e.IdUsuarioCreaSync)
            .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesBalance>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            // Payroll factors repeat the Balance layout exactly, so the three factor tables store
            // Codigo and user ids with identical precision.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesNomina>()
                   .Property(e => e.Codigo)
                   .HasPrecision(10, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesNomina>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesNomina>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesNomina>()
           .Property(e => e.IdUsuarioCreaSync)
           .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactoresBasesSalarialesNomina>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);


            // Municipios text columns, including the department code it carries, are non-Unicode.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Municipios>()
                .Property(e => e.CodigoDepartamento)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Municipios>()
                .Property(e => e.CodigoMunicipio)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Municipios>()
                .Property(e => e.NombreMunicipio)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Municipios>()
                .Property(e => e.Usuario)
                .IsUnicode(false);

            // Municipios is a required parent of both Empresas and RegionalesEmpresa, and neither
            // delete cascades. A municipality referenced by any company or regional cannot be
            // removed, and a RegionalesEmpresa must point at both an Empresas row and a Municipios
            // row.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Municipios>()
                .HasMany(e => e.Empresas)
                .WithRequired(e => e.Municipios)
                .WillCascadeOnDelete(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Municipios>()
                .HasMany(e => e.RegionalesEmpresa)
                .WithRequired(e => e.Municipios)
                .WillCascadeOnDelete(false);

            // NaturalezaJuridica's code, name and user are stored non-Unicode.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.NaturalezaJuridica>()
                .Property(e => e.CodigoNaturalezaJuridica)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.NaturalezaJuridica>()
                .Property(e => e.NombreNaturalezaJuridica)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.NaturalezaJuridica>()
                .Property(e => e.Usuario)
                .IsUnicode(false);

            // This relationship is optional and uses IdSector on DatosAdicionalesRazonSocial as
            // its foreign key, so a null IdSector means no NaturalezaJuridica. Optional
            // relationships do not cascade by convention: when a NaturalezaJuridica is deleted,
            // dependents already loaded in the context get IdSector set to null, while rows not
            // loaded still hold the reference at the database.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.NaturalezaJuridica>()
                .HasMany(e => e.DatosAdicionalesRazonSocial)
               .WithOptional(e => e.NaturalezaJuridica)
               .HasForeignKey(e => e.IdSector);

            // InformacionInexactosNuevoUGPP links to NaturalezaJuridica the same optional way,
            // through its own IdSector column, so the same null-on-delete rule applies to its
            // tracked rows.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.NaturalezaJuridica>()
                .HasMany(e => e.InformacionInexactosNuevoUGPP)
               .WithOptional(e => e.NaturalezaJuridica)
               .HasForeignKey(e => e.IdSector);

            // PlantillaReporte's Contenido and audit users are non-Unicode, so report template
            // content is limited to the column's code page.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PlantillaReporte>()
                .Property(e => e.Contenido)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PlantillaReporte>()
                .Property(e => e.UsuarioCrea)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PlantillaReporte>()
                .Property(e => e.UsuarioModifica)
                .IsUnicode(false);

            // PlantillaReporteSeccion stores its section name and audit users as non-Unicode
            // strings.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PlantillaReporteSeccion>()
                .Property(e => e.NombreSeccion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PlantillaReporteSeccion>()
                .Property(e => e.UsuarioCrea)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PlantillaReporteSeccion>()
                .Property(e => e.UsuarioModifica)
                .IsUnicode(false);

            // Each PlantillaReporte belongs to exactly one section and, through the relationship
            // under TipoVerificacion, to exactly one verification type; removing a section that
            // still has templates is refused.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PlantillaReporteSeccion>()
                .HasMany(e => e.PlantillaReporte)
                .WithRequired(e => e.PlantillaReporteSeccion)
                .WillCascadeOnDelete(false);

            // RegionalesEmpresa's code, name, address, phone and user are non-Unicode; its
            // required links to Empresas and Municipios are declared on those types.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RegionalesEmpresa>()
                .Property(e => e.CodigoRegional)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RegionalesEmpresa>()
                .Property(e => e.NombreRegional)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RegionalesEmpresa>()
                .Property(e => e.Direccion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RegionalesEmpresa>()
                .Property(e => e.Telefono)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RegionalesEmpresa>()
                .Property(e => e.Usuario)
                .IsUnicode(false);


            // TiempoAsignacionVerificacionVisita carries both string and numeric forms of its
            // create and modify users; the strings are non-Unicode and the numeric ids are
            // 18-digit whole decimals.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiempoAsignacionVerificacionVisita>()
                .Property(e => e.UsuarioCreaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiempoAsignacionVerificacionVisita>()
                .Property(e => e.UsuarioModificaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            // The Sync identifier of this table is a non-Unicode string, unlike the numeric user
            // ids, so it is matched as text.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiempoAsignacionVerificacionVisita>()
                .Property(e => e.IdTiempoAsignacionVerificacionVisitaSync)
                .IsUnicode(false);

            // TiempoAsignacionVerificacionVisita is a required parent of
            // InformacionInexactosNuevoUGPP and, below, of InformacionInexactos. It is itself a
            // required child of TipoTiempo and TipoVerificacion, so deletes must proceed from the
            // deepest rows upward, since no link in this chain cascades.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiempoAsignacionVerificacionVisita>()
                .HasMany(e => e.InformacionInexactosNuevoUGPP)
                .WithRequired(e => e.TiempoAsignacionVerificacionVisita)
                .WillCascadeOnDelete(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiempoAsignacionVerificacionVisita>()
                .HasMany(e => e.InformacionInexactos)
                .WithRequired(e => e.TiempoAsignacionVerificacionVisita)
                .WillCascadeOnDelete(false);

            // The sync-state type table keeps its code, name and audit users non-Unicode.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoEstadoProcesoSincronizacion>()
                .Property(e => e.CodigoEstado)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoEstadoProcesoSincronizacion>()
                .Property(e => e.NombreEstado)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoEstadoProcesoSincronizacion>()
                .Property(e => e.UsuarioCrea)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoEstadoProcesoSincronizacion>()
                .Property(e => e.UsuarioModifica)
                .IsUnicode(false);

            // Every EstadoProcesoSincronizacion requires a TipoEstadoProcesoSincronizacion and,
            // further down, an EstadoFlujoDescarga; a state type still referenced cannot be
            // deleted.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoEstadoProcesoSincronizacion>()
                .HasMany(e => e.EstadoProcesoSincronizacion)
                .WithRequired(e => e.TipoEstadoProcesoSincronizacion)
                .WillCascadeOnDelete(false);

            // TiposDocumentos' code, name and user are non-Unicode.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiposDocumentos>()
                .Property(e => e.CodigoTipoDocumento)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiposDocumentos>()
                .Property(e => e.NombreTipoDocumento)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiposDocumentos>()
                .Property(e => e.Usuario)
                .IsUnicode(false);

            // TiposDocumentos relates to InformacionInexactosNuevoUGPP twice, so each relationship
            // names its foreign key to keep EF from pairing them by convention. This one is
            // required through IdTipoDocumento and does not cascade.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiposDocumentos>()
                .HasMany(e => e.InformacionInexactosNuevoUGPP)
                .WithRequired(e => e.TiposDocumentos)
                .HasForeignKey(e => e.IdTipoDocumento)
                .WillCascadeOnDelete(false);

            // The second link is optional through IdTipoDocumentoRL and pairs the
            // InformacionInexactosNuevoUGPP1 collection with the TiposDocumentos1 navigation. A
            // row can have a null IdTipoDocumentoRL but never a null IdTipoDocumento.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TiposDocumentos>()
                .HasMany(e => e.InformacionInexactosNuevoUGPP1)
                .WithOptional(e => e.TiposDocumentos1)
                .HasForeignKey(e => e.IdTipoDocumentoRL);

            // CodigoTipoTiempo is a 10-digit whole decimal, at most 9,999,999,999.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoTiempo>()
                .Property(e => e.CodigoTipoTiempo)
                .HasPrecision(10, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoTiempo>()
                .Property(e => e.UsuarioCreaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoTiempo>()
                .Property(e => e.UsuarioModificaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoTiempo>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoTiempo>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoTiempo>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoTiempo>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            // The Sync identifier of TipoTiempo is kept as a non-Unicode string.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoTiempo>()
                .Property(e => e.IdTipoTiempoSync)
                .IsUnicode(false);

            // Each TiempoAsignacionVerificacionVisita requires a TipoTiempo; a time type in use
            // cannot be deleted.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoTiempo>()
                .HasMany(e => e.TiempoAsignacionVerificacionVisita)
                .WithRequired(e => e.TipoTiempo)
                .WillCascadeOnDelete(false);

            // TipoVerificacion mirrors TipoTiempo's column layout: a 10-digit whole Codigo,
            // non-Unicode Sync user names and Sync id, and 18-digit whole user ids.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .Property(e => e.Codigo)
                .HasPrecision(10, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .Property(e => e.UsuarioCreaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .Property(e => e.UsuarioModificaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .Property(e => e.IdTipoVerificacionSync)
                .IsUnicode(false);

            // TipoVerificacion is the required, non-cascading parent in six relationships declared
            // from here on: EtiquetaPlantilla, PlantillaReporte,
            // TiempoAsignacionVerificacionVisita, TextoComunicacionAportante,
            // InformacionInexactosNuevoUGPP and VisitaVerificacion. Deleting a verification type
            // fails while any of those still reference it.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .HasMany(e => e.EtiquetaPlantilla)
                .WithRequired(e => e.TipoVerificacion)
                .WillCascadeOnDelete(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .HasMany(e => e.PlantillaReporte)
                .WithRequired(e => e.TipoVerificacion)
                .WillCascadeOnDelete(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .HasMany(e => e.TiempoAsignacionVerificacionVisita)
                .WithRequired(e => e.TipoVerificacion)
                .WillCascadeOnDelete(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .HasMany(e => e.TextoComunicacionAportante)
                .WithRequired(e => e.TipoVerificacion)
                .WillCascadeOnDelete(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>();

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
            .HasMany(e => e.InformacionInexactosNuevoUGPP)
                .WithRequired(e => e.TipoVerificacion)
                .WillCascadeOnDelete(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoVerificacion>()
                .HasMany(e => e.VisitaVerificacion)
                .WithRequired(e => e.TipoVerificacion)
                .WillCascadeOnDelete(false);

            // CiudadSAC's department code and creating user are non-Unicode.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CiudadSAC>()
                .Property(e => e.CodigoDepartamento)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CiudadSAC>()
                .Property(e => e.UsuarioCrea)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DepartamentoSAC>()
                .Property(e => e.UsuarioCrea)
                .IsUnicode(false);

            // Each CiudadSAC requires a DepartamentoSAC through the explicitly named
            // IdRegistroDepartamento foreign key, not a conventionally named one; deleting a
            // department with cities is refused.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DepartamentoSAC>()
                .HasMany(e => e.CiudadSAC)
                .WithRequired(e => e.DepartamentoSAC)
                .HasForeignKey(e => e.IdRegistroDepartamento)
                .WillCascadeOnDelete(false);

            // Parametricas is the required, non-cascading parent of both CamposParametricas and
            // RegistrosParametricas, so a parametric table can be removed only after its fields
            // and records are gone.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Parametricas>()
                .HasMany(e => e.CamposParametricas)
                .WithRequired(e => e.Parametricas)
                .WillCascadeOnDelete(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Parametricas>()
                .HasMany(e => e.RegistrosParametricas)
                .WithRequired(e => e.Parametricas)
                .WillCascadeOnDelete(false);

            // RegionalSAC has only its creating user narrowed to non-Unicode.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RegionalSAC>()
                .Property(e => e.UsuarioCrea)
                .IsUnicode(false);

            // The source rows in InformacionInexactosUGPP keep Periodo, identification, name,
            // address, location codes and names, phone and e-mail as non-Unicode strings; Periodo
            // is text here, not a date.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .Property(e => e.Periodo)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .Property(e => e.CodigoTipoDocumento)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .Property(e => e.NumeroDocumento)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .Property(e => e.RazonSocialAportante)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .Property(e => e.Direccion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .Property(e => e.CodigoDepartamento)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .Property(e => e.CodigoMunicipio)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .Property(e => e.NombreDepartamento)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .Property(e => e.NombreMunicipio)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .Property(e => e.Telefono)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .Property(e => e.CorreoElectronico)
                .IsUnicode(false);

       

            // Each InformacionInexactos row requires an InformacionInexactosUGPP row, as well as
            // the TiempoAsignacionVerificacionVisita link declared above. A source row cannot be
            // deleted while processed rows point at it.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosUGPP>()
                .HasMany(e => e.InformacionInexactos)
                .WithRequired(e => e.InformacionInexactosUGPP)
                .WillCascadeOnDelete(false);

            // IdAuditoria has precision 38 and scale 0, allowing up to 38 digits in the column. A
            // .NET decimal holds at most 79,228,162,514,264,337,593,543,950,335, so a stored value
            // above that cannot be materialized into the property.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Auditoria>()
                .Property(e => e.IdAuditoria)
                .HasPrecision(38, 0);

            // Audit text columns (application, type, program, component, user, machine and check
            // value) are non-Unicode.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Auditoria>()
                .Property(e => e.Aplicacion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Auditoria>()
                .Property(e => e.TipoAuditoria)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Auditoria>()
                .Property(e => e.Programa)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Auditoria>()
                .Property(e => e.Componente)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Auditoria>()
                .Property(e => e.Usuario)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Auditoria>()
                .Property(e => e.Maquina)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Auditoria>()
                .Property(e => e.Comprobacion)
                .IsUnicode(false);

            // EventoLog's key has the same 38,0 decimal shape as IdAuditoria, with the same limit
            // on the .NET side.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EventoLog>()
                .Property(e => e.IdEventoLog)
                .HasPrecision(38, 0);

            // Log text, including the stack in Pila and the message body in Contenido, is stored
            // non-Unicode, so characters outside the column's code page are not kept as written.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EventoLog>()
                .Property(e => e.Aplicacion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EventoLog>()
                .Property(e => e.Tipo)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EventoLog>()
                .Property(e => e.Maquina)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EventoLog>()
                .Property(e => e.Programa)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EventoLog>()
                .Property(e => e.ClienteIntercambio)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EventoLog>()
                .Property(e => e.Componente)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EventoLog>()
                .Property(e => e.Usuario)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EventoLog>()
                .Property(e => e.Pila)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EventoLog>()
                .Property(e => e.Contenido)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EventoLog>()
                .Property(e => e.Codigo)
                .IsUnicode(false);

            // Sincronizacion has only its four user ids configured here, each an 18-digit whole
            // decimal.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Sincronizacion>()
    .Property(e => e.IdUsuarioCreaServer)
    .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Sincronizacion>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Sincronizacion>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Sincronizacion>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            // ArchivoDatosAdicionalesRazonSocial keeps its own Sync id and the route's Sync id as
            // non-Unicode strings. It is a required child of both DatosAdicionalesRazonSocial and
            // RutaArchivo, so it needs both parents when saved.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ArchivoDatosAdicionalesRazonSocial>()
                .Property(e => e.IdArchivoDatosAdicionalesRazonSocialSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ArchivoDatosAdicionalesRazonSocial>()
                .Property(e => e.IdRutaArchivoSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ArchivoDatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ArchivoDatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ArchivoDatosAdicionalesRazonSocial>()
                .Property(e => e.UsuarioCreaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ArchivoDatosAdicionalesRazonSocial>()
                .Property(e => e.UsuarioModificaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ArchivoDatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ArchivoDatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            // IdUsuarioAsesor is an 18-digit whole decimal, the same shape as the user ids on the
            // other tables, so values compare without conversion.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Asesores>()
                .Property(e => e.IdUsuarioAsesor)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.BasesSalarialesNomina>();
            // BasesSalarialesNomina requires one FactoresBasesSalarialesNomina through an
            // independent association: the foreign key lives only in the column
            // IdFactoresBasesSalarialesNomina, with no property on the class. The relationship is
            // set by assigning the navigation, and the factor type has no collection back. No
            // delete behaviour is stated, so the cascade convention for required relationships
            // applies to dependents EF has loaded.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.BasesSalarialesNomina>()
                .HasRequired(e => e.FactoresBasesSalarialesNomina)
                .WithMany()
                .Map(e => e.MapKey("IdFactoresBasesSalarialesNomina"));

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.BasesSalarialesBalance>();
            // Balance bases follow the same pattern, with the hidden key column
            // IdFactoresBasesSalarialesBalance.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.BasesSalarialesBalance>()
                .HasRequired(e => e.FactoresBasesSalarialesBalance)
                .WithMany()
                .Map(e => e.MapKey("IdFactoresBasesSalarialesBalance"));

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.BasesSalarialesEjecucion>();
            // The FactoresBasesSalarialesEjecucion navigation on execution bases is stored in the
            // column IdFactoresBasesEjecucionPresupuestal; the C# name and the column name differ,
            // and the column name here must match the database exactly.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.BasesSalarialesEjecucion>()
                .HasRequired(e => e.FactoresBasesSalarialesEjecucion)
                .WithMany()
                .Map(e => e.MapKey("IdFactoresBasesEjecucionPresupuestal"));

            // Monthly payroll factors use a hidden key column with the same name as the one used
            // by BasesSalarialesNomina; the two live in different tables, so they do not collide.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactorMesNomina>()
                .HasRequired(e => e.FactoresBasesSalarialesNomina)
                .WithMany()
                .Map(e => e.MapKey("IdFactoresBasesSalarialesNomina"));

            // For FactorMesEjecucion the hidden column is named FactoresBasesSalarialesEjecucion,
            // without an Id prefix; renaming it in the database requires the same change here.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactorMesEjecucion>()
                .HasRequired(e => e.FactoresBasesEjecucionPresupuestal)
                .WithMany()
                .Map(e => e.MapKey("FactoresBasesSalarialesEjecucion"));

            // FactorMesBalance stores its required factor reference in the column
            // FactoresBasesSalarialesBalance, again a name without an Id prefix.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.FactorMesBalance>()
                .HasRequired(e => e.FactoresBasesSalarialesBalance)
                .WithMany()
                .Map(e => e.MapKey("FactoresBasesSalarialesBalance"));


            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoActa>();
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoDocumentoActa>();
            // TipoActaTipoDocumentoActa is an explicit link entity between act types and document
            // types. Both navigations are required, so a link row needs both ends; EF finds each
            // inverse by convention, and the required-relationship cascade convention applies
            // since no delete behaviour is given.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoActaTipoDocumentoActa>()
                .HasRequired(x => x.TipoActa);
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TipoActaTipoDocumentoActa>()
                .HasRequired(x => x.TipoDocumentoActa);

            // The only relationship in this method configured to cascade: deleting a Liquidacion
            // deletes the Detalles EF has loaded and relies on the database constraint for the
            // rest. Each LiquidacionDetalle must belong to a Liquidacion.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Liquidacion>()
                .HasMany(x => x.Detalles)
                .WithRequired(otherSide => otherSide.Liquidacion)
                .WillCascadeOnDelete(true);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.LiquidacionDetalle>();
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InterfazContable>();
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.Traslado>();

            // TEADiaria has precision 14 and scale 10: four digits before the point and ten after,
            // so the largest value is 9999.9999999999. A daily rate such as 0.00032109876543 has
            // fourteen decimals and keeps only its first ten in the column.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TasaInteres>()
                .Property(x => x.TEADiaria)
                .HasPrecision(14, 10);
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CuentasBancariasFiscalizacion>();
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.SalarioMinimoMensual>();


            // DatosAdicionalesRazonSocial stores its Sync id, the consolidated record's Sync id,
            // position, authorized personnel and Sync user names as non-Unicode strings.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
            .Property(e => e.IdDatosAdicionalesRazonSocialSync)
            .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .Property(e => e.IdInformacionInexactoConsolidadoUGPPSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .Property(e => e.AgregarTelefono);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .Property(e => e.Cargo)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .Property(e => e.PersonalAutorizado)
                .IsUnicode(false);

            // NumeroEmpleados is a 15-digit whole decimal, at most 999,999,999,999,999.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .Property(e => e.NumeroEmpleados)
                .HasPrecision(15, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .Property(e => e.UsuarioCreaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .Property(e => e.UsuarioModificaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            // Each attached file record requires a DatosAdicionalesRazonSocial; the additional
            // data cannot be deleted while files reference it. DatosAdicionalesRazonSocial is in
            // turn a required child of InformacionInexactoConsolidadoUGPP.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.DatosAdicionalesRazonSocial>()
                .HasMany(e => e.ArchivoDatosAdicionalesRazonSocial)
                .WithRequired(e => e.DatosAdicionalesRazonSocial)
                .WillCascadeOnDelete(false);

            // EstadoFlujoDescarga keeps its Sync id as a non-Unicode string.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EstadoFlujoDescarga>()
                .Property(e => e.IdEstadoFlujoDescargaSync)
                .IsUnicode(false);

            // Every sync process state requires a download-flow state as well as a state type;
            // neither parent can be deleted while process states reference it.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EstadoFlujoDescarga>()
                .HasMany(e => e.EstadoProcesoSincronizacion)
                .WithRequired(e => e.EstadoFlujoDescarga)
                .WillCascadeOnDelete(false);

            // The file path, processed file name and entity name of a sync process state are
            // non-Unicode, so paths with characters outside the column's code page are not stored
            // as written.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EstadoProcesoSincronizacion>()
                .Property(e => e.RutaArchivo)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EstadoProcesoSincronizacion>()
                .Property(e => e.NombreArchivoProcesado)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.EstadoProcesoSincronizacion>()
                .Property(e => e.Entidad)
                .IsUnicode(false);

            // The adviser history keeps its own Sync id and the Sync id of the
            // InformacionInexactos row as non-Unicode strings; its user ids are 18-digit whole
            // decimals.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdHistoricoAsesorInexactoSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdInformacionInexactosSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoAsesor>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            // The new-record adviser history configures only user ids; it is a required child of
            // InformacionInexactosNuevoUGPP.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.HistoricoInformacionInexactoNuevoAsesor>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            // The consolidated record carries three Sync ids as non-Unicode strings: its own and
            // those of the two kinds of source record it consolidates.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdInformacionInexactoConsolidadoUGPPSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdInformacionInexactosSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdInformacionInexactosNuevoUGPPSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactoConsolidadoUGPP>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            // InformacionInexactoConsolidadoUGPP is a required, non-cascading parent of
            // DatosAdicionalesRazonSocial and ProgramacionVisita, so a consolidated record in use
            // by additional data or scheduled visits cannot be deleted.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactoConsolidadoUGPP>()
                .HasMany(e => e.DatosAdicionalesRazonSocial)
                .WithRequired(e => e.InformacionInexactoConsolidadoUGPP)
                .WillCascadeOnDelete(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactoConsolidadoUGPP>()
                .HasMany(e => e.ProgramacionVisita)
                .WithRequired(e => e.InformacionInexactoConsolidadoUGPP)
                .WillCascadeOnDelete(false);

            // InformacionInexactos keeps its own Sync id and its UGPP source's Sync id as
            // non-Unicode strings.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactos>()
                .Property(e => e.IdInformacionInexactosSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactos>()
                .Property(e => e.IdInformacionInexactosUGPPSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactos>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactos>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactos>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactos>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            // Adviser history rows require their InformacionInexactos row, and deleting that row
            // does not remove its history.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactos>()
                .HasMany(e => e.HistoricoInformacionInexactoAsesor)
                .WithRequired(e => e.InformacionInexactos)
                .WillCascadeOnDelete(false);

            // InformacionInexactosNuevoUGPP is the dependent of five relationships in this model:
            // required to TiempoAsignacionVerificacionVisita, to TipoVerificacion and to
            // TiposDocumentos, and optional to a second TiposDocumentos and to NaturalezaJuridica.
            // Its text columns from here on are non-Unicode.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdInformacionInexactosNuevoUGPPSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.CodigoRegional)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.CodigoMunicipio)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.NumeroIdentificacion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.RazonSocial)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.Direccion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.Telefono)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.CorreoElectronico)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.NumeroDocumentoRL)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.NombreRepresentanteLegal)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            // New-record adviser history requires its InformacionInexactosNuevoUGPP row, and
            // deleting that row does not cascade.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.InformacionInexactosNuevoUGPP>()
                .HasMany(e => e.HistoricoInformacionInexactoNuevoAsesor)
                .WithRequired(e => e.InformacionInexactosNuevoUGPP)
                .WillCascadeOnDelete(false);

            // PagosNSIR stores its regional id as a non-Unicode string, unlike the numeric ids
            // elsewhere.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PagosNSIR>()
                .Property(e => e.IdRegional)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PagosNSIR>()
                .Property(e => e.NombreRazonSocial)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PagosNSIR>()
                .Property(e => e.NumeroIdentificacion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PagosNSIR>()
                .Property(e => e.ConceptoPago)
                .IsUnicode(false);

            // ValorPagado has precision 14 and scale 0: whole amounts up to 99,999,999,999,999 and
            // no fractional part.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PagosNSIR>()
                .Property(e => e.ValorPagado)
                .HasPrecision(14, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PagosNSIR>()
                .Property(e => e.NoPlanilla)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PagosNSIR>()
                .Property(e => e.UsuarioCrea)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.PagosNSIR>()
                .Property(e => e.UsuarioModifica)
                .IsUnicode(false);

            // ProgramacionVisita keeps its own Sync id and the consolidated record's Sync id as
            // non-Unicode strings.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ProgramacionVisita>()
                .Property(e => e.IdProgramacionVisitaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ProgramacionVisita>()
                .Property(e => e.IdInformacionInexactoConsolidadoUGPPSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ProgramacionVisita>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ProgramacionVisita>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ProgramacionVisita>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ProgramacionVisita>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            // A VisitaVerificacion requires the ProgramacionVisita it comes from; a programmed
            // visit with verification visits cannot be deleted.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ProgramacionVisita>()
                .HasMany(e => e.VisitaVerificacion)
                .WithRequired(e => e.ProgramacionVisita)
                .WillCascadeOnDelete(false);

            // HoraInicial and HoraFinal are left out of the model so that EF neither reads nor
            // writes them. Removing these Ignore calls would let convention map them to columns of
            // the same names the two lines below assign to the tick properties, and the mappings
            // would collide.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ProgramacionVisita>()
            .Ignore(e => e.HoraInicial)
            .Ignore(e => e.HoraFinal);
            // The database columns HoraInicial and HoraFinal are read and written through
            // HoraInicialTicks and HoraFinalTicks; the fluent name overrides both convention and
            // any Column attribute.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ProgramacionVisita>().Property(e => e.HoraInicialTicks).HasColumnName("HoraInicial");
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ProgramacionVisita>().Property(e => e.HoraFinalTicks).HasColumnName("HoraFinal");

            // RutaArchivo keeps its Sync id and Sync user names non-Unicode and its user ids as
            // 18-digit whole decimals.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RutaArchivo>()
                .Property(e => e.IdRutaArchivoSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RutaArchivo>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RutaArchivo>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RutaArchivo>()
                .Property(e => e.UsuarioCreaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RutaArchivo>()
                .Property(e => e.UsuarioModificaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RutaArchivo>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RutaArchivo>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            // Each attached file record requires a RutaArchivo; a route still used by files cannot
            // be deleted.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.RutaArchivo>()
                .HasMany(e => e.ArchivoDatosAdicionalesRazonSocial)
                .WithRequired(e => e.RutaArchivo)
                .WillCascadeOnDelete(false);

            // Communication text for contributors is stored non-Unicode, together with its audit
            // users.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TextoComunicacionAportante>()
                .Property(e => e.DescripcionComunicacion)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TextoComunicacionAportante>()
                .Property(e => e.UsuarioCrea)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.TextoComunicacionAportante>()
                .Property(e => e.UsuarioModifica)
                .IsUnicode(false);

            // VisitaVerificacion keeps its own Sync id and its programmed visit's Sync id as
            // non-Unicode strings.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VisitaVerificacion>()
                .Property(e => e.IdVisitaVerificacionSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VisitaVerificacion>()
                .Property(e => e.IdProgramacionVisitaSync)
                .IsUnicode(false);

            // NumeroVerificacion is a 13-digit whole decimal, at most 9,999,999,999,999.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VisitaVerificacion>()
                .Property(e => e.NumeroVerificacion)
                .HasPrecision(13, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VisitaVerificacion>()
                .Property(e => e.IdUsuarioCreaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VisitaVerificacion>()
                .Property(e => e.IdUsuarioModificaServer)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VisitaVerificacion>()
                .Property(e => e.UsuarioCreaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VisitaVerificacion>()
                .Property(e => e.UsuarioModificaSync)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VisitaVerificacion>()
                .Property(e => e.IdUsuarioCreaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VisitaVerificacion>()
                .Property(e => e.IdUsuarioModificaSync)
                .HasPrecision(18, 0);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VisitaVerificacion>();
            // These types get no fluent settings, so their keys and columns come from conventions
            // and attributes; EF tracks and can save them like any other mapped entity.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.vTotalesPorLiquidacion>();
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.vDatosVerificacion>();
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.AjustesVerificacion>();
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.ArchivoAjustesVerificacion>();

            // All six CODREGIONAL columns configured here, including the ACTIVA flag, are
            // non-Unicode strings.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CODREGIONAL>()
                .Property(e => e.CODREG)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CODREGIONAL>()
                .Property(e => e.NOMREG)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CODREGIONAL>()
                .Property(e => e.ACTIVA)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CODREGIONAL>()
                .Property(e => e.DIRECTOR)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CODREGIONAL>()
                .Property(e => e.DIRECCION)
                .IsUnicode(false);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CODREGIONAL>()
                .Property(e => e.TELEF)
                .IsUnicode(false);

            // CODSECTOR has no DbSet property on this context; this call is what brings it into
            // the model, so code reaches it through Set<CODSECTOR>().
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.CODSECTOR>();

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VerPresunto>();

            // VerVerificacion's Presunto navigation is required, so its key column cannot be null.
            // Since no delete behaviour is given, the cascade convention for required
            // relationships applies; an Include of Presunto can also join on the assumption that
            // the row exists.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VerVerificacion>();
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VerVerificacion>()
                .HasRequired(e => e.Presunto);

            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VerAgenda>();
            // VerAgenda's Verificacion navigation is required in the same way, so an agenda entry
            // must reference a verification when saved.
            pModelBuilder.Entity<Calmevia.NSIIR.Entity.Entities.VerAgenda>()
                .HasRequired(e => e.Verificacion);
        }
    }
}
