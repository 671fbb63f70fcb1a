using System.Drawing;
using System.Drawing.Imaging;

namespace ObveVex.Utilities
{
    /// <summary>Image helpers.</summary>
    public static class ImageUtils
    {
        /// <summary>
        /// Replaces the image by a copy with the update mark drawn over its bottom-right quarter.
        /// </summary>
        public static void AddUpdateImage(ref Image image, Image updateImage)
        {
            var result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                var width = image.Width / 2;
                var height = image.Height / 2;
                graphics.DrawImage(updateImage, image.Width - width, image.Height - height, width, height);
            }

            image = result;
        }
    }
}
