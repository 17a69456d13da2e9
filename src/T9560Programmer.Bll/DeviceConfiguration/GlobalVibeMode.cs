/*
 * GetParseType maps Guest Text pagers to GuestTextGlowMode and every other pager type, Orion and
 * TALMEVIO included, to PocsagVibeMode. GetName chooses the localizer from the runtime type of the
 * stored value.
 */
using System;
using System.Xml.Serialization;
using T9560Programmer.Bll.Enums;

namespace T9560Programmer.Bll.DeviceConfiguration
{
    public class GlobalVibeMode : GlobalModeBase
    {
        /// <summary>
        /// returns name of mode
        /// </summary>
        /// <returns>name of mode</returns>
        public override string GetName()
        {
            // When no value is set, the name is an empty string rather than an error.
            if (IsValue() == false)
            {
                return string.Empty;
            }

            // Any value that is not a GuestTextGlowMode goes to the POCSAG localizer.
            if (_value.GetType() == typeof(GuestTextGlowMode))
            {
                return new BllEnumsLocalizer<GuestTextGlowMode>().GetLocalizedName(_value);
            }
            else
            {
                return new BllEnumsLocalizer<PocsagVibeMode>().GetLocalizedName(_value);
            }
        }

        protected override Type GetParseType(PagerType pagerType)
        {
            if (pagerType == PagerType.GuestText)
            {
                return typeof(GuestTextGlowMode);
            }
            else
            {
                return typeof(PocsagVibeMode);
            }

        }
    }
}
