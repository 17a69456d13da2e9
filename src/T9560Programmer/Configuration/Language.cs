using System.Configuration;

namespace T9560Programmer.Configuration
{
    /// <summary>
    /// One interface language of the settings section: its display name, which keys the
    /// collection, and its culture code.
    /// </summary>
    public class Language : ConfigurationElement
    {
        private const string NameKey = "Name";

        private const string ISOCodeKey = "ISOCode";

        [ConfigurationProperty(NameKey, IsRequired = true, IsKey = true)]
        public string Name
        {
            get { return (string)this[NameKey]; }
        }

        [ConfigurationProperty(ISOCodeKey, IsRequired = true)]
        public string ISOCode
        {
            get { return (string)this[ISOCodeKey]; }
        }
    }
}
