/*
 * Holds one level of a schema path, a type index and a name, compared by value.
 */
using System.Collections.Generic;

namespace Quest.Schema.Common.Interfaces.Tree.Search
{
    /// <summary>
    /// One level of an object's path in the schema tree: its type and its name.
    /// </summary>
    public class SearchLevel<T>
    {
        private readonly int m_typeIndex;

        private readonly T m_name;

        public SearchLevel(int typeIndex, T name)
        {
            m_typeIndex = typeIndex;
            m_name = name;
        }

        public int TypeIndex
        {
            get { return m_typeIndex; }
        }

        public T Name
        {
            get { return m_name; }
        }

        /// <summary>
        /// Equal only to a SearchLevel&lt;T&gt; with the same type index and a name equal under the
        /// default comparer; null or another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as SearchLevel<T>;

            return !ReferenceEquals(other, null)
                && m_typeIndex == other.m_typeIndex
                && EqualityComparer<T>.Default.Equals(m_name, other.m_name);
        }

        /// <summary>
        /// With type index 2 the hash is 794 XOR the name's hash; a null name adds 0.
        /// </summary>
        public override int GetHashCode()
        {
            return (m_typeIndex * 397) ^ EqualityComparer<T>.Default.GetHashCode(m_name);
        }
    }
}
