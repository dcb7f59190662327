namespace Quest.Shared
{
    /// <summary>
    /// Anything that knows the platform it works for.
    /// </summary>
    public interface IProviderPlatformHolder
    {
        ProviderPlatforms Platform { get; }
    }
}
