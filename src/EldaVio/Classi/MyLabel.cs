/*
 * Creates a plain Label with the same defaults as the button helper: Calibri 22 when the font is
 * null, and black text on the system control colour when colours are left at default.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EldaVio.Classi
{
    public class MyLabel : Label
    {
        public static Label Set(
            string Text = "",
            Font Font = null,
            Color ForeColor = default(Color),
            Color BackColor = default(Color)
            )
        {
            Label l = new Label();

            l.Text = Text;
            l.Font = Font == null ? new Font("Calibri", 22) : Font;
            l.ForeColor = ForeColor == default(Color) ? Color.Black : ForeColor;
            l.BackColor = BackColor == default(Color) ? SystemColors.Control : BackColor;
            // AutoSize lets the label size itself to its text and font, since no width or height
            // is taken.
            l.AutoSize = true;

            return l;
        }
    }
}
