/*
 * A XAML markup extension that lists the members of an enum type as EnumerationMember items for
 * binding, each carrying the value and a localized description. The type is validated when it is
 * set. ProvideValue enumerates the values of the underlying enum and labels each one through
 * GetMultilanguageString, which reads the first EnumLocalizedAttribute on the member's field.
 */
using System;
using System.Linq;
using System.Windows.Markup;
using ObveVex.Wpf.Extensions.Enums;

namespace ObveVex.Revit.Excel2R.UI.Converters
{
    public class EnumMembersTranslateExtension : MarkupExtension
    {
        private Type _enumType;
        public EnumMembersTranslateExtension(Type enumType)
        {
            // Null is rejected here because the setter passes the value to
            // Nullable.GetUnderlyingType, which throws its own exception for null.
            if (enumType == null)
            {
                throw new ArgumentNullException("enumType");
            }

            EnumType = enumType;
        }

        public Type EnumType
        {
            get { return _enumType; }
            private set
            {
                if (_enumType != value)
                {
                    // Nullable enums are accepted by checking their underlying type; the original
                    // type is stored, and ProvideValue lists the members of the underlying one.
                    Type enumType = Nullable.GetUnderlyingType(value) ?? value;

                    if (enumType.IsEnum == false)
                    {
                        throw new ArgumentException("Type must be an Enum.");
                    }

                    _enumType = value;
                }
            }
        }

        public string GetMultilanguageString(object enumValue)
        {
            if (enumValue != null)
            {
                // The field is looked up by the value's name. A value with no matching field, such
                // as an undefined 5 whose ToString is "5", gets an empty string. A member with no
                // attribute, or with an empty localized text, falls back to its plain name.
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

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return (Enum.GetValues(Nullable.GetUnderlyingType(EnumType) ?? EnumType)
                        .Cast<object>()
                        .Select(enumValue => new EnumerationMember
                        {
                            Value = enumValue,
                            Description = GetMultilanguageString(enumValue)
                        })).ToArray();
        }
    }
}
