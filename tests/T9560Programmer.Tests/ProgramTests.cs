/*
 * Starts the main window and language handling against a temporary settings folder. The
 * constructor redirects application data and saves English as the language, and Dispose restores
 * the thread cultures that a language change alters. Each test builds the objects it checks. The
 * working-copy test saves a configuration under the file name SettingsManager gives, lets Main
 * load it on start, and then deletes it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraTab;
using T9560Programmer.Bll;
using T9560Programmer.Bll.DeviceConfiguration;
using T9560Programmer.Bll.Enums;
using T9560Programmer.Configuration;
using T9560Programmer.Controls;
using T9560Programmer.Forms;
using T9560Programmer.Language;
using Xunit;

namespace T9560Programmer.Tests
{
    /// <summary>
    /// The program as it starts: main window, language choice and working copy. These share the
    /// settings folder and the thread's culture, so they run one at a time and restore the culture.
    /// </summary>
    [Collection("Settings")]
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// Captured when each test's instance is created, before any test code runs, so Dispose can
        /// restore the cultures after ChoosingALanguageChangesTheCulture switches to ru-RU.
        /// </summary>
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly CultureInfo _uiCulture = Thread.CurrentThread.CurrentUICulture;

        public ProgramTests()
        {
            // Set before SettingsManager is created, so the settings saved below go to the
            // temporary folder.
            TestFolders.UseTemporaryApplicationData();
            var settings = new SettingsManager();
            // English is saved so Main starts with the English texts asserted below.
            settings.Settings.Language = "en-US";
            settings.TrySaveSettings();
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            // Searches all nested controls; Single fails the test if the name is missing or used
            // more than once.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void MainWindowBuildsWithItsResources()
        {
            using (var main = new Main())
            {
                Assert.Equal("T9560 Programmer", main.Text);
                Assert.Equal("Pocsag", Find<Label>(main, "pocsagTitleLabel").Text);
                Assert.Equal("TALMEVIO Guest Text", Find<Label>(main, "guestTextTitleLabel").Text);
                Assert.Equal("Orion", Find<Label>(main, "orionTitlelabel").Text);
                Assert.Equal("Orion repeat rate [s]", Find<Label>(main, "orionInfoLabel").Text);
                Assert.Equal(" (in default mode)", Find<Label>(main, "talmeVioStafflabel").Text);
                Assert.Equal("English", Find<Control>(main, "languageDDBtn").Text);
                Assert.Equal(5, Find<XtraTabControl>(main, "pagersTab").TabPages.Count);
            }
        }

        [Fact]
        public void ChoosingALanguageChangesTheCulture()
        {
            var manager = new LanguageManager("en-US");
            var russian = T9560ProgrammerSection.CurrentConfiguration.Languages.Cast<Configuration.Language>().Single(language => language.ISOCode == "ru-RU");
            int changes = 0;
            manager.LanguageChanged += delegate { changes++; };

            // The menu handler is called directly; it takes the chosen language from the item's
            // Tag.
            manager.ChangeCurrentLanguage(new DXMenuItem(russian.Name, null) { Tag = russian }, EventArgs.Empty);

            // One change raises LanguageChanged exactly once and switches the thread's UI culture.
            Assert.Equal(1, changes);
            Assert.Equal("ru-RU", Thread.CurrentThread.CurrentUICulture.Name);
            Assert.Equal("ru-RU", manager.CurrentLanguageISOCode);
            Assert.Equal("Русский", manager.CurrentLanguageName);
        }

        [Fact]
        public void UnknownSavedLanguageFallsBackToEnglish()
        {
            // de-DE is not among the configured languages, so the manager falls back to en-US.
            var manager = new LanguageManager("de-DE");
            Assert.Equal("en-US", manager.CurrentLanguageISOCode);
            Assert.Equal("English", manager.CurrentLanguageName);
            // The configuration lists at least English and ru-RU, and IsMultiLanguage reports
            // true.
            Assert.True(manager.IsMultiLanguage());
        }

        [Fact]
        public void WorkingCopyIsWhatTheNextStartLoads()
        {
            var settings = new SettingsManager();
            var closing = new ConfigurationsManager();
            closing.SetDefaultRequiredValues();
            closing.PagerType = PagerType.GuestText;
            closing.GuestTextConfiguration.Message6 = new GuestTextMessageConfiguration { Message = "Kept", Mode = GuestTextGlowMode.VibeTwice };
            // Saved under the working-copy file name from SettingsManager, which Main reads when
            // it is built.
            Assert.True(closing.TrySaveConfiguration(settings.GetWorkingCopyFileName()));

            try
            {
                using (var main = new Main())
                {
                    var message = Find<GuestTextConfigurationControl>(main, "guestTextConfigurationCtrl").GetData()[6];
                    Assert.Equal("Kept", message.Message);
                    Assert.Equal(GuestTextGlowMode.VibeTwice, message.Mode);
                    // The saved pager type GuestText also selects the guest text tab on start.
                    Assert.Equal("GuestTextTab", Find<XtraTabControl>(main, "pagersTab").SelectedTabPage.Name);
                }
            }
            finally
            {
                // Deleting the working copy keeps later tests that share the settings folder from
                // starting with this configuration.
                System.IO.File.Delete(settings.GetWorkingCopyFileName());
            }
        }
    }
}
