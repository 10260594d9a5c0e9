/*
 * Gathers the application's shared constants: validation messages, numeric action ids, audit and
 * log event codes, module and use-case codes, flash message styles, document prefixes and
 * combo-list values. Nested groups hold session keys, process names, lookup keys, error messages
 * and sync property names. Every member is a compile-time const except Meses, a month list built
 * once by a static initializer and shared by all callers. C# copies const values into each
 * referencing assembly at compile time, so after changing a const you must rebuild every assembly
 * that uses it.
 */
using System.Collections.Generic;
using Calmevia.NSIIR.Entity.Dtos;

namespace Calmevia.NSIIR.Entity
{
    public static class Constantes
    {
        public const string Version = "v2.7.15";
        /// <summary>
        /// Validation messages; FormatoCorreoInvalido shows the expected mail layout as a pattern
        /// of x characters.
        /// </summary>
        public const string CampoRequerido = "Campo Requerido";
        public const string FormatoInvalido = "El formato del campo es inválido";
        public const string FormatoCorreoInvalido = "El campo no corresponde con el formato válido xxxxx@xxxx.xxx.xx";
        public const string TamanioInvalido = "El tamaño del campo es inválido";
        /// <summary>
        /// Action ids numbered 1 through 7, one per action, typed long like the id properties of
        /// Funciones and FuncionRol.
        /// </summary>
        public const long Crear = 1;
        public const long Leer = 2;
        public const long Modificar = 3;
        public const long Eliminar = 4;
        public const long Adjuntar = 5;
        public const long Asignar = 6;
        public const long Exportar = 7;
        public const string Programa = "DORVENIA WEB";
        /// <summary>
        /// Log event type labels, one per severity from ERROR down to DEBUG.
        /// </summary>
        public const string TipoEventoError = "ERROR";
        public const string TipoEventoWarning = "WARNING";
        public const string TipoEventoInfo = "INFO";
        public const string TipoEventoDebug = "DEBUG";
        /// <summary>
        /// Audit operation codes; CONS is four letters long and the other five are three.
        /// </summary>
        public const string AuditoriaConsulta = "CONS";
        public const string AuditoriaInsertar = "INS";
        public const string AuditoriaModificar = "MOD";
        public const string AuditoriaBorrar = "DEL";
        public const string AuditoriaExportar = "EXP";
        public const string AuditoriaAdjuntar = "ADJ";
        public const string Si = "SI";
        public const string No = "NO";
        public const string Ok = "Ok";
        /// <summary>
        /// A char, not a string; in "1234,56" it separates the integer part from the fraction.
        /// </summary>
        public const char NumberDecimalSeparator = ','; 
        public const string VisibilityRow = "I-VisibilityRow"; 
        /// <summary>
        /// Holds a whole Name=value condition, EstadoRegistro=1, rather than a bare value.
        /// </summary>
        public const string ESTADOSACACTIVO = "EstadoRegistro=1"; 
        /// <summary>
        /// 4194304 = 4 × 1024 × 1024 bytes, the 4MB limit quoted in Excepcion.TamanioArchivo;
        /// change both together.
        /// </summary>
        public const long TamanoBytes = 4194304;
        /// <summary>
        /// Contains an accented Á, while the four paths below start with unaccented PARAMETRICA, so
        /// an ordinal comparison treats the two spellings as different text.
        /// </summary>
        public const string  MODULOPARAMETRICA = "PARÁMETRICA";
        /// <summary>
        /// Each path is PARAMETRICA joined to a segment, then a slash and the same segment followed
        /// by LIST.
        /// </summary>
        public const string MODULOPARAMETRICA1 = "PARAMETRICAFACTORESBASESEJECUCIONPRESUPUESTAL/FACTORESBASESEJECUCIONPRESUPUESTALLIST";
        public const string MODULOPARAMETRICA2 = "PARAMETRICAFACTORESBASESSALARIALESSEGUNBALANCE/FACTORESBASESSALARIALESSEGUNBALANCELIST";
        public const string MODULOPARAMETRICA3 = "PARAMETRICAFACTORESBASESSALARIALESSEGUNNOMINA/FACTORESBASESSALARIALESSEGUNNOMINALIST";
        public const string MODULOPARAMETRICA4 = "PARAMETRICATEXTOCOMUNICACIONAPORTANTE/TEXTOCOMUNICACIONAPORTANTELIST";
        public const string VariableTipoUsuario = "USUARIO.DORVENIA";

        #region HU's

        /// <summary>
        /// Use-case codes; the values mix upper case with mixed case, and REPTIEMPOASIGNACIONCU36
        /// and REPPORCENTAJEVISITASCU37 hold an underscore their names lack, so compare by value,
        /// not by name.
        /// </summary>
        public const string PlanearVerificacionCU25 = "PLANEARVERIFICACIONCU25";
        public const string AgendamientoCU27 = "AGENDAMIENTOCU27";
        public const string AsignacionCU28 = "ASIGNACIONCU28";
        public const string ProgramacionCU29 = "PROGRAMACIONCU29";
        public const string DatosBasicosOnlineCU38 = "DATOSBASICOSONLINECU38";
        public const string RegistrarAjustesVerificacionesHU17 = "RegistrarAjustesVerificacionesHU17";
        public const string ConsultaGeneralAjustesHU18 = "ConsultaGeneralAjustesHU18";
        public const string REPTIEMPOASIGNACIONCU36 = "REP_TIEMPOASIGNACIONCU36";
        public const string REPPORCENTAJEVISITASCU37 = "REP_PORCENTAJEVISITASCU37";
        public const string FACTORESBALANCECU39 = "FACTORESBALANCECU39";
        public const string FACTORESNOMINACU40 = "FACTORESNOMINACU40";
        public const string FACTORESPRESUPUESTALCU41 = "FACTORESPRESUPUESTALCU41";
        public const string PARAMETRICAPRESUPUESTALCU48 = "PARAMETRICAPRESUPUESTALCU48";
        public const string REPORTEVERIFICACIONES67 = "REPORTEVERIFICACIONES67";
        public const string REPORTEINTERFAZCONTABLE = "REPORTEINTERFAZCONTABLE";
        public const string PARAMETRICAPRESUPUESTALCUNOMINA = "PARAMETRICAPRESUPUESTALCUNOMINA";
        public const string PARAMETRICACUBALANCE = "PARAMETRICACUBALANCE";
        public const string DocumentosRequeridosActas49 = "DocumentosRequeridosActas49";

        #endregion

        #region Estilos Mensajes

        /// <summary>
        /// Flash message style keys, one each for success, error and warning.
        /// </summary>
        public const string FLASHSUCCESS = "FLASH_SUCCESS";
        public const string FLASHERROR = "FLASH_ERROR";
        public const string FLASHWARN = "FLASH_WARN";

        #endregion

        /// <summary>
        /// Value holds the month number as text from "1" to "12" and Name the Spanish month name,
        /// in calendar order, so the item at index i is month i + 1. The setter is private, but the
        /// List itself is shared, so an Add, Remove or Clear on it is seen by every other caller.
        /// </summary>
        public static List<BaseDTO> Meses { get; private set; } = new List<BaseDTO>
        {
            new BaseDTO{Value = "1",Name = "ENERO"},
            new BaseDTO{Value = "2",Name = "FEBRERO"},
            new BaseDTO{Value = "3",Name = "MARZO"},
            new BaseDTO{Value = "4",Name = "ABRIL"},
            new BaseDTO{Value = "5",Name = "MAYO"},
            new BaseDTO{Value = "6",Name = "JUNIO"},
            new BaseDTO{Value = "7",Name = "JULIO"},
            new BaseDTO{Value = "8",Name = "AGOSTO"},
            new BaseDTO{Value = "9",Name = "SEPTIEMBRE"},
            new BaseDTO{Value = "10",Name = "OCTUBRE"},
            new BaseDTO{Value = "11",Name = "NOVIEMBRE"},
            new BaseDTO{Value = "12",Name = "DICIEMBRE"}
        };

        #region TipoPresunto

        public const string TIPOPRESUNTOREFERIDO = "Referido";

        #endregion

        #region SinNoVerificacion

        /// <summary>
        /// Two values in one string, split by the same comma as NumberDecimalSeparator; splitting
        /// on ',' gives "-1" and "0".
        /// </summary>
        public const string SinNoVerificacion = "-1,0";

        #endregion

        #region Prefijo Actas
        /// <summary>
        /// Three-letter prefixes, one per document kind, each distinct.
        /// </summary>
        public const string PazYSalvoPrefijo = "PYS";
        public const string ActaMorosoPrefijo = "ACM";
        public const string ActaInexactoPrefijo = "ACI";
        public const string ActaConcursalPrefijo = "ACC";
        public const string DocumentoDeExcepcionesPrefijo = "DOX";
        public const string AjustePrefijo = "AJU";
        #endregion

        /// <summary>
        /// Like Procesos, a non-static class that holds only constants, whereas DataAplicacion,
        /// Excepcion and Sync are static.
        /// </summary>
        public class Session
        {
            public const string ExcelEjecucionPresupuestal = "ExcelEjecucionPresupuestal";
            public const string VisitaVerificacion = "VisitaVerificacion";
            public const string Usuario = "Usuario";
            public const string Acciones = "Acciones";
            public const string Editar = "Editar";
        }

        public class Procesos
        {
            public const string DatosBasicos = "DatosBasicos";
            public const string Balance = "Balance";
            public const string Nomina = "Nomina";
            public const string EjecucionPresupuestal = "EjecucionPresupuestal";
            public const string ResultadoLiquidacion = "ResultadoLiquidacion";
            public const string Liquidacion = "Liquidacion";
            public const string ActaDeMora = "ActaDeMora";
            public const string ActaDeInexactitud = "ActaDeInexactitud";
            public const string ActaDeOmisos = "ActaDeOmisos";
            public const string ActaDePazYSalvos = "ActaDePazYSalvos";
            public const string Exceptuar = "Exceptuar";
            public const string Cierre = "Cierre";
            public const string PagosRazonSocial = "Exceptuar";
            public const string DescargarActas = "DescargarActas";
            public const string AnalisisVerificacion = "AnalisisVerificacion";
            public const string DocumentosPlantilla = "DocumentosPlantilla";
        }

        /// <summary>
        /// Upper-case, space-separated key texts; two pairs of constants in this class share the
        /// same value.
        /// </summary>
        public static class DataAplicacion
        {
            public const string REGIONALSAC = "REGIONAL SAC";
            public const string DEPARTAMENTOSSAC = "DEPARTAMENTOS SAC";
            public const string CIUDADESSAC = "CIUDADES SAC";
            public const string ADMINISTRADORAIPAWEB = "ADMINISTRADOR DORVENIA WEB";
            public const string COORDINADOR = "CODIGO ROL COORDINADOR";
            public const string ROLASESOR = "ROL ASESOR";
            public const string ROLASESORSEDENACIONAL = "ROL ASESOR SEDE NACIONAL";

            public const string DIASFESTIVOS = "DIAS FESTIVOS";
            public const string DIASNOLABORALES = "DIAS NO LABORALES";
            public const string SALARIOMINIMO = "SALARIO MINIMO";
            public const string ACTASDOCUMENTOSVERIFICACION = "ACTAS DOCUMENTOS VERIFICACION";
            public const string DOCUMENTOSREQUERIDOSACTAS = "DOCUMENTOS REQUERIDOS ACTAS";
            /// <summary>
            /// The value ends with a space, which counts in any exact string comparison.
            /// </summary>
            public const string ASESORDEAPORTESDELAREGIONAL = "ASESOR DE APORTES DE LA REGIONAL ";
            public const string ORIGENDELAVERIFICACION = "ORIGEN DE LA VERIFICACION";
            public const string ACTAMORA = "ACTA MORA";
            public const string ACTAEXACTITUD = "ACTA EXACTITUD";
            public const string ACTACONCURSAL = "ACTA CONCURSAL";
            public const string IDCONCURSAL = "ID CONCURSAL";
            public const string ESTADOVERIFICACIONENPROCESO = "ESTADO VERIFICACION EN PROCESO";
            public const string IDPERSONALAUTORIZADO = "ID PERSONAL AUTORIZADO";
            public const string CLASIFICACIONMOROSO = "CLASIFICACION MOROSO";
            public const string IDSECTORPUBLICA = "ID SECTOR PUBLICA";
            public const string IDSECTORPRIVADA = "ID SECTOR PRIVADA";
            public const string PREFIJOACTAMOROSO = "PREFIJO ACTA MOROSO";
            public const string SectorRazonSocialPrivado = "SECTOR RAZON SOCIAL PRIVADO";
            public const string SectorRazonSocialPublico = "SECTOR RAZON SOCIAL PUBLICO";
            public const string RegSedeNacional = "REG SEDE NACIONAL";
            public const string EstadoEnProceso = "EN PROCESO";
            public const string PagoAporteCorriente = "PAGO APORTE CORRIENTE";
            public const string PagoDevolucionAporteCorriente = "DEVOLUCION APORTE CORRIENTE";

            public const string AporteCorriente = "APO";
            public const string DevolucionAporteCorriente = "DVA";
            /// <summary>
            /// Same value as ADMINISTRADORAIPAWEB, so either constant gives the same key.
            /// </summary>
            public const string AdministradorDORVENIAWeb = "ADMINISTRADOR DORVENIA WEB";
            public const string AdministradorDORVENIAApp = "CODIGO ADMINISTRADOR DORVENIA APP";
            /// <summary>
            /// Same value as COORDINADOR.
            /// </summary>
            public const string CoordinadorAportes = "CODIGO ROL COORDINADOR";
            public const string IDTIPOVERIFICACIONMOROSO = "ID TIPO VERIFICACION MOROSO";
            public const string IDTIPODOCUMENTOCEDULA = "ID TIPO DOCUMENTO CEDULA";

        }

        /// <summary>
        /// Message prefixes: Error ends in a colon and ErrorApi in a colon and a space, so text
        /// appended to ErrorApi starts after a gap.
        /// </summary>
        public const string Error = "Error :";
        public const string ErrorApi = "ERROR EN EL SERVICIO WEB API: ";
        
        #region Listas Combo

        /// <summary>
        /// ValueSeleccione is the string "-1" while ValueTodas is the int -10, so comparing the two
        /// takes a conversion.
        /// </summary>
        public const string ValueSeleccione = "-1";
        public const int ValueTodas = -10;
        public const string SeleccioneTodas = "TODAS LAS REGIONALES";
        /// <summary>
        /// ValueAnual 1 and ValueMensual 2 go with the labels Anual and Mensual.
        /// </summary>
        public const int ValueAnual = 1;
        public const string Anual = "ANUAL";
        public const int ValueMensual = 2;
        public const string Mensual = "MENSUAL";
        public const string Seleccione = "SELECCIONE";
        /// <summary>
        /// Year bounds; a list running from 1950 to 2100 inclusive has 2100 − 1950 + 1 = 151
        /// entries.
        /// </summary>
        public const int AnioInicio = 1950;
        public const int AnioFin = 2100;
    
        #endregion ListasCombo

        public static class Excepcion
        {
            public const string TamanioArchivo = "El tamaño del archivo permitido es de máximo 4MB";
            public const string SinResultados = "No se encuentra resultados, verifique nuevamente";
            public const string FechaVerificacion = "El sistema no permite realizar el Cargue e Ingreso Factores Bases Ejecución Presupuestal OnLine, la fecha de verificación no es igual a la programada y/o reprogramada, Por favor Programe o Reprograme nuevamente la visita.";
            public const string TipoArchivo = "El tipo de archivo es inválido";
        }

        /// <summary>
        /// Each audit name is a base such as FechaCrea or IdUsuarioModifica with the text of
        /// PrefixSync or PrefixServer appended; for example "FechaCrea" + PrefixServer gives
        /// "FechaCreaServer", the audit property on AjustesVerificacion and the other verification
        /// entities.
        /// </summary>
        public static class Sync
        {
            public const string KeyAttribute = "KeyAttribute";
            public const string StartSync = "StartSync";
            public const string PrefixSync = "Sync";
            public const string PrefixServer = "Server";
            public const string FechaCreaSync = "FechaCreaSync";
            public const string UsuarioCreaSync = "UsuarioCreaSync";
            public const string IdUsuarioCreaSync = "IdUsuarioCreaSync";
            public const string FechaModificaSync = "FechaModificaSync";
            public const string IdUsuarioModificaSync = "IdUsuarioModificaSync";
            public const string FechaCreaServer = "FechaCreaServer";
            public const string FechaModificaServer = "FechaModificaServer";
            public const string UsuarioCreaServer = "UsuarioCreaServer";
            public const string UsuarioModificaServer = "UsuarioModificaServer";
            public const string UsuarioModificaSync = "UsuarioModificaSync";
            public const string IdUsuarioCreaServer = "IdUsuarioCreaServer";
            public const string IdUsuarioModificaServer = "IdUsuarioModificaServer";
        }
    }    
}
