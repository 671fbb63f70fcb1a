/*
 * A one-way value converter that turns a bound sequence of enum values into EnumerationMember
 * items with localized descriptions. ProvideValue returns the instance itself, so it can be
 * declared inline as a binding's converter. Descriptions come from the first
 * EnumLocalizedAttribute on each value's field, with the same fallbacks as
 * EnumMembersTranslateExtension.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Markup;
using ObveVex.Wpf.Extensions.Enums;
using System.Collections.Generic;
using System.Collections;

namespace ObveVex.Revit.Excel2R.UI.Converters
{
    public class EnumTranslateExtension : MarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Null and UnsetValue pass through unchanged. A value that is not IEnumerable
                // leaves objenum null, so the loop throws, the catch swallows it and the original
                // value is returned.
                if (value != null && value != System.Windows.DependencyProperty.UnsetValue)
                {
                    IEnumerable objenum = value as IEnumerable;
                    var memlist = new List<EnumerationMember>();
                    foreach (var obj in objenum)
                    {
                        memlist.Add(new EnumerationMember()
                        {
                            Description = GetMultilanguageString(obj),
                            Value = obj
                        });
                    }
                    return memlist;
                }
            }
            catch (Exception) { }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the forward direction is supported, so bindings using this converter cannot
            // push values back to the source.
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        private string GetMultilanguageString(object enumValue)
        {
            if (enumValue != null)
            {
                var member = enumValue.GetType().GetField(enumValue.ToString());
                if (member != null)
                {
                    EnumLocalizedAttribute[] attributes =
                        (EnumLocalizedAttribute[])member.GetCustomAttributes(typeof(EnumLocalizedAttribute), false);

                    if (attributes.Length == 0 || string.IsNullOrEmpty(attributes[0].Description))
                        return enumValue.ToString();
                    else
                        return attributes[0].Description;

                }
            }
            return string.Empty;
        }
    }
}
