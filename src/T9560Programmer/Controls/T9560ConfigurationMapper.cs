/*
 * Reads and writes the numbered settings of a device configuration by reflection, turning each row
 * key into a property name. Key 0 names the default property and keys 1-9 name the prefix plus the
 * number. For example, Orion key 3 becomes "Orion3" and message key 0 becomes "DefaultMessage".
 * POCSAG and GuestText use the same names and differ only in the type the values are cast to, so
 * the configuration must hold that type under those names.
 */
using System.Collections.Generic;
using System.Reflection;
using T9560Programmer.Bll.DeviceConfiguration;

namespace T9560Programmer.Controls
{
    /// <summary>
    /// Maps the configuration controls' rows to a configuration and back: key 0 is the default
    /// setting, keys 1-9 the numbered ones.
    /// </summary>
    public class T9560ConfigurationMapper
    {
        /// <summary>
        /// The ten keys are 0 for the default setting and 1-9 for the numbered ones.
        /// </summary>
        private const int NumberedSettingsCount = 9;
        private const string DefaultOrionName = "DefaultOrion";
        private const string OrionNamePrefix = "Orion";
        private const string DefaultMessageName = "DefaultMessage";
        private const string MessageNamePrefix = "Message";

        private readonly T9560ConfigurationBase _configuration;

        public T9560ConfigurationMapper(T9560ConfigurationBase configuration)
        {
            _configuration = configuration;
        }

        public Dictionary<int, string> GetOrionSettings()
        {
            return this.GetSettings<string>(DefaultOrionName, OrionNamePrefix);
        }

        public void SetOrionSettings(Dictionary<int, string> settings)
        {
            this.SetSettings(settings, DefaultOrionName, OrionNamePrefix);
        }

        public Dictionary<int, PocsagMessageConfiguration> GetPocsagSettings()
        {
            return this.GetSettings<PocsagMessageConfiguration>(DefaultMessageName, MessageNamePrefix);
        }

        public void SetPocsagSettings(Dictionary<int, PocsagMessageConfiguration> settings)
        {
            this.SetSettings(settings, DefaultMessageName, MessageNamePrefix);
        }

        public Dictionary<int, GuestTextMessageConfiguration> GetGuestTextSettings()
        {
            return this.GetSettings<GuestTextMessageConfiguration>(DefaultMessageName, MessageNamePrefix);
        }

        public void SetGuestTextSettings(Dictionary<int, GuestTextMessageConfiguration> settings)
        {
            this.SetSettings(settings, DefaultMessageName, MessageNamePrefix);
        }

        private Dictionary<int, T> GetSettings<T>(string defaultName, string namePrefix)
        {
            var result = new Dictionary<int, T>();
            // The bound is inclusive, so the loop reads 10 properties.
            for (int i = 0; i <= NumberedSettingsCount; i++)
            {
                // The cast throws if the property holds some other type. A null value is returned
                // as null.
                result.Add(i, (T)this.GetProperty(i, defaultName, namePrefix).GetValue(_configuration, null));
            }
            return result;
        }

        private void SetSettings<T>(Dictionary<int, T> settings, string defaultName, string namePrefix)
        {
            // Only the keys that are given get written, and all other properties keep their
            // values. A key whose name matches no property makes GetProperty return null, and
            // SetValue is then called on null.
            foreach (var setting in settings)
            {
                this.GetProperty(setting.Key, defaultName, namePrefix).SetValue(_configuration, setting.Value, null);
            }
        }

        private PropertyInfo GetProperty(int key, string defaultName, string namePrefix)
        {
            // GetType returns the runtime type, so properties declared on a derived configuration
            // class are found as well.
            return _configuration.GetType().GetProperty(key == 0 ? defaultName : namePrefix + key);
        }
    }
}
