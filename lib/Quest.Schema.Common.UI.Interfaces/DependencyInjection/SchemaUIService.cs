using Quest.Common.Forms.Localization;
using Quest.Schema.Common.Interfaces;

namespace Quest.Schema.Common.UI.Interfaces.DependencyInjection
{
    /// <summary>
    /// A platform's names and icons of schema object types.
    /// </summary>
    public abstract class SchemaUIService : GlobalService
    {
        public abstract ILocalizerWithNameAndIcon<int> GetTypeLocalizer();
    }
}
