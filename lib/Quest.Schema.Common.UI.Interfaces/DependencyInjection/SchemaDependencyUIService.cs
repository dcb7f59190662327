using System.Windows.Media;

using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Model;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Shared.Localization;
using Quest.Shared.WPF.Dependencies;

namespace Quest.Schema.Common.UI.Interfaces.DependencyInjection
{
    /// <summary>
    /// A platform's drawing of a dependency graph: edge brushes and vertex name parts.
    /// </summary>
    public abstract class SchemaDependencyUIService : GlobalService
    {
        public abstract ILocalizer<SchemaDependency, Brush> EdgeBrushLocalizer { get; }

        public abstract ILocalizer<SearchLevel<string>, NamePart> NamePartLocalizer { get; }
    }
}
