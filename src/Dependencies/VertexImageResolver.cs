/*
 * Resolves a graph vertex's icon from its levels' last type index. It uses the WPF type
 * localizer's image when one exists, and otherwise the icon at the type localizer's icon index in
 * an image host filled from that localizer.
 */
using System.Windows.Media;

using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Shared;
using Quest.Shared.Localization;
using Quest.Shared.WPF.Dependencies;
using Quest.Shared.WPF.Localization;
using Quest.Schema.Common.UI.WPF.DependencyInjection;
using Quest.Schema.Common.UI.Interfaces.DependencyInjection;
using Quest.Common.Forms.Localization;

namespace Quest.Schema.Common.UI.WPF.Dependencies
{
 internal sealed class VertexImageResolver : Resolver<DependencyVertex, ImageSource>
 {
  private ProviderPlatforms m_platform;

  private ImageSourceHost m_images;

  private ILocalizerWithNameAndIcon<int> m_localizer;

  private ILocalizer<int, ImageSource> m_wpfLocalizer;

  public void Initialize(ProviderPlatforms platform)
  {
   // Initialize must run before Convert, because the localizers and image host are only set here;
   // they are rebuilt only when the platform changes.
   if (m_platform != platform)
   {
     m_platform = platform;
     
     m_images = new ImageSourceHost();

     m_localizer = m_platform.Get<SchemaUIService>().GetTypeLocalizer();

     m_localizer.Fill(m_images);

     m_wpfLocalizer = m_platform.Get<SchemaWPFService>().TypeLocalizer ?? Localizer<int, ImageSource>.Empty;
   }
  }

  public override ImageSource Convert(DependencyVertex value)
  {
   var vertex = (SchemaDependencyVertex)value;
   
   ImageSource result = m_wpfLocalizer.Localize(vertex.Levels.LastLevelTypeIndex);

   if (result == null)
   {
    // Fallback: the general type localizer gives an icon index, and Get looks it up in the host
    // filled during Initialize.
    result = m_images.Get(m_localizer.Localize(vertex.Levels.LastLevelTypeIndex).IcoIndex);
   }

   return result;
  }
 }
}
