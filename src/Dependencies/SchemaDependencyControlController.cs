/*
 * Builds and grows a graph of schema objects keyed by SearchLevels. AddDependencies and vertex
 * expansion both call GetDependencies, which asks the DependencyManager for each root's
 * dependencies, reuses or creates vertices through the shared dictionary, and collects the new
 * vertices and edges for the base Add. Expansion does this on a BackgroundWorker and applies the
 * result in its completed handler. Setting Platform re-initializes all four resolvers and clears
 * the graph. Initialize sets the manager and also clears; with no manager, nothing is added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

using Quest.Schema.Common.Interfaces.Model;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Shared;
using Quest.Shared.WPF.Dependencies;
using Quest.Schema.Common.UI.Interfaces;

namespace Quest.Schema.Common.UI.WPF.Dependencies
{
 public class SchemaDependencyControlController : DependencyControlController, ISchemaBaseControl, IProviderPlatformHolder
 {
  private ProviderPlatforms m_platform;

  private DependencyManager m_manager;

  /// <summary>
  /// Holds one vertex per SearchLevels key across all additions, so an object reached from several
  /// roots is drawn once; it is emptied together with the graph in Clear.
  /// </summary>
  private readonly Dictionary<SearchLevels<string>, SchemaDependencyVertex> m_vertices;

  public SchemaDependencyControlController()
  {
   VertexImageResolver = new VertexImageResolver();

   VertexNameResolver = new VertexNameResolver();

   VertexNamePartResolver = new VertexNamePartResolver();

   EdgeBrushResolver = new EdgeBrushResolver();

   m_vertices = new Dictionary<SearchLevels<string>, SchemaDependencyVertex>();
  }

  public ProviderPlatforms Platform
  {
   get { return m_platform; }
   set
   {
    m_platform = value;

    OnPlatformChanged();
   }
  }

  public void Initialize(DependencyManager manager)
  {
   m_manager = manager;

   Clear();
  }

  /// <summary>
  /// Null entries are skipped, and the call does nothing when Initialize has not supplied a
  /// manager.
  /// </summary>
  public void AddDependencies(params SearchLevels<string>[] values)
  {
   List<DependencyEdge> edges;
   List<DependencyVertex> vertices;

   if (!GetDependencies(values, out edges, out vertices))
    return;

   this.Add(vertices, edges);
  }

  /// <summary>
  /// Returns false with both outputs null only when there is no manager; otherwise it returns true,
  /// even when both lists stay empty.
  /// </summary>
  private bool GetDependencies(IEnumerable<SearchLevels<string>> values, out List<DependencyEdge> edges, out List<DependencyVertex> vertices)
  {
   edges = null;
   vertices = null;

   if (ReferenceEquals(m_manager, null))
    return false;

   vertices = new List<DependencyVertex>();
   edges = new List<DependencyEdge>();

   // An expansion runs this on its worker, so m_vertices is used under its lock.
   lock (m_vertices)
   {
    foreach (SearchLevels<string> value in values)
    {
     if (!ReferenceEquals(value, null))
     {
      this.GenerateDependencies(value, vertices, edges);
     }
    }
   }

   return true;
  }

  /// <summary>
  /// The completed handler runs on the context the worker was started from, and that is where Add
  /// and completeAction are called.
  /// </summary>
  protected override void ExpandVertex(DependencyVertex vertex, Action<DependencyVertex> completeAction)
  {
   var worker = new BackgroundWorker();

   worker.DoWork += ExpandVertexMethod;
   worker.RunWorkerCompleted += ExpandVertexCompleted;

   worker.RunWorkerAsync(new object[] { vertex, completeAction });
  }

  private void ExpandVertexMethod(object sender, DoWorkEventArgs e)
  {
   var args = (object[])e.Argument;

   var vertex = (SchemaDependencyVertex)args[0];
   
   var onComplete = (Action<DependencyVertex>)args[1];

   List<DependencyEdge> edges = null;
   List<DependencyVertex> vertices = null;
   bool result = false;
   Exception error = null;

   // This runs off the UI thread; GetDependencies reads and writes m_vertices under its lock.
   // A failure is handed to the completed handler, so the vertex still leaves its expanding state.
   try
   {
    result = GetDependencies(new[] { vertex.Levels }, out edges, out vertices);
   }
   catch (Exception ex)
   {
    error = ex;
   }

   // The vertex and callback are passed along even on failure, so the completed handler can always
   // finish the expansion.
   e.Result = new object[] { vertex, onComplete, result, edges, vertices, error };
  }

  private void ExpandVertexCompleted(object sender, RunWorkerCompletedEventArgs e)
  {
   var args = (object[])e.Result;

   var vertex = (SchemaDependencyVertex)args[0];
   
   var onComplete = (Action<DependencyVertex>)args[1];
   var isSuccess = (bool)args[2];

   var edges = (List<DependencyEdge>)args[3];
   var vertices = (List<DependencyVertex>)args[4];
   var error = (Exception)args[5];

   // Add is skipped when generation failed, but onComplete still runs before the rethrow;
   // ExceptionDispatchInfo keeps the original stack trace of the worker's exception.
   if (isSuccess)
    Add(vertices, edges);

   onComplete(vertex);

   if (!ReferenceEquals(error, null))
    ExceptionDispatchInfo.Capture(error).Throw();
  }

  public override void Clear()
  {
   base.Clear();

   lock (m_vertices)
    m_vertices.Clear();
  }

  /// <summary>
  /// The resolvers are re-pointed before the graph is cleared, so vertices added later are resolved
  /// against the new platform.
  /// </summary>
  private void OnPlatformChanged()
  {
   ((VertexImageResolver) VertexImageResolver).Initialize(Platform);
   ((VertexNameResolver)VertexNameResolver).Initialize(Platform);
   ((VertexNamePartResolver)VertexNamePartResolver).Initialize(Platform);
   ((EdgeBrushResolver)EdgeBrushResolver).Initialize(Platform);

   this.Clear();
  }

  /// <summary>
  /// Source and target both start at the root vertex, and each dependency reuses the current one
  /// when its levels match. For root A with dependencies A→B and A→C, source stays A and target
  /// becomes B, then C, giving edges A→B and A→C. An edge is added only when both endpoints still
  /// allow expansion. The caller holds the lock on m_vertices.
  /// </summary>
  private void GenerateDependencies(SearchLevels<string> root, List<DependencyVertex> newVertices, List<DependencyEdge> newEdges)
  {
   SchemaDependencyVertex source = this.GenerateVertex(root, newVertices);
   SchemaDependencyVertex target = source;

   var dependencies = m_manager.GetDependencies(root);
   foreach (var dependency in dependencies)
   {
    if (ReferenceEquals(source, null) || !dependency.Source.Equals(source.Levels))
    {
     source = this.GenerateVertex(dependency.Source, newVertices);
    }

    if (ReferenceEquals(target, null) || !dependency.Target.Equals(target.Levels))
    {
     target = this.GenerateVertex(dependency.Target, newVertices);
    }

    if ((source.AllowExpand) && (target.AllowExpand))
    {
     newEdges.Add(new SchemaDependencyEdge(source, target, dependency));
    }
   }

   // The root is always in the dictionary because of the first GenerateVertex call. A root that is
   // still processing stays expandable here; its EndProcessing disables it instead.
   if (!m_vertices[root].IsProcessing)
    m_vertices[root].AllowExpand = false;
  }

  /// <summary>
  /// Existing vertices are returned as they are, and only first-seen ones go into newVertices, so
  /// Add never receives a vertex twice.
  /// </summary>
  private SchemaDependencyVertex GenerateVertex(SearchLevels<string> levels, List<DependencyVertex> newVertices)
  {
   SchemaDependencyVertex vertex;

   if (m_vertices.TryGetValue(levels, out vertex))
   {
    return vertex;
   }

   vertex = new SchemaDependencyVertex(levels);
   m_vertices.Add(levels, vertex);

   newVertices.Add(vertex);

   return vertex;
  }
 }
}
