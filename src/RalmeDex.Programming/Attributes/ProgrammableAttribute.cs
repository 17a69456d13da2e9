/*
 * Marks a configuration property for reflection-based reading from and programming of the device;
 * ReadOnly properties are read but never written, and EnumToInt exchanges enum values as integers.
 */
using System;

namespace RalmeDex.Programming.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ProgrammableAttribute : Attribute
    {
        private string _settingName;

        public ProgrammableAttribute(string settingName)
        {
            _settingName = settingName;
        }

        public string SettingName
        {
            get
            {
                return _settingName;
            }
        }

        public bool ReadOnly
        {
            get;
            set;
        }

        public bool EnumToInt
        {
            get;
            set;
        }

        /// <summary>
        /// If non-empty, this is written instead of SettingName; reading still matches SettingName.
        /// </summary>
        public string ProgramSettingName
        {
            get;
            set;
        }
    }
}
