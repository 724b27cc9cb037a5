using System.Drawing;
using System.Windows.Forms;

namespace VSSDKAssist.Recipes.Common.CustomPages
{
    /// <summary>
    /// A dialog that shows a picture, and disposes it with itself; a click closes it.
    /// </summary>
    public class InfoForm : Form
    {
        public InfoForm(Bitmap image)
        {
            PictureBox picture = new PictureBox();
            picture.Image = image;
            picture.SizeMode = PictureBoxSizeMode.AutoSize;
            picture.Click += delegate { Close(); };
            Controls.Add(picture);
            ClientSize = picture.Size;
            Text = VSSDKAssist.Properties.Resources.VSSDKAssist;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Disposed += delegate { image.Dispose(); };
        }
    }
}
