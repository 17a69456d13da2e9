using RalmeDex.Programming.Attributes;
using RalmeDex.Programming.Processors;
using Zenmetix.Libs.ObtaLia;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using System.Linq;
using System.Reflection;

namespace RalmeDex.Programming
{
    /// <summary>   a device configuration base class  {T could be subclassed}.
    /// </summary>
    public class ConfigurationBase
    {
        /// <summary>   The default setting value write separator.
        /// </summary>
        private const string DefaultSettingValueWriteSeparator = ",";
        /// <summary>   The default setting value read separator.
        /// </summary>
        private const string DefaultSettingValueReadSeparator = ":";
        /// <summary>   The default get configuration command.
        /// </summary>
        private const string DefaultGetConfigurationCommand = "CONFIG";
        /// <summary>   The default result prefix.
        /// </summary>
        private const string DefaultResultPrefix = ">";
        /// <summary>   The default success code.
        /// </summary>
        private const string DefaultSuccessCode = "0";
        /// <summary>   The default operation timeout.
        /// </summary>
        private const int DefaultOperationTimeout = 5 * 1000;
        /// <summary>   The default end of line.
        /// </summary>
        private const string DefaultEndOfLine = "\r";
        /// <summary>   The default programming tries count.
        /// </summary>
        private const int DefaultProgrammingTriesCount = 3;
        /// <summary>   The default read configuration tries count.
        /// </summary>
        private const int DefaultReadConfigTriesCount = 3;
        /// <summary>   The default serial port baud rate.
        /// </summary>
        private const int DefaultSerialPortBaudRate = 9600;
        /// <summary>   The default serial port data bits.
        /// </summary>
        private const int DefaultSerialPortDataBits = 8;
        /// <summary>   The default serial port parity.
        /// </summary>
        private const Parity DefaultSerialPortParity = Parity.None;
        /// <summary>   The default serial port stop bits.
        /// </summary>
        private const StopBits DefaultSerialPortStopBits = StopBits.One;
        /// <summary>   The default find device timeout.
        /// </summary>
        private const int DefaultFindDeviceTimeout = 1 * 1000;
        /// <summary>   The default programming command interval.
        /// </summary>
        private const int DefaultProgrammingCommandInterval = 300;
        /// <summary>   The default programming command retry count.
        /// </summary>
        private const int DefaultProgrammingCommandRetryCount = 3;
        /// <summary>   The programming property template.
        /// </summary>
        private const string ProgrammingPropertyTemplate = "{0}{2}{1}";

        /// <summary>   Gets the {programming data}.
        /// </summary>
        /// <returns>   The programming data.</returns>
        internal List<string> GetProgrammingData()
        {
            var pairs = GetProgrammablePropertiesValues();
            List<string> lines = new List<string>();
            var writeSeparator = GetSettingValueWriteSeparator();
            foreach (var pair in pairs) {
                // Template puts the separator between name and value: "Volume" with 5 and ","
                // gives "Volume,5".
                lines.Add(String.Format(ProgrammingPropertyTemplate, pair.Key, pair.Value, writeSeparator));
            }
            return lines;
        }

        /// <summary>   The _programmable properties.
        /// </summary>
        private IEnumerable<PropertyInfo> _programmableProperties;

        /// <summary>   Gets the programmable properties.
        /// </summary>
        /// <returns>   The programmable properties.</returns>
        private IEnumerable<PropertyInfo> GetProgrammableProperties()
        {
            // Built lazily once per instance; the LINQ query is deferred and runs again on each
            // enumeration.
            if (_programmableProperties == null) {
                PropertyInfo[] properties = this.GetType().GetProperties();
                _programmableProperties = properties.Where(prop => prop.IsDefined(typeof(ProgrammableAttribute)));
            }
            return _programmableProperties;
        }

        /// <summary>   Gets the _programmable properties for the setting name.
        /// </summary>
        /// <param name="attributeSettingName"> Name of the setting attribute.</param>
        /// <returns>   The _programmable properties for the setting name.</returns>
        private PropertyInfo GetProgrammablePropertyForSettingName(string attributeSettingName)
        {
            var programmableProperties = GetProgrammableProperties();
            if (programmableProperties != null && programmableProperties.Count() > 0) {
                // Matches SettingName only, never ProgramSettingName, and with duplicates the
                // first property in reflection order wins.
                var matches =
                    programmableProperties.Where(prop => ((ProgrammableAttribute) Attribute.GetCustomAttribute(prop, typeof(ProgrammableAttribute))).SettingName == attributeSettingName);
                if (matches != null && matches.Count() > 0) {
                    return matches.First();
                }
            }
            return null;
        }

        /// <summary>   Gets the _programmable properties values.
        /// </summary>
        /// <returns>   The _programmable properties values.</returns>
        private Dictionary<string, object> GetProgrammablePropertiesValues()
        {
            Dictionary<string, object> progamingPropertyNameValuePairs = new Dictionary<string, object>();

            var programmableProperties = GetProgrammableProperties();
            foreach (var programmableProperty in programmableProperties) {
                PropertyProcessor propertyProcessor = new PropertyProcessor(programmableProperty);
                // Read-only or null-valued properties produce no programming line.
                if (!propertyProcessor.IsReadOnly()) {
                    var result = propertyProcessor.GetProgrammingValue(this);
                    bool resultHasValue = result != null;
                    if (resultHasValue) {
                        var progammingPropertyName = propertyProcessor.GetProgrammingPropertyName();
                        // Add throws when two properties map to the same programming name.
                        progamingPropertyNameValuePairs.Add(progammingPropertyName, result);
                    }
                }
            }
            return progamingPropertyNameValuePairs;
        }

        /// <summary>   Sets the programmable properties value.
        /// </summary>
        /// <param name="programmingData">  Information describing the programming.</param>
        internal void SetProgrammablePropertiesValue(params string[] programmingData)
        {
            bool hasProgrammingData = programmingData != null && programmingData.Length > 0;
            if (!hasProgrammingData) {
                return;
            }
            var parsedProgrammingData = ParseProgrammingData(programmingData);
            PropertyProcessor propertyProcessor;

            foreach (var pair in parsedProgrammingData) {
                var propertyInfo = GetProgrammablePropertyForSettingName(pair.Key);
                bool supportedSetting = propertyInfo != null;
                if (supportedSetting) {
                    propertyProcessor = new PropertyProcessor(propertyInfo);
                    // A value that fails to parse is set as null, which throws for properties of
                    // non-nullable value types.
                    propertyProcessor.SetSetting(pair.Value, this);
                }
                else {
                    // Unknown settings are logged and skipped, so devices may send extra lines.
                    ZenmetixLogger.Warn(string.Format("unsupported setting:{0}", pair.Key));
                }
            }
        }

        /// <summary>   Parses the programming data.
        /// </summary>
        /// <param name="programmingData">  Information describing the programming.</param>
        /// <returns>   A Dictionary&lt;string,string&gt;</returns>
        private Dictionary<string, string> ParseProgrammingData(string[] programmingData)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            foreach (var receivedLine in programmingData) {
                if (!String.IsNullOrEmpty(receivedLine)) {
                    //find settings value read separator
                    var index = receivedLine.IndexOf(GetSettingValueReadSeparator());
                    // A line with no separator, or one starting with it, is rejected and skipped.
                    bool badSetting = index <= 0;
                    if (badSetting) {
                        ZenmetixLogger.Error(string.Format("Invalid proprty data! {0}", receivedLine));
                        continue;
                    }

                    var settingName = receivedLine.Substring(0, index);
                    var settingValueLength = receivedLine.Length - index;
                    // Everything after the first separator is the value: "Mode:A:B" gives name
                    // "Mode", value "A:B"; "Mode:" gives an empty value.
                    var settingValue = receivedLine.Substring(index + 1, settingValueLength - 1);

                    // A setting name repeated within one batch throws from the dictionary.
                    data.Add(settingName, settingValue);
                }
            }
            return data;
        }

        /// <summary>   Gets get configuration command.
        /// </summary>
        /// <returns>   The get configuration command.</returns>
        internal string GetGetConfigurationCommand()
        {
            // Not virtual, so derived configurations cannot change the request command.
            return DefaultGetConfigurationCommand;
        }

        #region Modifiable members

        /// <summary>   Gets setting value write separator.
        /// </summary>
        /// <returns>   The setting value write separator.</returns>
        public virtual string GetSettingValueWriteSeparator()
        {
            return DefaultSettingValueWriteSeparator;
        }

        /// <summary>   Gets setting value read separator.
        /// </summary>
        /// <returns>   The setting value read separator.</returns>
        public virtual string GetSettingValueReadSeparator()
        {
            return DefaultSettingValueReadSeparator;
        }

        /// <summary>   Gets result prefix.
        /// </summary>
        /// <returns>   The result prefix.</returns>
        public virtual string GetResultPrefix()
        {
            return DefaultResultPrefix;
        }

        /// <summary>   Gets success code.
        /// </summary>
        /// <returns>   The success code.</returns>
        public virtual string GetSuccessCode()
        {
            return DefaultSuccessCode;
        }

        /// <summary>   Gets operation timeout.
        /// </summary>
        /// <returns>   The operation timeout.</returns>
        public virtual int GetOperationTimeout()
        {
            return DefaultOperationTimeout;
        }

        /// <summary>   Gets readed end of line used to separate readed lines.
        /// </summary>
        /// <returns>   The readed end of line.</returns>
        public virtual string GetReadEndOfLine()
        {
            // Only the trailing characters are removed; SerialPort.ReadLine splits lines by its
            // own NewLine, which this class never changes.
            return DefaultEndOfLine;
        }

        /// <summary>   Gets write end of line used to separate programming lines.
        /// </summary>
        /// <returns>   The write end of line.</returns>
        public virtual string GetWriteEndOfLine()
        {
            return DefaultEndOfLine;
        }

        /// <summary>   Gets programming tries count.
        /// </summary>
        /// <returns>   The programming tries count.</returns>
        public virtual int GetProgrammingTriesCount()
        {
            return DefaultProgrammingTriesCount;
        }

        /// <summary>   Gets read configuration tries count.
        /// </summary>
        /// <returns>   The read configuration tries count.</returns>
        public virtual int GetReadConfigTriesCount()
        {
            return DefaultReadConfigTriesCount;
        }

        /// <summary>   Gets the find device timeout.
        /// </summary>
        /// <returns>   The find device timeout.</returns>
        public virtual int GetFindDeviceTimeout()
        {
            // Used only while probing ports, so it is kept shorter than the operation timeout.
            return DefaultFindDeviceTimeout;
        }

        /// <summary>   Gets serial port baud rate.
        /// </summary>
        /// <returns>   The serial port baud rate.</returns>
        public virtual int GetSerialPortBaudRate()
        {
            return DefaultSerialPortBaudRate;
        }

        /// <summary>   Gets serial port data bits.
        /// </summary>
        /// <returns>   The serial port data bits.</returns>
        public virtual int GetSerialPortDataBits()
        {
            return DefaultSerialPortDataBits;
        }

        /// <summary>   Gets serial port parity.
        /// </summary>
        /// <returns>   The serial port parity.</returns>
        public virtual Parity GetSerialPortParity()
        {
            return DefaultSerialPortParity;
        }

        /// <summary>   Gets serial port stop bits.
        /// </summary>
        /// <returns>   The serial port stop bits.</returns>
        public virtual StopBits GetSerialPortStopBits()
        {
            return DefaultSerialPortStopBits;
        }

        /// <summary>   Gets the programming command interval.
        /// </summary>
        /// <returns>   The programming command interval.</returns>
        public virtual int GetProgrammingCommandInterval()
        {
            // Milliseconds slept before each programming command send.
            return DefaultProgrammingCommandInterval;
        }
        /// <summary>   Gets the programming command retry count.
        /// </summary>
        /// <returns>   The programming command retry count.</returns>
        public virtual int GetProgrammingCommandRetryCount()
        {
            return DefaultProgrammingCommandRetryCount;
        }

        #endregion
    }
}
