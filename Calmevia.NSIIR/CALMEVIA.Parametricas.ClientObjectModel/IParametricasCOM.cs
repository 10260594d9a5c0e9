/*
 * Contract for generic list queries: unfiltered, or by a code string plus a text filter or a long
 * Id.
 */
using System.Collections.Generic;

namespace CALMEVIA.Parametricas.ClientObjectModel
{
    public interface IParametricasCOM
    {
        List<T> ConsultarParametricas<T>();
        List<T> ConsultarParametrica<T>(string codigoParametrica, string filtro);
        List<T> ConsultarParametrica<T>(string codigoParametrica, long Id);
    }
}
