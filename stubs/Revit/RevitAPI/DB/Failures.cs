// Stand-in for the Revit API (RevitAPI.dll): the failure types a failures preprocessor is written against.
// The stand-in's transactions raise no failures.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>What a failures preprocessor decides.</summary>
    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithRollBack
    }

    /// <summary>Ways of resolving a failure.</summary>
    public enum FailureResolutionType
    {
        Default
    }

    /// <summary>Looks at a transaction's failures before they are shown.</summary>
    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    /// <summary>Identifies a kind of failure; each kind has one instance here, so ids compare by reference.</summary>
    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid)
        {
        }
    }

    /// <summary>Ids of Revit's own failures.</summary>
    public static class BuiltInFailures
    {
        /// <summary>Failures of families and types.</summary>
        public static class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(new Guid("5c3c8a4b-8b7e-4d76-9a3e-8f1f4c1a2d01"));
        }
    }

    /// <summary>One failure of a transaction.</summary>
    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _failureDefinitionId;

        internal FailureMessageAccessor(FailureDefinitionId failureDefinitionId, IList<FailureResolutionType> attemptedResolutions)
        {
            _failureDefinitionId = failureDefinitionId;
            AttemptedResolutions = attemptedResolutions;
        }

        internal IList<FailureResolutionType> AttemptedResolutions { get; }

        public FailureDefinitionId GetFailureDefinitionId() => _failureDefinitionId;
    }

    /// <summary>The failures of a transaction being committed.</summary>
    public class FailuresAccessor
    {
        private readonly IList<FailureMessageAccessor> _messages;

        internal FailuresAccessor(IList<FailureMessageAccessor> messages)
        {
            _messages = messages;
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _messages;

        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => failure.AttemptedResolutions;
    }
}
