using System.Drawing;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// A picture box drawn over the power-flow lines of the hybrid page.
    /// </summary>
    public class TransparentPictureBox : PictureBox
    {
        public TransparentPictureBox(Image image)
        {
            Image = image;
        }
    }
}
