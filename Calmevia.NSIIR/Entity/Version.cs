/*
 * Release number and date kept as const strings, which compile into any assembly that references
 * them.
 */
using System;

namespace Calmevia.NSIIR.Entity
{
    public static class Version
    {
        public const string Numero = "2.7.15";
        public const string FechaLiberacion = "27/02/2024";
    }
}
