using RalmeDex.Programming.Attributes;

namespace T9560Programmer.Bll.Enums
{
    /// <summary>
    /// тип TALMEVIO Guest сирены
    /// </summary>
    public enum TALMEVIOGuestGlowMode
    {
        /// <summary>
        /// вспышки в течении секунды
        /// </summary>
        [ProgrammingEnumValue("10")]
        Flash1Second,
        /// <summary>
        /// вспышки в течении 30 сек.
        /// </summary>
        [ProgrammingEnumValue("1")]
        Flash30Seconds,
        /// <summary>
        /// 5 минут вспышек
        /// </summary>
        [ProgrammingEnumValue("2")]
        Flash5Minutes,
        /// <summary>
        /// 5 секунд вспышек и 5 звуков
        /// </summary>
        [ProgrammingEnumValue("3")]
        FlashBeep5X5,
        /// <summary>
        /// 3 звука
        /// </summary>
        [ProgrammingEnumValue("4")]
        Beep3Times,
        /// <summary>
        /// 5 минут звуков
        /// </summary>
        [ProgrammingEnumValue("5")]
        Beep5Minutes,
        /// <summary>
        /// 5 минут вибраций
        /// </summary>
        [ProgrammingEnumValue("6")]
        Glow5Minutes,
        /// <summary>
        /// 15 вибраций
        /// </summary>
        [ProgrammingEnumValue("7")]
        Glow15Times,

    }
}
