// Stand-in for the DevExpress WinForms controls: the tab control, written from the program's
// calls and handing the work on to System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public Image Image { get; set; }
    }

    public class LookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; }
    }

    /// <summary>
    /// Tabs whose headers show each page's Image and, with HeaderAutoFill, share the width.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private DefaultBoolean headerAutoFill;

        public XtraTabControl()
        {
            LookAndFeel = new LookAndFeel();
            ImageList = new ImageList();
        }

        public LookAndFeel LookAndFeel { get; private set; }

        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        public DefaultBoolean HeaderAutoFill
        {
            get { return headerAutoFill; }
            set { headerAutoFill = value; FitHeaders(); }
        }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Page images go into the image list only here, so an Image set after EndInit is not
        /// shown. DevExpress shows a page's Image whenever it is set.
        /// </summary>
        public void EndInit()
        {
            ImageList.Images.Clear();
            foreach (TabPage page in TabPages)
            {
                var image = ((XtraTabPage)page).Image;
                page.ImageIndex = -1;
                if (image != null)
                {
                    ImageList.Images.Add(image);
                    page.ImageIndex = ImageList.Images.Count - 1;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeaders();
        }

        private void FitHeaders()
        {
            if (headerAutoFill == DefaultBoolean.True && TabCount > 0)
            {
                SizeMode = TabSizeMode.Fixed;
                ItemSize = new Size(Math.Max(1, (Width - 6) / TabCount), Math.Max(ItemSize.Height, ImageList.ImageSize.Height + 8));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ImageList.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
