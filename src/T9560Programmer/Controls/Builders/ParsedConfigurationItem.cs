/*
 * Turns one parsed configuration entry into a row of auto-sized labels for a three-column table.
 * ParsedConfigurationItemData carries the texts and a header flag. GetControls returns either a
 * single large bold label under the full-row-width key, or a bold name label, a value label and an
 * optional mode label under columns 0 to 2. GetColumnsCount reports those three columns, and the
 * remaining interface members return null or do nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using T9560Programmer.Language;

namespace T9560Programmer.Controls.Builders
{
    public class ParsedConfigurationItemData
    {
        public string Label { get; set; }

        public string Value { get; set; }

        public string ModeValue { get; set; }

        public bool IsHeader { get; set; }
    }

    public class ParsedConfigurationItem : IItemBuilder<object, object, ParsedConfigurationItemData, object>
    {
        private const int ColumnsCount = 3;

        private const int LabelIndex = 0;

        private const int ValueIndex = 1;

        private const int ModeValueIndex = 2;

        public object GetData()
        {
            return null;
        }

        public void SetData(object data)
        {
        }

        public System.Collections.Generic.Dictionary<int, Control> GetControls(ParsedConfigurationItemData controlData)
        {
            var controls = new System.Collections.Generic.Dictionary<int, Control>();
            // A header row uses only Label and ignores Value and ModeValue.
            if (controlData.IsHeader)
            {
                controls.Add(TableLayoutControlIndex.FullRowWidthControlIndex, GetHeaderLabel(controlData.Label));
            }
            else
            {
                controls.Add(LabelIndex, CreateLabel(controlData.Label, AnchorStyles.Right, 130, true, Padding.Empty));
                controls.Add(ValueIndex, CreateLabel(controlData.Value, AnchorStyles.Left, 200, false, Padding.Empty));

                // A null or empty mode adds no entry, so the dictionary then holds only keys 0 and
                // 1.
                var haveMode = !string.IsNullOrEmpty(controlData.ModeValue);
                if (haveMode)
                {
                    controls.Add(
                        ModeValueIndex,
                        CreateLabel(controlData.ModeValue, AnchorStyles.Left, 100, false, new Padding(15, 0, 0, 0)));
                }
            }

            return controls;
        }

        private Label GetHeaderLabel(string headerText)
        {
            var headerLabel = CreateLabel(headerText, AnchorStyles.None, null, false, new Padding(0, 10, 0, 5));
            // Replaces the size as well as the style: the header keeps the label's font family but
            // becomes 11-point bold.
            headerLabel.Font = new Font(headerLabel.Font.FontFamily, 11, FontStyle.Bold);
            return headerLabel;
        }

        /// <summary>
        /// An AutoSize label with a width cap wraps its text and grows in height. For example, the
        /// 200-pixel cap on a value label keeps it at most 200 wide and as tall as its wrapped
        /// lines need. A null maxWidth leaves the width unbounded.
        /// </summary>
        private Label CreateLabel(string labelText, AnchorStyles anchor, int? maxWidth, bool isBold, Padding margin)
        {
            var label = new Label();
            label.Margin = margin;
            label.Text = labelText;
            if (maxWidth.HasValue)
            {
                label.MaximumSize = new Size(maxWidth.Value, int.MaxValue);
            }

            label.AutoSize = true;
            // Top is always combined in, so each label holds to the top of its cell. The passed
            // style only adds Left or Right, or nothing for the header.
            label.Anchor = anchor | AnchorStyles.Top;
            if (isBold)
            {
                label.Font = new Font(label.Font, FontStyle.Bold);
            }

            return label;
        }

        public int GetColumnsCount()
        {
            return ColumnsCount;
        }

        public void Reload(ParsedConfigurationItemData controlData)
        {
        }

        public System.Collections.Generic.Dictionary<int, Control> GetHeader(object headerData)
        {
            return null;
        }

        public void ReloadHeader(object headerData)
        {
        }
    }
}
