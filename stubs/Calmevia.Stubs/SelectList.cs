// Replaces the NuGet package Microsoft.AspNet.Mvc.
// Small replacement with only the members the project calls: SelectList and SelectListItem.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace System.Web.Mvc
{
    public class SelectListItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public bool Selected { get; set; }
    }

    /// <summary>
    /// Unlike MVC's SelectList, which derives from MultiSelectList and exposes Items,
    /// DataValueField, DataTextField and SelectedValue, this stub offers only enumeration of its
    /// items.
    /// </summary>
    public class SelectList : IEnumerable<SelectListItem>
    {
        private readonly IEnumerable items;
        private readonly string dataValueField;
        private readonly string dataTextField;
        private readonly object selectedValue;

        public SelectList(IEnumerable items)
            : this(items, null, null, null)
        {
        }

        public SelectList(IEnumerable items, string dataValueField, string dataTextField, object selectedValue)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            this.items = items;
            this.dataValueField = dataValueField;
            this.dataTextField = dataTextField;
            this.selectedValue = selectedValue;
        }

        public IEnumerator<SelectListItem> GetEnumerator()
        {
            string selected = selectedValue == null ? null : Convert.ToString(selectedValue, CultureInfo.CurrentCulture);
            foreach (object item in items)
            {
                string value = Eval(item, dataValueField);
                yield return new SelectListItem
                {
                    Value = value,
                    Text = Eval(item, dataTextField),
                    Selected = selected != null && string.Equals(value, selected, StringComparison.Ordinal)
                };
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        // The item itself when no field is given, otherwise the value of its property of that name.
        private static string Eval(object item, string field)
        {
            object value = item;
            if (item != null && !string.IsNullOrEmpty(field))
            {
                var property = item.GetType().GetProperty(field);
                if (property == null)
                    throw new ArgumentException("'" + item.GetType().FullName + "' has no property named '" + field + "'.");
                value = property.GetValue(item, null);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
