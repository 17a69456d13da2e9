/*
 * Checks the business layer from the outside. A configuration saved to a file loads back with the
 * same values, and a missing or foreign file fails to load. A chosen language survives into a new
 * settings instance. Message settings turn into programming values, with the mode code after a
 * form feed, and parse back again. Enum names come from resources. TestFolders supplies fresh file
 * paths, so the tests do not share files.
 */
using System.IO;
using T9560Programmer.Bll;
using T9560Programmer.Bll.DeviceConfiguration;
using T9560Programmer.Bll.Enums;
using Xunit;

namespace T9560Programmer.Tests
{
    public class ConfigurationFileTests
    {
        [Fact]
        public void SavedConfigurationLoadsBackEqual()
        {
            var saved = new ConfigurationsManager();
            // The firmware type asserted after loading is never set by this test itself.
            saved.SetDefaultRequiredValues();
            saved.PagerType = PagerType.GuestText;
            saved.PocsagConfiguration.Message1 = new PocsagMessageConfiguration { Message = "Table 4", Mode = PocsagVibeMode.VibeTwice };
            saved.PocsagConfiguration.DefaultMessage = new PocsagMessageConfiguration { Message = "Ready", Mode = PocsagVibeMode.KeyPad };
            saved.GuestTextConfiguration.Message9 = new GuestTextMessageConfiguration { Message = "Welcome", Mode = GuestTextGlowMode.VibeGlow5Minutes };
            saved.OrionConfiguration.Orion3 = "120";
            saved.OrionConfiguration.DefaultOrion = "5";
            var file = TestFolders.NewFile(".T9560Conf");

            Assert.True(saved.TrySaveConfiguration(file));
            var loaded = new ConfigurationsManager();
            Assert.True(loaded.TryLoadConfiguration(file));

            Assert.Equal(PagerType.GuestText, loaded.PagerType);
            Assert.Equal(FirmwareType.EZTouch, loaded.GlobalConfiguration.FirmwareType);
            Assert.Equal("Table 4", loaded.PocsagConfiguration.Message1.Message);
            Assert.Equal(PocsagVibeMode.VibeTwice, loaded.PocsagConfiguration.Message1.Mode);
            Assert.Equal(PocsagVibeMode.KeyPad, loaded.PocsagConfiguration.DefaultMessage.Mode);
            // A message that was never set has to come back as null, not as an empty message.
            Assert.Null(loaded.PocsagConfiguration.Message2);
            Assert.Equal("Welcome", loaded.GuestTextConfiguration.Message9.Message);
            Assert.Equal(GuestTextGlowMode.VibeGlow5Minutes, loaded.GuestTextConfiguration.Message9.Mode);
            Assert.Equal("120", loaded.OrionConfiguration.Orion3);
            Assert.Equal("5", loaded.OrionConfiguration.DefaultOrion);
        }

        [Fact]
        public void MissingOrForeignFileDoesNotLoad()
        {
            var manager = new ConfigurationsManager();
            // The path is new and no file is written to it, so this checks that loading a missing
            // file returns false rather than throwing.
            Assert.False(manager.TryLoadConfiguration(TestFolders.NewFile(".T9560Conf")));

            var foreign = TestFolders.NewFile(".T9560Conf");
            // This is well-formed XML with a plausible root element, but it still must not load.
            File.WriteAllText(foreign, "<ConfigurationContainer />");
            Assert.False(manager.TryLoadConfiguration(foreign));
        }
    }

    /// <summary>
    /// Tests in the same xUnit collection never run in parallel with each other.
    /// </summary>
    [Collection("Settings")]
    public class SettingsTests
    {
        [Fact]
        public void ChosenLanguageIsKeptAcrossInstances()
        {
            // This has to come before the SettingsManager is created; the next assertion checks
            // that the settings file sits under the temporary path.
            TestFolders.UseTemporaryApplicationData();
            var first = new SettingsManager();
            Assert.StartsWith(Path.GetTempPath(), first.GetSettingsFileName());
            first.Settings.Language = "ru-RU";
            Assert.True(first.TrySaveSettings());

            // A fresh instance can only see "ru-RU" by reading the file that the first instance
            // saved.
            Assert.Equal("ru-RU", new SettingsManager().Settings.Language);
        }
    }

    public class MessageSettingTests
    {
        [Fact]
        public void MessageCarriesItsModeAfterFormFeed()
        {
            // A KeyPad mode gives the bare message with no form feed. Default gives the form feed
            // with nothing after it.
            Assert.Equal("Hi\fVv5Y2", new PocsagMessageConfiguration { Message = "Hi", Mode = PocsagVibeMode.VibeTwice }.GetProgrammingValue(null));
            Assert.Equal("Hi", new PocsagMessageConfiguration { Message = "Hi", Mode = PocsagVibeMode.KeyPad }.GetProgrammingValue(null));
            Assert.Equal("Hi\f", new PocsagMessageConfiguration { Message = "Hi", Mode = PocsagVibeMode.Default }.GetProgrammingValue(null));
            Assert.Equal("Hi", new GuestTextMessageConfiguration { Message = "Hi", Mode = GuestTextGlowMode.KeyPad }.GetProgrammingValue(null));
            Assert.Equal("Hi\fG15g3", new GuestTextMessageConfiguration { Message = "Hi", Mode = GuestTextGlowMode.VibeGlow15Times }.GetProgrammingValue(null));
        }

        [Fact]
        public void ModeIsParsedBackAndUnknownCodeGivesEmptyMode()
        {
            var message = new GuestTextMessageConfiguration();
            message.SetValue("Room\fB2b2", null);
            Assert.Equal("Room", message.Message);
            Assert.Equal(GuestTextGlowMode.VibeTwiceGlowTwice, message.Mode);

            // An unknown code keeps the text before the form feed and falls back to KeyPad.
            message.SetValue("Room 2\fXX", null);
            Assert.Equal("Room 2", message.Message);
            Assert.Equal(GuestTextGlowMode.KeyPad, message.Mode);

            // The message starts as VibeOnce, so the next assertion shows that SetValue overwrites
            // the mode even when there is no form feed.
            var pocsag = new PocsagMessageConfiguration { Mode = PocsagVibeMode.VibeOnce };
            pocsag.SetValue("Plain", null);
            Assert.Equal(PocsagVibeMode.KeyPad, pocsag.Mode);
            // A trailing form feed alone parses as Default, matching the encoding checked in the
            // first test.
            pocsag.SetValue("Plain\f", null);
            Assert.Equal(PocsagVibeMode.Default, pocsag.Mode);
        }

        [Fact]
        public void GlobalModesParseByPagerType()
        {
            var vibe = new GlobalVibeMode();
            // The same code is read against the PagerType of the configuration passed in. A code
            // that matches nothing gives an empty name.
            vibe.SetValue("Vv5Y2", new GlobalConfiguration { PagerType = PagerType.GuestText });
            Assert.Equal("Vibe Twice", vibe.GetName());
            vibe.SetValue("B1b2", new GlobalConfiguration { PagerType = PagerType.POCSAG });
            Assert.Equal("Vibe Once and Beep Once", vibe.GetName());
            vibe.SetValue("none", new GlobalConfiguration { PagerType = PagerType.POCSAG });
            Assert.Equal(string.Empty, vibe.GetName());

            var glow = new GlobalGlowMode();
            // Glow codes are numeric strings, and TALMEVIOGuest and TALMEVIOStaff give them
            // different names.
            glow.SetValue("3", new GlobalConfiguration { PagerType = PagerType.TALMEVIOGuest });
            Assert.Equal("Flash and Beep 5 X not rung", glow.GetName());
            glow.SetValue("11", new GlobalConfiguration { PagerType = PagerType.TALMEVIOStaff });
            Assert.Equal("Vibe and Beep Once", glow.GetName());
        }
    }

    public class EnumLocalizerTests
    {
        [Fact]
        public void NamesComeFromTheEnumsResources()
        {
            // The name comes from resources, not from the member, which is why POCSAG reads
            // "Pocsag".
            Assert.Equal("Pocsag", new BllEnumsLocalizer<PagerType>().GetLocalizedName(PagerType.POCSAG));

            var items = new BllEnumsLocalizer<GuestTextGlowMode>().GetLocalizedNames();
            // There is one item per enum member in declaration order, so index 0 and index 8 are
            // the first and last members.
            Assert.Equal(9, items.Count);
            Assert.Equal(GuestTextGlowMode.KeyPad, items[0].EnumValue);
            Assert.Equal("KeyPad", items[0].LocalizedName);
            Assert.Equal(GuestTextGlowMode.VibeGlow5Minutes, items[8].EnumValue);
            Assert.Equal("Vibe and Glow 5 Minutes", items[8].LocalizedName);
            Assert.Equal(PagerType.Orion, new BllEnumsLocalizer<PagerType>().GetLocalizedNames()[0].EnumValue);
        }
    }
}
