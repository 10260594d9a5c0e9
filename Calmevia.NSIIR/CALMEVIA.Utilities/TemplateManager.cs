/*
 * Renders Razor templates into HTML strings and turns that HTML into PDF bytes. A single shared
 * instance sets up the global RazorEngine service. It uses a resolver that reads .tmpl files from
 * one directory, plus its own cache. Setting DefTempDir rebuilds that instance and replaces the
 * global service with one rooted at the new directory. Merge compiles and runs a named template
 * against a Hashtable, and MergeAsPdf merges body, header and footer the same way before passing
 * all three to the PDF converter.
 */
using Calmevia.NSIIR.Utilities;
using NReco.PdfGenerator;
using RazorEngine;
using RazorEngine.Configuration;
using RazorEngine.Templating;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace CALMEVIA.Utilities
{
    public class TemplateManager
    {
        public const string APPSETTINGSDEFAULTTEMPLATEDIRECTORY = "defaultTemplatesDirectory";

        private static readonly log4net.ILog LOGGER = log4net.LogManager.GetLogger(typeof(TemplateManager));

        /// <summary>
        /// Built when the type is first used, so the directory comes from the
        /// defaultTemplatesDirectory app setting unless DefTempDir is assigned later.
        /// </summary>
        private static TemplateManager vInstance = new TemplateManager();

        private readonly TemplateManagerCache vCachingProvider = new TemplateManagerCache();

        private TemplateManager(string pDefTempDir = null)
        {
            TemplateServiceConfiguration lTempConf = new TemplateServiceConfiguration();
            var lPathList = new List<string>() { pDefTempDir ?? ConfigurationManager.AppSettings[APPSETTINGSDEFAULTTEMPLATEDIRECTORY] };
            lTempConf.Resolver = new DorveniaResolvePathTemplateManager(lPathList);
            lTempConf.CachingProvider = vCachingProvider;
            // Engine.Razor is process-wide, so each new TemplateManager replaces the service that
            // every other user of Engine.Razor also gets.
            Engine.Razor = RazorEngineService.Create(lTempConf);
        }

        public static string DefTempDir
        {
            // Only the latest value takes effect; the previous instance and its cache are dropped.
            set { vInstance = new TemplateManager(value); }
        }

        public static TemplateManager Instance
        {
            get { return vInstance; }
        }

        public byte[] MergeAsPdf(string pName, Hashtable pModel, string pHeader = null, string pFooter = null)
        {
            string l_body = Merge(pName, pModel);
            // A null header or footer name makes Merge return an empty string, so the PDF gets an
            // empty header or footer.
            string l_header = Merge(pHeader, pModel);
            string l_footer = Merge(pFooter, pModel);

            return HtmlToPdf(l_body, l_header, l_footer);
        }

        public string Merge(string pName, Hashtable pModel)
        {
            if (pModel != null && pName != null)
            {
                // Este método parece corregir el error de que la caché no se actualice cuando cambia la plantilla
                vCachingProvider.InvalidateAll();
                // Templates see two members: now, the current local time, and model, the Hashtable
                // passed in.
                return Engine.Razor.RunCompile(pName, null, new { now = DateTime.Now, model = pModel });
            }
            return string.Empty;
        }

        public byte[] HtmlToPdf(string pHtml, string pHeader, string pFooter)
        {
            return new HtmlToPdfConverter()
            {
                PageHeaderHtml = pHeader,
                PageFooterHtml = pFooter,
                Size = PageSize.Letter
            }.GeneratePdf(pHtml);
        }

        public string GetTemplateLocation(string pPlantilla)
        {
            // Example: with the setting "plantillas" and pPlantilla "recibo" this gives
            // plantillas\recibo.tmpl, the same file name the resolver looks for.
            return Path.Combine(GetTemplateLocation(), pPlantilla + ".tmpl");
        }

        /// <summary>
        /// Ubicacion de la ruta de los templates
        /// </summary>
        /// <returns></returns>
        public string GetTemplateLocation()
        {
            return ConfigurationManager.AppSettings[APPSETTINGSDEFAULTTEMPLATEDIRECTORY];
        }

        private string _GetTemplate(string pName)
        {
            var l_templatePath = Path.Combine(ConfigurationManager.AppSettings[APPSETTINGSDEFAULTTEMPLATEDIRECTORY], pName + ".cshtml");
            if (!File.Exists(l_templatePath))
            {
                throw new Exception("No se encuentra la plantilla: " + l_templatePath);
            }

            return File.ReadAllText(l_templatePath);
        }
    }
}
