using System.Collections.Generic;

using Quest.Schema.Common.Interfaces.Tree.Search;

namespace Quest.Schema.Common.Interfaces.Model
{
    /// <summary>
    /// Finds the dependencies that a schema object takes part in; a host hands one in.
    /// </summary>
    public abstract class DependencyManager
    {
        public abstract IEnumerable<SchemaDependency> GetDependencies(SearchLevels<string> levels);
    }
}
