/*
 * Holds one synchronization action with its availability and processed flags, and builds its Boton
 * from the same availability value, starting grey.
 */
using Calmevia.NSIIR.Entity.Enums;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class Acciones
    {
        public Acciones(EnumSincronizacion.Accion pAccion,bool pEsDescarga,bool pEsDisponible,bool pEsProcesada = false)
        {
            Accion = pAccion;
            EsDisponible = pEsDisponible;
            // The button receives a copy of pEsDisponible, so changing EsDisponible later does not
            // change Boton.EsDisponible.
            Boton = new Boton(pEsDescarga, pEsDisponible, EnumSincronizacion.Colores.Gris);
            EsProcesada = pEsProcesada;
       }

        public EnumSincronizacion.Accion Accion { get; set; }
        public bool EsDisponible { get; set; }
        public bool EsProcesada { get; set; }
        public Boton Boton { get; set; }
    }
}
