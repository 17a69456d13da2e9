/*
 * Checks that the pager configuration controls carry settings both ways. Each round-trip test maps
 * a configuration object to row data with T9560ConfigurationMapper and loads it into a control
 * with SetData, after SetUp has built the control's rows. It then reads the rows back with GetData
 * and maps them into a fresh configuration. The assertions pin how unset entries return: as an
 * empty string for Orion rates, and as null for POCSAG and guest text messages. The last test lays
 * out parsed rows directly and checks their cell positions in the control's table.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using T9560Programmer.Bll.DeviceConfiguration;
using T9560Programmer.Bll.Enums;
using T9560Programmer.Controls;
using T9560Programmer.Controls.Builders;
using Xunit;

namespace T9560Programmer.Tests
{
    public class ConfigurationControlsTests
    {
        /// <summary>
        /// Builds ten rows keyed 0 to 9 with distinct labels; each test that calls SetUp gets a new
        /// set.
        /// </summary>
        private static Dictionary<int, ConfigurationItemControlData> Rows()
        {
            var rows = new Dictionary<int, ConfigurationItemControlData>();
            for (int i = 0; i <= 9; i++)
            {
                rows.Add(i, new ConfigurationItemControlData { Label = "Row " + i });
            }
            return rows;
        }

        private static ConfigurationHeaderData Header()
        {
            return new ConfigurationHeaderData { MessageHeader = "Message", ModeHeader = "Mode" };
        }

        [Fact]
        public void OrionRatesComeBackThroughTheControl()
        {
            var control = new OrionConfigurationControl();
            control.SetUp(Rows(), Header());
            // Only DefaultOrion and Orion9 are set; Orion1 is left unset so the last assertion
            // shows how an untouched rate comes back.
            control.SetData(new T9560ConfigurationMapper(new OrionConfiguration { DefaultOrion = "7", Orion9 = "999" }).GetOrionSettings());

            var read = new OrionConfiguration();
            // Reading goes into a new OrionConfiguration, so every asserted value has passed
            // through the control rather than staying on the source object.
            new T9560ConfigurationMapper(read).SetOrionSettings(control.GetData());
            Assert.Equal("7", read.DefaultOrion);
            Assert.Equal("999", read.Orion9);
            Assert.Equal(string.Empty, read.Orion1);
        }

        [Fact]
        public void PocsagMessagesComeBackWithTheirModes()
        {
            var control = new PocsagConfigurationControl();
            control.SetUp(Rows(), Header());
            var source = new PocsagConfiguration
            {
                DefaultMessage = new PocsagMessageConfiguration { Message = "Ready", Mode = PocsagVibeMode.VibeThreeTimesBeepThreeTimes },
                Message4 = new PocsagMessageConfiguration { Message = "Table 4", Mode = PocsagVibeMode.KeyPad },
                Message5 = new PocsagMessageConfiguration { Message = string.Empty, Mode = PocsagVibeMode.Default },
            };
            control.SetData(new T9560ConfigurationMapper(source).GetPocsagSettings());

            var read = new PocsagConfiguration();
            new T9560ConfigurationMapper(read).SetPocsagSettings(control.GetData());
            Assert.Equal("Ready", read.DefaultMessage.Message);
            Assert.Equal(PocsagVibeMode.VibeThreeTimesBeepThreeTimes, read.DefaultMessage.Mode);
            Assert.Equal("Table 4", read.Message4.Message);
            Assert.Equal(PocsagVibeMode.KeyPad, read.Message4.Mode);
            Assert.Equal(PocsagVibeMode.Default, read.Message5.Mode);
            // Message1 was never set on the source, so it comes back null instead of as an empty
            // message with a default mode.
            Assert.Null(read.Message1);
        }

        [Fact]
        public void GuestTextMessagesComeBackAndUntouchedRowsAreNotConfigured()
        {
            var control = new GuestTextConfigurationControl();
            control.SetUp(Rows(), Header());
            // Right after SetUp and before any SetData, a row nobody filled in reads back as null.
            Assert.Null(control.GetData()[3]);

            var source = new GuestTextConfiguration
            {
                DefaultMessage = new GuestTextMessageConfiguration { Message = "Welcome", Mode = GuestTextGlowMode.VibeGlow15Times },
                Message2 = new GuestTextMessageConfiguration { Message = string.Empty, Mode = GuestTextGlowMode.VibeOnce },
            };
            control.SetData(new T9560ConfigurationMapper(source).GetGuestTextSettings());

            var read = new GuestTextConfiguration();
            new T9560ConfigurationMapper(read).SetGuestTextSettings(control.GetData());
            Assert.Equal("Welcome", read.DefaultMessage.Message);
            Assert.Equal(GuestTextGlowMode.VibeGlow15Times, read.DefaultMessage.Mode);
            // Message2 had an empty text, yet its VibeOnce mode survives the round trip.
            Assert.Equal(GuestTextGlowMode.VibeOnce, read.Message2.Mode);
            Assert.Null(read.Message3);
        }

        [Fact]
        public void ParsedRowsLayOutWithSpanningHeaders()
        {
            // Uses the generic control directly with parsed rows; the header argument is null, so
            // the layout comes from the rows alone.
            var control = new ConfigurationControl<ParsedConfigurationItem, object, ParsedConfigurationItemData, object>();
            control.SetUp(new Dictionary<int, ParsedConfigurationItemData>
            {
                { 0, new ParsedConfigurationItemData { Label = "POCSAG", IsHeader = true } },
                { 1, new ParsedConfigurationItemData { Label = "Message 1", Value = "Hi", ModeValue = "Vibe Once" } },
                { 2, new ParsedConfigurationItemData { Label = "Message 2", Value = "Bye" } },
            }, null);

            // The control's first child is the TableLayoutPanel holding the grid. Positions are
            // given as (column, row), with the label in column 0, the value in column 1 and the
            // mode in column 2.
            var table = (TableLayoutPanel)control.Controls[0];
            var header = table.GetControlFromPosition(0, 0);
            Assert.Equal("POCSAG", header.Text);
            // A header row spans all three columns.
            Assert.Equal(3, table.GetColumnSpan(header));
            Assert.Equal("Vibe Once", table.GetControlFromPosition(2, 1).Text);
            Assert.Equal("Bye", table.GetControlFromPosition(1, 2).Text);
            // Row 2 has no ModeValue, so no control is placed in its mode cell.
            Assert.Null(table.GetControlFromPosition(2, 2));
        }
    }
}
