// Stand-in for the DevExpress WinForms controls: the shared option types, written from the
// program's calls and handing the work on to System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    /// <summary>
    /// Font and colour that the owner control takes on as soon as their options say so.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control owner;
        private Font font;
        private Color foreColor;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
            Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; private set; }

        public Font Font
        {
            get { return font; }
            set { font = value; Apply(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Apply(); }
        }

        internal void Apply()
        {
            if (Options.UseFont && font != null)
            {
                owner.Font = font;
            }
            if (Options.UseForeColor)
            {
                owner.ForeColor = foreColor;
            }
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject appearance;
        private bool useFont;
        private bool useForeColor;

        internal AppearanceOptions(AppearanceObject appearance)
        {
            this.appearance = appearance;
        }

        public bool UseFont
        {
            get { return useFont; }
            set { useFont = value; appearance.Apply(); }
        }

        public bool UseForeColor
        {
            get { return useForeColor; }
            set { useForeColor = value; appearance.Apply(); }
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode
    {
        Default,
        Cycle,
        PingPong
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>
    /// A menu item; choosing it calls its handler with the item itself as the sender.
    /// </summary>
    public class DXMenuItem
    {
        private readonly EventHandler click;

        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            this.click = click;
        }

        public string Caption { get; set; }

        public object Tag { get; set; }

        internal void OnClick()
        {
            if (click != null)
            {
                click(this, EventArgs.Empty);
            }
        }
    }

    public class DXPopupMenu
    {
        public DXPopupMenu()
        {
            Items = new List<DXMenuItem>();
        }

        public List<DXMenuItem> Items { get; private set; }
    }
}
