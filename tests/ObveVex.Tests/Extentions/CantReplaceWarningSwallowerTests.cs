using System;
using System.Linq;
using Autodesk.Revit.DB;
using ObveVex.Revit.Extentions.Forms;
using Xunit;

namespace ObveVex.Tests.Extentions
{
    public class CantReplaceWarningSwallowerTests
    {
        [Theory]
        [InlineData(true, 0, FailureProcessingResult.ProceedWithRollBack)]
        [InlineData(false, 0, FailureProcessingResult.Continue)]
        [InlineData(false, 3, FailureProcessingResult.ProceedWithRollBack)]
        public void RollsBackOnTheCannotMakeTypeFailureOrAfterThreeAttempts(bool cannotMakeType, int attempts, FailureProcessingResult expected)
        {
            var id = cannotMakeType ? BuiltInFailures.FamilyFailures.CannotMakeTypeCB : new FailureDefinitionId(Guid.NewGuid());
            var failure = new FailureMessageAccessor(id, Enumerable.Repeat(FailureResolutionType.Default, attempts).ToList());

            Assert.Equal(expected, new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor(new[] { failure })));
        }
    }
}
