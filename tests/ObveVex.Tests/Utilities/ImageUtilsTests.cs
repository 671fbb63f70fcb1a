using System.Drawing;
using ObveVex.Utilities;
using Xunit;

namespace ObveVex.Tests.Utilities
{
    public class ImageUtilsTests
    {
        [Fact]
        public void UpdateMarkCoversTheBottomRightQuarterOfACopy()
        {
            var original = Filled(32, Color.Red);
            var image = (Image)original;

            ImageUtils.AddUpdateImage(ref image, Filled(32, Color.Blue));

            var result = (Bitmap)image;
            Assert.NotSame(original, result);
            Assert.Equal(Color.Red.ToArgb(), result.GetPixel(8, 8).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), result.GetPixel(24, 24).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), original.GetPixel(24, 24).ToArgb());
        }

        private static Bitmap Filled(int size, Color color)
        {
            var bitmap = new Bitmap(size, size);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(color);
            }

            return bitmap;
        }
    }
}
