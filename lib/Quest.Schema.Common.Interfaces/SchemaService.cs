using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Viewer;
using Quest.Shared.Localization;

namespace Quest.Schema.Common.Interfaces
{
    /// <summary>
    /// A platform's naming of schema objects: the levels shown for a path, and their name.
    /// </summary>
    public abstract class SchemaService : GlobalService
    {
        public abstract ISearchLevelsLocalizer SearchLevelsNameResolver { get; }

        public abstract ILocalizer<SearchLevels<string>, string> LevelsNameLocalizer { get; }
    }
}
