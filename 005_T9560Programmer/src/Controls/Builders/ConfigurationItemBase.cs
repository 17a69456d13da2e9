using System.Drawing;
using System.Windows.Forms;

namespace T9560Programmer.Controls.Builders
{
    /// <summary>
    /// Header cells shared by the row builders: a bold label inside a panel that fills its column.
    /// </summary>
    public abstract class ConfigurationItemBase
    {
        protected Label GetHeaderLabel(string headerText)
        {
            var headerLabel = new Label();
            headerLabel.Text = headerText;
            headerLabel.AutoSize = true;
            headerLabel.Font = new Font(headerLabel.Font, FontStyle.Bold);
            headerLabel.Dock = DockStyle.Left;
            return headerLabel;
        }

        /// <summary>
        /// A null label gives an empty panel, which keeps its column's header cell.
        /// </summary>
        protected Panel GetHeaderPanel(Label headerLabel)
        {
            var headerPanel = new Panel();
            headerPanel.Height = 20;
            headerPanel.Dock = DockStyle.Fill;
            if (headerLabel != null)
            {
                headerPanel.Controls.Add(headerLabel);
            }
            return headerPanel;
        }
    }
}
