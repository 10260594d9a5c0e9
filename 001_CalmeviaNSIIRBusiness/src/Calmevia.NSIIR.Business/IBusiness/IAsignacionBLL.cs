using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using System.Linq.Expressions;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IAsignacionBLL
    {

    }
}
