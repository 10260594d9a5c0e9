-- Calmevia NSIIR: esquema SQLite de la base del servidor (contexto Calmevia.NSIIR.DataAccess.Context).
-- Una tabla por entidad que mapea el contexto, sin el esquema de SQL Server (el proveedor System.Data.SQLite.EF6
-- lo ignora), agrupadas por el esquema original. Columnas y nulabilidad como las mapea EF6 desde las clases.
-- Tipos: los nombres declarados de SQL Server (int, bigint, bit, datetime, decimal(p,s), nvarchar(n), ...), que
-- System.Data.SQLite usa para devolver cada valor con su tipo .NET; (max) se omite porque SQLite no lo acepta.
-- Llave identidad: INTEGER PRIMARY KEY AUTOINCREMENT (alias del rowid, lo que EF lee con last_insert_rowid()).
-- Fechas: texto ISO-8601 ('yyyy-MM-dd HH:mm:ss'), el formato por defecto del proveedor.
-- Sin llaves foraneas: el orden de carga de los datos no importa.
-- Las columnas de auditoria NOT NULL (Created, Modified, Fecha*, Usuario*, RowVersion) tienen valor por defecto para
-- las cargas por SQL; EF siempre envia su valor. Las columnas que EF tiene por calculadas en la base (Computed:
-- FechaModificaServer, FechaCreaSync, FechaModificaSync de DatosAdicionalesRazonSocial, InformacionInexactoConsolidadoUGPP e
-- InformacionInexactosNuevoUGPP) son nulables y EF nunca las escribe.
-- Uso: sqlite3 dorvenia.db < schema.sql && sqlite3 dorvenia.db < seed.sql

PRAGMA foreign_keys = OFF;

-- ====================================================================================================
-- Esquema original: Parametrizacion
-- ====================================================================================================

CREATE TABLE AccionRol (
    IdPermisoRol INTEGER PRIMARY KEY AUTOINCREMENT,
    IdMenuMTS int NOT NULL,
    CodigoProgramaWeb varchar(250) NOT NULL,
    CodigoProgramaApp varchar(250) NOT NULL,
    CodigoRol varchar(50) NOT NULL,
    NombreRol varchar(100),
    Crear bit NOT NULL,
    Editar bit NOT NULL,
    Consultar bit NOT NULL,
    Eliminar bit NOT NULL
);

CREATE TABLE ActividadesEconomicas (
    IdActividadEconomica INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoActividadEconomica varchar(10) NOT NULL,
    NombreActividadEconomica varchar(200) NOT NULL,
    CodigoActividadEconomicaCALMEVIA varchar(10),
    Usuario varchar(50) NOT NULL DEFAULT 'sistema',
    Created datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    CreatedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    Modified datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ModifiedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    RowVersion int NOT NULL DEFAULT 0,
    ActividadesEconomicasDivisiones_IdDivision int
);

CREATE TABLE ActividadesEconomicasDivisiones (
    IdDivision INTEGER PRIMARY KEY AUTOINCREMENT,
    IdSeccion int NOT NULL,
    CodigoDivision nvarchar(5) NOT NULL,
    NombreDivision nvarchar(200) NOT NULL,
    Usuario nvarchar(50) NOT NULL DEFAULT 'sistema',
    Created datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    CreatedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    Modified datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ModifiedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    RowVersion int NOT NULL DEFAULT 0
);

CREATE TABLE ActividadesEconomicasSecciones (
    IdSeccion INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoSeccion nvarchar(5),
    NombreSeccion nvarchar(150),
    Usuario nvarchar(50) NOT NULL DEFAULT 'sistema',
    Created datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    CreatedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    Modified datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ModifiedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    RowVersion int NOT NULL DEFAULT 0
);

CREATE TABLE CuentasBancariasFiscalizacion (
    IdCuentaBancariaFiscalizacion INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoRegional nvarchar,
    NombreRegional nvarchar,
    CodigoBanco nvarchar,
    NombreBanco nvarchar,
    NitBanco nvarchar,
    CodigoSucursal nvarchar,
    NombreSucursal nvarchar,
    NumeroCuenta nvarchar,
    TipoCuenta nvarchar,
    Estado bit NOT NULL,
    Created datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Createdby nvarchar,
    Modified datetime,
    Modifiedby nvarchar
);

CREATE TABLE DataAplicacion (
    IdVariableGenerica int NOT NULL PRIMARY KEY,
    NombreVariable varchar(100) NOT NULL,
    ValorVariable nvarchar NOT NULL,
    Descripcion varchar(200) NOT NULL,
    Estado bit NOT NULL,
    UsuarioCrea varchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica varchar(250),
    FechaModifica datetime
);

CREATE TABLE Departamentos (
    IdDepartamento INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoDepartamento varchar(5) NOT NULL,
    NombreDepartamento varchar(75) NOT NULL,
    Usuario varchar(50) NOT NULL DEFAULT 'sistema',
    Created datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    CreatedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    Modified datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ModifiedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    RowVersion int NOT NULL DEFAULT 0
);

CREATE TABLE DiasFestivos (
    IdRegistro INTEGER PRIMARY KEY AUTOINCREMENT,
    Nombreregistro datetime NOT NULL
);

CREATE TABLE Empresas (
    IdEmpresa INTEGER PRIMARY KEY AUTOINCREMENT,
    NumeroDocumento varchar(16) NOT NULL,
    DigitoVerificacion tinyint NOT NULL,
    IdMunicipio int NOT NULL,
    NombreEmpresa varchar(100) NOT NULL,
    Direccion varchar(100) NOT NULL,
    Telefono varchar(75) NOT NULL,
    Fax varchar(50) NOT NULL,
    CorreoElectronico varchar(50),
    PaginaWeb varchar(50),
    NumeroDocumentoRepresentanteLegal varchar(16) NOT NULL,
    NombreRepresentanteLegal varchar(100) NOT NULL,
    Usuario varchar(50) NOT NULL DEFAULT 'sistema',
    Created datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    CreatedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    Modified datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ModifiedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    RowVersion int NOT NULL DEFAULT 0
);

CREATE TABLE EstadoVerificacion (
    IdEstadoVerificacion INTEGER PRIMARY KEY AUTOINCREMENT,
    NombreEstadoVerificacion varchar(75) NOT NULL,
    Estado bit NOT NULL,
    UsuarioCrea nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE EstadoVisita (
    IdEstadoVisita INTEGER PRIMARY KEY AUTOINCREMENT,
    NombreEstadoVisita varchar(75) NOT NULL,
    Estado bit NOT NULL,
    UsuarioCrea nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE EtiquetaPlantilla (
    IdEtiquetaPlantilla INTEGER PRIMARY KEY AUTOINCREMENT,
    IdTipoVerificacion int NOT NULL,
    Etiqueta varchar(50) NOT NULL,
    Descripcion varchar(500) NOT NULL,
    Estado bit NOT NULL,
    IdUsuarioCrea bigint NOT NULL,
    UsuarioCrea varchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    IdUsuarioModifica bigint,
    UsuarioModifica varchar(250),
    FechaModifica datetime
);

CREATE TABLE Evento (
    IdEvento int NOT NULL PRIMARY KEY,
    NombreEvento nvarchar(250) NOT NULL,
    Descripcion nvarchar(255),
    Estado bit NOT NULL,
    UsuarioCrea nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE FactoresBasesEjecucionPresupuestal (
    IdFactoresBasesEjecucionPresupuestal int NOT NULL PRIMARY KEY,
    Codigo numeric(10,0),
    Nombre nvarchar(80),
    Estado bit,
    Multiplicador decimal(18,2),
    UsuarioCreaServer nvarchar(250),
    FechaCreaServer datetime,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0)
);

CREATE TABLE FactoresBasesSalarialesBalance (
    IdFactoresBasesSalarialesBalance int NOT NULL PRIMARY KEY,
    Codigo numeric(10,0),
    Nombre nvarchar(80),
    Estado bit,
    Multiplicador decimal(18,2),
    UsuarioCreaServer nvarchar(250),
    FechaCreaServer datetime,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime
);

CREATE TABLE FactoresBasesSalarialesNomina (
    IdFactoresBasesSalarialesNomina int NOT NULL PRIMARY KEY,
    Codigo numeric(10,0),
    Nombre nvarchar(80),
    Estado bit,
    Multiplicador decimal(18,2),
    UsuarioCreaServer nvarchar(250),
    FechaCreaServer datetime,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime
);

CREATE TABLE Municipios (
    IdMunicipio INTEGER PRIMARY KEY AUTOINCREMENT,
    IdDepartamento int NOT NULL,
    CodigoDepartamento varchar(5) NOT NULL,
    CodigoMunicipio varchar(5) NOT NULL,
    NombreMunicipio varchar(150) NOT NULL,
    Usuario varchar(50) NOT NULL DEFAULT 'sistema',
    Created datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    CreatedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    Modified datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ModifiedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    RowVersion int NOT NULL DEFAULT 0
);

CREATE TABLE NaturalezaJuridica (
    IdNaturalezaJuridica INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoNaturalezaJuridica varchar(20) NOT NULL,
    NombreNaturalezaJuridica varchar(75) NOT NULL,
    Usuario varchar(50) NOT NULL DEFAULT 'sistema',
    Created datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    CreatedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    Modified datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ModifiedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    RowVersion int NOT NULL DEFAULT 0
);

CREATE TABLE PeriodosEmergenciaSanitaria (
    IdPeriodoEmergenciaSanitaria INTEGER PRIMARY KEY AUTOINCREMENT,
    Periodo datetime NOT NULL,
    EstaActivo bit NOT NULL
);

CREATE TABLE PlantillaReporte (
    IdPlantillaReporte INTEGER PRIMARY KEY AUTOINCREMENT,
    IdTipoVerificacion int NOT NULL,
    IdSeccion int NOT NULL,
    Estado bit NOT NULL,
    IdDocumento int NOT NULL,
    Contenido varchar,
    UsuarioCrea varchar(250),
    UsuarioModifica varchar(250)
);

CREATE TABLE PlantillaReporteSeccion (
    IdPlantillaReporteSeccion INTEGER PRIMARY KEY AUTOINCREMENT,
    NombreSeccion varchar(100),
    UsuarioCrea varchar(250),
    UsuarioModifica varchar(250)
);

CREATE TABLE RegionalesEmpresa (
    IdRegionalEmpresa INTEGER PRIMARY KEY AUTOINCREMENT,
    IdEmpresa int NOT NULL,
    CodigoRegional varchar(10) NOT NULL,
    NombreRegional varchar(75) NOT NULL,
    IdMunicipio int NOT NULL,
    Direccion varchar(75) NOT NULL,
    Telefono varchar(50) NOT NULL,
    Nacional tinyint NOT NULL,
    Usuario varchar(50) NOT NULL DEFAULT 'sistema',
    Created datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    CreatedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    Modified datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ModifiedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    RowVersion int NOT NULL DEFAULT 0
);

CREATE TABLE SalarioMinimoMensual (
    IdSalarioMinimo INTEGER PRIMARY KEY AUTOINCREMENT,
    Vigencia int NOT NULL,
    ValorSalario decimal(18,2) NOT NULL,
    Variacion decimal(18,2) NOT NULL,
    Inflacion decimal(18,2) NOT NULL,
    NumeroDecreto nvarchar,
    FechaDecreto datetime,
    Estado bit NOT NULL,
    UsuarioCrea nvarchar,
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica nvarchar,
    FechaModifica datetime
);

CREATE TABLE SincronizacionParametrica (
    IdSincronizacionParametrica INTEGER PRIMARY KEY AUTOINCREMENT,
    UltimaFechaActualizacionServer datetime,
    UltimaFechaSincronizacionSyn datetime,
    NombreTablaParametrica nvarchar(250),
    EstadoSincronizacionSync bit
);

CREATE TABLE TiempoAsignacionVerificacionVisita (
    IdTiempoAsignacionVerificacionVisita INTEGER PRIMARY KEY AUTOINCREMENT,
    IdTipoVerificacion int NOT NULL,
    IdTipoTiempo int NOT NULL,
    Codigo nvarchar(50),
    Descripcion nvarchar(255) NOT NULL,
    Estado bit NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0),
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdTiempoAsignacionVerificacionVisitaServer int,
    IdTiempoAsignacionVerificacionVisitaSync varchar(250)
);

CREATE TABLE TipoBeneficioLey (
    IdTipoBeneficioLey INTEGER PRIMARY KEY AUTOINCREMENT,
    Codigo nvarchar(50) NOT NULL,
    NombreTipoBeneficioLey nvarchar(100) NOT NULL,
    Estado bit NOT NULL,
    IdUsuarioCrea bigint NOT NULL,
    UsuarioCrea nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    IdUsuarioModifica bigint,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE TipoCancelacion (
    IdTipoCancelacion INTEGER PRIMARY KEY AUTOINCREMENT,
    NombreTipoCancelacion nvarchar(255) NOT NULL,
    Estado bit,
    UsuarioCrea nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE TipoEstadoProcesoSincronizacion (
    IdTipoEstadoProcesoSincronizacion int NOT NULL PRIMARY KEY,
    CodigoEstado varchar(50) NOT NULL,
    NombreEstado varchar(50) NOT NULL,
    Estado bit NOT NULL,
    IdUsuarioCrea bigint NOT NULL,
    UsuarioCrea varchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    IdUsuarioModifica bigint,
    UsuarioModifica varchar(250),
    FechaModifica datetime
);

CREATE TABLE TipoFactorBaseSalarial (
    IdTipoFactorBaseSalarial int NOT NULL PRIMARY KEY,
    NombreTipoFactorBaseSalarial nvarchar(50) NOT NULL,
    Descripcion nvarchar(255),
    Estado bit NOT NULL,
    UsuarioCrea nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE TipoReporte (
    IdTipoReporte int NOT NULL PRIMARY KEY,
    NombreTipoReporte nvarchar(255) NOT NULL,
    Estado bit,
    UsuarioCrea nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE TiposDocumentos (
    IdTipoDocumento INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoTipoDocumento varchar(20) NOT NULL,
    NombreTipoDocumento varchar(75) NOT NULL,
    Usuario varchar(50) NOT NULL DEFAULT 'sistema',
    Created datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    CreatedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    Modified datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ModifiedBy nvarchar(128) NOT NULL DEFAULT 'sistema',
    RowVersion int NOT NULL DEFAULT 0
);

CREATE TABLE TipoTiempo (
    IdTipoTiempo int NOT NULL PRIMARY KEY,
    CodigoTipoTiempo numeric(10,0) NOT NULL,
    NombreTipoTiempo nvarchar(50) NOT NULL,
    Descripcion nvarchar(255),
    Estado bit NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0),
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdTipoTiempoServer int,
    IdTipoTiempoSync varchar(250)
);

CREATE TABLE TipoVerificacion (
    IdTipoVerificacion int NOT NULL PRIMARY KEY,
    Codigo numeric(10,0) NOT NULL,
    Nombre nvarchar(50) NOT NULL,
    Descripcion nvarchar(255),
    Estado int NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0),
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdTipoVerificacionServer int,
    IdTipoVerificacionSync varchar(250)
);

-- ====================================================================================================
-- Esquema original: SAC
-- ====================================================================================================

CREATE TABLE CamposParametricas (
    IdCampo INTEGER PRIMARY KEY AUTOINCREMENT,
    IdParametrica bigint NOT NULL,
    NombreCampo nvarchar(100) NOT NULL,
    DescripcionCampo nvarchar(1000),
    TipoDatoCampo nvarchar(50) NOT NULL,
    EstadoCampo bit,
    FechaCreacion datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioCreacion nvarchar(50) NOT NULL DEFAULT 'sistema',
    FechaModificacion datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificacion nvarchar(50) NOT NULL DEFAULT 'sistema'
);

CREATE TABLE CiudadSAC (
    IdRegistro INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoRegistro nvarchar(50) NOT NULL,
    NombreRegistro nvarchar(100) NOT NULL,
    DescripcionRegistro nvarchar(1000),
    CodigoDepartamento varchar(10),
    IdRegistroDepartamento bigint NOT NULL,
    EstadoRegistro bit NOT NULL,
    UsuarioCrea varchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaModifica datetime NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE DepartamentoSAC (
    IdRegistro INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoRegistro nvarchar(50) NOT NULL,
    NombreRegistro nvarchar(100) NOT NULL,
    DescripcionRegistro nvarchar(1000),
    EstadoRegistro bit NOT NULL,
    UsuarioCrea varchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaModifica datetime NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE HomologacionRegionales (
    IdHomologacionRegional INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoRegistro nvarchar(50) NOT NULL,
    CodigoRegional nvarchar(100) NOT NULL
);

CREATE TABLE Parametricas (
    IdParametrica INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoParametrica nvarchar(50) NOT NULL,
    NombreParametrica nvarchar(100) NOT NULL,
    DescripcionParametrica nvarchar(1000),
    TipoParametrica int NOT NULL,
    TablaRelacionada nvarchar(100),
    EstadoParametrica bit NOT NULL,
    FechaCreacion datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioCreacion nvarchar(50) NOT NULL DEFAULT 'sistema',
    FechaModificacion datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificacion nvarchar(50) NOT NULL DEFAULT 'sistema'
);

CREATE TABLE RegionalSAC (
    IdRegistro INTEGER PRIMARY KEY AUTOINCREMENT,
    CodigoRegistro nvarchar(50) NOT NULL,
    NombreRegistro nvarchar(100) NOT NULL,
    DescripcionRegistro nvarchar(1000),
    EstadoRegistro bit NOT NULL,
    UsuarioCrea varchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaModifica datetime NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE RegistrosParametricas (
    IdRegistro INTEGER PRIMARY KEY AUTOINCREMENT,
    IdParametrica bigint NOT NULL,
    CodigoRegistro nvarchar(50) NOT NULL,
    NombreRegistro nvarchar(100) NOT NULL,
    DescripcionRegistro nvarchar(1000),
    EstadoRegistro bit,
    UnidadNegocio bigint,
    UsuarioAsignado bigint,
    Campo0 nvarchar(100),
    Campo1 nvarchar(100),
    Campo2 nvarchar(100),
    Campo3 nvarchar(100),
    Campo4 nvarchar(100),
    Campo5 nvarchar(100),
    Campo6 nvarchar(100),
    Campo7 nvarchar(100),
    Campo8 nvarchar(100),
    Campo9 nvarchar(100),
    FechaCreacion datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioCreacion nvarchar(50) NOT NULL DEFAULT 'sistema',
    FechaModificacion datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificacion nvarchar(50) NOT NULL DEFAULT 'sistema'
);

-- ====================================================================================================
-- Esquema original: SIREC
-- ====================================================================================================

CREATE TABLE CODREGIONAL (
    CODREG varchar(2) NOT NULL PRIMARY KEY,
    NOMREG varchar(30),
    ACTIVA varchar(1),
    DIRECTOR varchar(25),
    DIRECCION varchar(25),
    TELEF varchar(12)
);

CREATE TABLE CODSECTOR (
    SECTOR nvarchar(2) NOT NULL,
    CODREG numeric(18,2) NOT NULL,
    DESSEC nvarchar(10),
    PRIMARY KEY (SECTOR, CODREG)
);

CREATE TABLE GENEMPLEADOR (
    NIT nvarchar(15) NOT NULL PRIMARY KEY
);

CREATE TABLE GENPAGO (
    NUMPAG nvarchar(30) NOT NULL,
    NIT nvarchar(15) NOT NULL,
    PERINIPAG nvarchar(6) NOT NULL,
    CONPAG nvarchar(5) NOT NULL,
    CODREG nvarchar(2),
    FECPAG datetime NOT NULL,
    VALPAG decimal(18,2) NOT NULL,
    PRIMARY KEY (NUMPAG, NIT, PERINIPAG, CONPAG)
);

-- ====================================================================================================
-- Esquema original: Verificacion
-- ====================================================================================================

CREATE TABLE AjustesVerificacion (
    IdAjusteVerificacion INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVisitaVerificacion int NOT NULL,
    IdTipoAjuste int NOT NULL,
    NombreTipoAjuste nvarchar,
    IdConceptoAjuste int NOT NULL,
    NombreConceptoAjuste nvarchar,
    IdEstadoSolicitudAjuste int NOT NULL,
    NombreEstadoSolicitudAjuste nvarchar,
    Justificacion nvarchar(4000) NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,2),
    IdUsuarioModificaServer numeric(18,2)
);

CREATE TABLE ArchivoAjustesVerificacion (
    IdArchivoAjustesVerificacion INTEGER PRIMARY KEY AUTOINCREMENT,
    IdAjusteVerificacion int NOT NULL,
    IdRutaArchivo int NOT NULL,
    NombreArchivoAjustesVerificacion nvarchar,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,2),
    IdUsuarioModificaServer numeric(18,2)
);

CREATE TABLE ArchivoDatosAdicionalesRazonSocial (
    IdArchivoDatosAdicionalesRazonSocial INTEGER PRIMARY KEY AUTOINCREMENT,
    IdArchivoDatosAdicionalesRazonSocialSync varchar(250),
    IdDatosAdicionalesRazonSocial int NOT NULL,
    IdDatosAdicionalesRazonSocialSync int,
    IdRutaArchivo int NOT NULL,
    IdRutaArchivoSync varchar(250),
    NombreArchivoDatosAdicionalesRazonSocial nvarchar(250) NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdArchivoDatosAdicionalesRazonSocialServer int,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0)
);

CREATE TABLE Asesores (
    IdAsesor int NOT NULL PRIMARY KEY,
    IdUsuarioAsesor numeric(18,0),
    NombreAsesor nvarchar(256),
    IdRegionalAsesor int,
    NombreRegionalAsesor nvarchar(256),
    UsuarioCrea nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE BasesSalarialesBalance (
    IdBasesSalarialesBalance INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVisitaVerificacion int NOT NULL,
    IdFactoresBasesSalarialesBalance int NOT NULL,
    TipoIdentificacion nvarchar(6) NOT NULL,
    NumeroIdentificacion nvarchar(20) NOT NULL,
    NombresApellidos nvarchar(80) NOT NULL,
    Anio int NOT NULL,
    Mes int NOT NULL,
    Valor decimal(18,2) NOT NULL,
    Seleccionado bit,
    Revisado bit,
    UsuarioCreaServer nvarchar(255) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(255),
    FechaModificaServer datetime
);

CREATE TABLE BasesSalarialesEjecucion (
    IdBasesSalarialesEjecucion INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVisitaVerificacion int NOT NULL,
    IdFactoresBasesEjecucionPresupuestal int NOT NULL,
    TipoIdentificacion nvarchar(6),
    NumeroIdentificacion nvarchar(20),
    NombresApellidos nvarchar(80),
    Anio int NOT NULL,
    Mes int NOT NULL,
    Valor decimal(18,2) NOT NULL,
    Seleccionado bit,
    Revisado bit,
    UsuarioCreaServer nvarchar(255) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(255),
    FechaModificaServer datetime
);

CREATE TABLE BasesSalarialesNomina (
    IdBasesSalarialesNomina INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVisitaVerificacion int NOT NULL,
    IdFactoresBasesSalarialesNomina int NOT NULL,
    TipoIdentificacion nvarchar(6) NOT NULL,
    NumeroIdentificacion nvarchar(20) NOT NULL,
    NombresApellidos nvarchar(80) NOT NULL,
    Anio int NOT NULL,
    Mes int NOT NULL,
    Valor decimal(18,2) NOT NULL,
    Seleccionado bit,
    Revisado bit,
    UsuarioCreaServer nvarchar(255) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(255),
    FechaModificaServer datetime
);

CREATE TABLE CerrarVerificacion (
    IdCerrarVerificacion INTEGER PRIMARY KEY AUTOINCREMENT,
    IdActaVerificacion int NOT NULL,
    IdActaVerificacionSync varchar(250),
    NumeroLiquidacionCierre varchar(13) NOT NULL,
    ActaDigitalizada varchar(500) NOT NULL,
    ObservacionCierre varchar(300) NOT NULL,
    Estado bit NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0),
    IdCerrarVerificacionServer int
);

CREATE TABLE DatosAdicionalesRazonSocial (
    IdDatosAdicionalesRazonSocial INTEGER PRIMARY KEY AUTOINCREMENT,
    IdDatosAdicionalesRazonSocialSync varchar(250),
    IdInformacionInexactoConsolidadoUGPP int NOT NULL,
    IdInformacionInexactoConsolidadoUGPPSync varchar(250),
    IdSector int,
    IdActividadEconomica int,
    IdDepartamento int,
    IdMunicipio int,
    CodigoDepartamento nvarchar(50),
    CodigoMunicipio nvarchar(50),
    AgregarDireccion nvarchar(80),
    AgregarTelefono numeric(18,2),
    CorreoElectronico nvarchar(80),
    Cargo varchar(80),
    PersonalAutorizado varchar(80),
    IdTipoDocumentoRL int,
    RepLegalDocumento nvarchar(255),
    RepLegalNombre nvarchar(255),
    RepLegalApellido nvarchar(255),
    ExoneradoAportes bit,
    NumeroEmpleados numeric(15,0) NOT NULL,
    FechaCamaraComercio date NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdDatosAdicionalesRazonSocialServer int,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0),
    ConcursalFechaAutoApertura datetime,
    ConcursalNumeroAutoApertura nvarchar
);

CREATE TABLE EstadoFlujoDescarga (
    IdEstadoFlujoDescarga INTEGER PRIMARY KEY AUTOINCREMENT,
    IdEstadoFlujoDescargaSync varchar(500),
    IdEstadoFlujoDescargaServer int,
    IdVisitaVerificacion int NOT NULL,
    EstadoDatosBasico smallint,
    EstadoFactorBalance smallint,
    EstadoFactorNomina smallint,
    EstadoFactorPresupuestal smallint,
    EstadoResultadoLiquidacion smallint,
    EstadoLiquidacion smallint,
    ActaMora smallint,
    ActaInexactitud smallint,
    ActaOmiso smallint,
    PazSalvo smallint,
    Exceptuar smallint,
    Cierre smallint,
    IdUsuarioCrea bigint NOT NULL,
    UsuarioCrea nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    IdUsuarioModifica bigint,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE EstadoProcesoSincronizacion (
    IdEstadoProcesoSincronizacion INTEGER PRIMARY KEY AUTOINCREMENT,
    IdEstadoFlujoDescarga int NOT NULL,
    IdTipoEstadoProcesoSincronizacion int NOT NULL,
    RutaArchivo varchar(500),
    NombreArchivoProcesado varchar(500),
    Entidad varchar(500),
    CargaDataServidor bit NOT NULL,
    Estado bit NOT NULL,
    IdUsuarioCrea bigint NOT NULL,
    UsuarioCrea nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    IdUsuarioModifica bigint,
    UsuarioModifica nvarchar(50),
    FechaModifica datetime
);

CREATE TABLE ExceptuarRazonSocial (
    IdExceptuarRazonSocial INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVisitaVerificacion int,
    IdActaVerificacionSync varchar(250),
    NumeroRadicado varchar(20) NOT NULL,
    FechaOficio datetime NOT NULL,
    ObservacionExceptuar varchar(300) NOT NULL,
    DocumentoRevisado varchar(500) NOT NULL,
    FechaInicio datetime,
    FechaFin datetime,
    ObservacionCierre varchar(300),
    NumeroDocumentoExoneracion varchar(14) NOT NULL,
    Estado bit NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0),
    IdExceptuarRazonSocialServer int
);

CREATE TABLE FactorMesBalance (
    IdFactorMesBalance INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVisitaVerificacion int NOT NULL,
    IdFactoresBasesSalarialesBalance int NOT NULL,
    Anio int NOT NULL,
    Mes int NOT NULL,
    Fecha datetime NOT NULL,
    Valor decimal(18,2) NOT NULL,
    Cargado bit,
    UsuarioCreaServer nvarchar(255) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(255),
    FechaModificaServer datetime
);

CREATE TABLE FactorMesEjecucion (
    IdFactorMesEjecucion INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVisitaVerificacion int NOT NULL,
    IdFactoresBasesEjecucionPresupuestal int NOT NULL,
    Anio int NOT NULL,
    Mes int NOT NULL,
    Fecha datetime NOT NULL,
    Valor decimal(18,2) NOT NULL,
    Cargado bit,
    UsuarioCreaServer nvarchar(255) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(255),
    FechaModificaServer datetime
);

CREATE TABLE FactorMesNomina (
    IdFactorMesNomina INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVisitaVerificacion int NOT NULL,
    IdFactoresBasesSalarialesNomina int NOT NULL,
    Anio int NOT NULL,
    Mes int NOT NULL,
    Fecha datetime NOT NULL,
    Valor decimal(18,2) NOT NULL,
    Cargado bit,
    UsuarioCreaServer nvarchar(255) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(255),
    FechaModificaServer datetime
);

CREATE TABLE HistoricoInformacionInexactoAsesor (
    IdHistoricoAsesorInexacto INTEGER PRIMARY KEY AUTOINCREMENT,
    IdHistoricoAsesorInexactoSync varchar(250),
    IdInformacionInexactos int NOT NULL,
    IdInformacionInexactosSync varchar(250),
    IdAsesor bigint NOT NULL,
    FechaAsignacion date NOT NULL,
    EstadoAsesor int NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdUsuarioCreaSync numeric(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    IdUsuarioModificaSync numeric(18,0),
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdHistoricoAsesorInexactoServer int
);

CREATE TABLE HistoricoInformacionInexactoNuevoAsesor (
    IdHistoricoInformacionInexactoNuevoAsesor INTEGER PRIMARY KEY AUTOINCREMENT,
    IdHistoricoInformacionInexactoNuevoAsesorSync nvarchar,
    IdInformacionInexactosNuevoUGPP int NOT NULL,
    IdInformacionInexactosNuevoUGPPSync nvarchar,
    IdAsesor bigint NOT NULL,
    EstadoAsesor int NOT NULL,
    FechaAsignacion date NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdUsuarioCreaSync numeric(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    IdUsuarioModificaSync numeric(18,0),
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdHistoricoInformacionInexactoNuevoAsesorServer int
);

CREATE TABLE InformacionInexactoConsolidadoUGPP (
    IdInformacionInexactoConsolidadoUGPP INTEGER PRIMARY KEY AUTOINCREMENT,
    IdInformacionInexactoConsolidadoUGPPSync varchar(250),
    IdInformacionInexactos int,
    IdInformacionInexactosSync varchar(250),
    IdInformacionInexactosNuevoUGPP int,
    IdInformacionInexactosNuevoUGPPSync varchar(250),
    Origen int NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdUsuarioCreaSync numeric(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    IdUsuarioModificaSync numeric(18,0),
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdInformacionInexactoConsolidadoUGPPServer int
);

CREATE TABLE InformacionInexactos (
    IdInformacionInexactos INTEGER PRIMARY KEY AUTOINCREMENT,
    IdInformacionInexactosSync varchar(250),
    IdInformacionInexactosUGPP int NOT NULL,
    IdInformacionInexactosUGPPSync varchar(250),
    IdTiempoAsignacionVerificacionVisita int NOT NULL,
    Concursal bit NOT NULL,
    FechaLimite datetime NOT NULL,
    FechaAsignacion datetime NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdAsesor bigint,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdUsuarioCreaSync numeric(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    IdUsuarioModificaSync numeric(18,0),
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdInformacionInexactosServer int
);

CREATE TABLE InformacionInexactosNuevoUGPP (
    IdInformacionInexactosNuevoUGPP INTEGER PRIMARY KEY AUTOINCREMENT,
    IdInformacionInexactosNuevoUGPPSync varchar(250),
    CodigoRegional varchar(2) NOT NULL,
    IdTipoDocumento int NOT NULL,
    CodigoMunicipio varchar(5) NOT NULL,
    IdTipoDocumentoRL int,
    IdSector int,
    IdActividadEconomica int,
    IdEstadoVerificacion int,
    IdTipoVerificacion int NOT NULL,
    IdTiempoAsignacionVerificacionVisita int NOT NULL,
    Concursal bit,
    ConcursalFechaAutoApertura datetime,
    ConcursalNumeroAutoApertura nvarchar,
    NumeroIdentificacion varchar(20) NOT NULL,
    RazonSocial varchar(100) NOT NULL,
    Direccion varchar(50) NOT NULL,
    Telefono varchar(50) NOT NULL,
    CorreoElectronico varchar(50) NOT NULL,
    NumeroDocumentoRL varchar(20),
    NombreRepresentanteLegal varchar(100),
    FechaLimite datetime NOT NULL,
    FechaAsignacion datetime NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdAsesor bigint,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdUsuarioCreaSync numeric(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    IdUsuarioModificaSync numeric(18,0),
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdInformacionInexactosNuevoUGPPServer int
);

CREATE TABLE InformacionInexactosUGPP2 (
    IdInformacionInexactosUGPP INTEGER PRIMARY KEY AUTOINCREMENT,
    Periodo varchar(7),
    CodigoAdministradora nvarchar(20),
    NombreAdministradora nvarchar(200),
    CodigoTipoDocumento varchar(20),
    NumeroDocumento varchar(16),
    RazonSocialAportante varchar(200),
    DigitoVerificacion int NOT NULL,
    Direccion varchar(150),
    CodigoDepartamento varchar(5),
    CodigoMunicipio varchar(5),
    NombreDepartamento varchar(75),
    NombreMunicipio varchar(150),
    Telefono varchar(75),
    Indicativo nvarchar(50),
    IdTipificacionInexactos int NOT NULL,
    CorreoElectronico varchar(150),
    ValorDesviacion numeric(18,2) NOT NULL,
    ValorPromedio numeric(18,2) NOT NULL,
    ValorAporte numeric(18,2) NOT NULL,
    Enviado bit NOT NULL,
    FechaEnvioInexacto datetime,
    Origen tinyint NOT NULL,
    TipoDeteccion nvarchar
);

CREATE TABLE InformacionInexactoUGPPAsesor (
    IdInformacionInexactoUGPPAsesor INTEGER PRIMARY KEY AUTOINCREMENT,
    IdAsesor int NOT NULL
);

CREATE TABLE InterfazContable (
    IdInterfazContable INTEGER PRIMARY KEY AUTOINCREMENT,
    IdLiquidacionDetalle int NOT NULL,
    CuentaCapital nvarchar,
    CuentaIntereses nvarchar,
    IdRegional nvarchar,
    NumeroIdentificacion nvarchar,
    RazonSocial nvarchar,
    Periodo datetime NOT NULL,
    Capital decimal(18,2) NOT NULL,
    Intereses decimal(18,2) NOT NULL,
    NumeroActa nvarchar
);

CREATE TABLE Liquidacion (
    IdLiquidacion INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVisitaVerificacion int NOT NULL,
    NumeroActa nvarchar,
    Estado nvarchar,
    Fecha datetime NOT NULL,
    FechaCierre datetime,
    Usuario nvarchar,
    Desde datetime NOT NULL,
    Hasta datetime NOT NULL,
    Observaciones nvarchar,
    NumeroEmpleados nvarchar,
    Regional nvarchar,
    Municipio nvarchar,
    Direccion nvarchar,
    Telefono nvarchar,
    RepLegalDocumento nvarchar,
    RepLegalNombre nvarchar,
    RepLegalApellido nvarchar,
    CorreoElectronico nvarchar,
    PersonalAutorizado nvarchar,
    PersonalAutorizadoDocumento nvarchar,
    PersonalAutorizadoCargo nvarchar,
    Concursal nvarchar,
    ConcursalFechaAutoApertura datetime,
    ConcursalNumeroAutoApertura nvarchar,
    Exonerado nvarchar,
    AsesorNombre nvarchar,
    AsesorCargo nvarchar,
    AsesorNumeroDocumento nvarchar,
    CoordinadorNombre nvarchar,
    CoordinadorCargo nvarchar,
    CoordinadorNumeroDocumento nvarchar,
    NoAportes nvarchar,
    NoAportesJustificacion nvarchar,
    Otros nvarchar,
    Conclusion nvarchar,
    RazonSocial nvarchar,
    RazonSocialDocumento nvarchar,
    RazonSocialDocumentoExpedicion nvarchar,
    Documentos nvarchar,
    Factores nvarchar,
    ActasDigitalizadas nvarchar,
    ObservacionesCierre nvarchar,
    ObservacionesExcepcion nvarchar,
    NumRadicadoExcepcion nvarchar,
    FechaRadicadoExcepcion datetime,
    LugarVisita nvarchar
);

CREATE TABLE LiquidacionDetalle (
    IdLiquidacionDetalle INTEGER PRIMARY KEY AUTOINCREMENT,
    IdLiquidacion int NOT NULL,
    Mes datetime NOT NULL,
    Ibc decimal(18,2) NOT NULL,
    Aportes decimal(18,2) NOT NULL,
    AportesBeneficio decimal(18,2) NOT NULL,
    Pagos decimal(18,2) NOT NULL,
    Deuda decimal(18,2) NOT NULL,
    InicioIntereses datetime NOT NULL,
    FinIntereses datetime NOT NULL,
    TasaIntereses decimal(18,2) NOT NULL,
    Intereses decimal(18,2) NOT NULL,
    Total decimal(18,2) NOT NULL,
    Fuente nvarchar,
    Clasificacion nvarchar
);

CREATE TABLE LiquidacionDetalleInteres (
    IdLiquidacionDetalleInteres INTEGER PRIMARY KEY AUTOINCREMENT,
    IdLiquidacionDetalle int NOT NULL,
    FechaInicio datetime NOT NULL,
    FechaFin datetime,
    NumeroDias decimal(18,2) NOT NULL,
    TasaInteres decimal(18,2) NOT NULL,
    ValorInteres nvarchar,
    ValorTotalInteres nvarchar
);

CREATE TABLE PagosNSIR (
    IdPagosNSIR INTEGER PRIMARY KEY AUTOINCREMENT,
    IdDatosAdicionalesRazonSocial int NOT NULL,
    IdRegional varchar(50) NOT NULL,
    NombreRazonSocial varchar(80) NOT NULL,
    NumeroIdentificacion varchar(15) NOT NULL,
    Ano smallint NOT NULL,
    ConceptoPago varchar(30) NOT NULL,
    FechaPago datetime NOT NULL,
    ValorPagado numeric(14,0) NOT NULL,
    NoPlanilla varchar(30) NOT NULL,
    Mes tinyint NOT NULL,
    UsuarioCrea varchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica varchar(250),
    FechaModifica datetime
);

-- HoraInicial/HoraFinal: ticks of the TimeSpan (HoraInicialTicks/HoraFinalTicks; SQLite has no time type)
CREATE TABLE ProgramacionVisita (
    IdProgramacionVisita INTEGER PRIMARY KEY AUTOINCREMENT,
    IdProgramacionVisitaSync varchar(250),
    IdInformacionInexactoConsolidadoUGPP int NOT NULL,
    IdInformacionInexactoConsolidadoUGPPSync varchar(250),
    IdEvento int NOT NULL,
    IdAsesor bigint NOT NULL,
    CodigoAsesor nvarchar(50),
    Fecha date,
    HoraInicial bigint,
    HoraFinal bigint,
    Descripcion nvarchar(500) NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdProgramacionVisitaServer int,
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0)
);

CREATE TABLE RutaArchivo (
    IdRutaArchivo INTEGER PRIMARY KEY AUTOINCREMENT,
    IdRutaArchivoSync varchar(250),
    UrlArchivo nvarchar NOT NULL,
    Descripcion nvarchar(100) NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdRutaArchivoServer int,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0)
);

CREATE TABLE TasaInteres (
    IdTasaInteres INTEGER PRIMARY KEY AUTOINCREMENT,
    FechaInicio datetime NOT NULL,
    FechaFin datetime NOT NULL,
    Valor decimal(18,2) NOT NULL,
    Periodo nvarchar,
    DiasDelMes int NOT NULL,
    TEAMensual decimal(18,2) NOT NULL,
    Puntos decimal(18,2) NOT NULL,
    TEADiaria decimal(14,10) NOT NULL,
    Norma nvarchar,
    FechaNorma datetime,
    Estado bit NOT NULL,
    Created datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Createdby nvarchar,
    Modified datetime,
    Modifiedby nvarchar
);

CREATE TABLE TextoComunicacionAportante (
    IdTextoComunicacionAportante INTEGER PRIMARY KEY AUTOINCREMENT,
    IdTipoVerificacion int NOT NULL,
    DescripcionComunicacion varchar(1000) NOT NULL,
    Estado bit NOT NULL,
    UsuarioCrea varchar(250) NOT NULL DEFAULT 'sistema',
    FechaCrea datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModifica varchar(250),
    FechaModifica datetime
);

CREATE TABLE TipoActa (
    IdTipoActa INTEGER PRIMARY KEY AUTOINCREMENT,
    Nombre nvarchar
);

CREATE TABLE TipoActaTipoDocumentoActa (
    IdTipoActaTipoDocumentoActa INTEGER PRIMARY KEY AUTOINCREMENT,
    IdTipoActa int NOT NULL,
    IdTipoDocumento int NOT NULL,
    Activo bit NOT NULL,
    TipoDocumentoActa_IdTipoDocumentoActa int NOT NULL
);

CREATE TABLE TipoDocumentoActa (
    IdTipoDocumentoActa INTEGER PRIMARY KEY AUTOINCREMENT,
    Nombre nvarchar
);

CREATE TABLE Traslado (
    IdTraslado INTEGER PRIMARY KEY AUTOINCREMENT,
    RazonSocialDocumento nvarchar,
    RazonSocialNombre nvarchar,
    CodigoRegional nvarchar,
    CodigoRegionalOrigen nvarchar,
    Fecha datetime NOT NULL,
    Autorizado bit NOT NULL,
    IdVisitaVerificacion int NOT NULL
);

-- vista en SQL Server; aqui vista de SQLite con las columnas que EF lee: cada visita de verificacion con su razon social
-- (nuevo referido o inexacto de la UGPP), su ultima liquidacion con sus totales y su ultima solicitud de ajuste
CREATE VIEW vDatosVerificacion AS
SELECT v.IdVisitaVerificacion,
    v.IdProgramacionVisita,
    p.IdInformacionInexactoConsolidadoUGPP,
    c.IdInformacionInexactosNuevoUGPP,
    c.IdInformacionInexactos,
    i.IdInformacionInexactosUGPP,
    CAST(v.NumeroVerificacion AS TEXT) AS NumeroVerificacion,
    v.FechaVerificacion,
    COALESCE(n.NumeroIdentificacion, u.NumeroDocumento) AS NumeroIdentificacion,
    COALESCE(n.RazonSocial, u.RazonSocialAportante) AS RazonSocial,
    strftime('%Y-%m', l.Desde) || ' - ' || strftime('%Y-%m', l.Hasta) AS Periodo,
    l.IdLiquidacion,
    l.Estado,
    t.Ibc,
    t.Aportes,
    t.ValorBeneficio,
    t.FactorBeneficio,
    t.Pagos,
    t.SaldoFavorCALMEVIA,
    t.SaldoFavorAportante,
    t.Intereses,
    t.TotalPagar,
    COALESCE(n.CodigoRegional, u.CodigoDepartamento) AS CodigoRegional,
    r.NombreRegional,
    a.IdAjusteVerificacion,
    a.FechaCreaServer AS FechaSolicitud,
    a.IdEstadoSolicitudAjuste,
    a.NombreEstadoSolicitudAjuste,
    a.IdTipoAjuste,
    a.NombreTipoAjuste,
    a.IdConceptoAjuste,
    a.NombreConceptoAjuste,
    COALESCE(n.Concursal, i.Concursal, 0) AS Concursal
FROM VisitaVerificacion v
JOIN ProgramacionVisita p ON p.IdProgramacionVisita = v.IdProgramacionVisita
JOIN InformacionInexactoConsolidadoUGPP c ON c.IdInformacionInexactoConsolidadoUGPP = p.IdInformacionInexactoConsolidadoUGPP
LEFT JOIN InformacionInexactosNuevoUGPP n ON n.IdInformacionInexactosNuevoUGPP = c.IdInformacionInexactosNuevoUGPP
LEFT JOIN InformacionInexactos i ON i.IdInformacionInexactos = c.IdInformacionInexactos
LEFT JOIN InformacionInexactosUGPP2 u ON u.IdInformacionInexactosUGPP = i.IdInformacionInexactosUGPP
LEFT JOIN RegionalesEmpresa r ON r.CodigoRegional = COALESCE(n.CodigoRegional, u.CodigoDepartamento)
LEFT JOIN Liquidacion l ON l.IdLiquidacion = (SELECT MAX(IdLiquidacion) FROM Liquidacion WHERE IdVisitaVerificacion = v.IdVisitaVerificacion)
LEFT JOIN vTotalesPorLiquidacion t ON t.IdLiquidacion = l.IdLiquidacion
LEFT JOIN AjustesVerificacion a ON a.IdAjusteVerificacion = (SELECT MAX(IdAjusteVerificacion) FROM AjustesVerificacion WHERE IdVisitaVerificacion = v.IdVisitaVerificacion);

CREATE TABLE VerAgenda (
    IdAgenda INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVerificacion int NOT NULL,
    FechaInicio datetime NOT NULL,
    FechaFin datetime NOT NULL,
    IdEvento int NOT NULL,
    Descripcion nvarchar
);

CREATE TABLE VerPresunto (
    IdPresunto INTEGER PRIMARY KEY AUTOINCREMENT,
    PeriodoAno int NOT NULL,
    PeriodoMes int NOT NULL,
    TipoDocumento nvarchar,
    NumeroDocumento nvarchar,
    RazonSocial nvarchar,
    DigitoVerificacion nvarchar,
    CodigoDepartamento nvarchar,
    NombreDepartamento nvarchar,
    CodigoMunicipio nvarchar,
    NombreMunicipio nvarchar,
    Direccion nvarchar,
    Telefono nvarchar,
    CorreoElectronico nvarchar,
    Valor decimal(18,2) NOT NULL,
    RepLegalTipoDocumento nvarchar,
    RepLegalNumeroDocumento nvarchar,
    RepLegalNombre nvarchar,
    CodigoActividadEconomica nvarchar,
    NombreActividadEconomica nvarchar,
    Sector nvarchar,
    NumeroEmpleados int NOT NULL,
    Tipo nvarchar
);

CREATE TABLE VerVerificacion (
    IdVerificacion INTEGER PRIMARY KEY AUTOINCREMENT,
    IdPresunto int NOT NULL,
    IdTipoVerificacion int NOT NULL,
    IdEstadoVisita int,
    NumeroVerificacion nvarchar,
    FechaVerificacion datetime,
    IdTipoCancelacion int,
    DescripcionCancelacion nvarchar,
    IdUsuarioAsesor int
);

CREATE TABLE VisitaVerificacion (
    IdVisitaVerificacion INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVisitaVerificacionSync varchar(250),
    IdProgramacionVisita int NOT NULL,
    IdProgramacionVisitaSync varchar(250),
    IdTipoCancelacion int,
    FechaCancelacion datetime,
    IdTipoVerificacion int NOT NULL,
    IdEstadoVisita int NOT NULL,
    NumeroVerificacion numeric(13,0) NOT NULL,
    NombreTipoVerificacion nvarchar(50),
    FechaVerificacion datetime NOT NULL,
    DescripcionCancelacion nvarchar(200),
    UsuarioCreaServer nvarchar(250) NOT NULL DEFAULT 'sistema',
    FechaCreaServer datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer numeric(18,0),
    IdUsuarioModificaServer numeric(18,0),
    IdVisitaVerificacionServer int,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync numeric(18,0),
    IdUsuarioModificaSync numeric(18,0),
    Descargada bit NOT NULL
);

-- vista en SQL Server; aqui vista de SQLite con las columnas que EF lee: los totales de los detalles de cada liquidacion
-- (deuda positiva a favor de CALMEVIA, negativa a favor del aportante; factor = aportes con beneficio / aportes;
-- total a pagar = deuda a favor de CALMEVIA con sus intereses)
CREATE VIEW vTotalesPorLiquidacion AS
SELECT d.IdLiquidacion,
    SUM(d.Ibc) AS Ibc,
    SUM(d.Aportes) AS Aportes,
    SUM(d.AportesBeneficio) AS ValorBeneficio,
    CASE WHEN SUM(d.Aportes) = 0 THEN 0 ELSE ROUND(SUM(d.AportesBeneficio) * 1.0 / SUM(d.Aportes), 2) END AS FactorBeneficio,
    SUM(d.Pagos) AS Pagos,
    SUM(CASE WHEN d.Deuda > 0 THEN d.Deuda ELSE 0 END) AS SaldoFavorCALMEVIA,
    SUM(CASE WHEN d.Deuda < 0 THEN -d.Deuda ELSE 0 END) AS SaldoFavorAportante,
    SUM(d.Intereses) AS Intereses,
    SUM(CASE WHEN d.Deuda > 0 THEN d.Total ELSE 0 END) AS TotalPagar
FROM LiquidacionDetalle d
GROUP BY d.IdLiquidacion;

-- ====================================================================================================
-- Esquema original: TRZ
-- ====================================================================================================

CREATE TABLE Auditoria (
    IdAuditoria INTEGER PRIMARY KEY AUTOINCREMENT,
    aplicacion varchar(50),
    TipoAuditoria varchar(6),
    entidad nvarchar,
    programa varchar(50),
    componente varchar(250),
    fecha datetime,
    usuario varchar(50),
    maquina varchar(50),
    contenido nvarchar,
    comprobacion varchar
);

CREATE TABLE EventoLog (
    IdEventoLog INTEGER PRIMARY KEY AUTOINCREMENT,
    aplicacion varchar(50),
    tipo varchar(10),
    maquina varchar(50),
    programa varchar(50),
    ClienteIntercambio varchar(100),
    componente varchar(250),
    fecha datetime,
    usuario varchar(50),
    pila varchar,
    contenido varchar,
    codigo varchar(100)
);

CREATE TABLE Sincronizacion (
    IdSincronizacion INTEGER PRIMARY KEY AUTOINCREMENT,
    Proceso nvarchar(500) NOT NULL,
    UltimaFechaSincronizacion datetime NOT NULL,
    Cargue bit NOT NULL,
    Descargue bit NOT NULL,
    IdUsuarioCreaServer numeric(18,0),
    UsuarioCreaServer nvarchar(250),
    IdUsuarioModificaServer numeric(18,0),
    IdUsuarioCreaSync numeric(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    IdUsuarioModificaSync numeric(18,0),
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime
);

-- ====================================================================================================
-- Tablas de SIREC que consulta por SQL FuncionariosRepository: sin entidad en el contexto.
-- ====================================================================================================

CREATE TABLE Funcionarios (
    IdFuncionario INTEGER PRIMARY KEY AUTOINCREMENT,
    NumeroDocumento varchar(20) NOT NULL,
    Nombres varchar(100) NOT NULL,
    Apellidos varchar(100) NOT NULL,
    CorreoElectronico varchar(100),
    IdCargo int NOT NULL,
    IdProfesion int NOT NULL,
    IdEstadoFuncionario int NOT NULL
);

CREATE TABLE Cargos (
    IdCargo int NOT NULL PRIMARY KEY,
    NombreCargo varchar(100) NOT NULL
);

CREATE TABLE Profesiones (
    IdProfesion int NOT NULL PRIMARY KEY,
    NombreProfesion varchar(100) NOT NULL
);

CREATE TABLE EstadosFuncionarios (
    IdEstadoFuncionario int NOT NULL PRIMARY KEY,
    NombreEstadoFuncionario varchar(50) NOT NULL
);

CREATE TABLE RegionalesEmpresaFuncionarios (
    IdRegionalEmpresaFuncionario INTEGER PRIMARY KEY AUTOINCREMENT,
    IdRegionalEmpresa int NOT NULL,
    IdFuncionario int NOT NULL
);
