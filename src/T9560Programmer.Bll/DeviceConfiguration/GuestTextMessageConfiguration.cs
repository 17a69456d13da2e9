/*
 * Supplies MessageConfigurationBase with the GuestTextGlowMode enum. KeyPad counts as no mode, so
 * a message with that mode is written without a separator, and a setting without a mode reads back
 * as KeyPad.
 */
using System;
using T9560Programmer.Bll.Enums;

namespace T9560Programmer.Bll.DeviceConfiguration
{
    public class GuestTextMessageConfiguration : MessageConfigurationBase
    {
        public GuestTextGlowMode Mode { get; set; }

        public override Enum GetMode()
        {
            return Mode;
        }

        public override void SetMode(Enum mode)
        {
            Mode = (GuestTextGlowMode)mode;
        }

        protected override Type GetModeType()
        {
            return typeof(GuestTextGlowMode);
        }

        protected override Enum GetEmptyModeValue()
        {
            return GuestTextGlowMode.KeyPad;
        }
    }
}
