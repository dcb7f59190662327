/*
 * A graph vertex keyed by a schema object's SearchLevels; Levels casts the base Key back to that
 * type.
 */
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Shared.WPF.Dependencies;
using System.Runtime.CompilerServices;

namespace Quest.Schema.Common.UI.WPF.Dependencies
{
    internal sealed class SchemaDependencyVertex : DependencyVertex
    {
        public SchemaDependencyVertex(SearchLevels<string> levels)
            : base(levels)
        {
        }

        public SearchLevels<string> Levels
        {
            get
            {
                return (SearchLevels<string>)Key;
            }
        }

        /// <summary>
        /// Once processing ends the vertex can no longer be expanded, which completes what
        /// GenerateDependencies leaves undone for a root that was still processing.
        /// </summary>
        public override void EndProcessing()
        {
            base.EndProcessing();

            this.AllowExpand = false;
        }
    }
}
