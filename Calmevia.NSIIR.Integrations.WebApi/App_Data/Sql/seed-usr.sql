-- Calmevia NSIIR: esquema SQLite de usr.db, la base del usuario del paquete sin conexion de la aplicacion de escritorio, contexto Calmevia.NSIIR.DataAccess.UsuarioDesktopContext.
-- Una tabla por entidad que mapea el contexto, sin el esquema de SQL Server, con las columnas, tipos y nulabilidad
-- con que EF6 mapea las clases (como schema.sql): llave identidad INTEGER PRIMARY KEY AUTOINCREMENT, (max) omitido.
-- Sin datos: DesktopBLL.Database copia esta base vacia y la llena. El build del sitio la crea en la carpeta del sitio.
-- Uso: sqlite3 seed-usr.db < seed-usr.sql

CREATE TABLE UsuarioDesktop (
    IdUsuario INTEGER PRIMARY KEY AUTOINCREMENT,
    Nombre nvarchar(256),
    SegundoNombre nvarchar(256),
    Apellido nvarchar(256),
    SegundoApellido nvarchar(256),
    NumeroDocumento nvarchar(30),
    NombreRegional nvarchar(256),
    CodigoRegional nvarchar(256),
    Login nvarchar(256) NOT NULL,
    Clave nvarchar(256) NOT NULL
);
