using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
	/// <summary>
    /// Entidad con NotMapped que contiene la información de la Aplicacion
    /// </summary>
    [NotMapped]
    public class AplicacionDTO : Aplicacion
    {
        /// <summary>
        /// Search filters; NotMapped keeps this type and these fields out of the database model.
        /// </summary>
        public string CodigoAplicacionBusqueda { get; set; }
        public long? IdNombreAplicacionBusqueda { get; set; }
        public Nullable<int> EstadoBusqueda { get; set; }
    }
}
