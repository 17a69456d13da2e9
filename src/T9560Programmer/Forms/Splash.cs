/*
 * Builds a borderless white 400 by 250 window, kept out of the taskbar, whose whole client area is
 * a picture box showing the Splash resource image.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace T9560Programmer.Forms
{
    /// <summary>
    /// Borderless start-up picture, centred over the main window until its timer closes it.
    /// </summary>
    public class Splash : XtraForm
    {
        public Splash()
        {
            var picture = new PictureBox();
            picture.Dock = DockStyle.Fill;
            // CenterImage does not scale the image: it is drawn at its own size in the middle of
            // the window, with its edges clipped if it is larger than 400 by 250.
            picture.SizeMode = PictureBoxSizeMode.CenterImage;
            picture.Image = Properties.Resources.Splash;
            this.Controls.Add(picture);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(400, 250);
            this.BackColor = Color.White;
            this.ShowInTaskbar = false;
        }
    }
}
