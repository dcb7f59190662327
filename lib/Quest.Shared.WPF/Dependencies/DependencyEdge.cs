namespace Quest.Shared.WPF.Dependencies
{
    /// <summary>
    /// An edge of a dependency graph, from its source vertex to its target.
    /// </summary>
    public class DependencyEdge
    {
        private readonly DependencyVertex m_source;

        private readonly DependencyVertex m_target;

        public DependencyEdge(DependencyVertex source, DependencyVertex target)
        {
            m_source = source;
            m_target = target;
        }

        public DependencyVertex Source
        {
            get { return m_source; }
        }

        public DependencyVertex Target
        {
            get { return m_target; }
        }
    }
}
