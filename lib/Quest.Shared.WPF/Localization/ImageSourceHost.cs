/*
 * Turns each added System.Drawing image into a WPF image source stored in a list, so an icon's
 * IcoIndex from Fill reads back through the indexer or Get.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Quest.Common.Forms.Localization;

namespace Quest.Shared.WPF.Localization
{
    /// <summary>
    /// An image host that turns each image into a WPF ImageSource, kept in the order added.
    /// </summary>
    public class ImageSourceHost : IImageHost
    {
        private readonly List<ImageSource> m_images = new List<ImageSource>();

        public ImageSource this[int index]
        {
            get { return m_images[index]; }
        }

        public void Add(System.Drawing.Image image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                // Rewinds to the start so the decoder reads the PNG just written.
                stream.Position = 0;

                // OnLoad decodes the pixels now, before the using block disposes the stream.
                m_images.Add(BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad));
            }
        }

        public ImageSource Get(int index)
        {
            return m_images[index];
        }
    }
}
