/*
 * A WPF multi-value converter that picks an icon for a SearchLevels value. values[0] is the levels
 * and values[1] an IProviderPlatformHolder. It prefers the WPF type localizer's image for the last
 * level's type index. Failing that, it uses the type localizer's icon index, looked up in an image
 * host filled from that same localizer.
 */
using System;
using System.Windows.Data;

using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Shared;
using Quest.Shared.Localization;
using Quest.Shared.WPF.Localization;
using Quest.Common.Forms.Localization;
using Quest.Schema.Common.UI.Interfaces.DependencyInjection;
using Quest.Schema.Common.UI.WPF.DependencyInjection;

namespace Quest.Schema.Common.UI.WPF.Dependencies
{
 public class SearchLevelsToImageConverter : IMultiValueConverter
 {
  private ProviderPlatforms m_platform;

  private ImageSourceHost m_images;

  private ILocalizerWithNameAndIcon<int> m_localizer;

  private ILocalizer<int, System.Windows.Media.ImageSource> m_wpfLocalizer;

  public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
  {
    var holder = (IProviderPlatformHolder) values[1];
    
    // Services are rebuilt only when the holder's platform differs from the previous call; a new
    // image host is then created and filled.
    if (m_platform != holder.Platform)
    {
     m_platform = holder.Platform;

     m_images = new ImageSourceHost();

     m_localizer = m_platform.Get<SchemaUIService>().GetTypeLocalizer();

     m_localizer.Fill(m_images);

     // A null WPF localizer is replaced with the empty one, so Localize below can be called
     // without a null check.
     m_wpfLocalizer = m_platform.Get<SchemaWPFService>().TypeLocalizer ?? Localizer<int, System.Windows.Media.ImageSource>.Empty;
    }

    
    var levels = (SearchLevels<string>)values[0];

    object result = m_wpfLocalizer.Localize(levels.LastLevelTypeIndex);

    // A null result means the WPF localizer has no image for this type index.
    if (result == null)
    {
     result = m_images[m_localizer.Localize(levels.LastLevelTypeIndex).IcoIndex];
    }

    return result;
  }

  public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
  {
    throw new NotSupportedException();
  }
 }
}
