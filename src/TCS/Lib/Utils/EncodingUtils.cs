using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace TCS.Lib.Utils
{
    /// <summary>
    /// Conversions between images and the bytes stored as attachments.
    /// </summary>
    public static class EncodingUtils
    {
        /// <summary>The image held in the bytes (null for none).</summary>
        public static Image GetImageFromBytes(byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;
            // GDI+ reads the stream for the whole life of the image, so it stays open.
            return Image.FromStream(new MemoryStream(data));
        }

        /// <summary>The image written in the given format.</summary>
        public static byte[] GetBytesFromImage(this Image img, ImageFormat fmt)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, fmt);
                return ms.ToArray();
            }
        }
    }
}
