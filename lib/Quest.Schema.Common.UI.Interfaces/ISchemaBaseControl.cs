using Quest.Shared;

namespace Quest.Schema.Common.UI.Interfaces
{
    /// <summary>
    /// A schema control that the chosen platform is handed down to.
    /// </summary>
    public interface ISchemaBaseControl
    {
        ProviderPlatforms Platform { get; set; }
    }
}
