/*
 * Holds a schema path as an array of levels, enumerated in order and compared level by level, so
 * two separately built paths with equal levels count as equal.
 */
using System.Collections;
using System.Collections.Generic;

namespace Quest.Schema.Common.Interfaces.Tree.Search
{
    /// <summary>
    /// An object's path in the schema tree, level by level; the last level's type is the object's.
    /// </summary>
    public class SearchLevels<T> : IEnumerable<SearchLevel<T>>
    {
        private readonly SearchLevel<T>[] m_levels;

        /// <summary>
        /// Keeps the array given, not a copy; a params call builds a fresh one.
        /// </summary>
        public SearchLevels(params SearchLevel<T>[] levels)
        {
            m_levels = levels;
        }

        /// <summary>
        /// Needs at least one level; with none, reading it throws IndexOutOfRangeException.
        /// </summary>
        public int LastLevelTypeIndex
        {
            get { return m_levels[m_levels.Length - 1].TypeIndex; }
        }

        public IEnumerator<SearchLevel<T>> GetEnumerator()
        {
            return ((IEnumerable<SearchLevel<T>>)m_levels).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override bool Equals(object obj)
        {
            var other = obj as SearchLevels<T>;

            if (ReferenceEquals(other, null) || m_levels.Length != other.m_levels.Length)
                return false;

            for (int i = 0; i < m_levels.Length; i++)
            {
                // The static object.Equals treats two null levels as equal and otherwise calls
                // SearchLevel.Equals.
                if (!Equals(m_levels[i], other.m_levels[i]))
                    return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            int hash = 17;

            // Order matters: for level hashes a then b the result is (527^a)*31^b; a null level
            // counts as 0.
            foreach (var level in m_levels)
                hash = (hash * 31) ^ (ReferenceEquals(level, null) ? 0 : level.GetHashCode());

            return hash;
        }
    }
}
