using RalmeDex.Programming.Attributes;

namespace T9560Programmer.Bll.Enums
{
    /// <summary>
    /// тип сирены
    /// </summary>
    public enum PagerType
    {
        /// <summary>
        /// traditional orion pager
        /// </summary>
        Orion = 998,

        /// <summary>
        /// POCSAG pager
        /// </summary>
        POCSAG = 997,

        /// <summary>
        /// GuestText pager
        /// </summary>
        GuestText = 995,

        /// <summary>
        /// TALMEVIO Guest pager
        /// </summary>
        TALMEVIOGuest = 996,

        /// <summary>
        /// TALMEVIO Staff pager
        /// </summary>
        TALMEVIOStaff = 999,
    }
}
