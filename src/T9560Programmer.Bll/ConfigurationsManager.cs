/*
 * Owns the working ConfigurationContainer and loads it from, or saves it to, an encrypted XML file
 * through FileManager. The typed properties always read the current container, so after a
 * successful load they show the new data. Code that copied the Configurations reference, as
 * DeviceManager does, keeps the old object until it is handed this manager again through
 * SetConfiguration.
 */
using System.IO;
using RalmeDex.Programming;
using T9560Programmer.Bll.DeviceConfiguration;
using T9560Programmer.Bll.Enums;
using T9560Programmer.Bll.Files;

namespace T9560Programmer.Bll
{
    public class ConfigurationsManager
    {
        /// <summary>
        /// Replaced by a new instance on each successful load rather than filled in place.
        /// </summary>
        private ConfigurationContainer _configurations;
        private FileManager _fileManager;

        internal ConfigurationContainer Configurations
        {
            get { return _configurations; }
        }

        public PagerType PagerType
        {
            get { return _configurations.GlobalConfiguration.PagerType; }
            set { _configurations.GlobalConfiguration.PagerType = value; }
        }

        public OrionConfiguration OrionConfiguration
        {
            get { return _configurations.OrionConfiguration; }
        }

        public PocsagConfiguration PocsagConfiguration
        {
            get { return _configurations.PocsagConfiguration; }
        }

        public GuestTextConfiguration GuestTextConfiguration
        {
            get { return _configurations.GuestTextConfiguration; }
        }

        public GlobalConfiguration GlobalConfiguration
        {
            get { return _configurations.GlobalConfiguration; }
        }

        public ConfigurationsManager()
        {
            _fileManager = new FileManager(typeof(ConfigurationContainer));
            _configurations = new ConfigurationContainer();
        }

        public void SetDefaultRequiredValues()
        {
            // Only touches the current container; a later successful load replaces it with the
            // FirmwareType stored in the file.
            Configurations.GlobalConfiguration.FirmwareType = T9560Programmer.Bll.Enums.FirmwareType.EZTouch;
        }

        public bool TryLoadConfiguration(string file)
        {
            if (!File.Exists(file))
            {
                return false;
            }

            object data;
            var result = _fileManager.TryReadFile(file, out data);

            if (result)
            {
                // The cast holds because FileManager was built for ConfigurationContainer; when
                // the read fails, the previous container stays.
                _configurations = (ConfigurationContainer)data;
            }

            return result;
        }

        public bool TrySaveConfiguration(string file)
        {
            return _fileManager.TrySaveFile(file, _configurations);
        }
    }
}
