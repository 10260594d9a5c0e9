using Calmevia.NSIIR.Entity.Enums;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class Boton
    {
        #region Constructor
        /// <summary>
        /// EsActivo always starts true; there is no constructor parameter for it.
        /// </summary>
        public Boton(bool pEsDescarga,bool pEsDisponible,EnumSincronizacion.Colores pColor)
        {
            EsDescarga = pEsDescarga;
            EsActivo = true;
            Color = pColor;
            EsDisponible = pEsDisponible;
        }
        #endregion Constructor

        #region Propiedades
        /// <summary>
        /// Gets or sets a value indicating whether [es disponible].
        /// </summary>
        /// <value><c>true</c> if [es disponible]; otherwise, <c>false</c>.</value>
       public bool EsDisponible { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [es visible].
        /// </summary>
        /// <value><c>true</c> if [es visible]; otherwise, <c>false</c>.</value>
        public bool EsActivo { get; set; }
        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>The color.</value>
        public EnumSincronizacion.Colores Color { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [es descarga].
        /// </summary>
        /// <value><c>true</c> if [es descarga]; otherwise, <c>false</c>.</value>
        public bool EsDescarga { get; set; }
        /// <summary>
        /// Gets the path image.
        /// </summary>
        /// <value>The path image.</value>
        public string PathImage
        {
            get
            {
                // A Colores value with no case returns an empty string rather than a path.
                string o = string.Empty;
                switch (Color)
                {
                    case EnumSincronizacion.Colores.Amarillo:
                        // Pack URIs into the AppOffline assembly's resources. EsDescarga picks the
                        // Download or Upload file, and the color picks the suffix; each pair must
                        // exist as a resource in that assembly.
                        o = EsDescarga ? "/Calmevia.NSIIR.AppOffline;component/Images/Icons-Sync/DownloadAm.png" : "/Calmevia.NSIIR.AppOffline;component/Images/Icons-Sync/UploadAm.png";
                        break;
                    case EnumSincronizacion.Colores.Azul:
                        o = EsDescarga ? "/Calmevia.NSIIR.AppOffline;component/Images/Icons-Sync/DownloadAz.png" : "/Calmevia.NSIIR.AppOffline;component/Images/Icons-Sync/UploadAz.png";
                        break;
                    case EnumSincronizacion.Colores.Gris:
                        o = EsDescarga ? "/Calmevia.NSIIR.AppOffline;component/Images/Icons-Sync/DownloadG.png" : "/Calmevia.NSIIR.AppOffline;component/Images/Icons-Sync/UploadG.png";
                        break;
                    case EnumSincronizacion.Colores.Verde:
                        o = EsDescarga ? "/Calmevia.NSIIR.AppOffline;component/Images/Icons-Sync/DownloadV.png" : "/Calmevia.NSIIR.AppOffline;component/Images/Icons-Sync/UploadV.png";
                        break;
                }
                return o;
            }
        }
        #endregion Propiedades
    }
}
