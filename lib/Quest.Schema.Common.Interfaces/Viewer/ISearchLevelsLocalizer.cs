using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Shared.Localization;

namespace Quest.Schema.Common.Interfaces.Viewer
{
    /// <summary>
    /// Turns an object's path into the levels that its name is shown with.
    /// </summary>
    public interface ISearchLevelsLocalizer : ILocalizer<SearchLevels<string>, SearchLevels<string>>
    {
    }
}
