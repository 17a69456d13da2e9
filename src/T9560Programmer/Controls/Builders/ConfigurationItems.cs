/*
 * Builds the DevExpress editors for one configuration row and moves data between those editors and
 * message configuration objects. Each builder returns its controls and header panels as
 * dictionaries keyed by column index, and GetColumnsCount gives the number of columns.
 * MessageAndModeItemBase pairs a message text edit with a mode lookup; the subclass supplies the
 * lookup items, the startup mode and the empty-message mode. The two message builders differ only
 * in those enum choices and in their configuration type, while OrionConfigurationItem holds one
 * numeric text edit. GetHeader must run before ReloadHeader, and GetControls before Reload,
 * GetData or SetData, because these use the fields the creators fill.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using JetBrains.Annotations;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Zenmetix.Libs.CyvaVel.Enums;
using T9560Programmer.Bll.DeviceConfiguration;
using T9560Programmer.Bll.Enums;

namespace T9560Programmer.Controls.Builders
{
    /// <summary>
    /// Shared logic for rows with a label, a message text edit and a mode lookup. The three index
    /// constants serve as column positions and as dictionary keys in both GetControls and
    /// GetHeader.
    /// </summary>
    public abstract class MessageAndModeItemBase : ConfigurationItemBase
    {
        protected const int LabelIndex = 0;
        protected const int MessageTextEditIndex = 1;
        protected const int ModeLookUpIndex = 2;
        protected const int ColumnsCount = 3;
        /// <summary>
        /// The text edit stops input past 53 characters.
        /// </summary>
        private const int MessageMaxLength = 53;
        private const int MessageTextEditWidth = 250;
        /// <summary>
        /// Pixels added after summing the measured column widths, so the lookup ends up slightly
        /// wider than its measured content.
        /// </summary>
        protected const int AdditionalLookUpWidth = 4;

        protected TextEdit _messageTextEdit;
        protected LookUpEdit _modeLookUpEdit;
        protected LabelControl _label;
        /// <summary>
        /// Filled by GetHeader and read by ReloadHeader, which expects both the message key and the
        /// mode key to be present.
        /// </summary>
        private Dictionary<int, Label> _headerLabels;

        [NotNull]
        protected abstract IEnumerable GetLookUpValues();

        [NotNull]
        protected abstract object GetLookupStartupValue();

        [NotNull]
        protected abstract object GetModeWithEmptyMessageString();

        /// <summary>
        /// Creates a new label map on each call, so ReloadHeader only updates the labels from the
        /// latest call. The label column gets a panel built without a label.
        /// </summary>
        public Dictionary<int, Control> GetHeader(ConfigurationHeaderData headerData)
        {
            var result = new Dictionary<int, Control>();
            _headerLabels = new Dictionary<int, Label>();

            var messageHeaderLabel = GetHeaderLabel(headerData.MessageHeader);
            _headerLabels.Add(MessageTextEditIndex, messageHeaderLabel);
            Panel messageHeaderPanel = GetHeaderPanel(messageHeaderLabel);
            result.Add(MessageTextEditIndex, messageHeaderPanel);

            var modeHeaderLabel = GetHeaderLabel(headerData.ModeHeader);
            _headerLabels.Add(ModeLookUpIndex, modeHeaderLabel);
            Panel modeHeaderPanel = GetHeaderPanel(modeHeaderLabel);
            result.Add(ModeLookUpIndex, modeHeaderPanel);

            Panel labelHeaderPanel = GetHeaderPanel(null);
            result.Add(LabelIndex, labelHeaderPanel);

            return result;
        }

        /// <summary>
        /// Changes only the texts of labels that already exist, so the header panels stay in place.
        /// GetHeader must have run first, otherwise _headerLabels is null.
        /// </summary>
        public void ReloadHeader(ConfigurationHeaderData headerData)
        {
            _headerLabels[MessageTextEditIndex].Text = headerData.MessageHeader;
            _headerLabels[ModeLookUpIndex].Text = headerData.ModeHeader;
        }

        public TextEdit CreateMessageTextEdit(object modeStartupValue)
        {
            _messageTextEdit = new TextEdit();
            _messageTextEdit.Width = MessageTextEditWidth;
            _messageTextEdit.Properties.MaxLength = MessageMaxLength;
            return _messageTextEdit;
        }

        public LabelControl CreateLabel(string labelText)
        {
            _label = new LabelControl();
            _label.Text = labelText;
            _label.ShowToolTips = false;
            _label.AutoSize = true;
            _label.Anchor = AnchorStyles.Right;
            return _label;
        }

        public LookUpEdit CreateModeLookUpEdit(object modeStartupValue)
        {
            _modeLookUpEdit = new LookUpEdit();
            _modeLookUpEdit.Properties.ShowHeader = _modeLookUpEdit.Properties.ShowFooter = false;
            _modeLookUpEdit.AutoSize = true;
            // The single column shows each item's LocalizedName, while EditValue holds its
            // EnumValue; GetValues then compares and casts that value.
            var column = new LookUpColumnInfo("LocalizedName");
            _modeLookUpEdit.Properties.Columns.Add(column);
            _modeLookUpEdit.Properties.DisplayMember = "LocalizedName";
            _modeLookUpEdit.Properties.ValueMember = "EnumValue";
            // The column must be added before this call: the width computed here is the sum over
            // the Columns collection, and with no column it would come out as just 4.
            SetVibeEditItems();
            _modeLookUpEdit.EditValue = modeStartupValue;
            return _modeLookUpEdit;
        }

        private void SetMessage(string message)
        {
            _messageTextEdit.Text = message;
        }

        /// <summary>
        /// Sizes the lookup to its content by running BestFit and then summing the measured width
        /// of each column, plus 4. For example, if the one LocalizedName column measures 120
        /// pixels, the editor becomes 124 wide.
        /// </summary>
        public void SetVibeEditWidth()
        {
            Graphics g = _modeLookUpEdit.CreateGraphics();
            _modeLookUpEdit.Properties.BestFit();
            int width = 0;
            foreach (LookUpColumnInfo item in _modeLookUpEdit.Properties.Columns)
            {
                width += _modeLookUpEdit.Properties.MeasureColumn(g, item);
            }
            g.Dispose();
            width += AdditionalLookUpWidth;
            _modeLookUpEdit.Width = width;
        }

        /// <summary>
        /// Rebinds the subclass's items and then resizes the editor. It runs at creation and from
        /// Reload, so newly localized names get a matching width.
        /// </summary>
        protected void SetVibeEditItems()
        {
            _modeLookUpEdit.Properties.DataSource = GetLookUpValues();
            SetVibeEditWidth();
        }
        #region public methods

        public Dictionary<int, Control> GetControls(ConfigurationItemControlData data)
        {
            var result = new Dictionary<int, Control>();
            result.Add(LabelIndex, CreateLabel(data.Label));
            // The subclass's startup mode becomes the lookup's initial EditValue.
            var modeStartupValue = GetLookupStartupValue();
            result.Add(MessageTextEditIndex, CreateMessageTextEdit(modeStartupValue));
            result.Add(ModeLookUpIndex, CreateModeLookUpEdit(modeStartupValue));
            return result;
        }

        public int GetColumnsCount()
        {
            return ColumnsCount;
        }

        /// <summary>
        /// Updates the label text and fetches the lookup items again; the message text is left as
        /// it is.
        /// </summary>
        public void Reload(ConfigurationItemControlData controlData)
        {
            _label.Text = controlData.Label;
            SetVibeEditItems();
        }

        #endregion

        /// <summary>
        /// Fills the object passed in from the editors, or returns null when the row counts as
        /// empty.
        /// </summary>
        protected MessageConfigurationBase GetValues(MessageConfigurationBase result)
        {
            string message = _messageTextEdit.Text;
            var mode = _modeLookUpEdit.EditValue;
            // A row is kept when the message is non-empty, or when a selected mode differs from
            // the empty-message mode. For example, an empty message with that mode, or with no
            // mode, yields null; an empty message with any other mode yields data with an empty
            // message.
            bool isDataValid = !string.IsNullOrEmpty(message) || (mode != null && !mode.Equals(GetModeWithEmptyMessageString()));
            if (!isDataValid)
            {
                return null;
            }
            result.Message = message;
            result.SetMode((System.Enum)mode);
            return result;
        }

        /// <summary>
        /// Reverses GetValues. A null configuration resets the row to an empty message and the
        /// empty-message mode, so reading the row back at once returns null again.
        /// </summary>
        protected void SetValues(MessageConfigurationBase data)
        {
            object modeValue;
            string message;
            if (data == null)
            {
                modeValue = GetModeWithEmptyMessageString();
                message = string.Empty;
            }
            else
            {
                message = data.Message;
                modeValue = data.GetMode();
            }
            SetMessage(message);
            _modeLookUpEdit.EditValue = modeValue;
        }
    }

    /// <summary>
    /// Uses KeyPad as both the startup mode and the empty-message mode, so a new row left untouched
    /// reads back as null.
    /// </summary>
    public class GuestTextConfigurationItem : MessageAndModeItemBase, IItemBuilder<GuestTextMessageConfiguration, GuestTextMessageConfiguration, ConfigurationItemControlData, ConfigurationHeaderData>
    {
        protected override IEnumerable GetLookUpValues()
        {
            return (new BllEnumsLocalizer<GuestTextGlowMode>()).GetLocalizedNames();
        }

        protected override object GetLookupStartupValue()
        {
            return GuestTextGlowMode.KeyPad;
        }

        protected override object GetModeWithEmptyMessageString()
        {
            return GuestTextGlowMode.KeyPad;
        }

        public GuestTextMessageConfiguration GetData()
        {
            // The cast holds because GetValues returns either null or the object it was given.
            return (GuestTextMessageConfiguration)GetValues(new GuestTextMessageConfiguration());
        }

        public void SetData(GuestTextMessageConfiguration data)
        {
            SetValues(data);
        }
    }

    /// <summary>
    /// Same row layout, filled from PocsagVibeMode values and read into PocsagMessageConfiguration
    /// objects.
    /// </summary>
    public class PocsagConfigurationItem : MessageAndModeItemBase, IItemBuilder<PocsagMessageConfiguration, PocsagMessageConfiguration, ConfigurationItemControlData, ConfigurationHeaderData>
    {
        #region public methods
        public PocsagMessageConfiguration GetData()
        {
            return (PocsagMessageConfiguration) GetValues(new PocsagMessageConfiguration());
        }

        public void SetData(PocsagMessageConfiguration data)
        {
            SetValues(data);
        }

        #endregion

        protected override IEnumerable GetLookUpValues()
        {
            return (new BllEnumsLocalizer<PocsagVibeMode>()).GetLocalizedNames();
        }

        protected override object GetLookupStartupValue()
        {
            // Default differs from the empty-message mode KeyPad. A new row left with an empty
            // message and this mode is therefore returned as data, not as null.
            return PocsagVibeMode.Default;
        }

        protected override object GetModeWithEmptyMessageString()
        {
            return PocsagVibeMode.KeyPad;
        }
    }

    /// <summary>
    /// Two-column row with a label and a digit-only text edit. It has no mode lookup and keeps its
    /// value as a plain string.
    /// </summary>
    public class OrionConfigurationItem : ConfigurationItemBase, IItemBuilder<string, string, ConfigurationItemControlData, ConfigurationHeaderData>
    {
        private const int ColumnsCount = 2;
        private const int LabelColumnIndex = 0;
        private const int TextBoxColumnIndex = 1;

        private TextEdit _textEdit;
        private LabelControl _label;
        private Label _messageHeaderLabel;
        private LabelControl GetLabel(string labelText)
        {
            _label = new LabelControl();
            _label.Text = labelText;
            _label.ShowToolTips = false;
            _label.AutoSize = true;
            _label.Anchor = AnchorStyles.Right;
            return _label;
        }

        private TextEdit GetTextEdit()
        {
            _textEdit = new TextEdit();
            _textEdit.Width = 70;
            _textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            // The regular-expression mask accepts one to three digits, such as "7" or "255";
            // "1000" or letters cannot be entered.
            _textEdit.Properties.Mask.EditMask = @"\d{1,3}";
            return _textEdit;
        }

        #region public methods

        /// <summary>
        /// Returns the raw text, which is empty when nothing was typed; nothing here converts it to
        /// a number.
        /// </summary>
        public string GetData()
        {
            return _textEdit.Text;
        }

        public void SetData(string settingValue)
        {
            _textEdit.Text = settingValue;
        }

        public Dictionary<int, Control> GetControls(ConfigurationItemControlData controlData)
        {
            var result = new Dictionary<int, Control>();
            result.Add(LabelColumnIndex, GetLabel(controlData.Label));
            result.Add(TextBoxColumnIndex, GetTextEdit());
            return result;
        }

        public int GetColumnsCount()
        {
            return ColumnsCount;
        }

        /// <summary>
        /// Only the label is refreshed; the value already entered is kept.
        /// </summary>
        public void Reload(ConfigurationItemControlData controlData)
        {
            _label.Text = controlData.Label;
        }

        /// <summary>
        /// The text column gets the message header, and the label column gets a panel built without
        /// a label. ReloadHeader later edits _messageHeaderLabel, so this method must run first.
        /// </summary>
        public Dictionary<int, Control> GetHeader(ConfigurationHeaderData headerData)
        {
            var result = new Dictionary<int, Control>();
            _messageHeaderLabel = GetHeaderLabel(headerData.MessageHeader);
            Panel messageHeaderPanel = GetHeaderPanel(_messageHeaderLabel);
            result.Add(TextBoxColumnIndex, messageHeaderPanel);
            Panel labelHeaderPanel = GetHeaderPanel(null);
            result.Add(LabelColumnIndex, labelHeaderPanel);
            return result;
        }

        public void ReloadHeader(ConfigurationHeaderData headerData)
        {
            _messageHeaderLabel.Text = headerData.MessageHeader;
        }

        #endregion
    }
}
