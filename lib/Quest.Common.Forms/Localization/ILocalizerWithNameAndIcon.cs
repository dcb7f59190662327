using Quest.Shared.Localization;

namespace Quest.Common.Forms.Localization
{
    /// <summary>
    /// A name and icon localizer. Fill adds its icons to a host in order, so a key's icon stands
    /// at its IcoIndex.
    /// </summary>
    public interface ILocalizerWithNameAndIcon<TKey> : ILocalizer<TKey, NameAndIcon>
    {
        void Fill(IImageHost host);
    }
}
