/*
 * An attribute whose Description text is fetched on each read from Localization.GetString by key,
 * with a default value, and wrapped in an optional prefix and postfix.
 */
using Ac.Mui;
using System.ComponentModel;

namespace ObveVex.SplitExtentions.HelperClasses
{
    public class LocalizedAttributeSplitExtensions : DescriptionAttribute
    {
        private string _defaultValue;
        private string _postfix;
        private string _prefix;

        public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue, string prefix, string postfix) : base(displayNameKey)
        {
            this._defaultValue = defaultValue;
            this._prefix = prefix;
            this._postfix = postfix;
        }

        /// <summary>
        /// Empty prefix and postfix leave only the looked-up text.
        /// </summary>
        public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue) : this(displayNameKey, defaultValue, "", "")
        {
        }

        public override string Description
        {
            get
            {
                // DescriptionValue holds the key given to the base constructor; prefix "(" and
                // postfix ")" yield "(" + text + ")".
                return _prefix + Localization.GetString(this.DescriptionValue, this._defaultValue) + _postfix;
            }
        }
    }
}
