using System;
using QRCoder;

namespace TCS.Lib.Data.Coding
{
    /// <summary>
    /// QR codes, drawn by the QRCoder library.
    /// </summary>
    public static class QRCode
    {
        /// <summary>
        /// The QR code of the text as PNG bytes, at most size pixels a side (one pixel a module
        /// at least).
        /// </summary>
        public static byte[] Encode(string text, int size)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text ?? string.Empty, QRCodeGenerator.ECCLevel.M))
            {
                // The matrix includes the quiet zone around the code.
                int modules = data.ModuleMatrix.Count;
                int pixelsPerModule = Math.Max(1, size / modules);
                using (PngByteQRCode png = new PngByteQRCode(data))
                    return png.GetGraphic(pixelsPerModule);
            }
        }
    }
}
