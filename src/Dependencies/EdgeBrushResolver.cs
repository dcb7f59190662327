/*
 * Supplies the brush for drawing a dependency edge by asking the platform's edge-brush localizer
 * for the brush of the edge's schema dependency. A null edge goes to the base resolver instead.
 * Initialize must run with a platform before Convert, because the localizer is only fetched there.
 */
using System.Windows.Media;

using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Model;
using Quest.Shared;
using Quest.Shared.Localization;
using Quest.Shared.WPF.Dependencies;
using Quest.Schema.Common.UI.Interfaces.DependencyInjection;

namespace Quest.Schema.Common.UI.WPF.Dependencies
{
    internal sealed class EdgeBrushResolver : Quest.Shared.WPF.Dependencies.DefaultResolvers.EdgeBrushResolver
    {
        private ProviderPlatforms m_platform;

        private ILocalizer<SchemaDependency, Brush> m_localizer;


        public void Initialize(ProviderPlatforms platform)
        {
            // The localizer is fetched again only when the platform changes, so repeated calls
            // with the same platform keep the current one.
            if (m_platform != platform)
            {
                m_platform = platform;
                m_localizer = m_platform.Get<SchemaDependencyUIService>().EdgeBrushLocalizer;
            }
        }

        public override Brush Convert(DependencyEdge value)
        {
            var schemaDependencyEdge = (SchemaDependencyEdge)value;

            // The direct cast above yields null only when the value itself is null, so only a null
            // edge reaches the base resolver.
            if (ReferenceEquals(schemaDependencyEdge, null))
            {
                return base.Convert(value);
            }

            return m_localizer.Localize(schemaDependencyEdge.Dependency);
        }
    }
}
