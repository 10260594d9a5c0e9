/*
 * Five booleans, one per named button; nothing here shows or hides any control.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class MostrarBotonesDTO
    {
        public bool BtnGuardar { get; set; }
        public bool BtnEditar { get; set; }
        public bool BtnConsultar { get; set; }
        public bool BtnNuevo { get; set; }
        public bool BtnExportar { get; set; }
    }
}
