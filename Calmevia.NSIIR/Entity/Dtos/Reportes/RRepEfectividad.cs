/*
 * Row types for the visit, settlement, accounting, cancellation and transfer reports. Most are
 * plain fields that a query fills. Some derive values in their getters: a default state text, day
 * counts, and year and month taken from a date. The day counts use DateTime.Today at the moment
 * they are read, so they are not stored and change from one day to the next. The two DiasRezago
 * versions differ in whether the assignment time of day is removed before subtracting.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos.Reportes
{
    public class RRepEfectividad
    {
        public long IdAsesor { get; set; }
        public string Asesor { get; set; }
        public int NumSinProgramar { get; set; }
        public int NumEnProceso { get; set; }
        public int NumCerradas { get; set; }
        public int NumTotalAsignadas { get; set; }
        public decimal? NumeroVerificacion { get; set; }
        public string Clasificacion { get; set; }
        public string NumeroIdentificacion { get; set; }
        public string Nombre { get; set; }

        private string estado;
        /// <summary>
        /// A null backing field reads as "SIN PROGRAMAR". Setting Estado to null restores that
        /// text, and any other value is returned as it was set.
        /// </summary>
        public string Estado { get => estado ?? "SIN PROGRAMAR"; set => estado = value; }
        public DateTime? FechaAsignacion { get; set; }
        public DateTime? FechaUltimaProgramacion { get; set; }
    }

    /// <summary>
    /// Periodo is a full DateTime, while the amounts are decimals.
    /// </summary>
    public class RRepInterfazContable
    {
        public int IdLiquidacionDetalle { get; set; }

        public string CuentaCapital { get; set; }

        public string CuentaIntereses { get; set; }

        public string IdRegional { get; set; }

        public string NumeroIdentificacion { get; set; }

        public string RazonSocial { get; set; }

        public DateTime Periodo { get; set; }

        public decimal Capital { get; set; }

        public decimal Intereses { get; set; }

        public string NumeroActa { get; set; }
    }

    public class RRepReprogramaciones
    {
        public decimal NumeroVerificacion { get; set; }
        public string NumeroIdentificacion { get; set; }
        public string RazonSocial { get; set; }
        public string Regional { get; set; }
        public long IdAsesor { get; set; }
        public DateTime? FechaAsignacion { get; set; }

        public DateTime? FechaCierre { get; set; }
        public DateTime? FechaUltimaProgramacion { get; set; }
        public string Estado { get; set; }
        
        /// <summary>
        /// The end point is the close date with its time removed, or today when the visit is not
        /// closed. FechaAsignacion keeps its time of day, and the subtraction is lifted to
        /// TimeSpan?, so a null assignment gives null. Example: assigned on 1 March at 15:00 and
        /// closed on 5 March gives 3 days 9 hours, so Days is 3.
        /// </summary>
        public int? DiasRezago { get => ((FechaCierre == null ? DateTime.Today : FechaCierre.Value.Date) - FechaAsignacion)?.Days;}

        public Decimal Deuda { get; set; }
        public Decimal AFavor { get; set; }
        public Decimal Intereses { get; set; }
        public string Clasificacion { get; set; }
        public string Asesor { get; set; }
    }

    public class RRepLiquidaciones
    {
        public string NumeroVerificacion { get; set; }
        public DateTime Fecha { get; set; }
        public DateTime? FechaCierre { get; set; }
        public string AsesorNombre { get; set; }
        public string AsesorNumeroDocumento { get; set; }
        /// <summary>
        /// Vigencia and Periodo are the year and month of Mes. An unset Mes is DateTime.MinValue,
        /// which gives 1 and 1.
        /// </summary>
        public int Vigencia => Mes.Year;
        public int Periodo => Mes.Month;
        public string RazonSocial { get; set; }
        public string RazonSocialDocumento { get; set; }
        public string Regional { get; set; }
        public Decimal Deuda { get; set; }
        public Decimal AFavor { get; set; }
        public Decimal Intereses { get; set; }
        public Decimal Aportes { get; set; }
        public Decimal AportesBeneficio { get; set; }
        public Decimal Ibc { get; set; }
        public Decimal Pagos { get; set; }
        public DateTime Mes { get; set; }
        public string Estado { get; set; }

    }

    public class RRepTiemposProgramacion
    {
        public string RazonSocial { get; set; }
        public string NumeroIdentificacion { get; set; }
        public DateTime? FechaAsignacion { get; set; }
        /// <summary>
        /// No assignment date gives 0. Otherwise the count is from the full assignment timestamp up
        /// to today at midnight. Assigned yesterday at 10:00 gives 14 hours, so 0 days. A future
        /// assignment date gives a negative count.
        /// </summary>
        public int DiasVencidos => FechaAsignacion == null ? 0 : (DateTime.Today - FechaAsignacion.Value).Days;
        public long IdAsesor { get; set; }
        public string Asesor { get; set; }
    }

    public class RRepTiemposVisita
    {
        public decimal NumeroVerificacion { get; set; }
        public string NumeroIdentificacion { get; set; }
        public string RazonSocial { get; set; }
        public string Regional { get; set; }
        public long IdAsesor { get; set; }
        public DateTime? FechaAsignacion { get; set; }

        public DateTime? FechaCierre { get; set; }
        public DateTime? FechaUltimaProgramacion { get; set; }
        public string Estado { get; set; }
        /// <summary>
        /// Both ends are taken as dates, and a missing assignment gives null. Example: assigned on
        /// 1 March at 15:00 and closed on 5 March at 09:00 gives 4, where the RRepReprogramaciones
        /// version gives 3.
        /// </summary>
        public int? DiasRezago => ((FechaCierre == null ? DateTime.Today.Date : FechaCierre.Value.Date) - FechaAsignacion?.Date)?.Days;
        public Decimal Deuda { get; set; }
        public Decimal AFavor { get; set; }
        public Decimal Intereses { get; set; }
        public string Clasificacion { get; set; }
        public string NombreAsesor { get; set; }
        public string CodigoRegional { get; set; }
    }

    public class RRepCancelaciones
    {
        public string RazonSocialDocumento { get; set; }
        public string RazonSocialNombre { get; set; }
        public DateTime? FechaCancelacion { get; set; }
        public string Motivo { get; set; }
        public string Asesor { get; set; }
        public long IdAsesor { get; set; }
    }

    /// <summary>
    /// A transfer between an origin and a destination regional, with a flag for whether it is
    /// authorized.
    /// </summary>
    public class RRepTraslados
    {
        public string RazonSocialDocumento { get; set; }
        public string RazonSocialNombre { get; set; }
        public DateTime? FechaTraslado { get; set; }
        public string RegionalOrigen { get; set; }
        public string RegionalDestino { get; set; }
        public bool Autorizado { get; set; }
    }
}
