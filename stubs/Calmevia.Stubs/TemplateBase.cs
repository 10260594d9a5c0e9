// Replaces the NuGet package RazorEngine (the base class of compiled templates).
// Small replacement with only the members that Razor-generated template code calls.
using System;
using System.Collections;
using System.Collections.Generic;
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

        // @value: HTML-encoded unless it comes from Raw().
        public void Write(object value)
        {
            if (value is RawString)
                output.Write(value.ToString());
            else if (value != null)
                output.Write(WebUtility.HtmlEncode(Convert.ToString(value, CultureInfo.CurrentCulture)));
        }

        public void WriteLiteral(string literal)
        {
            output.Write(literal);
        }

        // name="a @b c": Razor passes prefix, suffix and parts as Tuple<Tuple<string,int>, Tuple<object|string,int>, bool>.
        // As in RazorEngine, an attribute whose only part is null or false is left out.
        public void WriteAttribute(string name, Tuple<string, int> prefix, Tuple<string, int> suffix, params object[] values)
        {
            if (values.Length == 1)
            {
                object single = ((dynamic)values[0]).Item2.Item1;
                if (single == null || false.Equals(single))
                    return;
            }
            output.Write(prefix.Item1);
            foreach (dynamic part in values)
            {
                output.Write((string)part.Item1.Item1);
                object value = part.Item2.Item1;
                if ((bool)part.Item3)
                    output.Write(Convert.ToString(value, CultureInfo.CurrentCulture));
                else
                    Write(value);
            }
            output.Write(suffix.Item1);
        }

        public RawString Raw(object value)
        {
            return new RawString(Convert.ToString(value, CultureInfo.CurrentCulture));
        }
    }

    public class RawString
    {
        private readonly string value;

        public RawString(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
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
            FieldInfo field = target.GetType().GetField(binder.Name, flags);
            if (field != null)
            {
                result = Wrap(field.GetValue(target));
                return true;
            }
            result = null;
            return false;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return target.GetType().GetProperties().Select(p => p.Name);
        }

        public override string ToString()
        {
            return target.ToString();
        }
    }
}
