/*
 * A graph edge that also carries the SchemaDependency it was built from, which EdgeBrushResolver
 * uses to pick the brush for each dependency.
 */
using System.Diagnostics;

using Quest.Schema.Common.Interfaces.Model;
using Quest.Shared.WPF.Dependencies;

namespace Quest.Schema.Common.UI.WPF.Dependencies
{
 internal class SchemaDependencyEdge : DependencyEdge
 {
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly SchemaDependency m_dependency;

  public SchemaDependencyEdge(SchemaDependencyVertex source, SchemaDependencyVertex target, SchemaDependency dependency)
   : base(source, target)
  {
   m_dependency = dependency;
  }

  public SchemaDependency Dependency
  {
   [DebuggerStepThrough]
   get
   {
    return m_dependency;
   }
  }
 }
}
