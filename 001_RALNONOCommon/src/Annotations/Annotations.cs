/*
 * Enumerations for assertion conditions, collection access and implicit use, the last three being
 * bit flags meant to be combined.
 */
using System;

namespace RALNONO.Common.Annotations
{
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE,
        IS_NULL,
        IS_NOT_NULL
    }

    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        /// <summary>
        /// Value 6, so it also carries the ModifyExistingContent bit and a test for bit 2 matches
        /// it too.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4
    }

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }

    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Combines the first three kinds into 7; InstantiatedNoFixedConstructorSignature (8) is
        /// not part of it.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }
}
