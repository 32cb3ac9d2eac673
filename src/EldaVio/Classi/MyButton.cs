/*
 * Builds a plain WinForms Button, not a MyButton, from optional text, size, font and colours. A
 * null font becomes Calibri 22, a default fore colour becomes black and a default back colour
 * becomes the system control colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EldaVio.Classi
{
    public class MyButton : Button
    {
        public static Button Set(
            string Text = "",
            int Width = 102,
            int Height = 50,

            Font Font = null,
            Color ForeColor = default (Color),
            Color BackColor = default(Color)
            )
        {
            Button b = new Button();

            b.Text = Text;
            b.Width = Width;
            b.Height = Height;

            b.Font = Font == null ? new Font("Calibri", 22) : Font;
            b.ForeColor = ForeColor == default(Color) ? Color.Black : ForeColor;
            b.BackColor = BackColor == default(Color) ? SystemColors.Control : BackColor;
            // Visual-style background is kept only when the back colour is the system control
            // colour; passing Color.Red, for example, turns it off so the red is drawn.
            b.UseVisualStyleBackColor = b.BackColor == SystemColors.Control;
            
            return b;
        }
    }
}
