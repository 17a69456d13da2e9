/*
 * Binds the generic enum localizer to the EnumsLocalization resource manager, so every Bll enum
 * takes its name from one resource set.
 */
using Zenmetix.Libs.CyvaVel.Enums;

namespace T9560Programmer.Bll.Enums
{
    public class BllEnumsLocalizer<T> : EnumLocalizer<T>
    {
        public BllEnumsLocalizer()
            : base(EnumsLocalization.ResourceManager)
        {
        }
    }
}
