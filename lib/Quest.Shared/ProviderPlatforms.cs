namespace Quest.Shared
{
    /// <summary>
    /// The database platform whose services a control, resolver or converter uses. None is the
    /// starting value, so every real platform is seen as a change.
    /// </summary>
    public enum ProviderPlatforms
    {
        None = 0,
        SqlServer,
        Oracle,
        MySql
    }
}
