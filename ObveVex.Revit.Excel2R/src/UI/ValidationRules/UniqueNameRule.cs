/*
 * WPF validation rule that fails a value whose text equals the Name of any element in
 * CurrentElements. Turning off either flag makes every value pass, and the message comes from a
 * localized default unless NameNotUniqeMessage overrides it.
 */
using ObveVex.Revit.Excel2R.UI.ViewModel.Create;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using Autodesk.Revit.DB;
using Ac.Mui;

namespace ObveVex.Revit.Excel2R.UI.ValidationRules
{
    public class UniqueNameRule : ValidationRule
    {
        public bool IsControlEnabled { get; set; } = true;
        public bool ExcecuteValidation { get; set; } = true;

        public string NameNotUniqeMessage { get; set; }

        public List<Element> CurrentElements { get; set; }

        private string _nameNotUniqe = Localization.GetString("messageEnterDraftingNameUnique");

        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (!IsControlEnabled || !ExcecuteValidation)
                return new ValidationResult(true, null); // This control is not enabled - don't invoke validation
            try
            {
                // A custom message, when set, replaces the stored default and stays in effect for
                // later calls.
                if (NameNotUniqeMessage != null)
                {
                    _nameNotUniqe = NameNotUniqeMessage.ToString();
                }

                // A null value passes without any lookup.
                if (value != null)
                {
                    string name = value.ToString();
                    if (CurrentElements.Any((x) => x.Name == name))
                    {
                        return new ValidationResult(false, _nameNotUniqe);
                    }
                }
                return new ValidationResult(true, null);
            }
            catch { }
            // Reached only when the check throws, for example when CurrentElements is null, so the
            // value is then reported as not unique.
            return new ValidationResult(false, _nameNotUniqe);
        }
    }
}
