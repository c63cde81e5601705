using System.Drawing;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// A picture box drawn over the power-flow lines of the hybrid page, with a transparent
    /// background around its image.
    /// </summary>
    public class TransparentPictureBox : PictureBox
    {
        public TransparentPictureBox(Image image)
        {
            Image = image;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
    }
}
