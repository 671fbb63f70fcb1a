using System;
using System.Linq;
using Sp.Agent;
using Sp.Agent.Configuration;

namespace ObveVex.Licensing
{
    /// <summary>Licence checks of the maker's products over the Sp.Agent licence agent.</summary>
    public static class Licenses
    {
        private const string PermutationShortCode = "tools4bim";

        /// <summary>Runs the check; valid when it completes, not valid when it throws.</summary>
        public static bool IsSpLicenceValid(Action check)
        {
            try
            {
                check();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Throws unless the TOOLS 4 BIM 2024 product holds a valid licence.</summary>
        public static void CheckForExcel2RLicense()
        {
            if (!AgentContext.For(PermutationShortCode).CreateTools4Bim_2024ProductContext().Licenses.Valid().Any())
            {
                throw new UnauthorizedAccessException("No valid TOOLS 4 BIM 2024 licence for Excel2R.");
            }
        }
    }
}
