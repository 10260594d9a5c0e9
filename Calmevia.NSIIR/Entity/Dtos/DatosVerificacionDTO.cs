/*
 * Carries one row of verification data for display: the visit and its programming, the company by
 * NumeroIdentificacion and RazonSocial, the liquidation amounts, the regional, and the fields of
 * an adjustment request with a Concursal flag. Money values are nullable decimals and the
 * adjustment ids are nullable ints, so a row can leave them empty.
 */
using System;


namespace Calmevia.NSIIR.Entity.Dtos
{
    public class DatosVerificacionDTO
    {
        #region ATRIBUTOS DE NEGOCIO

        public int IdVisitaVerificacion { get; set; }

        public int IdProgramacionVisita { get; set; }

        /// <summary>
        /// Of the inexact-information ids, this one alone is a non-nullable int; the others accept
        /// null.
        /// </summary>
        public int IdInformacionInexactoConsolidadoUGPP { get; set; }

        public int? IdInformacionInexactosNuevoUGPP { get; set; }

        /// <summary>
        /// Gets or sets the id informacion inexactos.
        /// </summary>
        /// <value>
        /// The id informacion inexactos.
        /// </value>
        public int? IdInformacionInexactos { get; set; }

        public int? IdInformacionInexactosUGPP { get; set; }

        public string NumeroVerificacion { get; set; }

        public DateTime FechaVerificacion { get; set; }

        public string NumeroIdentificacion { get; set; }

        public string RazonSocial { get; set; }

        /// <summary>
        /// Periodo is free text, not a date, so any parsing or ordering by period happens
        /// elsewhere.
        /// </summary>
        public string Periodo { get; set; }

        public int? IdLiquidacion { get; set; }

        public string Estado { get; set; }

        public decimal? Ibc { get; set; }

        public decimal? Aportes { get; set; }

        public decimal? ValorBeneficio { get; set; }

        public decimal? FactorBeneficio { get; set; }

        public decimal? Pagos { get; set; }

        /// <summary>
        /// The two balances are separate nullable fields, one per party, so a row can fill either
        /// side or neither.
        /// </summary>
        public decimal? SaldoFavorCALMEVIA { get; set; }

        public decimal? SaldoFavorAportante { get; set; }

        public decimal? Intereses { get; set; }

        public decimal? TotalPagar { get; set; }

        public string CodigoRegional { get; set; }

        public string NombreRegional { get; set; }

        public int? IdAjusteVerificacion { get; set; }

        public DateTime? FechaSolicitud { get; set; }

        public int? IdEstadoSolicitudAjuste { get; set; }

        public string NombreEstadoSolicitudAjuste { get; set; }

        public int? IdTipoAjuste { get; set; }

        public string NombreTipoAjuste { get; set; }

        public int? IdConceptoAjuste { get; set; }

        public string NombreConceptoAjuste { get; set; }

        public bool Concursal { get; set; }


        #endregion ATRIBUTOS DE NEGOCIO

        #region Navegabilidad

        #endregion Navegabilidad
    }
}
