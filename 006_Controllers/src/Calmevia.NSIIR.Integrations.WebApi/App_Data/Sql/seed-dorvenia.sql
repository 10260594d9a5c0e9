-- Calmevia NSIIR: esquema SQLite de la base de cada visita del paquete sin conexion de la aplicacion de escritorio, contexto Calmevia.NSIIR.DataAccess.DorveniaDesktopContext.
-- Una tabla por entidad que mapea el contexto, sin el esquema de SQL Server, con las columnas, tipos y nulabilidad
-- con que EF6 mapea las clases (como schema.sql): llave identidad INTEGER PRIMARY KEY AUTOINCREMENT, (max) omitido.
-- Sin datos: DesktopBLL.Database copia esta base vacia y la llena. El build del sitio la crea en la carpeta del sitio.
-- Uso: sqlite3 seed-dorvenia.db < seed-dorvenia.sql

CREATE TABLE DepartamentoSAC (
    IdRegistro bigint NOT NULL PRIMARY KEY,
    CodigoRegistro nvarchar(50) NOT NULL,
    NombreRegistro nvarchar(100) NOT NULL,
    DescripcionRegistro nvarchar(1000),
    EstadoRegistro bit NOT NULL,
    UsuarioCrea varchar(250) NOT NULL,
    FechaCrea datetime NOT NULL,
    UsuarioModifica nvarchar(250) NOT NULL,
    FechaModifica datetime NOT NULL
);

CREATE TABLE CiudadSAC (
    IdRegistro bigint NOT NULL PRIMARY KEY,
    CodigoRegistro nvarchar(50) NOT NULL,
    NombreRegistro nvarchar(100) NOT NULL,
    DescripcionRegistro nvarchar(1000),
    CodigoDepartamento varchar(10),
    IdRegistroDepartamento bigint NOT NULL,
    EstadoRegistro bit NOT NULL,
    UsuarioCrea varchar(250) NOT NULL,
    FechaCrea datetime NOT NULL,
    UsuarioModifica nvarchar(250) NOT NULL,
    FechaModifica datetime NOT NULL
);

CREATE TABLE RegionalSAC (
    IdRegistro bigint NOT NULL PRIMARY KEY,
    CodigoRegistro nvarchar(50) NOT NULL,
    NombreRegistro nvarchar(100) NOT NULL,
    DescripcionRegistro nvarchar(1000),
    EstadoRegistro bit NOT NULL,
    UsuarioCrea varchar(250) NOT NULL,
    FechaCrea datetime NOT NULL,
    UsuarioModifica nvarchar(250) NOT NULL,
    FechaModifica datetime NOT NULL
);

CREATE TABLE ActividadesEconomicasSecciones (
    IdSeccion int NOT NULL PRIMARY KEY,
    CodigoSeccion nvarchar(5),
    NombreSeccion nvarchar(150),
    Usuario nvarchar(50) NOT NULL,
    Created datetime NOT NULL,
    CreatedBy nvarchar(128) NOT NULL,
    Modified datetime NOT NULL,
    ModifiedBy nvarchar(128) NOT NULL,
    RowVersion int NOT NULL
);

CREATE TABLE ActividadesEconomicasDivisiones (
    IdDivision int NOT NULL PRIMARY KEY,
    IdSeccion int NOT NULL,
    CodigoDivision nvarchar(5) NOT NULL,
    NombreDivision nvarchar(200) NOT NULL,
    Usuario nvarchar(50) NOT NULL,
    Created datetime NOT NULL,
    CreatedBy nvarchar(128) NOT NULL,
    Modified datetime NOT NULL,
    ModifiedBy nvarchar(128) NOT NULL,
    RowVersion int NOT NULL
);

CREATE TABLE ActividadesEconomicas (
    IdActividadEconomica int NOT NULL PRIMARY KEY,
    CodigoActividadEconomica varchar(10) NOT NULL,
    NombreActividadEconomica varchar(200) NOT NULL,
    CodigoActividadEconomicaCALMEVIA varchar(10),
    Usuario varchar(50) NOT NULL,
    Created datetime NOT NULL,
    CreatedBy nvarchar(128) NOT NULL,
    Modified datetime NOT NULL,
    ModifiedBy nvarchar(128) NOT NULL,
    RowVersion int NOT NULL
);

CREATE TABLE DataAplicacion (
    IdVariableGenerica int NOT NULL PRIMARY KEY,
    NombreVariable varchar(100) NOT NULL,
    ValorVariable nvarchar NOT NULL,
    Descripcion varchar(200) NOT NULL,
    Estado bit NOT NULL,
    UsuarioCrea varchar(250) NOT NULL,
    FechaCrea datetime NOT NULL,
    UsuarioModifica varchar(250),
    FechaModifica datetime
);

CREATE TABLE Departamentos (
    IdDepartamento int NOT NULL PRIMARY KEY,
    CodigoDepartamento varchar(5) NOT NULL,
    NombreDepartamento varchar(75) NOT NULL,
    Usuario varchar(50) NOT NULL,
    Created datetime NOT NULL,
    CreatedBy nvarchar(128) NOT NULL,
    Modified datetime NOT NULL,
    ModifiedBy nvarchar(128) NOT NULL,
    RowVersion int NOT NULL
);

CREATE TABLE Municipios (
    IdMunicipio int NOT NULL PRIMARY KEY,
    IdDepartamento int NOT NULL,
    CodigoDepartamento varchar(5) NOT NULL,
    CodigoMunicipio varchar(5) NOT NULL,
    NombreMunicipio varchar(150) NOT NULL,
    Usuario varchar(50) NOT NULL,
    Created datetime NOT NULL,
    CreatedBy nvarchar(128) NOT NULL,
    Modified datetime NOT NULL,
    ModifiedBy nvarchar(128) NOT NULL,
    RowVersion int NOT NULL
);

CREATE TABLE DiasFestivos (
    IdRegistro int NOT NULL PRIMARY KEY,
    Nombreregistro datetime NOT NULL
);

CREATE TABLE Empresas (
    IdEmpresa int NOT NULL PRIMARY KEY,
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
    Usuario varchar(50) NOT NULL,
    Created datetime NOT NULL,
    CreatedBy nvarchar(128) NOT NULL,
    Modified datetime NOT NULL,
    ModifiedBy nvarchar(128) NOT NULL,
    RowVersion int NOT NULL
);

CREATE TABLE EstadoVerificacion (
    IdEstadoVerificacion int NOT NULL PRIMARY KEY,
    NombreEstadoVerificacion varchar(75) NOT NULL,
    Estado bit NOT NULL,
    UsuarioCrea nvarchar(250) NOT NULL,
    FechaCrea datetime NOT NULL,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE EstadoVisita (
    IdEstadoVisita int NOT NULL PRIMARY KEY,
    NombreEstadoVisita varchar(75) NOT NULL,
    Estado bit NOT NULL,
    UsuarioCrea nvarchar(250) NOT NULL,
    FechaCrea datetime NOT NULL,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE NaturalezaJuridica (
    IdNaturalezaJuridica int NOT NULL PRIMARY KEY,
    CodigoNaturalezaJuridica varchar(20) NOT NULL,
    NombreNaturalezaJuridica varchar(75) NOT NULL,
    Usuario varchar(50) NOT NULL,
    Created datetime NOT NULL,
    CreatedBy nvarchar(128) NOT NULL,
    Modified datetime NOT NULL,
    ModifiedBy nvarchar(128) NOT NULL,
    RowVersion int NOT NULL
);

CREATE TABLE TipoCancelacion (
    IdTipoCancelacion int NOT NULL PRIMARY KEY,
    NombreTipoCancelacion nvarchar(255) NOT NULL,
    Estado bit,
    UsuarioCrea nvarchar(250) NOT NULL,
    FechaCrea datetime NOT NULL,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE TiposDocumentos (
    IdTipoDocumento int NOT NULL PRIMARY KEY,
    CodigoTipoDocumento varchar(20) NOT NULL,
    NombreTipoDocumento varchar(75) NOT NULL,
    Usuario varchar(50) NOT NULL,
    Created datetime NOT NULL,
    CreatedBy nvarchar(128) NOT NULL,
    Modified datetime NOT NULL,
    ModifiedBy nvarchar(128) NOT NULL,
    RowVersion int NOT NULL
);

CREATE TABLE TipoTiempo (
    IdTipoTiempo int NOT NULL PRIMARY KEY,
    CodigoTipoTiempo decimal(10,0) NOT NULL,
    NombreTipoTiempo nvarchar(50) NOT NULL,
    Descripcion nvarchar(255),
    Estado bit NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync decimal(18,0),
    IdUsuarioModificaSync decimal(18,0),
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdTipoTiempoServer int,
    IdTipoTiempoSync varchar(250)
);

CREATE TABLE TipoVerificacion (
    IdTipoVerificacion int NOT NULL PRIMARY KEY,
    Codigo decimal(10,0) NOT NULL,
    Nombre nvarchar(50) NOT NULL,
    Descripcion nvarchar(255),
    Estado int NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync decimal(18,0),
    IdUsuarioModificaSync decimal(18,0),
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdTipoVerificacionServer int,
    IdTipoVerificacionSync varchar(250)
);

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
    CODREG decimal(18,2) NOT NULL,
    DESSEC nvarchar(10),
    PRIMARY KEY (SECTOR, CODREG)
);

CREATE TABLE TasaInteres (
    IdTasaInteres int NOT NULL PRIMARY KEY,
    FechaInicio datetime NOT NULL,
    FechaFin datetime NOT NULL,
    Valor decimal(18,2) NOT NULL,
    Periodo nvarchar,
    DiasDelMes int NOT NULL,
    TEAMensual decimal(18,2) NOT NULL,
    Puntos decimal(18,2) NOT NULL,
    TEADiaria decimal(18,2) NOT NULL,
    Norma nvarchar,
    FechaNorma datetime,
    Estado bit NOT NULL,
    Created datetime NOT NULL,
    Createdby nvarchar,
    Modified datetime,
    Modifiedby nvarchar
);

CREATE TABLE Asesores (
    IdAsesor int NOT NULL PRIMARY KEY,
    IdUsuarioAsesor decimal(18,0),
    NombreAsesor nvarchar(256),
    IdRegionalAsesor int,
    NombreRegionalAsesor nvarchar(256),
    UsuarioCrea nvarchar(250) NOT NULL,
    FechaCrea datetime NOT NULL,
    UsuarioModifica nvarchar(250),
    FechaModifica datetime
);

CREATE TABLE TiempoAsignacionVerificacionVisita (
    IdTiempoAsignacionVerificacionVisita int NOT NULL PRIMARY KEY,
    IdTipoVerificacion int NOT NULL,
    IdTipoTiempo int NOT NULL,
    Codigo nvarchar(50),
    Descripcion nvarchar(255) NOT NULL,
    Estado bit NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync decimal(18,0),
    IdUsuarioModificaSync decimal(18,0),
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdTiempoAsignacionVerificacionVisitaServer int,
    IdTiempoAsignacionVerificacionVisitaSync varchar(250)
);

CREATE TABLE InformacionInexactos (
    IdInformacionInexactos int NOT NULL PRIMARY KEY,
    IdInformacionInexactosSync varchar(250),
    IdInformacionInexactosUGPP int NOT NULL,
    IdInformacionInexactosUGPPSync varchar(250),
    IdTiempoAsignacionVerificacionVisita int NOT NULL,
    Concursal bit NOT NULL,
    FechaLimite datetime NOT NULL,
    FechaAsignacion datetime NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdAsesor bigint,
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdUsuarioCreaSync decimal(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    IdUsuarioModificaSync decimal(18,0),
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdInformacionInexactosServer int
);

CREATE TABLE HistoricoInformacionInexactoAsesor (
    IdHistoricoAsesorInexacto int NOT NULL PRIMARY KEY,
    IdHistoricoAsesorInexactoSync varchar(250),
    IdInformacionInexactos int NOT NULL,
    IdInformacionInexactosSync varchar(250),
    IdAsesor bigint NOT NULL,
    FechaAsignacion datetime NOT NULL,
    EstadoAsesor int NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdUsuarioCreaSync decimal(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    IdUsuarioModificaSync decimal(18,0),
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdHistoricoAsesorInexactoServer int
);

CREATE TABLE InformacionInexactosUGPP2 (
    IdInformacionInexactosUGPP int NOT NULL PRIMARY KEY,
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
    ValorDesviacion decimal(18,2) NOT NULL,
    ValorPromedio decimal(18,2) NOT NULL,
    ValorAporte decimal(18,2) NOT NULL,
    Enviado bit NOT NULL,
    FechaEnvioInexacto datetime,
    Origen tinyint NOT NULL,
    TipoDeteccion nvarchar
);

CREATE TABLE InformacionInexactosNuevoUGPP (
    IdInformacionInexactosNuevoUGPP int NOT NULL PRIMARY KEY,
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
    UsuarioCreaServer nvarchar(250) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdAsesor bigint,
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdUsuarioCreaSync decimal(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    IdUsuarioModificaSync decimal(18,0),
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdInformacionInexactosNuevoUGPPServer int
);

CREATE TABLE DatosAdicionalesRazonSocial (
    IdDatosAdicionalesRazonSocial int NOT NULL PRIMARY KEY,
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
    AgregarTelefono decimal(18,2),
    CorreoElectronico nvarchar(80),
    Cargo varchar(80),
    PersonalAutorizado varchar(80),
    IdTipoDocumentoRL int,
    RepLegalDocumento nvarchar(255),
    RepLegalNombre nvarchar(255),
    RepLegalApellido nvarchar(255),
    ExoneradoAportes bit,
    NumeroEmpleados decimal(15,0) NOT NULL,
    FechaCamaraComercio datetime NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdDatosAdicionalesRazonSocialServer int,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync decimal(18,0),
    IdUsuarioModificaSync decimal(18,0),
    ConcursalFechaAutoApertura datetime,
    ConcursalNumeroAutoApertura nvarchar
);

CREATE TABLE FactoresBasesSalarialesNomina (
    IdFactoresBasesSalarialesNomina int NOT NULL PRIMARY KEY,
    Codigo decimal(10,0),
    Nombre nvarchar(80),
    Estado bit,
    Multiplicador decimal(18,2),
    UsuarioCreaServer nvarchar(250),
    FechaCreaServer datetime,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdUsuarioCreaSync decimal(18,0),
    IdUsuarioModificaSync decimal(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime
);

CREATE TABLE FactoresBasesSalarialesBalance (
    IdFactoresBasesSalarialesBalance int NOT NULL PRIMARY KEY,
    Codigo decimal(10,0),
    Nombre nvarchar(80),
    Estado bit,
    Multiplicador decimal(18,2),
    UsuarioCreaServer nvarchar(250),
    FechaCreaServer datetime,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdUsuarioCreaSync decimal(18,0),
    IdUsuarioModificaSync decimal(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime
);

CREATE TABLE FactoresBasesEjecucionPresupuestal (
    IdFactoresBasesEjecucionPresupuestal int NOT NULL PRIMARY KEY,
    Codigo decimal(10,0),
    Nombre nvarchar(80),
    Estado bit,
    Multiplicador decimal(18,2),
    UsuarioCreaServer nvarchar(250),
    FechaCreaServer datetime,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync decimal(18,0),
    IdUsuarioModificaSync decimal(18,0)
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
    UsuarioCreaServer nvarchar(255) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(255),
    FechaModificaServer datetime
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
    UsuarioCreaServer nvarchar(255) NOT NULL,
    FechaCreaServer datetime NOT NULL,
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
    UsuarioCreaServer nvarchar(255) NOT NULL,
    FechaCreaServer datetime NOT NULL,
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
    UsuarioCreaServer nvarchar(255) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(255),
    FechaModificaServer datetime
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
    UsuarioCreaServer nvarchar(255) NOT NULL,
    FechaCreaServer datetime NOT NULL,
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
    UsuarioCreaServer nvarchar(255) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(255),
    FechaModificaServer datetime
);

CREATE TABLE ProgramacionVisita (
    IdProgramacionVisita int NOT NULL PRIMARY KEY,
    IdProgramacionVisitaSync varchar(250),
    IdInformacionInexactoConsolidadoUGPP int NOT NULL,
    IdInformacionInexactoConsolidadoUGPPSync varchar(250),
    IdEvento int NOT NULL,
    IdAsesor bigint NOT NULL,
    CodigoAsesor nvarchar(50),
    Fecha datetime,
    HoraInicial bigint,
    HoraFinal bigint,
    Descripcion nvarchar(500) NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdProgramacionVisitaServer int,
    IdUsuarioCreaSync decimal(18,0),
    IdUsuarioModificaSync decimal(18,0)
);

CREATE TABLE VisitaVerificacion (
    IdVisitaVerificacion int NOT NULL PRIMARY KEY,
    IdVisitaVerificacionSync varchar(250),
    IdProgramacionVisita int NOT NULL,
    IdProgramacionVisitaSync varchar(250),
    IdTipoCancelacion int,
    FechaCancelacion datetime,
    IdTipoVerificacion int NOT NULL,
    IdEstadoVisita int NOT NULL,
    NumeroVerificacion decimal(13,0) NOT NULL,
    NombreTipoVerificacion nvarchar(50),
    FechaVerificacion datetime NOT NULL,
    DescripcionCancelacion nvarchar(200),
    UsuarioCreaServer nvarchar(250) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdVisitaVerificacionServer int,
    UsuarioCreaSync varchar(250),
    FechaCreaSync datetime,
    UsuarioModificaSync varchar(250),
    FechaModificaSync datetime,
    IdUsuarioCreaSync decimal(18,0),
    IdUsuarioModificaSync decimal(18,0),
    Descargada bit NOT NULL
);

CREATE TABLE InformacionInexactoConsolidadoUGPP (
    IdInformacionInexactoConsolidadoUGPP int NOT NULL PRIMARY KEY,
    IdInformacionInexactoConsolidadoUGPPSync varchar(250),
    IdInformacionInexactos int,
    IdInformacionInexactosSync varchar(250),
    IdInformacionInexactosNuevoUGPP int,
    IdInformacionInexactosNuevoUGPPSync varchar(250),
    Origen int NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdUsuarioCreaSync decimal(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    IdUsuarioModificaSync decimal(18,0),
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdInformacionInexactoConsolidadoUGPPServer int
);

CREATE TABLE HistoricoInformacionInexactoNuevoAsesor (
    IdHistoricoInformacionInexactoNuevoAsesor int NOT NULL PRIMARY KEY,
    IdHistoricoInformacionInexactoNuevoAsesorSync nvarchar,
    IdInformacionInexactosNuevoUGPP int NOT NULL,
    IdInformacionInexactosNuevoUGPPSync nvarchar,
    IdAsesor bigint NOT NULL,
    EstadoAsesor int NOT NULL,
    FechaAsignacion datetime NOT NULL,
    UsuarioCreaServer nvarchar(250) NOT NULL,
    FechaCreaServer datetime NOT NULL,
    UsuarioModificaServer nvarchar(250),
    FechaModificaServer datetime,
    IdUsuarioCreaServer decimal(18,0),
    IdUsuarioModificaServer decimal(18,0),
    IdUsuarioCreaSync decimal(18,0),
    UsuarioCreaSync nvarchar(250),
    FechaCreaSync datetime,
    IdUsuarioModificaSync decimal(18,0),
    UsuarioModificaSync nvarchar(250),
    FechaModificaSync datetime,
    IdHistoricoInformacionInexactoNuevoAsesorServer int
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
    ValorPagado decimal(14,0) NOT NULL,
    NoPlanilla varchar(30) NOT NULL,
    Mes tinyint NOT NULL,
    UsuarioCrea varchar(250) NOT NULL,
    FechaCrea datetime NOT NULL,
    UsuarioModifica varchar(250),
    FechaModifica datetime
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

CREATE TABLE Funcionarios (
    IdFuncionario INTEGER PRIMARY KEY AUTOINCREMENT,
    NumeroDocumento nvarchar,
    NombreFuncionario nvarchar,
    Cargo nvarchar
);
