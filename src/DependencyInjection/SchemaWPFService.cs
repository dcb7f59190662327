/*
 * A global service whose TypeLocalizer returns the empty localizer unless a subclass overrides it
 * to supply WPF images by type index.
 */
using System.Windows.Media;

using Quest.Shared.Localization;
using Quest.Schema.Common.Interfaces;

namespace Quest.Schema.Common.UI.WPF.DependencyInjection
{
    public class SchemaWPFService : GlobalService
    {
        public virtual ILocalizer<int, ImageSource> TypeLocalizer
        {
            get { return Localizer<int, ImageSource>.Empty; }
        }
    }
}
