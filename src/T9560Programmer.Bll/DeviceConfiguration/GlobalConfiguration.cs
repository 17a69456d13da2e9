/*
 * Maps the device's global settings to properties by their Programmable setting names. Every
 * property except PagerType is marked read-only, and FirmwareType and PagerType carry EnumToInt.
 */
using RalmeDex.Programming;
using RalmeDex.Programming.Attributes;
using T9560Programmer.Bll.Enums;

namespace T9560Programmer.Bll.DeviceConfiguration
{
    public class GlobalConfiguration : T9560ConfigurationBase
    {
        [Programmable("ID", ReadOnly = true)]
        public string Id { get; set; }

        [Programmable("KEYPAD", ReadOnly = true, ProgramSettingName = "KEYPAD", EnumToInt = true)]
        public FirmwareType FirmwareType { get; set; }

        [Programmable("Version", ReadOnly = true)]
        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Parsed by GlobalGlowMode, which picks the guest or staff enum from PagerType.
        /// </summary>
        [Programmable("MODE", ReadOnly = true)]
        public GlobalGlowMode GlowMode { get; set; }

        [Programmable("VIBE", ReadOnly = true)]
        public GlobalVibeMode VibeMode { get; set; }

        [Programmable("TYPE", EnumToInt = true)]
        public PagerType PagerType { get; set; }
    }
}
