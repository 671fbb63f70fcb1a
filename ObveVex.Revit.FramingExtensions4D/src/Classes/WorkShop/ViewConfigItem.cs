/*
 * Renames a Revit view, optionally prefixed, and can fall back to numbered variants when the
 * requested name cannot be applied. The method either applies the name once or, on request, tries
 * up to fifty candidates built from the name's stem, reading the name back after each attempt.
 * Failures are logged through AssemblyErrorLoger with a localized message, and an exception
 * escaping the checks returns false.
 */
using ObveVex.ElementUtils;
using ObveVex.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using ObveVex.Revit.FramingExtensions4D.Resources;

namespace ObveVex.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {

        public bool SetViewName(Autodesk.Revit.DB.View view, string name, string viewNamePrefix = "",
            bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                // Prefix and name are tested together, so a blank name with a nonblank prefix
                // still proceeds.
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        var newName = name;

                        // separate ending digits
                        var part1 = newName;
                        // For "Level 3" the stem becomes "Level "; for an all-digit name such as
                        // "12" it becomes empty, and later candidates are bare numbers.
                        while (part1.Length > 0 && char.IsDigit(part1[part1.Length - 1]))
                        {
                            part1 = part1.Substring(0, part1.Length - 1);
                        }

                        // try to set user defined name, if alredy used => try to set with new name number
                        // repeate it 50 times
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + newName);
                                if (view.GetViewName() == viewNamePrefix + newName)
                                {
                                    return true;
                                }
                                else
                                {
                                    // The separating space is added only once, so after "Level 3"
                                    // fails the next candidates are "Level 1", "Level 2", and so
                                    // on.
                                    if (part1.Length > 0 && part1[part1.Length - 1] != ' ')
                                    {
                                        part1 += " ";
                                    }

                                    newName = part1 + i;
                                }
                            }
                            catch
                            {
                                // When setting throws, the next candidate appends the counter to
                                // the full original name instead of the stem, e.g. "Level 31".
                                newName = name + i;
                            }
                        }


                    }
                    else
                    {
                        // Without retry, a throw here reaches the outer catch and returns false
                        // without logging.
                        view.SetViewName(viewNamePrefix + name);
                    }


                    // A retry that set a name has returned already; here success is judged against
                    // the requested name, and a failure is logged and returns false.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                        {
                            AssemblyErrorLoger.Log(
                                WorkshopDrawings.Assembly.Log.ReportItemType.Error, view,
                                    string.Format(ML.SmartAssembliesML.GetString(ML.SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        }
                        return false;
                    }
                }

            }
            catch
            {
                return false;
            }
            // True also covers a null view and a blank name.
            return true;

        }
    }
}
