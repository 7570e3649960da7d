// Stand-in for PmtSoft.Windows.Forms.PmtLabel: a Windows Forms Label that can draw its text over a
// one-pixel shadow of the colour FontShadow (Transparent or Empty: no shadow).
using System.Drawing;
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public class PmtLabel : Label
    {
        private Color fontShadow = Color.Transparent;

        public Color FontShadow
        {
            get { return fontShadow; }
            set
            {
                fontShadow = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (fontShadow.A != 0 && Text.Length > 0)
            {
                Rectangle r = ClientRectangle;
                r.Offset(1, 1);
                TextRenderer.DrawText(e.Graphics, Text, Font, r, fontShadow, Flags());
            }
            base.OnPaint(e);
        }

        private TextFormatFlags Flags()
        {
            TextFormatFlags f = TextFormatFlags.WordBreak;
            switch (TextAlign)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    f |= TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    f |= TextFormatFlags.Right;
                    break;
            }
            switch (TextAlign)
            {
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    f |= TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    f |= TextFormatFlags.Bottom;
                    break;
            }
            return f;
        }
    }
}
