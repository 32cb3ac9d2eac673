using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Reflection;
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
                    Rectangle page = Sideways(e.PageBounds, landscape);
                    Rectangle margins = Sideways(e.MarginBounds, landscape);
                    float x = margins.Left;
                    float y = margins.Top;
                    if (center)
                    {
                        x = page.Left + (page.Width - width) / 2;
                        y = page.Top + (page.Height - height) / 2;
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
        private static readonly MethodInfo m_OnPaintBackground = typeof(Control).GetMethod("OnPaintBackground", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly MethodInfo m_OnPaint = typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// The bounds of a page turned sideways: wider than high (Mono gives them upright while
        /// it prints the page turned).
        /// </summary>
        private static Rectangle Sideways(Rectangle bounds, bool landscape)
        {
            if (!landscape || bounds.Width >= bounds.Height)
                return bounds;
            return new Rectangle(bounds.Top, bounds.Left, bounds.Height, bounds.Width);
        }

        private static Bitmap DrawControl(Control control)
        {
            Bitmap bmp = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bmp))
                PaintTree(control, g);
            return bmp;
        }

        /// <summary>
        /// Paints the control and, over it, its visible children as the screen shows them (the
        /// first of Controls lies on top). Mono's DrawToBitmap paints the control alone.
        /// </summary>
        private static void PaintTree(Control control, Graphics g)
        {
            Rectangle bounds = new Rectangle(Point.Empty, control.Size);
            GraphicsState state = g.Save();
            g.IntersectClip(bounds);
            using (PaintEventArgs e = new PaintEventArgs(g, bounds))
            {
                m_OnPaintBackground.Invoke(control, new object[] { e });
                m_OnPaint.Invoke(control, new object[] { e });
            }
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control child = control.Controls[i];
                if (!child.Visible)
                    continue;
                GraphicsState childState = g.Save();
                g.TranslateTransform(child.Left, child.Top);
                PaintTree(child, g);
                g.Restore(childState);
            }
            g.Restore(state);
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
