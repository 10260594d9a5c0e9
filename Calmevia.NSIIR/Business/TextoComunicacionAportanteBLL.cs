/*
 * Lists, reads, inserts and updates communication texts tied to verification types through the
 * shared unit of work. Listing joins each text to its verification type to get the type's name and
 * filters by active state, while inserting first rejects a description that another row already
 * uses. The public methods rethrow UserInterfaceException unchanged and wrap other exceptions in
 * GenericException.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Calmevia.Utilities.Exceptions;

namespace Calmevia.NSIIR.Business
{
    public class TextoComunicacionAportanteBLL : ITextoComunicacionAportanteBLL
    {
        private UnitOfWork.UnitOfWork uoW;

        public TextoComunicacionAportanteBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            uoW = pUnitOfWork;
        }

        public List<TextoComunicacionAportanteDTO> ConsultarTextoComunicacionAportante(int pIdTipoVerificacion, bool? pEstadoTodos, bool? pEstadoInactivos, bool? pEstadoActivos)
        {
            try
            {
                // The inner join drops texts whose verification type is missing. pEstadoTodos true
                // returns every text of the type; otherwise actives and inactives appear only when
                // their own flag is true, so three null or false flags return none.
                return (from t in uoW.TextoComunicacionAportanteRepository.FindBy(p => true)
                        join tv in uoW.TipoVerificacionRepository.FindBy(p => true) on t.IdTipoVerificacion equals tv.IdTipoVerificacion
                        where t.IdTipoVerificacion == pIdTipoVerificacion
                        && (pEstadoTodos == true || (pEstadoActivos == true && t.Estado == true) || (pEstadoInactivos == true && t.Estado == false))
                        select new TextoComunicacionAportanteDTO
                        {
                            IdTextoComunicacionAportante = t.IdTextoComunicacionAportante,
                            TipoVerificacion = tv.Nombre,
                            DescripcionComunicacion = t.DescripcionComunicacion,
                            EstadoCadena = t.Estado ? "Activo" : "Inactivo" 
                        }).ToList();
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }
        public TextoComunicacionAportante ConsultarTextoComunicacionAportantePorId(int pIdTextoComunicacionAportante)
        {
            try
            {
                // Null when no text has that id.
                return uoW.TextoComunicacionAportanteRepository.FindBy(p => true).Where(t => t.IdTextoComunicacionAportante == pIdTextoComunicacionAportante).FirstOrDefault();
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }
        public TextoComunicacionAportante InsertarTextoComunicacionAportante(TextoComunicacionAportante pInformacion)
        {
            try
            {
                // A duplicate description sends the object back with id -1 and saves nothing, so
                // callers must check for -1.
                if (!ValidarExistencia(pInformacion))
                {
                    int vID = 0;
                    // Select maps each row to a bool, so Count counts every row and the new id is
                    // the row count plus one; for example, 7 rows give id 8.
                    vID = uoW.TextoComunicacionAportanteRepository.FindBy(p => true).Select(a => a.IdTextoComunicacionAportante == pInformacion.IdTextoComunicacionAportante).Count();
                    vID = vID + 1;
                    pInformacion.IdTextoComunicacionAportante = vID;
                    // Creation and modification dates start out equal.
                    pInformacion.FechaCrea = DateTime.Now;
                    pInformacion.FechaModifica = DateTime.Now;

                    uoW.TextoComunicacionAportanteRepository.Create(pInformacion);
                }
                else
                {
                    pInformacion.IdTextoComunicacionAportante = -1;
                }

                return pInformacion;
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }
        public TextoComunicacionAportante ModificarTextoComunicacionAportante(TextoComunicacionAportante pInformacion)
        {
            try
            {
                // Only the modification date is set here, and no duplicate-description check runs
                // on update.
                pInformacion.FechaModifica = DateTime.Now;

                uoW.TextoComunicacionAportanteRepository.Update(pInformacion);

                return pInformacion;
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        private bool ValidarExistencia(TextoComunicacionAportante pInformacion)
        {
            // Any other row (a different id) with exactly the same description counts as a
            // duplicate. On insert, the id compared is whatever the caller put in pInformacion.
            return uoW.TextoComunicacionAportanteRepository.FindBy(a => a.IdTextoComunicacionAportante != pInformacion.IdTextoComunicacionAportante 
            && a.DescripcionComunicacion == pInformacion.DescripcionComunicacion ).Any();
        }

    }
}
