-- Calmevia NSIIR: base de cada visita del paquete sin conexion de la aplicacion de escritorio, contexto
-- Calmevia.NSIIR.DataAccess.DorveniaDesktopContext. Sus tablas son las de schema.sql, salvo Funcionarios, que en el
-- escritorio es la entidad Funcionarios y no la tabla de SIREC. Sin datos: DesktopBLL.Database copia esta base vacia
-- y la llena. El build del sitio la crea en la carpeta del sitio.
-- Uso: cat schema.sql seed-dorvenia.sql | sqlite3 seed-dorvenia.db

DROP TABLE Funcionarios;
CREATE TABLE Funcionarios (
    IdFuncionario INTEGER PRIMARY KEY AUTOINCREMENT,
    NumeroDocumento nvarchar,
    NombreFuncionario nvarchar,
    Cargo nvarchar
);
