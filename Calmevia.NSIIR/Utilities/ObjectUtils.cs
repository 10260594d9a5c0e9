using System;
using System.Linq;

namespace Calmevia.NSIIR.Utilities
{
    /// <summary>
    /// Reflection helpers that copy property values by name and convert them to the target property
    /// type.
    /// </summary>
    public sealed class ObjectUtils
    {
        private static readonly object[] NOPARAMS = new object[0];

        /// <summary>
        /// Copies each readable source property to a writable target property with the same name;
        /// properties present on only one side are ignored. It uses the runtime types, so neither
        /// argument may be null.
        /// </summary>
        public static TT Copy<ST, TT>(ST pSource, TT pTarget)
        {
            Type vSourceType = pSource.GetType();
            Type vTargetType = pTarget.GetType();

            // Itera sobre las propiedades del objeto fuente, busca su homologo en el destino y les copia el valor
            foreach (var vSourceProperty in vSourceType.GetProperties())
            {
                if (vSourceProperty.GetMethod != null)
                {
                    var vTargetProperty = vTargetType.GetProperty(vSourceProperty.Name);
                    // Si existe una propiedad en el Target del mismo nombre y se puede cambiar el valor (set)
                    if (vTargetProperty != null && vTargetProperty.SetMethod != null)
                    {
                        // Obtenemos el valor de la propiedad en la fuente
                        var vValue = vSourceProperty.GetMethod.Invoke(pSource, NOPARAMS);
                        // Asignamos el valor a la propiedad en el destino
                        vTargetProperty.SetMethod.Invoke(pTarget, new object[] { ConvertValue(vValue, vTargetProperty.SetMethod.GetParameters().First().ParameterType) });
                    }
                }
            }
            return pTarget;

        }

        /// <summary>
        /// pMapping[i] names the target property for pSource[i]. Extra source values are ignored,
        /// and names with no writable property are skipped.
        /// </summary>
        public static TT CopyFromStringArray<TT>(string[] pMapping, string[] pSource, TT pTarget)
        {
            if (pMapping.Length > pSource.Length)
            {
                throw new Exception("El arreglo de correpondencia (pMapping) tiene más elementos que el arreglo de valores (pSource)");
            }
            Type vTargetType = pTarget.GetType();

            for (int i = 0; i < pMapping.Length; i++)
            {
                var vTargetProperty = vTargetType.GetProperty(pMapping[i]);

                if (vTargetProperty != null && vTargetProperty.SetMethod != null)
                {
                    string vValue = pSource[i];
                    // Asignamos el valor a la propiedad en el destino solo si este acepta escritura (set)
                    if (vTargetProperty.SetMethod != null)
                        vTargetProperty.SetMethod.Invoke(pTarget, new object[]
                            { 
                                ConvertValue(vValue, vTargetProperty.SetMethod.GetParameters().First().ParameterType) 
                            });
                }
            }
            return pTarget;
        }

        /// <summary>
        /// Copies only the listed properties, without conversion; each name must exist on both
        /// objects.
        /// </summary>
        public static TT Copy<ST, TT>(ST pSource, TT pTarget, string[] pProps)
        {
            foreach (var vProp in pProps)
            {
                var vValue = pSource.GetType().GetProperties().FirstOrDefault(x => x.Name == vProp).GetValue(pSource);
                pTarget.GetType().GetProperties().FirstOrDefault(x => x.Name == vProp).SetValue(pTarget, vValue);
            }
            return pTarget;

        }

        /// <summary>
        /// Metodo que convierte el valor de objeto Value al tipo Type
        /// </summary>
        /// <param name="pValue">Objeto con el valor a convertir</param>
        /// <param name="pType">Tipo del valor de retorno</param>
        /// <returns>el mismo objeto pero convertido</returns>
        private static object ConvertValue(object pValue, Type pType)
        {
            // En caso que el tipo sea igual retorna el valor enviado
            if (pValue == null)
                return null;
            // For a nullable target an empty string becomes null; anything else is converted to
            // the underlying type. Example: "" to int? gives null, "5" gives 5.
            if (Nullable.GetUnderlyingType(pType) != null)
                return string.Empty.Equals(pValue) ? null : ConvertValue(pValue, Nullable.GetUnderlyingType(pType));
            if (pValue.GetType().Equals(pType))
                return pValue;
            if (pType.Equals(typeof(string)))
                return pValue.ToString();
            // Conversions from string use the current culture, so "1,5" reads as 1.5 only where a
            // comma is the decimal separator.
            if (pType.Equals(typeof(decimal)))
                return Convert.ToDecimal(pValue.ToString());
            if (pType.Equals(typeof(int)))
                return Convert.ToInt32(pValue.ToString());
            if (pType.Equals(typeof(bool)))
                return Convert.ToBoolean(pValue.ToString());
            if (pType.Equals(typeof(DateTime)))
                return Convert.ToDateTime(pValue.ToString());

            // Any other type falls back to ChangeType, which requires an IConvertible value.
            return Convert.ChangeType(pValue, pType);
        }
    }
}
