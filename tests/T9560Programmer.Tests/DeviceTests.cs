/*
 * Exercises DeviceManager against a connected device. Connect finds the device for a given
 * ConfigurationsManager, each Try method reports success as a bool, and readings land in the
 * ConfigurationsManager passed to the constructor. Programming tests write a few values through
 * one manager. ReadAll then opens a new manager with an empty ConfigurationsManager, so the
 * assertions see what the device holds and not the values just sent. The read test's expected
 * values also serve as the baseline that the other tests must leave untouched.
 */
using T9560Programmer.Bll;
using T9560Programmer.Bll.DeviceConfiguration;
using T9560Programmer.Bll.Enums;
using Xunit;

namespace T9560Programmer.Tests
{
    /// <summary>
    /// Reads and programs the device stand-in that stubs/device/with-device.sh starts on
    /// /dev/ttyUSB0 with stubs/device/memory.txt. One at a time; each test programs what it reads,
    /// and the memory keys that the read test checks are programmed by none or put back.
    /// </summary>
    [Collection("Device")]
    public class DeviceTests
    {
        /// <summary>
        /// Every test except the first goes through here, so a failed search stops the test before
        /// any read or program call.
        /// </summary>
        private static DeviceManager Connect(ConfigurationsManager configurations)
        {
            var deviceManager = new DeviceManager(configurations);
            Assert.True(deviceManager.TryFindDevice());
            return deviceManager;
        }

        /// <summary>
        /// A fresh ConfigurationsManager on each call means the values it holds can only have come
        /// from the device.
        /// </summary>
        private static ConfigurationsManager ReadAll()
        {
            var configurations = new ConfigurationsManager();
            Assert.True(Connect(configurations).TryReadConfigurations());
            return configurations;
        }

        [Fact]
        public void DeviceIsFoundAndAnswersAgain()
        {
            var deviceManager = new DeviceManager(new ConfigurationsManager());
            // A new manager reports no active device until TryFindDevice has succeeded.
            Assert.False(deviceManager.IsDeviceActive());
            Assert.True(deviceManager.TryFindDevice());
            Assert.True(deviceManager.IsDeviceActive());
        }

        [Fact]
        public void ReadingFillsEveryConfigurationFromTheDeviceMemory()
        {
            var read = ReadAll();

            Assert.Equal(PagerType.POCSAG, read.PagerType);
            Assert.Equal(FirmwareType.EZTouch, read.GlobalConfiguration.FirmwareType);
            Assert.Equal("2.14", read.GlobalConfiguration.FirmwareVersion);
            Assert.Equal("T9560-000417", read.GlobalConfiguration.Id);
            // GlowMode is compared by its GetName text, not by enum value.
            Assert.Equal("Vibe Once", read.GlobalConfiguration.GlowMode.GetName());
            Assert.Equal("Please come to the desk", read.PocsagConfiguration.DefaultMessage.Message);
            Assert.Equal(PocsagVibeMode.VibeOnce, read.PocsagConfiguration.DefaultMessage.Mode);
            Assert.Equal("Checkout time", read.PocsagConfiguration.Message9.Message);
            Assert.Equal(PocsagVibeMode.VibeThreeTimesBeepThreeTimes, read.PocsagConfiguration.Message9.Mode);
            // Message9 has the same text in the POCSAG and guest text settings, but each keeps its
            // own mode enum.
            Assert.Equal("Checkout time", read.GuestTextConfiguration.Message9.Message);
            Assert.Equal(GuestTextGlowMode.VibeThreeTimesGlowThreeTimes, read.GuestTextConfiguration.Message9.Mode);
            // Orion rates are read as strings, so "30" and "600" are compared as text.
            Assert.Equal("30", read.OrionConfiguration.DefaultOrion);
            Assert.Equal("600", read.OrionConfiguration.Orion9);
        }

        [Fact]
        public void ReadingTheGlobalConfigurationSkipsTheOtherSettings()
        {
            var configurations = new ConfigurationsManager();
            var deviceManager = Connect(configurations);

            // Only the global read runs here. FirmwareType and Version then come from
            // DeviceManager itself, while POCSAG Message9, which the full read fills, stays null.
            Assert.True(deviceManager.TryReadGlobalConfiguration());
            Assert.Equal(FirmwareType.EZTouch, deviceManager.FirmwareType);
            Assert.Equal("2.14", deviceManager.Version);
            Assert.Null(configurations.PocsagConfiguration.Message9);
        }

        [Fact]
        public void ProgrammedPocsagMessagesAreReadBack()
        {
            var configurations = new ConfigurationsManager();
            configurations.PocsagConfiguration.Message1 = new PocsagMessageConfiguration { Message = "Table 12 is ready", Mode = PocsagVibeMode.VibeTwiceBeepTwice };
            configurations.PocsagConfiguration.Message3 = new PocsagMessageConfiguration { Message = "Call the manager", Mode = PocsagVibeMode.KeyPad };
            // Only Message1 and Message3 are set and the rest stay null. Because null entries are
            // not written, Message9 keeps the text the read test expects.
            Assert.True(Connect(configurations).TryProgramPocsag());

            var read = ReadAll().PocsagConfiguration;
            Assert.Equal("Table 12 is ready", read.Message1.Message);
            Assert.Equal(PocsagVibeMode.VibeTwiceBeepTwice, read.Message1.Mode);
            Assert.Equal("Call the manager", read.Message3.Message);
            Assert.Equal(PocsagVibeMode.KeyPad, read.Message3.Mode);
        }

        [Fact]
        public void ProgrammedGuestTextMessagesAreReadBack()
        {
            var configurations = new ConfigurationsManager();
            configurations.GuestTextConfiguration.Message2 = new GuestTextMessageConfiguration { Message = "Welcome back, 3 x 2", Mode = GuestTextGlowMode.VibeGlow5Minutes };
            Assert.True(Connect(configurations).TryProgramGuestText());

            var read = ReadAll().GuestTextConfiguration;
            Assert.Equal("Welcome back, 3 x 2", read.Message2.Message);
            Assert.Equal(GuestTextGlowMode.VibeGlow5Minutes, read.Message2.Mode);
        }

        [Fact]
        public void ProgrammedOrionRatesAreReadBack()
        {
            var configurations = new ConfigurationsManager();
            configurations.OrionConfiguration.Orion1 = "15";
            configurations.OrionConfiguration.Orion4 = "240";
            Assert.True(Connect(configurations).TryProgramOrion());

            var read = ReadAll().OrionConfiguration;
            Assert.Equal("15", read.Orion1);
            Assert.Equal("240", read.Orion4);
        }

        [Fact]
        public void BaseProgrammingSendsThePagerTypeButNoReadOnlySetting()
        {
            var configurations = new ConfigurationsManager();
            // The manager is filled with required defaults first. After the next three lines, the
            // pager type, firmware version and Id all differ from what the device holds.
            configurations.SetDefaultRequiredValues();
            configurations.PagerType = PagerType.GuestText;
            configurations.GlobalConfiguration.FirmwareVersion = "9.99";
            configurations.GlobalConfiguration.Id = "changed";
            try
            {
                Assert.True(Connect(configurations).TryProgramBase());

                var read = ReadAll().GlobalConfiguration;
                // The pager type changed, but the firmware version and Id still read as before, so
                // TryProgramBase does not write those two fields.
                Assert.Equal(PagerType.GuestText, read.PagerType);
                Assert.Equal("2.14", read.FirmwareVersion);
                Assert.Equal("T9560-000417", read.Id);
            }
            finally
            {
                // Puts the pager type back to POCSAG, which the read test expects. The result is
                // not asserted, so a failure here cannot mask an assertion failure from the try
                // block.
                configurations.PagerType = PagerType.POCSAG;
                Connect(configurations).TryProgramBase();
            }
        }

        [Fact]
        public void EmptyConfigurationProgramsNothingAndSucceeds()
        {
            // A ConfigurationsManager that was never filled has no entries set, and programming it
            // still reports success.
            var deviceManager = Connect(new ConfigurationsManager());
            Assert.True(deviceManager.TryProgramOrion());
            Assert.True(deviceManager.TryProgramPocsag());

            var read = ReadAll();
            // Values the read test expects are still there, so unset entries are skipped rather
            // than cleared on the device.
            Assert.Equal("600", read.OrionConfiguration.Orion9);
            Assert.Equal("Checkout time", read.PocsagConfiguration.Message9.Message);
        }
    }
}
