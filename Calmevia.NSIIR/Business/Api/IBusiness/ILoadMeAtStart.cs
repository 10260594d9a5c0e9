

/*
 * Empty marker interface: it declares no members, so implementing it adds no obligations.
 */
namespace Calmevia.NSIIR.Business.Api.IBusiness
{
    public interface ILoadMeAtStart
    {

    }
}
