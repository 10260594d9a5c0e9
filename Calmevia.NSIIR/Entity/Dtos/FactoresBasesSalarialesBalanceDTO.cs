/*
 * Describes one salary-base balance factor by code, name and state. It has audit fields for the
 * local record, the server and sync, and Codigo and Nombre carry Required validation.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    /// DTO para FactoresBasesSalarialesBalance
    /// </summary>
    public class FactoresBasesSalarialesBalanceDTO
    {
        //IdFactoresBasesSalarialesBalance
        public int IdFactoresBasesSalarialesBalance
        {
            get;
            set;
        }
        
        //Codigo
        [Required(ErrorMessage ="Campo requerido")]
        public decimal? Codigo
        {
            get;
            set;
        }
        
        //Nombre
        [Required(ErrorMessage = "Campo requerido")]
        public string Nombre
        {
            get;
            set;
        }
        
        //Estado
        public bool? Estado
        {
            get;
            set;
        }
        
        //UsuarioCrea
        public string UsuarioCrea
        {
            get;
            set;
        }
        
        //FechaCrea
        public DateTime? FechaCrea
        {
            get;
            set;
        }
        
        //UsuarioModifica
        public string UsuarioModifica
        {
            get;
            set;
        }
        
        //FechaModifica
        public DateTime? FechaModifica
        {
            get;
            set;
        }

        /// <summary>
        /// Server and sync audit fields kept next to the local UsuarioCrea and FechaCrea set. Each
        /// is nullable and stays null until filled.
        /// </summary>
        public decimal? IdUsuarioCreaServer
        { get; set; }
        public decimal? IdUsuarioModificaServer
        { get; set; }
        public string UsuarioCreaSync
        { get; set; }
        public DateTime? FechaCreaSync
        { get; set; }
        public string UsuarioModificaSync
        { get; set; }
        public DateTime? FechaModificaSync
        { get; set; }
        public decimal? IdUsuarioCreaSync
        { get; set; }
        public decimal? IdUsuarioModificaSync
        { get; set; }
    }
}
