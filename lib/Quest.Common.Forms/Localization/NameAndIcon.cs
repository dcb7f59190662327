namespace Quest.Common.Forms.Localization
{
    /// <summary>
    /// A key's name and the index of its icon in an image host.
    /// </summary>
    public class NameAndIcon
    {
        public string Name { get; set; }

        public int IcoIndex { get; set; }
    }
}
