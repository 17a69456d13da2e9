// Stand-in for the DevExpress WinForms controls: the editors and forms, written from the
// program's calls and handing the work on to System.Windows.Forms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// The stub's BorderStyles enum has only Default and NoBorder, and any value other than
        /// NoBorder draws a single line. The DevExpress enum has more styles.
        /// </summary>
        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>
    /// A button that shows its drop-down menu when clicked.
    /// </summary>
    public class DropDownButton : SimpleButton
    {
        public DXPopupMenu DropDownControl { get; set; }

        /// <summary>
        /// This is stored but has no effect here, since no arrow part is drawn.
        /// </summary>
        public bool ShowArrowButton { get; set; }

        /// <summary>
        /// In this stub, a click anywhere on the button opens the menu. In DevExpress the menu
        /// opens from the arrow part unless the button is set to act as a drop-down.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownControl == null)
            {
                return;
            }
            var menu = new ContextMenuStrip();
            foreach (DXMenuItem item in DropDownControl.Items)
            {
                var chosen = item;
                menu.Items.Add(item.Caption, null, delegate { chosen.OnClick(); });
            }
            menu.Show(this, new Point(0, Height));
        }
    }

    public class LabelControl : Label
    {
        /// <summary>
        /// This is stored but has no effect in this stub; no tooltip is ever shown.
        /// </summary>
        public bool ShowToolTips { get; set; }
    }

    /// <summary>
    /// A text box; with a RegEx mask only text that the whole expression matches can be entered.
    /// </summary>
    public class TextEdit : TextBox
    {
        private string lastAccepted = string.Empty;

        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        /// <summary>
        /// Text that the pattern does not fully match is rejected, even if it could still grow into
        /// a match. DevExpress RegEx masks also accept such incomplete input. For example, with
        /// "\d{3}" the first typed digit is undone here.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (Properties.Mask.MaskType == MaskType.RegEx && Text.Length > 0
                && !Regex.IsMatch(Text, "^(?:" + Properties.Mask.EditMask + ")$"))
            {
                Text = lastAccepted;
                SelectionStart = Text.Length;
                return;
            }
            lastAccepted = Text;
            base.OnTextChanged(e);
        }
    }

    /// <summary>
    /// A drop-down list of the data source's items, showing DisplayMember and returning
    /// ValueMember; its value holds before the control has a parent or a handle.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private object editValue;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit(this);
        }

        public RepositoryItemLookUpEdit Properties { get; private set; }

        public object EditValue
        {
            get { return SelectedItem != null ? Properties.GetValue(SelectedItem) : editValue; }
            set
            {
                editValue = value;
                SelectedIndex = Properties.IndexOf(value);
            }
        }

        internal void LoadItems(IEnumerable items)
        {
            var value = EditValue;
            DisplayMember = Properties.DisplayMember;
            Items.Clear();
            if (items != null)
            {
                foreach (var item in items)
                {
                    Items.Add(item);
                }
            }
            EditValue = value;
        }
    }

    /// <summary>
    /// A moving bar that shows its Text as a title in its ForeColor.
    /// </summary>
    public class MarqueeProgressBarControl : Control
    {
        private const int BlockWidth = 60;
        private readonly Timer timer = new Timer { Interval = 30 };
        private int blockLeft;
        private int delta = 4;

        public MarqueeProgressBarControl()
        {
            Properties = new RepositoryItemMarqueeProgressBar(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            timer.Tick += delegate { Advance(); };
            timer.Start();
        }

        public RepositoryItemMarqueeProgressBar Properties { get; private set; }

        internal void SetStopped(bool stopped)
        {
            timer.Enabled = !stopped;
        }

        private void Advance()
        {
            blockLeft += delta;
            if (blockLeft < 0 || blockLeft + BlockWidth > Width)
            {
                if (Properties.ProgressAnimationMode == Utils.Drawing.ProgressAnimationMode.PingPong)
                {
                    delta = -delta;
                    blockLeft += 2 * delta;
                }
                else
                {
                    blockLeft = 0;
                }
            }
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (timer.Enabled)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, blockLeft, 2, BlockWidth, Height - 4);
            }
            if (Properties.ShowTitle)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        RegEx
    }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }

        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit
    {
        private readonly TextEdit owner;

        public RepositoryItemTextEdit(TextEdit owner)
        {
            this.owner = owner;
            Mask = new MaskProperties();
        }

        public int MaxLength
        {
            get { return owner.MaxLength; }
            set { owner.MaxLength = value; }
        }

        public MaskProperties Mask { get; private set; }
    }

    public class RepositoryItemLookUpEdit
    {
        private readonly LookUpEdit owner;
        private object dataSource;

        public RepositoryItemLookUpEdit(LookUpEdit owner)
        {
            this.owner = owner;
            Columns = new System.Collections.Generic.List<LookUpColumnInfo>();
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; owner.LoadItems(value as IEnumerable); }
        }

        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }

        /// <summary>
        /// Columns, ShowHeader and ShowFooter are only stored here. The stub shows a plain list
        /// without columns, unlike the DevExpress lookup's popup grid.
        /// </summary>
        public System.Collections.Generic.List<LookUpColumnInfo> Columns { get; private set; }

        public bool ShowHeader { get; set; }

        public bool ShowFooter { get; set; }

        /// <summary>
        /// This is empty in the stub, whereas DevExpress sizes the popup columns to their content.
        /// </summary>
        public void BestFit()
        {
        }

        /// <summary>
        /// The width that the column's widest text needs beside the drop-down button.
        /// </summary>
        public int MeasureColumn(Graphics g, LookUpColumnInfo column)
        {
            int width = 0;
            foreach (var item in owner.Items)
            {
                var text = Convert.ToString(GetMember(item, column.FieldName));
                width = Math.Max(width, TextRenderer.MeasureText(g, text, owner.Font).Width);
            }
            return width + SystemInformation.VerticalScrollBarWidth;
        }

        internal object GetValue(object item)
        {
            return GetMember(item, ValueMember);
        }

        internal int IndexOf(object value)
        {
            for (int i = 0; i < owner.Items.Count; i++)
            {
                if (Equals(GetValue(owner.Items[i]), value))
                {
                    return i;
                }
            }
            return -1;
        }

        private static object GetMember(object item, string member)
        {
            return string.IsNullOrEmpty(member) ? item : TypeDescriptor.GetProperties(item)[member].GetValue(item);
        }
    }

    public class RepositoryItemMarqueeProgressBar : ISupportInitialize
    {
        private readonly MarqueeProgressBarControl owner;
        private bool stopped;

        public RepositoryItemMarqueeProgressBar(MarqueeProgressBarControl owner)
        {
            this.owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; private set; }

        public bool ShowTitle { get; set; }

        public DevExpress.Utils.Drawing.ProgressAnimationMode ProgressAnimationMode { get; set; }

        public bool Stopped
        {
            get { return stopped; }
            set { stopped = value; owner.SetStopped(value); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
