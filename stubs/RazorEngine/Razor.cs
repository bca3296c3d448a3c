// Stand-in for RazorEngine 3.x (not served): the members that Landevo.Platform.PageManager calls.
// Templates are parsed with System.Web.Razor (Microsoft.AspNet.Razor 3.2.6) and compiled at run time
// with CodeDom (mcs on Mono); compiled types are cached by name.
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Razor;
using Microsoft.CSharp;
using RazorEngine.Configuration;
using RazorEngine.Templating;

namespace RazorEngine
{
    public enum Encoding { Html, Raw }

    public static class Razor
    {
        private static TemplateService _service = new TemplateService(new FluentTemplateServiceConfiguration(c => { }));

        public static void SetTemplateService(TemplateService service)
        {
            _service = service;
        }

        public static string Parse<T>(string razorTemplate, T model, string cacheName)
        {
            return _service.Parse(razorTemplate, model, cacheName);
        }

        public static void Compile(string razorTemplate, Type modelType, string cacheName)
        {
            _service.Compile(razorTemplate, modelType, cacheName);
        }
    }
}

namespace RazorEngine.Configuration
{
    public class FluentConfigurationBuilder
    {
        internal Encoding Encoding = Encoding.Html;

        public FluentConfigurationBuilder WithEncoding(Encoding encoding)
        {
            Encoding = encoding;
            return this;
        }
    }

    public class FluentTemplateServiceConfiguration
    {
        internal readonly Encoding Encoding;

        public FluentTemplateServiceConfiguration(Action<FluentConfigurationBuilder> config)
        {
            var builder = new FluentConfigurationBuilder();
            config(builder);
            Encoding = builder.Encoding;
        }
    }
}

namespace RazorEngine.Templating
{
    public class TemplateCompilationException : Exception
    {
        public TemplateCompilationException(IList<CompilerError> errors)
            : base("Unable to compile template. " + (errors.Count > 0 ? errors[0].ErrorText : ""))
        {
            Errors = new ReadOnlyCollection<CompilerError>(errors);
        }

        public ReadOnlyCollection<CompilerError> Errors { get; private set; }
    }

    /// <summary>Base class of every compiled template: the generated Execute writes into the builder.</summary>
    public abstract class TemplateBase<T>
    {
        private StringBuilder _builder;
        internal Encoding Encoding;

        public T Model { get; set; }

        public abstract void Execute();

        /// <summary>
        /// Unlike RazorEngine's template base, values are encoded only by the service-wide setting.
        /// There is no Raw helper or encoded-string type to let a single value through unencoded,
        /// and there is no Layout, section or Include support.
        /// </summary>
        public virtual void Write(object value)
        {
            if (value == null) return;
            _builder.Append(Encoding == Encoding.Raw ? value.ToString() : HttpUtility.HtmlEncode(value.ToString()));
        }

        public virtual void WriteLiteral(object value)
        {
            if (value != null) _builder.Append(value);
        }

        public virtual void WriteTo(TextWriter writer, object value)
        {
            if (value != null) writer.Write(Encoding == Encoding.Raw ? value.ToString() : HttpUtility.HtmlEncode(value.ToString()));
        }

        public virtual void WriteLiteralTo(TextWriter writer, object value)
        {
            if (value != null) writer.Write(value);
        }

        // Razor emits this for an attribute holding code: prefix, suffix, then (prefix, value, literal) tuples.
        public virtual void WriteAttribute(string name, Tuple<string, int> prefix, Tuple<string, int> suffix, params object[] values)
        {
            _builder.Append(prefix.Item1);
            foreach (dynamic v in values)
            {
                object val = v.Item2.Item1;
                if (val == null || false.Equals(val)) continue;
                _builder.Append((string)v.Item1.Item1);
                if ((bool)v.Item3 || Encoding == Encoding.Raw) _builder.Append(val);
                else _builder.Append(HttpUtility.HtmlEncode(val.ToString()));
            }
            _builder.Append(suffix.Item1);
        }

        internal string Run(T model, Encoding encoding)
        {
            Model = model;
            Encoding = encoding;
            _builder = new StringBuilder();
            Execute();
            return _builder.ToString();
        }
    }

    public class TemplateService : IDisposable
    {
        private static readonly ConcurrentDictionary<string, Type> _compiled = new ConcurrentDictionary<string, Type>();
        private readonly Encoding _encoding;

        public TemplateService(FluentTemplateServiceConfiguration config)
        {
            _encoding = config.Encoding;
        }

        public string Parse<T>(string razorTemplate, T model, string cacheName)
        {
            Type type = Compile(razorTemplate, typeof(T), cacheName);
            var template = (TemplateBase<T>)Activator.CreateInstance(type);
            return template.Run(model, _encoding);
        }

        public Type Compile(string razorTemplate, Type modelType, string cacheName)
        {
            // The cache key holds the source too, so a changed template under the same name recompiles.
            string key = (cacheName ?? "") + "|" + modelType.FullName + "|" + razorTemplate;
            return _compiled.GetOrAdd(key, k => CompileType(razorTemplate, modelType));
        }

        private static Type CompileType(string razorTemplate, Type modelType)
        {
            string className = "Template_" + Guid.NewGuid().ToString("N");
            var host = new RazorEngineHost(new CSharpRazorCodeLanguage())
            {
                DefaultBaseClass = "RazorEngine.Templating.TemplateBase<" + modelType.FullName.Replace('+', '.') + ">",
                DefaultClassName = className,
                DefaultNamespace = "RazorEngine.Dynamic",
                GeneratedClassContext = new System.Web.Razor.Generator.GeneratedClassContext("Execute", "Write", "WriteLiteral", "WriteTo", "WriteLiteralTo", null)
            };
            foreach (var ns in new[] { "System", "System.Collections.Generic", "System.Linq" })
                host.NamespaceImports.Add(ns);

            GeneratorResults generated;
            using (var reader = new StringReader(razorTemplate ?? ""))
                generated = new RazorTemplateEngine(host).GenerateCode(reader);
            if (!generated.Success)
            {
                var parseErrors = generated.ParserErrors.Select(e => new CompilerError("", e.Location.LineIndex + 1, e.Location.CharacterIndex + 1, "RAZOR", e.Message)).ToList();
                throw new TemplateCompilationException(parseErrors);
            }

            var parameters = new CompilerParameters { GenerateInMemory = true, GenerateExecutable = false };
            var assemblies = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && !string.IsNullOrEmpty(a.Location))
                .Select(a => a.Location)
                .Concat(new[] { typeof(TemplateBase<>).Assembly.Location, modelType.Assembly.Location, typeof(Microsoft.CSharp.RuntimeBinder.Binder).Assembly.Location })
                .GroupBy(p => Path.GetFileName(p), StringComparer.OrdinalIgnoreCase).Select(g => g.First());
            parameters.ReferencedAssemblies.AddRange(assemblies.ToArray());

            CompilerResults results;
            using (var provider = new CSharpCodeProvider())
                results = provider.CompileAssemblyFromDom(parameters, generated.GeneratedCode);
            if (results.Errors.HasErrors)
                throw new TemplateCompilationException(results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).ToList());

            return results.CompiledAssembly.GetType("RazorEngine.Dynamic." + className);
        }

        public void Dispose()
        {
        }
    }
}
