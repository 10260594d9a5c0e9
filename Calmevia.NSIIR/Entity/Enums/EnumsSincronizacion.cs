namespace Calmevia.NSIIR.Entity.Enums
{
    /// <summary>
    /// Enumerations shared by the synchronization flow.
    /// </summary>
    public static class EnumSincronizacion
    {
        /// <summary>
        /// Members have implicit values from zero in declaration order, so inserting or reordering
        /// a member changes the number of every member after it.
        /// </summary>
        public enum Accion
        {
            DatosBasicos,
            Balance,
            Nomina,
            EjecucionPresupuestal,
            ResultadoLiquidacion,        // Guardado en la liquidación del aporte en la información de pagos (acción de cálculo y valoración liquidación)
            Liquidacion,                 // Guardado de pagos de razón social en la liquidación del aporte
            ActaDeMora,                  // Sincronización de datos al momento de elaborar la acta de verificación de morosidad
            ActaDeInexactitud,           // Al elaborar la acta de verificación exacta.
            ActaDeOmisos,
            ActaDePazYSalvos,
            Exceptuar,
            Cierre,
            PagosRazonSocial,             //Guardado de pagos de razón social
            ExceptuarMasivo
        }

        public enum EstadoSincronizacion
        {
            PendienteSincronizacion,    // Hay actualizaciones pendientes de sincronizar con la BD
            EnSincronizacion,           // En proceso de sincronización
            FallidaSincronizacion,      // Fallo en la sincronización
            Sincronizado                // Se realizó correctamente la sincronización.
        }

        /// <summary>
        /// Colors are matched to states by the member comments only: Verde is 0 while Sincronizado
        /// is 3, so convert by name, never by numeric value.
        /// </summary>
        public enum Colores
        {
            Verde,      // Sincronizado
            Azul,       // En proceso de sincronización
            Gris,       // No inicializado
            Amarillo    // Error en sincronización
        }
    }
}
