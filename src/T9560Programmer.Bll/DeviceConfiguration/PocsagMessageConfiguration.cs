/*
 * Supplies MessageConfigurationBase with the PocsagVibeMode enum. KeyPad counts as no mode, so a
 * message with that mode is written without a separator, and a setting without a mode reads back
 * as KeyPad.
 */
using System;
using T9560Programmer.Bll.Enums;

namespace T9560Programmer.Bll.DeviceConfiguration
{
    public class PocsagMessageConfiguration : MessageConfigurationBase
    {
        public PocsagVibeMode Mode { get; set; }
        
        public override Enum GetMode()
        {
            return Mode;
        }

        public override void SetMode(Enum mode)
        {
            Mode = (PocsagVibeMode)mode;
        }

        protected override Type GetModeType()
        {
            return typeof(PocsagVibeMode);
        }

        protected override Enum GetEmptyModeValue()
        {
            return PocsagVibeMode.KeyPad;
        }
    }
}
