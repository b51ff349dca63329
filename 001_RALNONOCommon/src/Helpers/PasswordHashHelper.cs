/*
 * Hashes passwords and checks a new password against the server's complexity options.
 * EncryptSHA512Managed turns a password into a Base64 SHA-512 digest.
 * ValidateNewPasswordComplexity collects a localized message for each rule that is not met,
 * reading the limits from UsedOptionClasses.ServerGroup and the text from
 * LanguageManager.LanguageContainer.
 */
using RALNONO.Common.Collective.OptionClasses;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace RALNONO.Common.Helpers
{
    /// <summary>
    /// Why SHA512Managed class ?  because we use base64 encoding after
    /// </summary>
    public static class PasswordHashHelper
    {
        public static string EncryptSHA512Managed(string password)
        {
            // A null password is hashed as the empty string rather than throwing.
            if (password == null) password = String.Empty;

            // UnicodeEncoding gives UTF-16 little-endian bytes, two per character here, so the
            // digest differs from one taken over the ASCII or UTF-8 bytes of the same text.
            UnicodeEncoding UE = new UnicodeEncoding();
            byte[] HashValue, MessageBytes = UE.GetBytes(password);
            SHA512Managed SHhash = new SHA512Managed();

            HashValue = SHhash.ComputeHash(MessageBytes);
            // The 64-byte SHA-512 digest becomes an 88-character Base64 string, and equal inputs
            // always give equal strings.
            return Convert.ToBase64String(HashValue);
        }

        /// <summary>
        /// Returns an empty list when the password is acceptable; otherwise it returns one message
        /// per failed rule, in the order length, digits, uppercase, lowercase, special.
        /// </summary>
        public static List<string> ValidateNewPasswordComplexity(string password, string confirmedPassword)
        {
            var messageList = new List<string>();

            if (password != confirmedPassword)
            {
                messageList.Add(LanguageManager.LanguageContainer["PasswordFieldsDoNotMatch"]);
                // A mismatch returns at once with only this message, so complexity is never
                // checked on a mismatched pair.
                return messageList;
            }

            // With the policy off, any matching pair passes, empty strings included.
            if (UsedOptionClasses.ServerGroup.Instance.EnforcePasswordPolicy.Value)
            {
                var minLength = (int)UsedOptionClasses.ServerGroup.Instance.PasswordMinLength.Value;
                // A limit of zero turns the rule off. The checks read confirmedPassword, which
                // equals password at this point.
                if (minLength != 0 && confirmedPassword.Length < minLength)
                {
                    // A limit of one uses a dedicated singular message; a larger limit fills the
                    // {0} slot of the plural translation, so a limit of 8 puts 8 into the
                    // PasswordMustBeAtLeast_0_CharactersLong text.
                    var msg = minLength == 1
                                  ? LanguageManager.LanguageContainer["PasswordMustBeAtLeastOneCharacterLong"]
                                  : LanguageManager.LanguageContainer.TranslateComplex(
                                      "PasswordMustBeAtLeast_0_CharactersLong", minLength.ToString());
                    messageList.Add(msg);
                }

                var minDigits = (int)UsedOptionClasses.ServerGroup.Instance.MinDigits.Value;
                // With MinDigits at 2, "abc1x" has one digit, so the numbers message is added.
                if (minDigits != 0 && confirmedPassword.ToCharArray().Count(Char.IsDigit) < minDigits)
                {
                    var msg = minDigits == 1
                                  ? LanguageManager.LanguageContainer["PasswordMustContainAtLeastOneNumber"]
                                  : LanguageManager.LanguageContainer.TranslateComplex(
                                      "PasswordMustContainAtLeast_0_Numbers", minDigits.ToString());
                    messageList.Add(msg);
                }


                var minUpperCase = (int)UsedOptionClasses.ServerGroup.Instance.MinUppercaseLetters.Value;
                if (minUpperCase != 0 && confirmedPassword.ToCharArray().Count(Char.IsUpper) < minUpperCase)
                {
                    var msg = minUpperCase == 1
                                  ? LanguageManager.LanguageContainer["PasswordMustContainAtLeastOneUppercaseCharacter"]
                                  : LanguageManager.LanguageContainer.TranslateComplex(
                                      "PasswordMustContainAtLeast_0_UppercaseCharacters", minUpperCase.ToString());
                    messageList.Add(msg);
                }

                var minLowerCase = (int)UsedOptionClasses.ServerGroup.Instance.MinLowercaseLetters.Value;
                if (minLowerCase != 0 && confirmedPassword.ToCharArray().Count(Char.IsLower) < minLowerCase)
                {
                    var msg = minLowerCase == 1
                                  ? LanguageManager.LanguageContainer["PasswordMustContainAtLeastOneLowercaseCharacter"]
                                  : LanguageManager.LanguageContainer.TranslateComplex(
                                      "PasswordMustContainAtLeast_0_LowercaseCharacters", minLowerCase.ToString());
                    messageList.Add(msg);
                }

                var minSpecialChars = (int)UsedOptionClasses.ServerGroup.Instance.MinSpecialChars.Value;
                // Anything that is not a letter or digit counts as special, spaces and punctuation
                // included.
                if (minSpecialChars != 0 &&
                    confirmedPassword.ToCharArray().Count(c => !Char.IsLetterOrDigit(c)) < minSpecialChars)
                {
                    var msg = minSpecialChars == 1
                                  ? LanguageManager.LanguageContainer["PasswordMustContainAtLeastOneSpecialCharacter"]
                                  : LanguageManager.LanguageContainer.TranslateComplex(
                                      "PasswordMustContainAtLeast_0_SpecialCharacters", minSpecialChars.ToString());
                    messageList.Add(msg);
                }
            }
            return messageList;
        }
    }
}
