/*
 * Groups the global, Orion, POCSAG and Guest Text settings in one object, each exposed as a
 * read-write property over its own backing field. The constructor fills all four with new
 * instances, so every getter returns an object until a caller assigns null through a setter.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace T9560Programmer.Bll.DeviceConfiguration
{
    /// <summary>
    /// контейнер конфигурации
    /// </summary>
    public class ConfigurationContainer
    {
        private GlobalConfiguration _globalConfiguration;
        /// <summary>
        /// конфигурация глобальных параметров
        /// </summary>
        public GlobalConfiguration GlobalConfiguration
        {
            get { return _globalConfiguration; }
            // The value is stored as given, with no null check, replacing the whole global
            // settings object.
            set { _globalConfiguration = value; }
        }

        private OrionConfiguration _orionConfiguration;
        /// <summary>
        /// конфигурация параметров для протокола Orion
        /// </summary>
        public OrionConfiguration OrionConfiguration
        {
            get { return _orionConfiguration; }
            set { _orionConfiguration = value; }
        }

        private PocsagConfiguration _pocsagConfiguration;
        /// <summary>
        /// конфигурация параметров для протокола POCSAG
        /// </summary>
        public PocsagConfiguration PocsagConfiguration
        {
            get { return _pocsagConfiguration; }
            set { _pocsagConfiguration = value; }
        }

        private GuestTextConfiguration _guestTextConfiguration;
        /// <summary>
        /// конфигурация для Guest Text
        /// </summary>
        public GuestTextConfiguration GuestTextConfiguration
        {
            get { return _guestTextConfiguration; }
            set { _guestTextConfiguration = value; }
        }

        /// <summary>
        /// конструктор
        /// </summary>
        public ConfigurationContainer()
        {
            // All four sub-configurations are created here in no required order, so the getters
            // have an object to return before any setter runs.
            _globalConfiguration = new GlobalConfiguration();
            _guestTextConfiguration = new GuestTextConfiguration();
            _orionConfiguration = new OrionConfiguration();
            _pocsagConfiguration = new PocsagConfiguration();
        }

    }
}
