using RalmeDex.Programming.Attributes;

namespace T9560Programmer.Bll.Enums
{
    /// <summary>
    /// тип TALMEVIO Staff сирены
    /// </summary>
    public enum TALMEVIOStaffGlowMode
    {
        /// <summary>
        /// 1 вибр.
        /// </summary>
        [ProgrammingEnumValue("10")]
        VibeOnce,
        /// <summary>
        /// 2 вибр.
        /// </summary>
        [ProgrammingEnumValue("1")]
        VibeTwice,
        /// <summary>
        /// 3 вибр.
        /// </summary>
        [ProgrammingEnumValue("2")]
        VibeThreeTimes,

        /// <summary>
        /// 1 вибр. 1 звук.
        /// </summary>
        [ProgrammingEnumValue("11")]
        VibeBeepOnce,
        /// <summary>
        /// 2 вибр. 2 звука.
        /// </summary>
        [ProgrammingEnumValue("12")]
        VibeBeepTwice,
        /// <summary>
        /// 3 вибр. 3 звука.
        /// </summary>
        [ProgrammingEnumValue("13")]
        VibeBeepThreeTimes,
    }
}
