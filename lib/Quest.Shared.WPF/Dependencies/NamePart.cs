namespace Quest.Shared.WPF.Dependencies
{
    /// <summary>
    /// One part of a vertex's name as a view shows it.
    /// </summary>
    public class NamePart
    {
        private readonly string m_text;

        public NamePart(string text)
        {
            m_text = text;
        }

        public string Text
        {
            get { return m_text; }
        }
    }
}
