/*
 * Creates a PictureBox showing the image file at ImagePath, zoomed into a Width by Height box at
 * (9, 9). With no path it returns a visible but zero-size box, so callers still get a control to
 * add.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EldaVio.Classi
{
    public class MyImage : PictureBox
    {
        public static PictureBox Set(
           string ImagePath = null,
           int Width = 60,
           int Height = 60
            )
        {
            PictureBox p = new PictureBox();

            if (ImagePath != null)
            {
                p.BackgroundImageLayout = ImageLayout.Zoom;
                p.Location = new Point(9, 9);
                p.Margin = new Padding(3, 3, 2, 3);
                p.Size = new Size(Width, Height);
                p.TabStop = false;
                p.Visible = true;
                // Image.FromFile reads the file from disk; a missing or unreadable path throws
                // here and no box is returned.
                p.BackgroundImage = Image.FromFile(ImagePath);
            }
            else
            {
                p.Visible = true;
                p.Size = new Size(0, 0);
            }

            return p;
        }
    }
}
