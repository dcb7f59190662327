namespace Quest.Shared.WPF.Dependencies
{
    /// <summary>
    /// Turns a graph element into what a view draws for it.
    /// </summary>
    public abstract class Resolver<TValue, TResult>
    {
        public abstract TResult Convert(TValue value);
    }
}
