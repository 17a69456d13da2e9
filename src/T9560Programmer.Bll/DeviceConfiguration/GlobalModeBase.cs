/*
 * Parses a global mode setting whose enum type depends on the pager type, and names the parsed
 * value through the localizer. GlobalGlowMode picks the guest glow enum for TALMEVIOGuest pagers
 * and the staff enum for every other type.
 */
using T9560Programmer.Bll.Enums;
using RalmeDex.Programming;
using System;

namespace T9560Programmer.Bll.DeviceConfiguration
{
    public abstract class GlobalModeBase : ProgrammingComplexType
    {
        protected Enum _value;

        public abstract string GetName();

        public override string GetProgrammingValue(object container)
        {
            return null;
        }

        protected abstract Type GetParseType(PagerType pagerType);

        public override void SetValue(string settingValue, object container)
        {
            // The container must be a GlobalConfiguration or the cast throws; PagerType is read as
            // it stands at this call, so its value decides which enum the text is parsed into.
            Type parseEnum = GetParseType(((GlobalConfiguration)container).PagerType);
            _value = (Enum)GetEnumValueForProgrammingValue(settingValue, parseEnum);

        }

        protected bool IsValue()
        {
            return _value != null;
        }
    }

    public class GlobalGlowMode : GlobalModeBase
    {
        public override string GetName()
        {
            if (!IsValue())
            {
                return string.Empty;
            }

            // The stored value's own enum type picks the localizer, not the current PagerType, so
            // the name still matches the value if PagerType changes later.
            if (_value.GetType() == typeof(TALMEVIOGuestGlowMode))
            {
                return new BllEnumsLocalizer<TALMEVIOGuestGlowMode>().GetLocalizedName(_value);
            }

            return new BllEnumsLocalizer<TALMEVIOStaffGlowMode>().GetLocalizedName(_value);
        }

        protected override Type GetParseType(PagerType pagerType)
        {
            if (pagerType == PagerType.TALMEVIOGuest)
            {
                return typeof(TALMEVIOGuestGlowMode);
            }

            return typeof(TALMEVIOStaffGlowMode);
        }
    }
}
