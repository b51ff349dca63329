/*
 * Checks access groups pairwise for a reader that has different weekly programs in two groups, and
 * collects warnings in a ServiceResponse. ValidateSecurityGroupDuplicates visits each pair,
 * optionally only pairs that include myAccessGroup. It asks CompareAccessGroupDuplicates for one
 * ErrorData per conflicting pair. If any conflict is found, a final warning says whose weekly
 * program wins, worded for lifts or doors. Otherwise an empty response is returned.
 */
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Validation.Constants;

using System;
using System.Linq;

namespace RALNONO.Common.Validation
{
    public static class SecurityGroupValidator
    {
        public static ServiceResponse ValidateSecurityGroupDuplicates(Guid magUID, string securityGroupName, AccessGroup myAccessGroup = null, params AccessGroup[] accessGroups)
        {
            var hasLift = false;

            var serviceResponse = new ServiceResponse { CaptionFormatString = "ConflictInTheMultipleAccessGroup_0_", CaptionParameters = new string[] { securityGroupName } };
            var success = true;
            // j counts down from the end to i+1, so each unordered pair is compared once. With
            // three groups the pairs are (0,2), (0,1), (1,2).
            for (var i = 0; i < accessGroups.Count(); i++)
            {
                for (int j = accessGroups.Count() - 1; j > i; j--)
                {
                    // With myAccessGroup given, a pair is checked only if one side has its UID.
                    // Pairs of two other groups are skipped.
                    if (myAccessGroup != null && (myAccessGroup.UID != accessGroups[i].UID) && (myAccessGroup.UID != accessGroups[j].UID))
                        continue;

                    var result = CompareAccessGroupDuplicates(magUID, accessGroups[i], accessGroups[j]);
                    if (result != null)
                    {
                        success = false;
                        serviceResponse.Add(result);
                        // Only the first group of a conflicting pair decides whether the closing
                        // message speaks of lifts.
                        if (accessGroups[i].IsAnyKindOfLift)
                            hasLift = true;
                    }
                }
            }

            // With no conflict, a fresh response without the caption is returned instead of the
            // captioned one.
            if (success)
                return new ServiceResponse();

            var message = hasLift ? "TheWeeklyProgramOfTheHighestLiftAccessGroupInTheListWillBeUsed_"
                                  : "TheWeeklyProgramOfTheHighestDoorAccessGroupInTheListWillBeUsed_";
            serviceResponse.Add(new ErrorData
            {
                ErrorType = ErrorType.Warning,
                Message = message,
                SenderType = typeof(SecurityGroup).AssemblyQualifiedName,
                SenderUid = magUID
            });

            return serviceResponse;
        }

        private static ErrorData CompareAccessGroupDuplicates(Guid magUID, AccessGroup first, AccessGroup second)
        {
            // The same UID on both sides, such as a group listed twice, is not a conflict.
            if (first.UID == second.UID)
                return null;

            var uids = second.AccessGroupUnits.Select(agu => new { agu.ReaderUID, agu.WeeklyProgramUID });
            // Example: reader R with program A in first and program B in second conflicts. R with
            // A in both, or readers that are in only one group, do not.
            if (first.AccessGroupUnits.Any(agu => uids.Any(i => i.ReaderUID == agu.ReaderUID && i.WeeklyProgramUID != agu.WeeklyProgramUID)))
            {
                if (first.IsDoorAccessGroup)
                {
                    var result = new ErrorData
                    {
                        Message = "ConflictBetweenDoorAccessGroups_0_And_1_",
                        ErrorParams = new string[] { first.Name, second.Name },
                        ErrorType = ErrorType.Warning,
                        SenderType = typeof(SecurityGroup).AssemblyQualifiedName,
                        SenderUid = magUID
                    };

                    // Marks the group names in ErrorParams as translatable when either group
                    // IsFixed.
                    if (first.IsFixed || second.IsFixed)
                    {
                        result.ParametersAreTranslatable = true;
                    }
                    return result;
                }

                if (first.IsLiftAccessGroup)
                {
                    var result = new ErrorData
                    {
                        Message = "ConflictBetweenLiftAccessGroups_0_And_1_",
                        ErrorParams = new string[] { first.Name, second.Name },
                        ErrorType = ErrorType.Warning,
                        SenderType = typeof(SecurityGroup).AssemblyQualifiedName,
                        SenderUid = magUID
                    };

                    if (first.IsFixed || second.IsFixed)
                    {
                        result.ParametersAreTranslatable = true;
                    }
                    return result;
                }
                // Groups that are neither door nor lift get the park message, which never sets
                // ParametersAreTranslatable.
                return new ErrorData
                {
                    Message = "ConflictBetweenParkAccessGroups_0_And_1_",
                    ErrorParams = new string[] { first.Name, second.Name },
                    ErrorType = ErrorType.Warning,
                    SenderType = typeof(SecurityGroup).AssemblyQualifiedName,
                    SenderUid = magUID
                };
            }

            return null;
        }
    }
}
