/*
 * A XAML markup extension that resolves a localized string by key when the markup is loaded and
 * appends Postfix to the result. Its properties can be set through the two-argument constructor or
 * by name after the parameterless one.
 */
using System;
using System.Windows.Markup;

namespace ObveVex.Revit.Excel2R.UI.Converters
{
    public class MuiTranslateExtension : MarkupExtension
    {
        private string _key;
        private string _defaultValue;

        public MuiTranslateExtension()
        {
            
        }

        public MuiTranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        [ConstructorArgument("key")]
        public string Key
        {
            get => _key;
            set => _key = value;
        }

        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get => _defaultValue;
            set => _defaultValue = value;
        }

        private string _postfix = "";
        [ConstructorArgument("postfix")]
         public string Postfix
        {
            get => _postfix;
            set => _postfix = value;
        }

         public override Object ProvideValue(IServiceProvider serviceProvider)
         {
            // A null default selects the single-argument lookup. For example, Key "Title" with
            // Postfix ":" yields the localized text followed by a colon.
            if (_defaultValue != null)
                return Ac.Mui.Localization.GetString(_key, _defaultValue) + _postfix;

            return Ac.Mui.Localization.GetString(_key) + _postfix;            
         }
     }
}
