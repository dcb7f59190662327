/*
 * Pairs two schema paths as one dependency, the source using the target; a DependencyManager
 * returns these for a given path.
 */
using Quest.Schema.Common.Interfaces.Tree.Search;

namespace Quest.Schema.Common.Interfaces.Model
{
    /// <summary>
    /// One object that depends on another: the source uses the target.
    /// </summary>
    public class SchemaDependency
    {
        /// <summary>
        /// Both paths are set once by the constructor and only read afterward.
        /// </summary>
        private readonly SearchLevels<string> m_source;

        private readonly SearchLevels<string> m_target;

        public SchemaDependency(SearchLevels<string> source, SearchLevels<string> target)
        {
            m_source = source;
            m_target = target;
        }

        public SearchLevels<string> Source
        {
            get { return m_source; }
        }

        public SearchLevels<string> Target
        {
            get { return m_target; }
        }
    }
}
