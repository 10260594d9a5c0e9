    /*
     * Creates an instance of interface T whose every method call is forwarded over HTTP by
     * ExpressCrossLayerCOM.
     */
    using System.Runtime.Remoting.Proxies;
    
    namespace Calmevia.NSIIR.ClientObjectModel
    {
        public class ExpressCrossLayerCOMFactory
        {
            public static T Create<T>()
            {
                return (T)new ExpressCrossLayerCOM<T>().GetTransparentProxy();
            }
        }
    }
