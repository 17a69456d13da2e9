/*
 * Reads a configuration section's list of Language elements, keyed by their Name, and gives back
 * the one listed first.
 */
using JetBrains.Annotations;
using System.Configuration;

namespace T9560Programmer.Configuration
{
    [ConfigurationCollection(typeof(Language))]
    public class Languages : ConfigurationElementCollection
    {
        /// <summary>
        /// With BasicMap, the child elements are written directly as Language tags rather than as
        /// add, remove and clear entries.
        /// </summary>
        protected override string ElementName { get { return ElementTagName; } }

        private const int FirstLanguageIndex = 0;
        private const string ElementTagName = "Language";

        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        public Language GetFirstLanguage()
        {
            // Index 0 is the first element in the order it was read from configuration.
            return (Language) (BaseGet(FirstLanguageIndex));
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new Language();
        }

        [NotNull]
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((Language)element).Name;
        }
    }
}
