/*
 * Maps staff records to the table "Funcionarios" with IdFuncionario as key. MakeForDesktop builds
 * them from a FuncionariosDTO.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Dtos
{
    [Table("Funcionarios")]
    public class FuncionariosDesktopDTO
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int IdFuncionario { get; set; }
        public string NumeroDocumento { get; set; }
        public string NombreFuncionario { get; set; }
        public string Cargo { get; set; }

        #region Metodos

        /// <summary>
        /// Copies NumeroDocumento, NombreFuncionario and Cargo. CorreoElectronico is dropped and
        /// IdFuncionario stays 0. A null dto throws NullReferenceException.
        /// </summary>
        public static FuncionariosDesktopDTO MakeForDesktop(FuncionariosDTO dto)
        {

            return new FuncionariosDesktopDTO
            {
                NumeroDocumento = dto.NumeroDocumento,
                NombreFuncionario = dto.NombreFuncionario,
                Cargo = dto.Cargo
            };
        }

        #endregion
    }
}
