/*
 * RazorEngine resolver that returns template source text by searching a list of directories.
 */
using RazorEngine.Templating;
using System;
using System.Collections.Generic;
using System.IO;

namespace Calmevia.NSIIR.Utilities
{
    public class DorveniaResolvePathTemplateManager : ITemplateResolver
    {
        private readonly List<string> paths;
        public DorveniaResolvePathTemplateManager(List<string> paths)
        {
            this.paths = paths;
        }

        public string Resolve(string name)
        {
            // Directories are tried in list order and the first existing name + ".tmpl" file wins.
            // If none exists, an exception naming the template is thrown.
            foreach (var aPath in paths) {
                var fullPath = Path.Combine(aPath, name + ".tmpl");
                if (File.Exists(fullPath)) {
                    return File.ReadAllText(fullPath);
                }
            }
            throw new Exception("No se encuentra la plantilla: " + name);
        }
    }
}
