/*
 * Carries a WPF ComboBox, a non-generic item collection and several string and boolean settings as
 * one argument; it holds no logic, so the code that reads it decides how each setting applies.
 */
using System.Collections;
using System.Windows.Controls;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class CargarComboBoxDTO
    {
        public ComboBox ComboBox { get; set; }
        public IEnumerable Lista { get; set; }
        public string Valor { get; set; }
        public string Nombre { get; set; }
        public string ValorDefecto { get; set; }
        public bool Mayuscula { get; set; }
        public bool OrdenAscendente { get; set; }
        public bool OrdenDescendente { get; set; }
        public bool TieneSeleccione { get; set; }
        public string ValorSeleccione { get; set; }
        public bool OrdenarPorValor { get; set; }
    }
}
