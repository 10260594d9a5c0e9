using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity.Dtos;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Calmevia.NSIIR.DataAccess
{
    public class FuncionariosRepository : IFuncionariosRepository
    {
        public const string DefaultConnectionStringName = "DataBase";

        public System.Collections.Generic.List<Entity.Dtos.FuncionariosDTO> GetFuncionariosSIREC(string pNombreRegional)
        {
            List<SqlParameter> listParam = new List<SqlParameter>();
            SqlParameter param = new SqlParameter { ParameterName = "@pNombreRegional", SqlDbType = System.Data.SqlDbType.VarChar, Direction = System.Data.ParameterDirection.Input, Value = pNombreRegional };
            listParam.Add(param);

            return DorveniaContextHolder.Instance.Context.Database.SqlQuery<FuncionariosDTO>(@"select 
                     a.NumeroDocumento
                   , a.Nombres + ' ' + a.Apellidos as NombreFuncionario
                   , b.NombreCargo as Cargo
                   , a.CorreoElectronico as CorreoElectronico

                  from Parametrizacion.Funcionarios a

                  join Parametrizacion.Cargos b 
                    ON a.IdCargo = b.IdCargo                  

                  join Parametrizacion.Profesiones c
                    on a.IdProfesion = c.IdProfesion

                   join Parametrizacion.EstadosFuncionarios d
				   on a.IdEstadoFuncionario = d.IdEstadoFuncionario

                   join Parametrizacion.RegionalesEmpresaFuncionarios e
                    on a.IdFuncionario = e.IdFuncionario

                   join Parametrizacion.RegionalesEmpresa f
                    on e.IdRegionalEmpresa = f.IdRegionalEmpresa

                   join Parametrizacion.Municipios g
                    on f.IdMunicipio = g.IdMunicipio                 

                 where a.IdCargo IN (3,8,9,15,16,17) and f.NombreRegional like @pNombreRegional"
             , listParam.ToArray()).ToListAsync().Result;
        }

        public System.Collections.Generic.List<Entity.Dtos.FuncionariosDTO> GetFuncionariosSIRECCodigo(string pCodRegional)
        {
            List<SqlParameter> listParam = new List<SqlParameter>();
            SqlParameter param = new SqlParameter { ParameterName = "@pCodRegional", SqlDbType = System.Data.SqlDbType.VarChar, Direction = System.Data.ParameterDirection.Input, Value = pCodRegional };
            listParam.Add(param);

            return DorveniaContextHolder.Instance.Context.Database.SqlQuery<FuncionariosDTO>(@"select 
                     a.NumeroDocumento
                   , a.Nombres + ' ' + a.Apellidos as NombreFuncionario
                   , b.NombreCargo as Cargo
                   , a.CorreoElectronico as CorreoElectronico

                  from Parametrizacion.Funcionarios a

                  join Parametrizacion.Cargos b 
                    ON a.IdCargo = b.IdCargo                  

                  join Parametrizacion.Profesiones c
                    on a.IdProfesion = c.IdProfesion

                   join Parametrizacion.EstadosFuncionarios d
				   on a.IdEstadoFuncionario = d.IdEstadoFuncionario

                   join Parametrizacion.RegionalesEmpresaFuncionarios e
                    on a.IdFuncionario = e.IdFuncionario

                   join Parametrizacion.RegionalesEmpresa f
                    on e.IdRegionalEmpresa = f.IdRegionalEmpresa

                   join Parametrizacion.Municipios g
                    on f.IdMunicipio = g.IdMunicipio                 

                 where a.IdCargo IN (3,8,9,15,16,17) and f.CodigoRegional = @pCodRegional"
             , listParam.ToArray()).ToListAsync().Result;
        }
    }
}
