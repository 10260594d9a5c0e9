using System;
using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class UsuarioDateTimeValidation
    {
        public static ValidationResult ValidaFecha(string pFecha)
        {
          if (Convert.ToDateTime(pFecha) <= DateTime.Now)
          {
           return new ValidationResult("La Fecha no debe ser menor o igual a la fecha actual.");
          }
         return ValidationResult.Success;
        }
    }        
}
