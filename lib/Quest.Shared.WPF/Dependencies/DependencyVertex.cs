/*
 * A graph vertex that tracks whether it may be expanded and whether an expansion is under way;
 * DependencyControlController.Expand checks both, calls BeginProcessing, and passes EndProcessing
 * as the callback run when expansion completes.
 */
namespace Quest.Shared.WPF.Dependencies
{
    /// <summary>
    /// A vertex of a dependency graph, keyed by the object it stands for.
    /// </summary>
    public class DependencyVertex
    {
        private readonly object m_key;

        /// <summary>
        /// Starts true, so a new vertex can be expanded until something sets AllowExpand false.
        /// </summary>
        private bool m_allowExpand = true;

        private bool m_isProcessing;

        public DependencyVertex(object key)
        {
            m_key = key;
        }

        public object Key
        {
            get { return m_key; }
        }

        public bool AllowExpand
        {
            get { return m_allowExpand; }
            set { m_allowExpand = value; }
        }

        public bool IsProcessing
        {
            get { return m_isProcessing; }
        }

        public void BeginProcessing()
        {
            m_isProcessing = true;
        }

        public virtual void EndProcessing()
        {
            m_isProcessing = false;
        }
    }
}
