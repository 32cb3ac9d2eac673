using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TCS.Desk.Code.IO
{
    /// <summary>
    /// Prints a control as it is drawn on screen, or saves its picture to a file.
    /// </summary>
    public static class Export
    {
        #region Stampa
        /// <summary>
        /// Prints the control on the default printer, scaled by the given factor, on one page.
        /// </summary>
        /// <param name="landscape">The page is turned sideways.</param>
        /// <param name="center">The picture is centred on the page, otherwise it starts at the margins.</param>
        public static void Print(Control control, double scale, bool landscape, bool center)
        {
            using (Bitmap bmp = DrawControl(control))
            using (PrintDocument doc = new PrintDocument())
            {
                doc.DocumentName = string.IsNullOrEmpty(control.Name) ? "Stampa" : control.Name;
                doc.DefaultPageSettings.Landscape = landscape;
                doc.PrintPage += (sender, e) =>
                {
                    // Screen pixels are drawn as hundredths of an inch (96 dpi), scaled.
                    float width = (float)(bmp.Width * 100.0 / 96.0 * scale);
                    float height = (float)(bmp.Height * 100.0 / 96.0 * scale);
                    float x = e.MarginBounds.Left;
                    float y = e.MarginBounds.Top;
                    if (center)
                    {
                        x = e.PageBounds.Left + (e.PageBounds.Width - width) / 2;
                        y = e.PageBounds.Top + (e.PageBounds.Height - height) / 2;
                    }
                    e.Graphics.DrawImage(bmp, x, y, width, height);
                    e.HasMorePages = false;
                };
                doc.Print();
            }
        }
        #endregion

        #region Immagine
        /// <summary>Asks for a file name and saves the control's picture in the given format.</summary>
        public static void SaveImage(Control control, ImageFormat format)
        {
            string ext = ExtensionOf(format);
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = "Salva immagine";
                dlg.Filter = string.Format("Immagine {0} (*.{1})|*.{1}", ext.ToUpperInvariant(), ext);
                dlg.DefaultExt = ext;
                dlg.AddExtension = true;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                using (Bitmap bmp = DrawControl(control))
                    bmp.Save(dlg.FileName, format);
            }
        }
        #endregion

        #region Metodi privati
        private static Bitmap DrawControl(Control control)
        {
            Bitmap bmp = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bmp, new Rectangle(0, 0, control.Width, control.Height));
            return bmp;
        }

        private static string ExtensionOf(ImageFormat format)
        {
            if (format.Equals(ImageFormat.Tiff)) return "tif";
            if (format.Equals(ImageFormat.Jpeg)) return "jpg";
            if (format.Equals(ImageFormat.Png)) return "png";
            if (format.Equals(ImageFormat.Gif)) return "gif";
            return "bmp";
        }
        #endregion
    }
}
