/*
 * Turns a vertex into a list of name parts. The search-levels localizer maps its levels to a
 * sequence of levels, and the name-part localizer converts each one, keeping their order.
 */
using System.Collections.Generic;
using System.Linq;

using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Viewer;
using Quest.Shared;
using Quest.Shared.Localization;
using Quest.Shared.WPF.Dependencies;
using Quest.Schema.Common.UI.Interfaces.DependencyInjection;

namespace Quest.Schema.Common.UI.WPF.Dependencies
{
    internal sealed class VertexNamePartResolver : Resolver<DependencyVertex, List<NamePart>>
    {
        private ProviderPlatforms m_platform;

        private ISearchLevelsLocalizer m_searchLevelsResolver;

        private ILocalizer<SearchLevel<string>, NamePart> m_namePartLocalizer;

        public void Initialize(ProviderPlatforms platform)
        {
            // Both localizers are fetched only when the platform changes; Convert relies on them
            // being set.
            if (m_platform != platform)
            {
                m_platform = platform;
                m_searchLevelsResolver = m_platform.Get<SchemaService>().SearchLevelsNameResolver;
                m_namePartLocalizer = m_platform.Get<SchemaDependencyUIService>().NamePartLocalizer;
            }
        }

        public override List<NamePart> Convert(DependencyVertex value)
        {
            var vertex = (SchemaDependencyVertex) value;

            // ToList runs the mapping once per call and returns a new list each time.
            return m_searchLevelsResolver.Localize(vertex.Levels).Select(m_namePartLocalizer.Localize).ToList();
        }
    }
}
