namespace Quest.Shared.Localization
{
    /// <summary>
    /// Gives the value shown for a key.
    /// </summary>
    public interface ILocalizer<TKey, TValue>
    {
        TValue Localize(TKey key);
    }
}
