/*
 * Reads staff rows by regional office through raw SQLite queries on the shared
 * DorveniaContextHolder context, mapping each row onto FuncionariosDTO by column name. Both
 * queries join an employee to its position, profession, status, regional link, regional office and
 * municipality, so employees missing any of those rows are left out. Both also keep only the six
 * listed IdCargo values. They differ only in the final filter: office name matched with LIKE, or
 * regional code matched exactly. Each call builds one named input parameter and blocks on the
 * async list until the rows arrive.
 */
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity.Dtos;
using System.Collections.Generic;
using System.Data.SQLite;

namespace Calmevia.NSIIR.DataAccess
{
    public class FuncionariosRepository : IFuncionariosRepository
    {
        public const string DefaultConnectionStringName = "DataBase";

        public List<FuncionariosDTO> GetFuncionariosSIREC(string pNombreRegional)
        {
            List<SQLiteParameter> listParam = new List<SQLiteParameter>();
            // The name is sent as a bound parameter rather than as text in the SQL. Because the
            // filter uses LIKE, a caller may pass % or _ wildcards, and a name without them
            // matches the whole value only, ignoring ASCII case in SQLite.
            SQLiteParameter param = new SQLiteParameter { ParameterName = "@pNombreRegional", DbType = System.Data.DbType.String, Direction = System.Data.ParameterDirection.Input, Value = pNombreRegional };
            listParam.Add(param);

            // || is SQLite string concatenation, so NombreFuncionario is Nombres, a space, then
            // Apellidos; for example, 'A' and 'B' give 'A B'.
            return DorveniaContextHolder.Instance.Context.Database.SqlQuery<FuncionariosDTO>(@"select 
                     a.NumeroDocumento
                   , a.Nombres || ' ' || a.Apellidos as NombreFuncionario
                   , b.NombreCargo as Cargo
                   , a.CorreoElectronico as CorreoElectronico

                  from Funcionarios a

                  join Cargos b 
                    ON a.IdCargo = b.IdCargo                  

                  join Profesiones c
                    on a.IdProfesion = c.IdProfesion

                   join EstadosFuncionarios d
				   on a.IdEstadoFuncionario = d.IdEstadoFuncionario

                   join RegionalesEmpresaFuncionarios e
                    on a.IdFuncionario = e.IdFuncionario

                   join RegionalesEmpresa f
                    on e.IdRegionalEmpresa = f.IdRegionalEmpresa

                   join Municipios g
                    on f.IdMunicipio = g.IdMunicipio                 

                 where a.IdCargo IN (3,8,9,15,16,17) and f.NombreRegional like @pNombreRegional"
             , listParam.ToArray()).ToListAsync().Result;
        }

        public List<FuncionariosDTO> GetFuncionariosSIRECCodigo(string pCodRegional)
        {
            List<SQLiteParameter> listParam = new List<SQLiteParameter>();
            // This value is compared with =, so it must match CodigoRegional exactly.
            SQLiteParameter param = new SQLiteParameter { ParameterName = "@pCodRegional", DbType = System.Data.DbType.String, Direction = System.Data.ParameterDirection.Input, Value = pCodRegional };
            listParam.Add(param);

            return DorveniaContextHolder.Instance.Context.Database.SqlQuery<FuncionariosDTO>(@"select 
                     a.NumeroDocumento
                   , a.Nombres || ' ' || a.Apellidos as NombreFuncionario
                   , b.NombreCargo as Cargo
                   , a.CorreoElectronico as CorreoElectronico

                  from Funcionarios a

                  join Cargos b 
                    ON a.IdCargo = b.IdCargo                  

                  join Profesiones c
                    on a.IdProfesion = c.IdProfesion

                   join EstadosFuncionarios d
				   on a.IdEstadoFuncionario = d.IdEstadoFuncionario

                   join RegionalesEmpresaFuncionarios e
                    on a.IdFuncionario = e.IdFuncionario

                   join RegionalesEmpresa f
                    on e.IdRegionalEmpresa = f.IdRegionalEmpresa

                   join Municipios g
                    on f.IdMunicipio = g.IdMunicipio                 

                 where a.IdCargo IN (3,8,9,15,16,17) and f.CodigoRegional = @pCodRegional"
             , listParam.ToArray()).ToListAsync().Result;
        }
    }
}
