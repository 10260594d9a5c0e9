/*
 * Empty implementation of ILoadMeAtStart; its constructor does no work.
 */
using Calmevia.NSIIR.Business.Api.IBusiness;

namespace Calmevia.NSIIR.Business
{
    public class LoadMeAtStart : ILoadMeAtStart {
        public LoadMeAtStart() {
        }
    }
}
