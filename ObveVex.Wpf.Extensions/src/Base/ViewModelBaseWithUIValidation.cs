using System.Collections.Generic;
using System.ComponentModel;

namespace ObveVex.Wpf.Extensions.Base
{
    /// <summary>
    /// View model that keeps one validation error per property path and reports them to bindings.
    /// </summary>
    public abstract class ViewModelBaseWithUIValidation : ViewModelBase, IDataErrorInfo
    {
        /// <summary>The errors by property path.</summary>
        protected Dictionary<string, string> _uiErrors = new Dictionary<string, string>();

        private bool _hasErrors;

        /// <summary>Gets the errors by property path.</summary>
        public Dictionary<string, string> UiErrors => _uiErrors;

        /// <summary>Gets or sets whether any error is recorded.</summary>
        public bool HasErrors
        {
            get => _hasErrors;
            set => SetProperty(ref _hasErrors, value);
        }

        /// <summary>Gets the object-level error: none.</summary>
        public string Error => string.Empty;

        /// <summary>Gets the error recorded for the property, or an empty string.</summary>
        public string this[string columnName] => _uiErrors.TryGetValue(columnName, out var error) ? error : string.Empty;

        /// <summary>Records the error of the property path, replacing an earlier one.</summary>
        public virtual void AddUIValidationError(string propertyPath, string errorContent)
        {
            _uiErrors[propertyPath] = errorContent;
            HasErrors = _uiErrors.Count > 0;
        }

        /// <summary>Removes the error of the property path, if any.</summary>
        public virtual void RemoveUIValidationError(string propertyPath)
        {
            _uiErrors.Remove(propertyPath);
            HasErrors = _uiErrors.Count > 0;
        }
    }
}
