/*
 * Stamps audit fields on any object by reflection. The two flags pick one of four field sets:
 * create or modify, and Server or Sync. The date, user id and user name are then written into
 * whichever of those properties T declares. A property that T lacks is skipped without error.
 */
#region

using System;
using System.Reflection;

#endregion

namespace Calmevia.NSIIR.Business
{
    public static class AuditaSyncServer
    {
        public static void SetAtributosAuditoria<T>(T pObjeto, bool pEsRegistroNuevo, bool pEsOnline, string pUsuario,
            DateTime pFecha,
            long pIdUsuario)
        {
            PropertyInfo vPropiedad;
            PropertyInfo vPropiedadUsuario;
            PropertyInfo vPropiedadUsuarioID;

            if (pEsRegistroNuevo)
            {
                // True selects the Server fields and false the Sync ones; a new record saved
                // offline gets FechaCreaSync, IdUsuarioCreaSync and UsuarioCreaSync.
                if (pEsOnline)
                {
                    vPropiedad = typeof(T).GetProperty("FechaCreaServer");
                    vPropiedadUsuarioID = typeof(T).GetProperty("IdUsuarioCreaServer");
                    vPropiedadUsuario = typeof(T).GetProperty("UsuarioCreaServer");
                }
                else
                {
                    vPropiedad = typeof(T).GetProperty("FechaCreaSync");
                    vPropiedadUsuarioID = typeof(T).GetProperty("IdUsuarioCreaSync");
                    vPropiedadUsuario = typeof(T).GetProperty("UsuarioCreaSync");
                }
            }
            else
            {
                if (pEsOnline)
                {
                    vPropiedad = typeof(T).GetProperty("FechaModificaServer");
                    vPropiedadUsuarioID = typeof(T).GetProperty("IdUsuarioModificaServer");
                    vPropiedadUsuario = typeof(T).GetProperty("UsuarioModificaServer");
                }
                else
                {
                    vPropiedad = typeof(T).GetProperty("FechaModificaSync");
                    vPropiedadUsuarioID = typeof(T).GetProperty("IdUsuarioModificaSync");
                    vPropiedadUsuario = typeof(T).GetProperty("UsuarioModificaSync");
                }
            }

            // GetProperty returns null for an absent name, hence these checks; the lookup uses the
            // static type T, not the runtime type of pObjeto, and SetValue throws if the
            // property's type cannot hold the value given.
            if (vPropiedad != null)
            {
                vPropiedad.SetValue(pObjeto, pFecha);
            }

            if (vPropiedadUsuarioID != null)
            {
                vPropiedadUsuarioID.SetValue(pObjeto, pIdUsuario);
            }

            if (vPropiedadUsuario != null)
            {
                vPropiedadUsuario.SetValue(pObjeto, pUsuario);
            }
        }
    }
}
