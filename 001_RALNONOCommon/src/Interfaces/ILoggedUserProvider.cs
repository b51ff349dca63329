/*
 * Holds the logged-in user and their remembered state, such as last category, map data, layout and
 * last steps, plus category permission checks and super-user and default-user tests.
 */
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces {
    public interface ILoggedUserProvider {
        User CurrentUser { get; set; }
        bool IsOptionWithoutLanguages { get; set; }
        byte LastCategory { get; set; }
        UserLastMapData LastMapData { get; set; }
        bool IsSuperUser { get; }
        void SetCurrentUser(User user);
        bool GetCategoryPermission(string categoryName);
        bool IsCurrentDefaultDdsUser();
        void UpdateLastStepsForUser();
        void SaveSerializedLayoutForUser(string layout);
    }
}
