/*
 * Supplies lookup lists and maintains a few reference tables for the business layer, with all data
 * coming through one shared unit of work. Many lookups first resolve a named application variable
 * with GetVariable. They then use that variable's value as the key of a parametric table and read
 * only its active records ("EstadoRegistro=1"), projecting them into DTOs or entities. Some
 * methods take a flag that switches between the parametric tables (online) and dedicated SAC
 * repositories (offline). The Save methods look up the row by id and either copy fields onto the
 * stored row and call Update, or assign the next id and call Create. Fixed option lists such as
 * states, adjustment types and report types are built directly in code.
 */
using CALMEVIA.Parametricas.Entity;
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Entity.Enums;
using CALMEVIA.Seguridad.Entity;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;

namespace Calmevia.NSIIR.Business
{
    public class ParametricasBLL : IParametricasBLL
    {
        /// <summary>
        /// Sole source of every repository used below; the class keeps no other state and no cache,
        /// so each call queries again.
        /// </summary>
        private readonly UnitOfWork.UnitOfWork uoW;

        public ParametricasBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            uoW = pUnitOfWork;
        }

        public List<TipoCancelacion> ConsultarTipoCancelacion()
        {
            return uoW.TipoCancelacionRepository.FindBy().ToList();
        }

        /// <summary>
        /// Offline reads active rows from the SAC department repository; online goes through
        /// GetRegistrosParametrica, which throws a descriptive exception if the "DEPARTAMENTOS SAC"
        /// variable is missing or empty. Both paths set only the code and name of each
        /// Departamentos.
        /// </summary>
        public List<Departamentos> ObtenerDepartamentos(bool pEsOnline = true)
        {
            if (!pEsOnline)
            {
                // ToList runs the query before Select, so the projection into new Departamentos
                // objects is done in memory on the loaded rows.
                return uoW.DepartamentoSACRepository
                    .FindBy(x => x.EstadoRegistro == true)
                    .ToList()
                    .Select(x => new Departamentos()
                    {
                        CodigoDepartamento = x.CodigoRegistro,
                        NombreDepartamento = x.NombreRegistro
                    })
                    .ToList();
            }
            else
            {
                return GetRegistrosParametrica("DEPARTAMENTOS SAC", x => new Departamentos()
                {
                    CodigoDepartamento = x.CodigoRegistro,
                    NombreDepartamento = x.NombreRegistro
                })
               .ToList();
            }
       
        }

        public List<TiposDocumentos> ConsultarTipoDocumento()
        {
            return uoW.TiposDocumentosRepository.FindBy().ToList();
        }

        public List<Departamentos> ConsultarDepartamentosxUsuario(int? pIdRegional, string pCodigoRegional = null)
        {
            // Starting from a predicate that is always false means a call with neither argument
            // returns an empty list.
            Expression<Func<Departamentos, bool>> vWhere = x => false;
            if (pIdRegional.HasValue)
            {
                vWhere = x => x.IdDepartamento == pIdRegional;
            }

            if (pCodigoRegional != null)
            {
                // This assignment replaces the id filter rather than combining with it. For
                // example, pIdRegional = 5 with pCodigoRegional = "11" filters by code "11" only.
                vWhere = x => x.CodigoDepartamento == pCodigoRegional;
            }

            return uoW.DepartamentosRepository.FindBy(vWhere).ToList();
        }

        public List<NaturalezaJuridica> ConsultarSector()
        {
            // Each GetVariable call reloads the whole variables table, so this method loads it
            // twice.
            DataAplicacion vPrivada = this.GetVariable("ID SECTOR PRIVADA");
            DataAplicacion vPublica = this.GetVariable("ID SECTOR PUBLICA");

            // A missing variable becomes -1, which is used as the id to compare against. int.Parse
            // throws FormatException if the stored value is not numeric.
            int vIdPublica = vPublica != null ? int.Parse(vPublica.ValorVariable) : -1;
            int vIdPrivada = vPrivada != null ? int.Parse(vPrivada.ValorVariable) : -1;

            return uoW.NaturalezaJuridicaRepository.FindBy(x => x.IdNaturalezaJuridica == vIdPrivada || x.IdNaturalezaJuridica == vIdPublica).ToList();
        }

        public List<TipoVerificacion> ConsultarTipoVerificacion()
        {
            return uoW.TipoVerificacionRepository.FindBy().ToList();
        }

        public TipoVerificacion ConsultarTipoVerificacionById(int pId)
        {
            return uoW.TipoVerificacionRepository.Find(i => i.IdTipoVerificacion == pId);
        }

        /// <summary>
        /// Filters are chained onto the FindBy result and combined with AND, and the final ToList
        /// evaluates them. Null or empty strings and an id of null or 0 mean "no filter", so a call
        /// with no arguments returns every activity.
        /// </summary>
        public List<ActividadesEconomicas> ConsultarActividadesEconomicas(string pCodigoActividad = null, string pNombreActividad = null, int? pIdActividad = null)
        {
            var vResult = uoW.ActividadesEconomicasRepository.FindBy();

            if (!string.IsNullOrEmpty(pCodigoActividad))
            {
                vResult = vResult.Where(x => x.CodigoActividadEconomica == pCodigoActividad);
            }
            if (!string.IsNullOrEmpty(pNombreActividad))
            {
                vResult = vResult.Where(x => x.NombreActividadEconomica == pNombreActividad);
            }


            if (pIdActividad != null && pIdActividad != 0)
            {
                vResult = vResult.Where(x => x.IdActividadEconomica == pIdActividad);
            }

            return vResult.ToList();
        }

        /// <summary>
        /// With neither value given the result is an empty list. When both are given, the user
        /// query runs last and its result replaces the regional one.
        /// </summary>
        public List<Asesores> ConsultarAsesores(int? pIdRegional, decimal? pIdUsuario, string pCodigoRegional = null)
        {
            List<Asesores> vAsesores = new List<Asesores>();
            if (pIdRegional.HasValue)
            {
                vAsesores = uoW.AsesoresRepository.FindBy(x => x.IdRegionalAsesor == pIdRegional).ToList();
            }

            if (pIdUsuario.HasValue)
            {
                vAsesores = uoW.AsesoresRepository.FindBy(x => x.IdUsuarioAsesor == pIdUsuario).ToList();
            }

            return vAsesores;
        }

        public List<EstadoVerificacion> ConsultarEstadoVerificacion()
        {
            return uoW.EstadoVerificacionRepository.FindBy().ToList();
        }

        public List<EstadoVisita> ConsultarEstadoVisita()
        {
            return uoW.EstadoVisitaRepository.FindBy().ToList();
        }

        public List<BaseDTO> ConsultarEstadoAsignacion()
        {
            return new List<BaseDTO>()
            {
                new BaseDTO(){ Name ="ASIGNADA", Value="ASIGNADA"},
                new BaseDTO(){ Name ="SIN ASIGNAR", Value="SIN ASIGNAR"}
            };
        }

        /// <summary>
        /// Builds an inclusive range; for example, 2020 to 2023 gives an array of length 4 holding
        /// 2020, 2021, 2022 and 2023. An end one below the start gives an empty list. An end lower
        /// than that makes the array size negative, and the allocation throws OverflowException.
        /// </summary>
        public List<BaseDTO> ObtenerAnios(int pAnioInicio, int pAnioFin)
        {
            int[] vAnios = new int[pAnioFin - pAnioInicio + 1];
            for (int i = 0; i < vAnios.Length; i++)
            {
                vAnios[i] = pAnioInicio + i;
            }
            return vAnios.ToList().Select(x => new BaseDTO() { Name = x.ToString(), Value = x.ToString() }).ToList();
        }

        public List<BaseDTO> ObtenerMeses()
        {
            List<BaseDTO> result = new List<BaseDTO>();
            // Month names come from the es-CO culture's date format. Value holds the month number
            // 1 to 12 as text.
            var culture = (new CultureInfo("es-CO")).DateTimeFormat;
            for (int i = 1; i <= 12; i++)
            {
                result.Add(new BaseDTO() { Name = culture.GetMonthName(i), Value = i.ToString() });
            }

            return result;
        }

        public List<BaseDTO> ObtenerTipoReportePorcentajeVisita()
        {
            return new List<BaseDTO>()
            {
                new BaseDTO() { Name = "CONSOLIDADO VISITAS", Value = "1"},
                new BaseDTO() { Name = "INDIVIDUAL VISITAS POR ASESOR", Value = "2"},
                new BaseDTO() { Name = "RAZÓN SOCIAL", Value = "3"}
            };
        }

        /// <summary>
        /// Loads the full table every time; GetVariable and every method built on it pay this cost
        /// per call.
        /// </summary>
        public List<DataAplicacion> GetVariables()
        {
            return uoW.DataAplicacionRepository.FindBy().ToList();
        }

        public DataAplicacion GetVariable(string pNombreVariable)
        {
            // List.Find returns the first row whose name matches exactly (case-sensitive, ordinal)
            // or null when none does. Callers that read ValorVariable straight away require the
            // variable to exist.
            return GetVariables().Find(x => x.NombreVariable.Equals(pNombreVariable));
        }

        /// <summary>
        /// The regional list comes from the parametric table named by the "REGIONAL SAC" variable;
        /// that variable must exist.
        /// </summary>
        public List<CODREGIONAL> GetRegionales()
        {
            DataAplicacion vRegionales = GetVariable("REGIONAL SAC");
            return uoW.ParametricasRepository().GetParametrica(vRegionales.ValorVariable, "EstadoRegistro=1")
                .Select(x => new CODREGIONAL()
                {
                    CODREG = x.CodigoRegistro.Length == 1 ? "0" + x.CodigoRegistro : x.CodigoRegistro,
                    NOMREG = x.NombreRegistro
                })
                .ToList();
        }

        public List<CODREGIONAL> GetRegionalesUsuario(Usuario pUsuario)
        {
            var vRegionales = GetRegionales();

            // With no user, no restriction is applied and every regional is returned.
            if (pUsuario == null)
                return vRegionales;

            // Role codes that see every regional are read from two variables; a missing variable
            // contributes null to the list through the ?. operator.
            List<string> rolesNacionales = new List<string>()
            {
                GetVariable("ADMINISTRADOR DORVENIA WEB")?.ValorVariable,
                GetVariable("ROL ASESOR SEDE NACIONAL")?.ValorVariable
            };

            if (pUsuario.Rol.Any(x => rolesNacionales.Contains(x.Codigo)))
                return vRegionales;

            // Any other user sees only the regional whose padded code exactly equals
            // CodigoRegional, so the user's code must use the same two-digit form.
            return vRegionales.Where(x => x.CODREG.Equals(pUsuario.CodigoRegional)).ToList();
        }

        public List<AccionRol> GetAccionRol()
        {
            return uoW.AccionRolRepository.FindBy().ToList();
        }

        /// <summary>
        /// The record code is read as two department digits followed by three municipality digits.
        /// For example, "05001" gives municipio "001", departamento "05" and IdDepartamento 5.
        /// Codes shorter than five characters make Substring throw ArgumentOutOfRangeException, and
        /// a non-numeric prefix makes int.Parse throw.
        /// </summary>
        public List<Municipios> ObtenerMunicipios(bool pEsOnline)
        {
            // Read on both paths but used only online, where a missing "CIUDADES SAC" variable
            // causes a NullReferenceException.
            DataAplicacion vMunicipios = this.GetVariable("CIUDADES SAC");

            if (!pEsOnline)
            {
            // Offline keeps SAC city rows whose EstadoRegistro is true; ToList loads them before
            // the substring projection runs in memory.
            return uoW.CiudadSACRepository.FindBy(x=>x.EstadoRegistro)
                .ToList()
                .Select(y => new Municipios()
                {
                    CodigoMunicipio = y.CodigoRegistro.Substring(2, 3),
                    NombreMunicipio = y.NombreRegistro,
                    CodigoDepartamento = y.CodigoRegistro.Substring(0, 2),
                    IdDepartamento = int.Parse(y.CodigoRegistro.Substring(0, 2))
                }).ToList();

            }
            else
            {
                return uoW.ParametricasRepository().GetParametrica(vMunicipios.ValorVariable, "EstadoRegistro=1").Select(y => new Municipios()
                {
                    CodigoMunicipio = y.CodigoRegistro.Substring(2, 3),
                    NombreMunicipio = y.NombreRegistro,
                    CodigoDepartamento = y.CodigoRegistro.Substring(0, 2),
                    IdDepartamento = int.Parse(y.CodigoRegistro.Substring(0, 2))
                }).ToList();
            }

           
        }
        /// <summary>
        /// Loads every municipality from the chosen source, then filters the list in memory; when
        /// both filters are given they combine with AND.
        /// </summary>
        public List<Municipios> ObtenerMunicipios(int? pIdDepartamento, string pCodigoDepartamento = null, bool pEsOnline = true)
        {
            var vResult = ObtenerMunicipios(pEsOnline);
            if (pIdDepartamento != null)
            {
                vResult = vResult.Where(x => x.IdDepartamento == pIdDepartamento).Select(y => y).ToList();
            }

            if (pCodigoDepartamento != null)
            {
                // String equality on the two-digit code, so "05" matches and "5" does not; the
                // numeric filter above accepts 5 for the same department.
                vResult = vResult.Where(x => x.CodigoDepartamento.Equals(pCodigoDepartamento)).Select(y => y).ToList();
            }

            return vResult;
        }

        /// <summary>
        /// Requires the "DIAS FESTIVOS" variable. Every active record is loaded, and the year
        /// filter is applied only at the end.
        /// </summary>
        public List<DiaDTO> GetDiasFestivos(int pAnio, bool pEsOnline = true)
        {
            List<DiaDTO> vFestivos = new List<DiaDTO>();
            DataAplicacion vDiasFestivos = GetVariable("DIAS FESTIVOS");
            List<RegistroParametrica> vParametrica = uoW.ParametricasRepository().GetParametrica(vDiasFestivos.ValorVariable, "EstadoRegistro=1");
            string[] formats = {"yyyyMMdd"};
            foreach (RegistroParametrica vItem in vParametrica)
            {
                DateTime vDate;
                // Each record code must match yyyyMMdd exactly under the invariant culture, e.g.
                // "20240101" gives 1 January 2024 with NumeroDia 1 and ValorDia "1". Codes that
                // don't parse are skipped without error.
                if (DateTime.TryParseExact(vItem.CodigoRegistro, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out vDate))
                {
                    vFestivos.Add(new DiaDTO()
                    {
                        EsFestivo = true,
                        EsHabil = false,
                        Fecha = vDate,
                        NombreDia = vItem.NombreRegistro,
                        NumeroDia = vDate.Day,
                        ValorDia = vDate.Day.ToString()
                    });
                }
            }
            return vFestivos.Where(x=>x.Fecha.Year == pAnio).ToList();
        }

        /// <summary>
        /// Matches the exact Vigencia among active rows and returns 0 when none matches, which
        /// includes the default pAnio of 0 unless a row has Vigencia 0.
        /// </summary>
        public decimal GetSalarioMinimo(int pAnio = 0, bool pEsOnline = true)
        {
            // All matched rows share one Vigencia, so the sort does not decide which one comes
            // first when a year has several active rows.
            var response =  uoW.SalarioMinimoRepository.FindBy(x => x.Vigencia == pAnio && x.Estado == true).OrderBy(x => x.Vigencia).ToList();

            return response.Count > 0 ? response[0].ValorSalario : 0;
        }


        #region Actas

        public List<BaseDTO> GetActasDocumentosVerificacion()
        {
            // Unlike GetRegistrosParametrica, the variable is read here without a check, so a
            // missing one causes a NullReferenceException.
            DataAplicacion vData = this.GetVariable("ACTAS DOCUMENTOS VERIFICACION");
            return uoW.ParametricasRepository().GetParametrica(vData.ValorVariable, "EstadoRegistro=1")
                .Select(x => new BaseDTO() { Name = x.NombreRegistro, Value = x.CodigoRegistro })
                .ToList();
        }

        /// <summary>
        /// Same parametric table as the next two methods; this one maps each record's code to
        /// Value.
        /// </summary>
        public List<BaseDTO> GetDocumentosRequeridosActas()
        {
            DataAplicacion vData = GetVariable("DOCUMENTOS REQUERIDOS ACTAS");
            return uoW.ParametricasRepository().GetParametrica(vData.ValorVariable, "EstadoRegistro=1")
                .Select(x => new BaseDTO() { Name = x.NombreRegistro, Value = x.CodigoRegistro })
                .ToList();
        }

        public List<RegistroParametrica> GetDocumentosRequeridosActasDescripcion()
        {
            DataAplicacion vData = GetVariable("DOCUMENTOS REQUERIDOS ACTAS");
            return uoW.ParametricasRepository().GetParametrica(vData.ValorVariable, "EstadoRegistro=1");
        }

        /// <summary>
        /// Same records as GetDocumentosRequeridosActas, but Value carries the description instead
        /// of the code.
        /// </summary>
        public List<BaseDTO> GetDescripcionDocumentosRequeridosActas()
        {
            DataAplicacion vData = GetVariable("DOCUMENTOS REQUERIDOS ACTAS");
            return uoW.ParametricasRepository().GetParametrica(vData.ValorVariable, "EstadoRegistro=1")
                .Select(x => new BaseDTO() { Name = x.NombreRegistro, Value = x.DescripcionRegistro })
                .ToList();
        }

        public List<BaseDTO> GetLugarVisitas()
        {
            // Goes through GetRegistrosParametrica, so a missing or empty "LUGAR VISITA" variable
            // raises its descriptive exception.
            return GetRegistrosParametrica("LUGAR VISITA", x => new BaseDTO() { Name = x.NombreRegistro, Value = x.CodigoRegistro })
                .ToList();
        }

        public List<BaseDTO> GetPersonalAutorizado()
        {
            return GetRegistrosParametrica("ID PERSONAL AUTORIZADO", x => new BaseDTO() { Name = x.NombreRegistro, Value = x.CodigoRegistro })
                .ToList();
        }

        public List<BaseDTO> GetOrigenDeLaVerificacion(EnumTipoActa pTipoActa)
        {
            // Moroso and Exactitud map to their own variables; every other EnumTipoActa value
            // falls through to "ACTA CONCURSAL".
            string vActa = pTipoActa == EnumTipoActa.Moroso ? "ACTA MORA" : pTipoActa == EnumTipoActa.Exactitud ? "ACTA EXACTITUD" : "ACTA CONCURSAL";
            string vCodigoActa = GetVariable(vActa).ValorVariable;
            // The identity projection keeps whole records so Campo0 can be compared with the code
            // of the chosen acta. Only origins tagged with that acta are returned.
            return GetRegistrosParametrica("ORIGEN DE LA VERIFICACION", x => x)
                .Where(x => x.Campo0 == vCodigoActa)
                .Select(x => new BaseDTO() { Name = x.NombreRegistro, Value = x.CodigoRegistro })
                .ToList();
        }
        #endregion

        #region Bases Salariales
        public List<FactoresBasesSalarialesBalance> GetFactoresBalance()
        {
            return uoW.FactoresBasesSalarialesBalanceRepository.FindBy().OrderBy(x => x.Nombre).ToList();
        }

        /// <summary>
        /// Saves by id: an existing row gets only Codigo, Estado and Nombre copied from pEntity,
        /// and other stored fields are left as they were. The method returns pEntity in both
        /// branches, not the stored row.
        /// </summary>
        public FactoresBasesSalarialesBalance SaveFactoresBalance(FactoresBasesSalarialesBalance pEntity)
        {
            var vRepository = uoW.FactoresBasesSalarialesBalanceRepository;
            var vOld = vRepository.Find(x => x.IdFactoresBasesSalarialesBalance == pEntity.IdFactoresBasesSalarialesBalance);
            if(vOld != null)
            {
                vOld.Codigo = pEntity.Codigo;
                vOld.Estado = pEntity.Estado;
                vOld.Nombre = pEntity.Nombre;
                vRepository.Update(vOld);
            }
            else
            {
                // Casting to int? makes Max over an empty table return null, so ?? 0 gives id 1.
                // Otherwise the new id is the current maximum plus one, e.g. ids 1, 2 and 7 give
                // 8.
                pEntity.IdFactoresBasesSalarialesBalance = (vRepository.FindBy().Max(x => (int?)x.IdFactoresBasesSalarialesBalance) ?? 0) + 1;
                vRepository.Create(pEntity);
            }

            return pEntity;
        }

        public List<FactoresBasesSalarialesNomina> GetFactoresNomina()
        {
            return uoW.FactoresBasesSalarialesNominaRepository.FindBy().OrderBy(x => x.Nombre).ToList();
        }

        /// <summary>
        /// Same save-by-id pattern as SaveFactoresBalance, applied to the payroll factors
        /// repository.
        /// </summary>
        public FactoresBasesSalarialesNomina SaveFactoresNomina(FactoresBasesSalarialesNomina pEntity)
        {
            var vRepository = uoW.FactoresBasesSalarialesNominaRepository;
            var vOld = vRepository.Find(x => x.IdFactoresBasesSalarialesNomina == pEntity.IdFactoresBasesSalarialesNomina);
            if (vOld != null)
            {
                vOld.Codigo = pEntity.Codigo;
                vOld.Estado = pEntity.Estado;
                vOld.Nombre = pEntity.Nombre;
                vRepository.Update(vOld);
            }
            else
            {
                pEntity.IdFactoresBasesSalarialesNomina = (vRepository.FindBy().Max(x => (int?)x.IdFactoresBasesSalarialesNomina) ?? 0) + 1;
                vRepository.Create(pEntity);
            }

            return pEntity;
        }

        public List<FactoresBasesEjecucionPresupuestal> GetFactoresEjecucion()
        {
            return uoW.FactoresBasesSalarialesEjecucionPresupuestalRepository.FindBy().OrderBy(x => x.Nombre).ToList();
        }

        /// <summary>
        /// Same save-by-id pattern as SaveFactoresBalance, applied to the budget execution factors
        /// repository.
        /// </summary>
        public FactoresBasesEjecucionPresupuestal SaveFactoresEjecucion(FactoresBasesEjecucionPresupuestal pEntity)
        {
            var vRepository = uoW.FactoresBasesSalarialesEjecucionPresupuestalRepository;
            var vOld = vRepository.Find(x => x.IdFactoresBasesEjecucionPresupuestal == pEntity.IdFactoresBasesEjecucionPresupuestal);
            if (vOld != null)
            {
                vOld.Codigo = pEntity.Codigo;
                vOld.Estado = pEntity.Estado;
                vOld.Nombre = pEntity.Nombre;
                vRepository.Update(vOld);
            }
            else
            {
                pEntity.IdFactoresBasesEjecucionPresupuestal = (vRepository.FindBy().Max(x => (int?)x.IdFactoresBasesEjecucionPresupuestal) ?? 0) + 1;
                vRepository.Create(pEntity);
            }

            return pEntity;
        }
        #endregion

        #region Tasa de Interes
        public List<TasaInteres> GetTasaInteres()
        {
            return uoW.TasaInteresRepository.FindBy().OrderBy(x => x.FechaInicio).ToList();
        }

        /// <summary>
        /// On update every field is copied from pEntity, including Created and Createdby, so the
        /// caller must send the original creation values or they are overwritten. Modified gets the
        /// current time and a fixed user name.
        /// </summary>
        public TasaInteres SaveTasaInteres(TasaInteres pEntity)
        {
            var vRepository = uoW.TasaInteresRepository;
            var vOld = vRepository.Find(x => x.IdTasaInteres == pEntity.IdTasaInteres);
            if (vOld != null)
            {
                vOld.FechaInicio = pEntity.FechaInicio;
                vOld.FechaFin = pEntity.FechaFin;
                vOld.Valor = pEntity.Valor;
                vOld.Periodo = pEntity.Periodo;
                vOld.DiasDelMes = pEntity.DiasDelMes;
                vOld.TEAMensual = pEntity.TEAMensual;
                vOld.Puntos = pEntity.Puntos;
                vOld.TEADiaria = pEntity.TEADiaria;
                vOld.Norma = pEntity.Norma;
                vOld.FechaNorma = pEntity.FechaNorma;
                vOld.Estado = pEntity.Estado;
                vOld.Created = pEntity.Created;
                vOld.Createdby = pEntity.Createdby;
                vOld.Modified = DateTime.Now;
                vOld.Modifiedby = "administrador";
                vRepository.Update(vOld);
            }
            else
            {
                // A new row gets its id from max plus one (1 when the table is empty), and its
                // creation stamp is set here; the modification fields are not set.
                pEntity.IdTasaInteres = (vRepository.FindBy().Max(x => (int?)x.IdTasaInteres) ?? 0) + 1;
                pEntity.Created = DateTime.Now;
                pEntity.Createdby = "administrador";
                vRepository.Create(pEntity);
            }

            return pEntity;
        }
        #endregion

        #region Salario Minimo
        public List<SalarioMinimoMensual> GetSalarioMinimoMensual()
        {
            return uoW.SalarioMinimoRepository.FindBy().OrderBy(x => x.Vigencia).ToList();
        }

        /// <summary>
        /// On update, pEntity also supplies the creation user and date, while the modification
        /// stamp is set here. Changing Vigencia or Estado changes which row GetSalarioMinimo finds
        /// for a year.
        /// </summary>
        public SalarioMinimoMensual SaveSalarioMinimoMensual(SalarioMinimoMensual pEntity)
        {
            var vRepository = uoW.SalarioMinimoRepository;
            var vOld = vRepository.Find(x => x.IdSalarioMinimo == pEntity.IdSalarioMinimo);
            if (vOld != null)
            {
                vOld.Vigencia = pEntity.Vigencia;
                vOld.ValorSalario = pEntity.ValorSalario;
                vOld.Variacion = pEntity.Variacion;
                vOld.Inflacion = pEntity.Inflacion;
                vOld.NumeroDecreto = pEntity.NumeroDecreto;
                vOld.FechaDecreto = pEntity.FechaDecreto;
                vOld.Estado = pEntity.Estado;
                vOld.UsuarioCrea = pEntity.UsuarioCrea;
                vOld.FechaCrea = pEntity.FechaCrea;
                vOld.UsuarioModifica = "administrador";
                vOld.FechaModifica = DateTime.Now;
                vRepository.Update(vOld);
            }
            else
            {
                // Id follows the same max-plus-one rule, with 1 for an empty table; the creation
                // stamp is filled here.
                pEntity.IdSalarioMinimo = (vRepository.FindBy().Max(x => (int?)x.IdSalarioMinimo) ?? 0) + 1;
                pEntity.FechaCrea = DateTime.Now;
                pEntity.UsuarioCrea = "administrador";
                vRepository.Create(pEntity);
            }

            return pEntity;
        }
        #endregion

        #region Cuentas Pagos
        public List<CuentasBancariasFiscalizacion> GetCuentasBancarias()
        {
            return uoW.CuentasBancariasRepository.FindBy().OrderBy(x => x.CodigoRegional).ToList();
        }

        /// <summary>
        /// On update, creation fields come from pEntity and the modification stamp is set here with
        /// a fixed user name.
        /// </summary>
        public CuentasBancariasFiscalizacion SaveCuentasBancarias(CuentasBancariasFiscalizacion pEntity)
        {
            var vRepository = uoW.CuentasBancariasRepository;
            var vOld = vRepository.Find(x => x.IdCuentaBancariaFiscalizacion == pEntity.IdCuentaBancariaFiscalizacion);
            if (vOld != null)
            {
                vOld.CodigoRegional = pEntity.CodigoRegional;
                vOld.NombreRegional = pEntity.NombreRegional;
                vOld.CodigoBanco = pEntity.CodigoBanco;
                vOld.NombreBanco = pEntity.NombreBanco;
                vOld.NitBanco = pEntity.NitBanco;
                vOld.CodigoSucursal = pEntity.CodigoSucursal;
                vOld.NombreSucursal = pEntity.NombreSucursal;
                vOld.NumeroCuenta = pEntity.NumeroCuenta;
                vOld.TipoCuenta = pEntity.TipoCuenta;
                vOld.Estado = pEntity.Estado;
                vOld.Created = pEntity.Created;
                vOld.Createdby = pEntity.Createdby;
                vOld.Modified = DateTime.Now;
                vOld.Modifiedby = "administrador";
                vRepository.Update(vOld);
            }
            else
            {
                // An empty table gives id 1; otherwise the new id is the current maximum plus one.
                if(vRepository.FindBy().Count() != 0)
                {
                    pEntity.IdCuentaBancariaFiscalizacion = (vRepository.FindBy().Max(x => (int?)x.IdCuentaBancariaFiscalizacion) ?? 0) + 1;
                }
                else
                {
                    pEntity.IdCuentaBancariaFiscalizacion = 1;
                }
                pEntity.Created = DateTime.Now;
                pEntity.Createdby = "administrador";
                vRepository.Create(pEntity);
            }

            return pEntity;
        }
        #endregion

        #region Dias festivos
        public List<DiasFestivos> GetDiasNoHabiles()
        {
            // Sorted by the name text in descending order.
            return uoW.DiasFestivosRepository.FindBy().OrderByDescending(x => x.Nombreregistro).ToList();
        }

        /// <summary>
        /// Only Nombreregistro is changed on update; a new row gets the next id computed from the
        /// current maximum.
        /// </summary>
        public DiasFestivos SaveDiasNoHabiles(DiasFestivos pEntity)
        {
            var vRepository = uoW.DiasFestivosRepository;
            var vOld = vRepository.Find(x => x.IdRegistro == pEntity.IdRegistro);
            if(vOld != null)
            {
                vOld.Nombreregistro = pEntity.Nombreregistro;
                vRepository.Update(vOld);
            }
            else
            {//Crear
                pEntity.IdRegistro = (vRepository.FindBy().Max(x => (int?)x.IdRegistro) ?? 0) + 1;
                vRepository.Create(pEntity);
            }
            return pEntity;
        }

        #endregion

        /// <summary>
        /// Used by lookups that want a clear error: a missing variable or one with an empty value
        /// throws an Exception naming the key. The projection is a Func, not an expression, so it
        /// runs in memory. AsQueryable only wraps the resulting sequence, so any Where a caller
        /// adds is also evaluated in memory.
        /// </summary>
        private IQueryable<T> GetRegistrosParametrica<T>(string pClave, Func<RegistroParametrica, T> pSelectFunction)
        {
            DataAplicacion vData = this.GetVariable(pClave);
            if (vData == null || string.IsNullOrEmpty(vData.ValorVariable))
            {
                throw new Exception(string.Format("La variable {0} no tiene valor", pClave));
            }
            return uoW.ParametricasRepository().GetParametrica(vData.ValorVariable, "EstadoRegistro=1")
                .Select(pSelectFunction).AsQueryable();
        }


        /// <summary>
        /// Fixed request states with numeric-text values 1 to 4.
        /// </summary>
        public List<BaseDTO> ObtenerEstadosSolicitud()
        {
            return new List<BaseDTO>()
            {
                new BaseDTO(){ Name = "SOLICITADA", Value="1"},
                new BaseDTO(){ Name = "REVISADA", Value="2"},
                new BaseDTO(){ Name = "VERIFICADA", Value="3"},
                new BaseDTO(){ Name = "APROBADA", Value="4"}
            };
        }

        /// <summary>
        /// Fixed adjustment states in process order, with values "1" to "7".
        /// </summary>
        public List<BaseDTO> ObtenerEstadosAjuste()
        {
            return new List<BaseDTO>()
            {
                new BaseDTO(){ Name = "SOLICITADA", Value = "1"},
                new BaseDTO(){ Name = "REVISADA", Value="2" },
                new BaseDTO(){ Name = "PRIMERA VERIFICACIÓN", Value="3" },
                new BaseDTO(){ Name = "SEGUNDA VERIFICACIÓN", Value="4" },
                new BaseDTO(){ Name = "TERCERA VERIFICACIÓN", Value="5" },
                new BaseDTO(){ Name = "APROBADA", Value="6" },
                new BaseDTO(){ Name = "RECHAZADA", Value="7" }
            };
        }

        /// <summary>
        /// The values "1" and "2" are the keys ObtenerConceptosAjuste switches on.
        /// </summary>
        public List<BaseDTO> ObtenerTiposAjuste()
        {
            return new List<BaseDTO>()
            {
                new BaseDTO(){ Name = "LIQUIDACIÓN", Value = "1"},
                new BaseDTO(){ Name = "CARTERA", Value = "2"}
            };
        }

        /// <summary>
        /// Concept values run from 1 to 6 across both adjustment types, so each value is unique.
        /// Null or any key other than "1" or "2" returns an empty list.
        /// </summary>
        public List<BaseDTO> ObtenerConceptosAjuste(string pIdTipoAjuste = null)
        {
            List<BaseDTO> vLista = new List<BaseDTO>();
            switch (pIdTipoAjuste)
            {
                case "1": // LIQUIDACION
                    vLista.Add(new BaseDTO() { Name = "AJUSTE", Value = "1" });
                    vLista.Add(new BaseDTO() { Name = "ANULACIÓN", Value = "2" });
                    break;
                case "2": // CARTERA
                    vLista.Add(new BaseDTO() { Name = "INEXISTENCIA PROBADA DEL DEUDOR", Value = "3" });
                    vLista.Add(new BaseDTO() { Name = "PRESCRIPCIÓN", Value = "4" });
                    vLista.Add(new BaseDTO() { Name = "REMISIÓN DE LA OBLIGACIÓN", Value = "5" });
                    vLista.Add(new BaseDTO() { Name = "PERDIDA DE LA FUERZA EJECUTORIA", Value = "6" });
                    break;
            }

            return vLista;
        }
    }
}
