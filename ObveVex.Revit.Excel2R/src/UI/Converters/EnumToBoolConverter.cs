using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace ObveVex.Revit.Excel2R.UI.Converters
{
    /// <summary>
    /// Converter for a radio button bound to an enum property: checked when the value is the member
    /// named by the parameter, and checking it sets that member. It serves as its own markup extension.
    /// </summary>
    public class EnumToBoolConverter : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// True when the value is the enum member named by the parameter.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.ToString() == parameter as string;
        }

        /// <summary>
        /// The member named by the parameter when checked; nothing changes when unchecked.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isChecked && isChecked ? Enum.Parse(targetType, (string)parameter) : Binding.DoNothing;
        }

        /// <summary>
        /// Returns this converter.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
