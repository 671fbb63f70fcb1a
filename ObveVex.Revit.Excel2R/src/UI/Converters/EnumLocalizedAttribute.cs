/*
 * An enum description attribute whose Description is looked up in localization by key each time it
 * is read, with the given default passed along as the fallback.
 */
using System.ComponentModel;
using Ac.Mui;

namespace ObveVex.Revit.Excel2R.UI.Converters
{
    public class EnumLocalizedAttribute : DescriptionAttribute
    {
        private readonly string _defaultValue;

        public EnumLocalizedAttribute(string displayNameKey, string defaultValue) : base(displayNameKey)
        {
            _defaultValue = defaultValue;
        }

        public override string Description => Localization.GetString(DescriptionValue, _defaultValue);
    }
}
