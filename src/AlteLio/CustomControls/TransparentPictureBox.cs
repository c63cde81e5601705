using System.Drawing;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// A picture box drawn over the power-flow lines of the hybrid page. It paints no background
    /// of its own, so the lines behind it show around the image.
    /// </summary>
    public class TransparentPictureBox : PictureBox
    {
        private const int WS_EX_TRANSPARENT = 0x20;

        public TransparentPictureBox(Image image)
        {
            Image = image;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TRANSPARENT;
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
