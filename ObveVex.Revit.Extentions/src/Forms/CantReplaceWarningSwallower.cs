/*
 * Rolls back a Revit transaction when a failure message has had three or more resolution attempts,
 * or has the CannotMakeTypeCB definition; otherwise lets failure processing continue.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.ExtensibleStorage;
using System.Windows;
using Autodesk.Revit.UI.Selection;

namespace ObveVex.Revit.Extentions.Forms

{
    public class CantReplaceWarningSwallower : IFailuresPreprocessor

    {

        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)

        {

            foreach (Autodesk.Revit.DB.FailureMessageAccessor failureMessage in failuresAccessor.GetFailureMessages())

            {

                // Messages are checked in order, and the first match returns, so a message with
                // three attempts rolls back before its definition is checked.
                if (failuresAccessor.GetAttemptedResolutionTypes(failureMessage).Count >= 3)

                {

                    Autodesk.Revit.UI.TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");

                    return FailureProcessingResult.ProceedWithRollBack;

                }

                if (failureMessage.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)

                {

                    // This rollback shows no dialog.
                    return FailureProcessingResult.ProceedWithRollBack;

                }

            }

            // Reached when the list is empty or no message matched.
            return FailureProcessingResult.Continue;



        }

    }

}
