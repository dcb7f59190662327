using System.Windows.Media;

namespace Quest.Shared.WPF.Dependencies.DefaultResolvers
{
    /// <summary>
    /// Draws every edge with one default brush.
    /// </summary>
    public class EdgeBrushResolver : Resolver<DependencyEdge, Brush>
    {
        public override Brush Convert(DependencyEdge value)
        {
            return Brushes.Black;
        }
    }
}
