/*
 * Declares one assignment query filtered by regional, nullable year and month, state id and
 * advisor id, returning AsignacionDTO items.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using System.Linq.Expressions;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IAsignacionBLL
    {
        System.Collections.Generic.List<AsignacionDTO> ConsultarAsignaciones(string pIdRegional, int? pAnio, int? pMes, string pIdEstado, long pIdasesor);
    }
}
