using System;

namespace Calmevia.NSIIR.Entity.Enums
{
    /// <summary>
    /// Enum para saber si el elemento a manejar debe estar visible o no
    /// </summary>
    public enum EnumVisibility
    {
        /// <summary>
        /// Implicit values 0, 1 and 2 follow declaration order, so inserting or reordering members
        /// shifts them.
        /// </summary>
        Visible,
        Hidden,
        Collapse
    }
}
