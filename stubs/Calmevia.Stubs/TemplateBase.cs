// Replaces the NuGet package RazorEngine (the base class of compiled templates).
// Small replacement with only the members that Razor-generated template code calls.
using System;
using System.Collections;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Net;

namespace RazorEngine.Templating
{
    public abstract class TemplateBase
    {
        private TextWriter output;

        public dynamic Model { get; set; }

        public abstract void Execute();

        internal void Run(TextWriter writer, object model)
        {
            output = writer;
            Model = ReflectionDynamic.Wrap(model);
            Execute();
        }

        // @value: HTML-encoded.
        public void Write(object value)
        {
            // Every value is encoded here, because this stub has no Raw helper or IEncodedString,
            // which RazorEngine uses to let a template write markup unencoded.
            if (value != null)
                output.Write(WebUtility.HtmlEncode(Convert.ToString(value, CultureInfo.CurrentCulture)));
        }

        public void WriteLiteral(string literal)
        {
            output.Write(literal);
        }
    }

    // Gives dynamic access to objects of non-public types (anonymous types live in the
    // caller's assembly and are internal), reading their properties by reflection.
    internal class ReflectionDynamic : DynamicObject
    {
        private readonly object target;

        private ReflectionDynamic(object target)
        {
            this.target = target;
        }

        internal static object Wrap(object value)
        {
            if (value == null || value.GetType().IsVisible)
                return value;
            var dictionary = value as IDictionary;
            if (dictionary != null)
            {
                var copy = new Hashtable();
                foreach (DictionaryEntry entry in dictionary)
                    copy[entry.Key] = Wrap(entry.Value);
                return copy;
            }
            var sequence = value as IEnumerable;
            if (sequence != null)
                return sequence.Cast<object>().Select(Wrap).ToList();
            return new ReflectionDynamic(value);
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            var flags = BindingFlags.Public | BindingFlags.Instance | (binder.IgnoreCase ? BindingFlags.IgnoreCase : 0);
            PropertyInfo property = target.GetType().GetProperty(binder.Name, flags);
            if (property != null && property.GetIndexParameters().Length == 0)
            {
                result = Wrap(property.GetValue(target, null));
                return true;
            }
            result = null;
            return false;
        }

        public override string ToString()
        {
            return target.ToString();
        }
    }
}
