using Xunit;

namespace ObveVex.Tests
{
    /// <summary>
    /// Tests that share the add-in's state: files beside the assemblies (package definition, update
    /// feed), the AppDomain settings of ConfigAppDomain and the language. They do not run in parallel.
    /// </summary>
    [CollectionDefinition(Name)]
    public class AddInState
    {
        public const string Name = "Add-in state";

        public const string ComponentId = "20810F94-7DE5-4ADA-8D2E-4F7AC858BE72";
    }
}
