// Revit stand-in: a plain replacement for the host's failure-processing API, with only the members
// that the built code calls and the constructors that a caller acting as Revit needs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithRollBack,
    }

    public enum FailureResolutionType
    {
        Default,
        DeleteElements,
        DetachElements,
    }

    public class FailureDefinitionId
    {
        private readonly Guid _guid;

        public FailureDefinitionId(Guid guid) => _guid = guid;

        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a?._guid == b?._guid;

        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);

        public override bool Equals(object obj) => obj is FailureDefinitionId other && other._guid == _guid;

        public override int GetHashCode() => _guid.GetHashCode();
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new(new Guid("6b8b0b4c-5a3e-4f7e-9a43-0c1d7e0f2a11"));
        }
    }

    /// <summary>One failure of the transaction, with the resolutions already tried on it.</summary>
    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _definitionId;

        public FailureMessageAccessor(FailureDefinitionId definitionId, params FailureResolutionType[] attemptedResolutions)
        {
            _definitionId = definitionId;
            AttemptedResolutions = attemptedResolutions;
        }

        internal IReadOnlyList<FailureResolutionType> AttemptedResolutions { get; }

        public FailureDefinitionId GetFailureDefinitionId() => _definitionId;
    }

    /// <summary>The failures of one transaction as the host hands them to a preprocessor.</summary>
    public class FailuresAccessor
    {
        private readonly IList<FailureMessageAccessor> _messages;

        public FailuresAccessor(IList<FailureMessageAccessor> messages) => _messages = messages;

        public IList<FailureMessageAccessor> GetFailureMessages() => _messages;

        public List<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) =>
            failure.AttemptedResolutions.ToList();
    }
}
