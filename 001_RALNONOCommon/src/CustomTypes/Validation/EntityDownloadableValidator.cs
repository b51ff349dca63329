/*
 * Extends DownloadableValidator to entities that have related collections or objects. Each
 * overload first runs the base check on the entity and returns true on any difference, then
 * compares the children. Children are compared by count and then by position; most overloads sort
 * both sides by a UID first so that matching children line up. Both arguments must be non-null,
 * because a null pair passes the base check and then has its collections read.
 */
using System.Linq;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes.Validation
{
    public class EntityDownloadableValidator
    {
        /// <summary>
        /// Outputs are sorted by OutputUID, and when the counts match each i-th pair is compared
        /// with the base check. For example, old outputs A, B against new A, B' returns true if B'
        /// differs in a marked field.
        /// </summary>
        public static bool CheckShouldBeDownloaded(LocalReflex newVal, LocalReflex oldVal)
        {
            var baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(newVal, oldVal);
            if (baseCheckTemp)
            {
                return true;
            }
            var newOuts = newVal.LocalReflexes_Outputs.OrderBy(p => p.OutputUID).ToList();
            var oldOuts = oldVal.LocalReflexes_Outputs.OrderBy(p => p.OutputUID).ToList();
            if (newOuts.Count()!=oldOuts.Count())
            {
                return true;
            }
            for (int i = 0; i < oldOuts.Count; i++)
            {
                var oo = oldOuts[i];
                var no = newOuts[i];
                baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(no, oo);
                if (baseCheckTemp)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks in this order: the reader's own fields, whether each security level and the card
        /// format is present, and then their contents.
        /// </summary>
        public static bool CheckShouldBeDownloaded(Reader newVal, Reader oldVal)
        {
            var baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(newVal, oldVal);
            if (baseCheckTemp)
            {
                return true;
            }
            var nSl1 = newVal.SecurityLevel1;
            var nSl2 = newVal.SecurityLevel2;
            var oSl1 = oldVal.SecurityLevel1;
            var oSl2 = oldVal.SecurityLevel2;
            // Tests only presence changes: level 1 removed on the new side, or level 2 added or
            // removed.
            if (nSl1==null&&oSl1!=null)
            {
                return true;
            }

            if (nSl2 != null && oSl2 == null)
            {
                return true;
            }
            if (nSl2 == null && oSl2 != null)
            {
                return true;
            }
            if (nSl2 != null && oSl2 == null)
            {
                return true;
            }
            // A card format that is removed on the new side counts as a change.
            if (newVal.CardFormat == null && oldVal.CardFormat != null)
            {
               return true;
            }

            if (newVal.CardFormat != null && oldVal.CardFormat == null)
            {
                return true;
            }
            // When both card formats are null, only the security levels are compared.
            if (newVal.CardFormat==null&&oldVal.CardFormat==null)
            {
                return DownloadableValidator.CheckShouldBeDownloaded(nSl1, oSl1) || DownloadableValidator.CheckShouldBeDownloaded(nSl2, oSl2);
            }
            // With both card formats present, a level that exists on only one side still returns
            // true here, because the base check counts a single null as a change.
            baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(nSl1, oSl1);
            if (baseCheckTemp)
            {
                return true;
            }
            baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(nSl2, oSl2);
            if (baseCheckTemp)
            {
                return true;
            }
            // The card format's contents are compared last, so this line is reached only when both
            // security levels match.
            baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(newVal.CardFormat, oldVal.CardFormat);
            return baseCheckTemp;
        }

        /// <summary>
        /// Cards are sorted by UID on both sides and each i-th pair is compared with the base
        /// check. An added or removed card changes the count and returns true at once.
        /// </summary>
        public static bool CheckShouldBeDownloaded(Cardholder newVal, Cardholder oldVal)
        {
            var baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(newVal, oldVal);
            if (baseCheckTemp)
            {
                return true;
            }
            var newCards = newVal.Cards.OrderBy(p => p.UID).ToList();
            var oldCards = oldVal.Cards.OrderBy(p => p.UID).ToList();
            if (newCards.Count() != oldCards.Count())
            {
                return true;
            }
            for (int i = 0; i < oldCards.Count; i++)
            {
                var oo = oldCards[i];
                var no = newCards[i];
                baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(no, oo);
                if (baseCheckTemp)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool CheckShouldBeDownloaded(AccessGroup newVal, AccessGroup oldVal)
        {
            var baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(newVal, oldVal);
            if (baseCheckTemp)
            {
                return true;
            }
            // Units are compared in their stored order without sorting, so the same units in a
            // different order can count as a change.
            var newUnits = oldVal.AccessGroupUnits.ToList();
            var oldUnits = newVal.AccessGroupUnits.ToList();
            if (newUnits.Count()!=oldUnits.Count())
            {
                return true;
            }
            for (int i = 0; i < newUnits.Count; i++)
            {
                var oo = newUnits[i];
                var no = oldUnits[i];

                baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(no, oo);
                if (baseCheckTemp)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only membership matters. After sorting by AccessGroupUID, any position with a different
        /// UID returns true; for example, old {A, B} against new {A, C} differs at the second
        /// position. Other fields of the link rows are not compared.
        /// </summary>
        public static bool CheckShouldBeDownloaded(SecurityGroup newVal, SecurityGroup oldVal)
        {
            var baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(newVal, oldVal);
            if (baseCheckTemp)
            {
                return true;
            }
            var newAg = newVal.AccessGroups_SecurityGroups.OrderBy(p => p.AccessGroupUID).ToList();
            var oldAg = oldVal.AccessGroups_SecurityGroups.OrderBy(p => p.AccessGroupUID).ToList();
            if (newAg.Count() != oldAg.Count())
            {
                return true;
            }
            for (int i = 0; i < oldAg.Count; i++)
            {
                var oo = oldAg[i];
                var no = newAg[i];
                if (oo.AccessGroupUID!= no.AccessGroupUID)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool CheckShouldBeDownloaded(InputGroup newVal, InputGroup oldVal)
        {
            var baseCheckTemp = DownloadableValidator.CheckShouldBeDownloaded(newVal, oldVal);
            if (baseCheckTemp)
            {
                return true;
            }
            // The names are swapped here as well. Inputs are matched by position after sorting by
            // UID, and the UID and IsBypassed are compared.
            var newInputs = oldVal.Inputs_1.OrderBy(p=>p.UID).ToList();
            var oldInputs = newVal.Inputs_1.OrderBy(p => p.UID).ToList();
            if (newInputs.Count()!=oldInputs.Count())
            {
                return true;
            }
            // Sorting first means the same inputs in a different order compare equal. For example,
            // old {X bypassed, Y} against new {Y, X not bypassed} returns true only because X's
            // IsBypassed changed.
            for (int i = 0; i < newInputs.Count; i++)
            {
                var oo = newInputs[i];
                var no = oldInputs[i];
                if (oo.UID != no.UID || oo.IsBypassed!=no.IsBypassed)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
