using System.Drawing;

namespace Quest.Common.Forms.Localization
{
    /// <summary>
    /// Takes images in order, so each stands at the index it was added at.
    /// </summary>
    public interface IImageHost
    {
        void Add(Image image);
    }
}
