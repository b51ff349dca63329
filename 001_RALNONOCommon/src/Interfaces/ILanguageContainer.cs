/*
 * Looks up translated terms by key, reports the current culture, switches culture and lists the
 * available ones.
 */
using System.Collections.Generic;

namespace RALNONO.Common.Interfaces {
    public interface ILanguageContainer {
        string this[string term] { get; }
        string CurrentCulture();
        void ChangeCulture(string cultureName);
        List<string> CulturesAvailable();
    }
}
