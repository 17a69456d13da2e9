/*
 * Chooses the UI language from the configured Languages list and applies it to the current
 * thread's culture and UI culture. The constructor reads the list from T9560ProgrammerSection and
 * applies the requested ISO code. An unsupported code falls back to the only configured language,
 * or otherwise to English with en-US. FillLanguagesButton builds a DevExpress popup menu with one
 * item per language. Choosing an item reapplies the culture and then raises LanguageChanged.
 */
using System;
using System.Globalization;
using System.Threading;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using T9560Programmer.Configuration;

namespace T9560Programmer.Language
{
    using Language = T9560Programmer.Configuration.Language;

    public class LanguageManager
    {
        private const string DefaultLanguageName = "English";

        /// <summary>
        /// May be null. IsMultiLanguage, IsAnyLanguage and the fallback logic check for that before
        /// counting.
        /// </summary>
        private Languages _languages;

        private string _currentLanguageName;

        private CultureInfo _currentLanguageCulture;

        public event EventHandler<EventArgs> LanguageChanged;

        private void InvokeLanguageChanged()
        {
            if (LanguageChanged != null)
            {
                LanguageChanged(this, EventArgs.Empty);
            }
        }

        public string CurrentLanguageName
        {
            get
            {
                return _currentLanguageName;
            }
        }

        public string CurrentLanguageISOCode
        {
            // Takes the culture name, for example en-US when the default is in effect.
            get { return _currentLanguageCulture.Name; }
        }

        private static readonly CultureInfo DefaultLanguageCulture = new CultureInfo("en-US");

        public LanguageManager(string initLanguageCode)
        {
            _languages = T9560ProgrammerSection.CurrentConfiguration.Languages;
            InitializeLanguage(initLanguageCode);
        }

        private void InitializeLanguage(string languageIsoCode)
        {
            SetApplicationCulture(languageIsoCode);
        }

        public bool IsMultiLanguage()
        {
            // True only for two or more languages, since a single language offers nothing to
            // switch to.
            return _languages != null && _languages.Count > 1;
        }

        public void FillLanguagesButton(DropDownButton languageSelectionButton)
        {
            var popupMenu = new DXPopupMenu();
            foreach (Language language in _languages)
            {
                // The Tag holds the Language, so ChangeCurrentLanguage can read the ISO code back
                // from the clicked item.
                DXMenuItem languageItem = new DXMenuItem(language.Name, ChangeCurrentLanguage) { Tag = language };
                popupMenu.Items.Add(languageItem);
            }

            languageSelectionButton.DropDownControl = popupMenu;
        }

        private void SetApplicationCulture(string isoCode)
        {
            // The culture fields must be filled before they are copied to the thread.
            SetCurrentCultureForCodeOrDefault(isoCode);
            SetCurrentLanguageToApplication();
        }

        private void SetCurrentCultureForCodeOrDefault(string isoCode)
        {
            // The match is an exact, case-sensitive string comparison, so a requested "en-us" does
            // not match a configured "en-US" and goes to the fallback.
            if (IsLanguageSupported(isoCode))
            {
                _currentLanguageCulture = GetCultureForISOCode(isoCode);
                _currentLanguageName = GetLanguageName(isoCode);
            }
            else
            {
                SetOnlyOrDefault();
            }
        }
        
        private CultureInfo GetCultureForISOCode(string isoCode)
        {
            return new CultureInfo(isoCode);
        }

        private void SetOnlyOrDefault()
        {
            // With exactly one configured language, an unsupported code still selects that
            // language. With none or several, English and en-US are used even when English is not
            // in the list.
            if (IsAnyLanguage() && _languages.Count == 1)
            {
                var firstLanguage = _languages.GetFirstLanguage();

                _currentLanguageCulture = GetCultureForISOCode(firstLanguage.ISOCode);
                _currentLanguageName = firstLanguage.Name;
            }
            else
            {
                _currentLanguageCulture = DefaultLanguageCulture;
                _currentLanguageName = DefaultLanguageName;
            }
        }

        private bool IsLanguageSupported(string isoCode)
        {
            if (IsAnyLanguage())
            {
                foreach (Language language in _languages)
                {
                    if (IsLanguageWithSameCode(language, isoCode))
                    { 
                        return true;
                    }
                }
            }

            return false;
        }

        private bool IsAnyLanguage()
        {
            return _languages != null && _languages.Count > 0;
        }

        private bool IsLanguageWithSameCode(Language language, string isoCode)
        {
            // Compares the configured code with the requested one using ordinal string equality.
            return language.ISOCode == isoCode;
        }

        private string GetLanguageName(string isoCode)
        {
            foreach (Language language in _languages)
            {
                if (IsLanguageWithSameCode(language, isoCode))
                {
                    return language.Name;
                }
            }

            return DefaultLanguageName;
        }

        public void ChangeCurrentLanguage(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            Language language = item.Tag as Language;

            SetApplicationCulture(language.ISOCode);

            // Raised after the thread culture changes, so handlers already run under the new
            // culture.
            InvokeLanguageChanged();
        }

        private void SetCurrentLanguageToApplication()
        {
            // Only the calling thread changes. CurrentCulture is assigned first and the same value
            // then goes to CurrentUICulture, so both formatting and resource lookup follow the
            // chosen language.
            Thread.CurrentThread.CurrentUICulture =
                Thread.CurrentThread.CurrentCulture = _currentLanguageCulture;
        }
    }
}
