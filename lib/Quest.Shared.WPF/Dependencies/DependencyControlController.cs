using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace Quest.Shared.WPF.Dependencies
{
    /// <summary>
    /// The graph that a dependency view shows, and the resolvers it draws with.
    /// </summary>
    public abstract class DependencyControlController
    {
        private readonly ObservableCollection<DependencyVertex> m_vertices = new ObservableCollection<DependencyVertex>();

        private readonly ObservableCollection<DependencyEdge> m_edges = new ObservableCollection<DependencyEdge>();

        public Resolver<DependencyVertex, ImageSource> VertexImageResolver { get; set; }

        public Resolver<DependencyVertex, string> VertexNameResolver { get; set; }

        public Resolver<DependencyVertex, List<NamePart>> VertexNamePartResolver { get; set; }

        public Resolver<DependencyEdge, Brush> EdgeBrushResolver { get; set; }

        public ObservableCollection<DependencyVertex> Vertices
        {
            get { return m_vertices; }
        }

        public ObservableCollection<DependencyEdge> Edges
        {
            get { return m_edges; }
        }

        /// <summary>
        /// What a view calls when the user expands a vertex. A vertex that no longer allows it, or
        /// is being expanded already, is left alone.
        /// </summary>
        public void Expand(DependencyVertex vertex)
        {
            if (!vertex.AllowExpand || vertex.IsProcessing)
                return;

            vertex.BeginProcessing();

            ExpandVertex(vertex, v => v.EndProcessing());
        }

        public virtual void Clear()
        {
            m_edges.Clear();
            m_vertices.Clear();
        }

        protected void Add(IEnumerable<DependencyVertex> vertices, IEnumerable<DependencyEdge> edges)
        {
            foreach (var vertex in vertices)
                m_vertices.Add(vertex);

            foreach (var edge in edges)
                m_edges.Add(edge);
        }

        protected abstract void ExpandVertex(DependencyVertex vertex, Action<DependencyVertex> completeAction);
    }
}
