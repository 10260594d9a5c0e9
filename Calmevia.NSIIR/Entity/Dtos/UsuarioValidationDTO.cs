/*
 * Static check on a date given as text: it fails when the text does not parse or the date is not
 * later than now, and otherwise returns Success.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class UsuarioDateTimeValidation
    {
        public static ValidationResult ValidaFecha(string pFecha)
        {
          DateTime vFecha;
          if (!DateTime.TryParse(pFecha, out vFecha))
          {
           return new ValidationResult("La Fecha no es válida.");
          }
          // DateTime.Now includes the time of day, so a date-only string for today parses to
          // midnight and fails.
          if (vFecha <= DateTime.Now)
          {
           return new ValidationResult("La Fecha no debe ser menor o igual a la fecha actual.");
          }
         return ValidationResult.Success;
        }
    }        
}
