using System.Drawing;
using System.Windows.Forms;

namespace T9560Programmer.Controls.Builders
{
    /// <summary>
    /// Header cells shared by the row builders: a bold label inside a panel sized to it.
    /// </summary>
    public abstract class ConfigurationItemBase
    {
        protected Label GetHeaderLabel(string headerText)
        {
            var headerLabel = new Label();
            headerLabel.Text = headerText;
            headerLabel.AutoSize = true;
            headerLabel.Font = new Font(headerLabel.Font, FontStyle.Bold);
            return headerLabel;
        }

        /// <summary>
        /// A null label gives an empty panel, which keeps its column's header cell.
        /// </summary>
        protected Panel GetHeaderPanel(Label headerLabel)
        {
            var headerPanel = new Panel();
            headerPanel.AutoSize = true;
            headerPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            if (headerLabel != null)
            {
                headerPanel.Controls.Add(headerLabel);
            }
            return headerPanel;
        }
    }
}
