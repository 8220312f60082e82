// Stand-in for Autodesk Revit's API (Autodesk.Revit.DB): the failure messages of a transaction,
// as a failures preprocessor sees them. The host raises these; here a caller builds them.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Revit's enum also has ProceedWithCommit and WaitForUserInput; this stub holds only these
    /// two.
    /// </summary>
    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithRollBack
    }

    /// <summary>
    /// Revit's FailureResolutionType has many more values than these three.
    /// </summary>
    public enum FailureResolutionType
    {
        Default,
        MoveElements,
        DeleteElements
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; }

        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => Equals(a, b);

        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !Equals(a, b);

        public override bool Equals(object obj) => obj is FailureDefinitionId other && other.Guid == Guid;

        public override int GetHashCode() => Guid.GetHashCode();
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(new Guid("5a0c3d0e-8f61-4b7e-9d2a-0c1f4e6b7a93"));
        }
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _definitionId;

        /// <summary>
        /// A failure of that definition, with the resolution types already attempted on it.
        /// </summary>
        public FailureMessageAccessor(FailureDefinitionId definitionId, params FailureResolutionType[] attemptedResolutionTypes)
        {
            _definitionId = definitionId;
            AttemptedResolutionTypes = attemptedResolutionTypes;
        }

        internal IList<FailureResolutionType> AttemptedResolutionTypes { get; }

        public FailureDefinitionId GetFailureDefinitionId() => _definitionId;
    }

    public class FailuresAccessor
    {
        private readonly List<FailureMessageAccessor> _messages;

        public FailuresAccessor(params FailureMessageAccessor[] messages)
        {
            _messages = new List<FailureMessageAccessor>(messages);
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _messages.AsReadOnly();

        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) =>
            new List<FailureResolutionType>(failure.AttemptedResolutionTypes);
    }
}
