/*
 * Builds a table that grows to fit its content and has one row per keyed item, and later reads or
 * writes each row's data through that row's own builder. SetUp has to run first, because Reload,
 * GetData and SetData all use the header builder and the row builders that it creates and stores
 * by key. Every builder instance owns the controls of a single row. The header builder also fixes
 * the column count for the whole table. The three closing subclasses only fix the generic
 * arguments for the Orion, POCSAG and GuestText pages.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using T9560Programmer.Bll.DeviceConfiguration;
using T9560Programmer.Controls.Builders;

namespace T9560Programmer.Controls
{
    /// <summary>
    /// A table of rows, each built by its own item builder: a header row first, then one row per
    /// definition, keyed like the definitions (0 the default row, then 1-9).
    /// </summary>
    public class ConfigurationControl<TItemBuilder, TData, TControlData, THeaderData> : UserControl
        where TItemBuilder : IItemBuilder<TData, TData, TControlData, THeaderData>, new()
    {
        /// <summary>
        /// _rows keeps each row's builder under its definition key, so that later calls reach the
        /// same controls again.
        /// </summary>
        private TableLayoutPanel _table;
        private TItemBuilder _headerBuilder;
        private Dictionary<int, TItemBuilder> _rows;

        public ConfigurationControl()
        {
            // The table sizes itself to its rows, so the control scrolls once the table is bigger
            // than the visible area.
            this.AutoScroll = true;
        }

        public void SetUp(Dictionary<int, TControlData> rows, THeaderData header)
        {
            _headerBuilder = new TItemBuilder();
            _table = new TableLayoutPanel();
            _table.AutoSize = true;
            _table.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // This has to be set before any row is added, because full-width cells span
            // ColumnCount.
            _table.ColumnCount = _headerBuilder.GetColumnsCount();
            this.AddRow(_headerBuilder.GetHeader(header));

            _rows = new Dictionary<int, TItemBuilder>();
            // Rows are added in the order the dictionary enumerates them, so the first data row
            // lands at table row 1, under the header.
            foreach (var row in rows)
            {
                var builder = new TItemBuilder();
                _rows.Add(row.Key, builder);
                this.AddRow(builder.GetControls(row.Value));
            }
            this.Controls.Add(_table);
        }

        /// <summary>
        /// Each control goes to the column its key names; the full-row key spans every column.
        /// </summary>
        private void AddRow(Dictionary<int, Control> controls)
        {
            // A builder that returns null adds no row and leaves RowCount as it was.
            if (controls == null)
            {
                return;
            }
            // The post-increment hands back the old count as this row's index. For example, the
            // header gets index 0 and RowCount becomes 1, so the next row gets index 1.
            int rowIndex = _table.RowCount++;
            foreach (var cell in controls)
            {
                if (cell.Key == TableLayoutControlIndex.FullRowWidthControlIndex)
                {
                    _table.Controls.Add(cell.Value, 0, rowIndex);
                    _table.SetColumnSpan(cell.Value, _table.ColumnCount);
                }
                else
                {
                    // Any other key is used as the column index for that cell.
                    _table.Controls.Add(cell.Value, cell.Key, rowIndex);
                }
            }
        }

        public void Reload(Dictionary<int, TControlData> rows, THeaderData header)
        {
            _headerBuilder.ReloadHeader(header);
            foreach (var row in rows)
            {
                // Every key passed here must have been given to SetUp, or the indexer throws
                // KeyNotFoundException. Rows that are left out keep their current values.
                _rows[row.Key].Reload(row.Value);
            }
        }

        public Dictionary<int, TData> GetData()
        {
            var result = new Dictionary<int, TData>();
            foreach (var row in _rows)
            {
                result.Add(row.Key, row.Value.GetData());
            }
            return result;
        }

        /// <summary>
        /// A row missing from the dictionary gets the default value, which clears it.
        /// </summary>
        public void SetData(Dictionary<int, TData> data)
        {
            foreach (var row in _rows)
            {
                TData value;
                // Keys in data that SetUp never created are ignored.
                data.TryGetValue(row.Key, out value);
                row.Value.SetData(value);
            }
        }
    }

    public class OrionConfigurationControl
        : ConfigurationControl<OrionConfigurationItem, string, ConfigurationItemControlData, ConfigurationHeaderData>
    {
    }

    public class PocsagConfigurationControl
        : ConfigurationControl<PocsagConfigurationItem, PocsagMessageConfiguration, ConfigurationItemControlData, ConfigurationHeaderData>
    {
    }

    public class GuestTextConfigurationControl
        : ConfigurationControl<GuestTextConfigurationItem, GuestTextMessageConfiguration, ConfigurationItemControlData, ConfigurationHeaderData>
    {
    }
}
