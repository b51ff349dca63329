/*
 * Maps byte ids 1 to 5 to the .NET SystemSounds entries Asterisk, Beep, Exclamation, Hand and
 * Question; id 0 and any unknown id give null. GetAllAvailableSoundsCode lists the same names
 * against the same ids, so an id taken from that dictionary always resolves to a sound in
 * GetSoundById.
 */
using System.Collections.Generic;
using System.Media;

namespace RALNONO.Common.Utils
{
    public static class Sounds
    {
        public static SystemSound GetSoundById(byte id)
        {
            switch (id)
            {
                case (byte)0: return null;// None
                case (byte)1: return SystemSounds.Asterisk;
                case (byte)2: return SystemSounds.Beep;
                case (byte)3: return SystemSounds.Exclamation;
                case (byte)4: return SystemSounds.Hand;
                case (byte)5: return SystemSounds.Question;
                default:
                        return null;
            }
        }

        /// <summary>
        /// A new dictionary is built on each call, so a caller changing it does not affect other
        /// callers.
        /// </summary>
        public static Dictionary<string, byte> GetAllAvailableSoundsCode()
        {
            var AđaptiveSoundsDictionary = new Dictionary<string, byte>
            {
                { "Asterisk", 1 },
                { "Beep", (byte) 2 },
                { "Exclamation", (byte) 3 },
                { "Hand", (byte) 4 },
                { "Question", (byte) 5 }
            };
            return AđaptiveSoundsDictionary;
        }
    }
}
