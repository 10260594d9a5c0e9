/*
 * Base class that adds audit fields to derived entities; only the two user names are persisted,
 * because both dates are NotMapped.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{
    public class CALMEVIAEntity
    {
        [NotMapped]
        public DateTime FechaCreacion { get; set; }

        public string UsuarioCreacion { get; set; }

        [NotMapped]
        public DateTime FechaModificacion { get; set; }

        public string UsuarioModificacion { get; set; }
    }
}
