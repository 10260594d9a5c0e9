// Replaces the NuGet package RazorEngine.
// Small replacement with only the members the project calls: templates given by an
// ITemplateResolver are turned into C# by System.Web.Razor, compiled with CodeDom,
// cached by name in the caching provider and run with the model as `dynamic`.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Razor;
using Microsoft.CSharp;
using RazorEngine.Configuration;
using RazorEngine.Templating;

namespace RazorEngine
{
    public static class Engine
    {
        /// <summary>
        /// In this stub the property stays null until assigned, unlike RazorEngine, which supplies
        /// a default service here.
        /// </summary>
        public static IRazorEngineService Razor { get; set; }
    }
}

namespace RazorEngine.Configuration
{
    public class TemplateServiceConfiguration
    {
        public ITemplateResolver Resolver { get; set; }
        public InvalidatingCachingProvider CachingProvider { get; set; }
    }
}

namespace RazorEngine.Templating
{
    public interface ITemplateResolver
    {
        string Resolve(string name);
    }

    public interface IRazorEngineService
    {
        void RunCompile(string name, TextWriter writer, Type modelType, object model);
    }

    public static class RazorEngineServiceExtensions
    {
        public static string RunCompile(this IRazorEngineService service, string name, Type modelType = null, object model = null)
        {
            using (var writer = new StringWriter())
            {
                service.RunCompile(name, writer, modelType, model);
                return writer.ToString();
            }
        }
    }

    public class InvalidatingCachingProvider
    {
        /// <summary>
        /// Templates are cached under their name alone, so one compiled type serves every model
        /// type, unlike RazorEngine's caching providers, which key by name and model type.
        /// </summary>
        private readonly Dictionary<string, Type> templates = new Dictionary<string, Type>();

        public void InvalidateAll()
        {
            lock (templates)
                templates.Clear();
        }

        internal Type Get(string name)
        {
            Type type;
            lock (templates)
                return templates.TryGetValue(name, out type) ? type : null;
        }

        internal void Add(string name, Type type)
        {
            lock (templates)
                templates[name] = type;
        }
    }

    public class RazorEngineService : IRazorEngineService
    {
        private readonly ITemplateResolver resolver;
        private readonly InvalidatingCachingProvider cache;

        private RazorEngineService(TemplateServiceConfiguration config)
        {
            resolver = config.Resolver;
            cache = config.CachingProvider ?? new InvalidatingCachingProvider();
        }

        public static IRazorEngineService Create(TemplateServiceConfiguration config)
        {
            return new RazorEngineService(config);
        }

        // modelType is not needed: the template sees the model as `dynamic`.
        public void RunCompile(string name, TextWriter writer, Type modelType, object model)
        {
            Type type = cache.Get(name);
            if (type == null)
            {
                if (resolver == null)
                    throw new InvalidOperationException("No template resolver is configured.");
                type = Compile(name, resolver.Resolve(name));
                cache.Add(name, type);
            }
            var template = (TemplateBase)Activator.CreateInstance(type);
            template.Run(writer, model);
        }

        private static Type Compile(string name, string templateText)
        {
            string className = "Template_" + Guid.NewGuid().ToString("N");
            var host = new RazorEngineHost(new CSharpRazorCodeLanguage())
            {
                DefaultBaseClass = typeof(TemplateBase).FullName,
                DefaultClassName = className,
                DefaultNamespace = "RazorEngine.Compiled"
            };
            foreach (string ns in new[] { "System", "System.Collections", "System.Collections.Generic", "System.Linq" })
                host.NamespaceImports.Add(ns);

            GeneratorResults razor;
            using (var reader = new StringReader(templateText ?? string.Empty))
                razor = new RazorTemplateEngine(host).GenerateCode(reader, className, host.DefaultNamespace, name);
            // Failures here raise InvalidOperationException, whereas RazorEngine throws its own
            // TemplateParsingException and TemplateCompilationException.
            if (!razor.Success)
                throw new InvalidOperationException("Template '" + name + "' could not be parsed: " +
                    string.Join("; ", razor.ParserErrors.Select(e => e.Message + " at " + e.Location)));

            using (var provider = new CSharpCodeProvider())
            {
                string source;
                using (var code = new StringWriter())
                {
                    provider.GenerateCodeFromCompileUnit(razor.GeneratedCode, code, new CodeGeneratorOptions());
                    source = code.ToString();
                }

                var parameters = new CompilerParameters { GenerateInMemory = true, GenerateExecutable = false };
                parameters.ReferencedAssemblies.AddRange(new[] { "System.dll", "System.Core.dll", "Microsoft.CSharp.dll", "System.Web.dll" });
                // Also the stub assembly (the base class) and the other loaded assemblies, so templates may name their types.
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (assembly.IsDynamic || string.IsNullOrEmpty(assembly.Location) || assembly == typeof(object).Assembly)
                        continue;
                    string file = Path.GetFileName(assembly.Location);
                    if (!parameters.ReferencedAssemblies.Cast<string>().Any(r => string.Equals(Path.GetFileName(r), file, StringComparison.OrdinalIgnoreCase)))
                        parameters.ReferencedAssemblies.Add(assembly.Location);
                }

                CompilerResults results = provider.CompileAssemblyFromSource(parameters, source);
                if (results.Errors.HasErrors)
                    throw new InvalidOperationException("Template '" + name + "' could not be compiled: " +
                        string.Join("; ", results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ErrorText + " (line " + e.Line + ")")));
                return results.CompiledAssembly.GetType(host.DefaultNamespace + "." + className, true);
            }
        }
    }
}
