using System.Drawing;

namespace CommonClassLibrary
{
    /// <summary>
    /// Cuts skin pictures into the parts the controls show.
    /// </summary>
    public static class ImageFunc
    {
        /// <summary>
        /// The rectangle x, y, width, height of image, as a new bitmap.
        /// </summary>
        public static Image GetImageByImage(Image image, int x, int y, int width, int height)
        {
            Bitmap part = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(part))
            {
                g.DrawImage(image, new Rectangle(0, 0, width, height), new Rectangle(x, y, width, height), GraphicsUnit.Pixel);
            }
            return part;
        }

        /// <summary>
        /// count equal parts of image, side by side or, when isVertical, one above the other.
        /// </summary>
        public static Image[] GetImagesByImage(Image image, int count, bool isVertical)
        {
            Image[] parts = new Image[count];
            int width = isVertical ? image.Width : image.Width / count;
            int height = isVertical ? image.Height / count : image.Height;
            for (int i = 0; i < count; i++)
            {
                parts[i] = isVertical ? GetImageByImage(image, 0, i * height, width, height) : GetImageByImage(image, i * width, 0, width, height);
            }
            return parts;
        }

        /// <summary>
        /// A copy of image whose background colour, the colour of its top left pixel, is transparent.
        /// </summary>
        public static Image SetTransparentForImage(Image image)
        {
            Bitmap bitmap = new Bitmap(image);
            bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
            return bitmap;
        }
    }
}
