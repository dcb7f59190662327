namespace Quest.Schema.Common.Interfaces
{
    /// <summary>
    /// The base of the services that a platform's container serves.
    /// </summary>
    public abstract class GlobalService
    {
    }
}
