/*
 * Wraps the found device and moves each section of a shared ConfigurationContainer to or from it.
 * Each operation first points the device at one section with SetConfiguration and then reads,
 * reparses or programs, so the device works on one section at a time. A device must be found with
 * TryFindDevice before any call other than IsDeviceActive, because the other calls use _device
 * without a null check.
 */
using System;
using System.Collections.Generic;
using T9560Programmer.Bll.DeviceConfiguration;
using RalmeDex.Programming;
using T9560Programmer.Bll.Configuration;
using T9560Programmer.Bll.Enums;

namespace T9560Programmer.Bll
{
    public class DeviceManager
    {
        public enum OperationType
        {
            Read, 
            ReadGlobal,
            ProgramBase,
            ProgramOrion,
            ProgramPocsag,
            ProgramGuestText
        }

        private Device<T9560ConfigurationBase> _device;
        /// <summary>
        /// This is the same object ConfigurationsManager holds. After that manager loads a file,
        /// SetConfiguration must be called again for this class to see the new container.
        /// </summary>
        private ConfigurationContainer _configurations;

        public string Version
        {
            // Filled only once the global section has been read from the device.
            get { return _configurations.GlobalConfiguration.FirmwareVersion; }
        }

        public FirmwareType FirmwareType
        {
            get { return _configurations.GlobalConfiguration.FirmwareType; }
        }

        public DeviceManager(ConfigurationsManager configurationManager)
        {
            _configurations = configurationManager.Configurations;
        }

        public void SetConfiguration(ConfigurationsManager configurationManager)
        {
            _configurations = configurationManager.Configurations;
        }

        public bool IsDeviceActive()
        {
            return _device != null && _device.IsActive();
        }

        public bool TryFindDevice()
        {
            // Replaces any earlier device; a null result makes IsDeviceActive return false.
            _device = Device<T9560ConfigurationBase>.FindDevice();
            return _device != null;
        }

        public bool TryReadConfigurations()
        {
            // The global section is the only one read with TryReadConfiguration; the others are
            // reparsed, each after the device is switched to it. If the global read fails, the
            // other sections stay as they were.
            if (!TryReadGlobalConfiguration())
            {
                return false;
            }

            ReparseConfiguration(_configurations.OrionConfiguration);
            ReparseConfiguration(_configurations.PocsagConfiguration);
            ReparseConfiguration(_configurations.GuestTextConfiguration);

            return true;
        }

        public List<string> GetBufferedConfiguration()
        {
            return _device.GetBufferedConfiguration();
        }

        public bool TryReadConfigurationToBuffer()
        {
            return _device.TryReadConfigurationToBuffer();
        }

        public bool TryReadGlobalConfiguration()
        {
            _device.SetConfiguration(_configurations.GlobalConfiguration);
            return _device.TryReadConfiguration();
        }

        private void ReparseConfiguration(T9560ConfigurationBase configuration)
        {
            _device.SetConfiguration(configuration);
            _device.ReparseLastReadedConfiguration();
        }

        public bool TryProgramBase()
        {
            _device.SetConfiguration(_configurations.GlobalConfiguration);
            return DoTryProgram();
        }

        public bool TryProgramOrion()
        {
            _device.SetConfiguration(_configurations.OrionConfiguration);
            return DoTryProgram();
        }

        public bool TryProgramPocsag()
        {
            _device.SetConfiguration(_configurations.PocsagConfiguration);
            return DoTryProgram();
        }

        public bool TryProgramGuestText()
        {
            _device.SetConfiguration(_configurations.GuestTextConfiguration);
            return DoTryProgram();
        }

        private bool DoTryProgram()
        {
            return _device.TryProgram();
        }
    }
}
