using System;

namespace Calmevia.NSIIR.Entity.Enums
{
    /// <summary>
    /// Enum para saber que tipo de acta se quiere generar al momento de hacer la cabecera de los documentos
    /// </summary>
    public enum EnumTipoActa
    {
        /// <summary>
        /// No explicit values, so Moroso is 0. Reordering members changes the numbers.
        /// </summary>
        Moroso,
        Exactitud,
        Concursal
    }
}
