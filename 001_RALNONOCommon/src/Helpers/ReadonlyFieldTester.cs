/*
 * Identifies built-in records that must stay read-only. The static constructor lists table-name
 * and Guid pairs as "Table+guid" keys, and Check builds the same kind of key and looks for an
 * exact match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Helpers
{
    public class ReadonlyFieldTester
    {
        private static List<string> fieldList;

        static ReadonlyFieldTester()
        {
            fieldList = new List<string>();

            fieldList.Add(GetFieldTableEntry("WeeklyProgram", Constants.Guids.AlwaysWP));
            fieldList.Add(GetFieldTableEntry("WeeklyProgram", Constants.Guids.NeverWP));

            fieldList.Add(GetFieldTableEntry("DailyProgram", Constants.Guids.AlwaysDP));
            fieldList.Add(GetFieldTableEntry("DailyProgram", Constants.Guids.NeverDP));

            fieldList.Add(GetFieldTableEntry("CardholderType", Constants.Guids.CardholderEmployee));
            fieldList.Add(GetFieldTableEntry("CardholderType", Constants.Guids.CardholderVisitor));

        }

        public static bool Check(string table, Guid uid)
        {
            // Matching is case-sensitive on the table name. Example: Check("WeeklyProgram",
            // Constants.Guids.AlwaysWP) returns true, while "weeklyprogram" with the same Guid
            // returns false.
            bool result = false;

            string checkString = GetFieldTableEntry(table, uid);

            var found = fieldList.FirstOrDefault(p => p == checkString);            
            if (found != null)
            {
                result = true;
            }

            return result;
        }

        private static string GetFieldTableEntry(string table, Guid uid)
        {
            // Guid.ToString always produces the same lowercase hyphenated form, so the keys built
            // in the constructor and in Check agree for the same Guid.
            var ret = table + "+" + uid.ToString();
            return ret;
        }
    }
}
