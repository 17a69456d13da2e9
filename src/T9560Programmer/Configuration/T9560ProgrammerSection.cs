/*
 * Reads the T9560Programmer section from the application configuration through
 * ConfigurationManager and caches it in a static field. Its Languages collection is the list that
 * LanguageManager works from.
 */
using System.Configuration;

namespace T9560Programmer.Configuration
{
    public class T9560ProgrammerSection : ConfigurationSection
    {
        private const string SectionKey = "T9560Programmer";

        private const string LanguagesKey = "Languages";

        private static T9560ProgrammerSection _currentConfiguration;

        public static T9560ProgrammerSection CurrentConfiguration
        {
            get
            {
                // The `as` cast gives null when the section is missing or has another type. The
                // cache then stays null, so each later read retries the lookup.
                if (_currentConfiguration == null)
                {
                    _currentConfiguration = ConfigurationManager.GetSection(SectionKey) as T9560ProgrammerSection;
                }

                return _currentConfiguration;
            }
        }

        [ConfigurationProperty(LanguagesKey, IsRequired = false)]
        public Languages Languages
        {
            get { return this[LanguagesKey] as Languages; }
        }
    }
}
