/*
 * Calls the start action only when Licenses.IsSpLicenceValid, given the check callback, returns
 * true.
 */
using Ac.Gui.Forms;
using System;

namespace ObveVex.Licensing
{
    public static class LicencingValidation
    {
        public static void StartIfValid(Action startProtected, Action checkSoftwarePotentialLicencing)
        {
            try
            {
                bool licensorOk = Licenses.IsSpLicenceValid(checkSoftwarePotentialLicencing);
                if (licensorOk)
                    startProtected();
            }
            catch (Exception ex)
            {
                // Exceptions from the check or the start are shown here and not rethrown, so
                // callers return normally.
                ExceptionHandler.Show(ex);
            }
        }
    }
}
