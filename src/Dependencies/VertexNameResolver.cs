/*
 * Gives a vertex's display name in two steps: the search-levels localizer first maps its levels,
 * then the levels-name localizer turns that whole result into one string.
 */
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Viewer;
using Quest.Shared;
using Quest.Shared.Localization;
using Quest.Shared.WPF.Dependencies;

namespace Quest.Schema.Common.UI.WPF.Dependencies
{
    internal sealed class VertexNameResolver : Resolver<DependencyVertex, string>
    {
        private ProviderPlatforms m_platform;

        private ILocalizer<SearchLevels<string>, string> m_localizer;

        private ISearchLevelsLocalizer m_searchLevelsResolver;

        public void Initialize(ProviderPlatforms platform)
        {
            // Both localizers come from the same SchemaService and are refreshed only when the
            // platform changes.
            if (m_platform != platform)
            {
                m_platform = platform;

                m_searchLevelsResolver = m_platform.Get<SchemaService>().SearchLevelsNameResolver;
                m_localizer = m_platform.Get<SchemaService>().LevelsNameLocalizer;
            }
        }

        public override string Convert(DependencyVertex value)
        {
            var vertex = (SchemaDependencyVertex) value;

            return m_localizer.Localize(m_searchLevelsResolver.Localize(vertex.Levels));
        }
    }
}
