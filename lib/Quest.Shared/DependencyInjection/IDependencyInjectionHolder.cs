namespace Quest.Shared.DependencyInjection
{
    /// <summary>
    /// Anything that holds the service container it works with.
    /// </summary>
    public interface IDependencyInjectionHolder
    {
        DependencyInjectionContainer DIContainer { get; }
    }
}
