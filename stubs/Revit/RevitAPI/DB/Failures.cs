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
        ProceedWithCommit,
        WaitForUserInput,
        ProceedWithRollBack
    }

    /// <summary>Ways of resolving a failure.</summary>
    public enum FailureResolutionType
    {
        Invalid,
        Default,
        DeleteElements
    }

    /// <summary>Looks at a transaction's failures before they are shown.</summary>
    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    /// <summary>Identifies a kind of failure.</summary>
    public class FailureDefinitionId : IEquatable<FailureDefinitionId>
    {
        public FailureDefinitionId(Guid guid)
        {
            Guid = guid;
        }

        internal Guid Guid { get; }

        public bool Equals(FailureDefinitionId other) => !(other is null) && other.Guid == Guid;

        public override bool Equals(object obj) => Equals(obj as FailureDefinitionId);

        public override int GetHashCode() => Guid.GetHashCode();

        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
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
