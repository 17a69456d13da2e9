using RalmeDex.Programming.Attributes;

namespace T9560Programmer.Bll.Enums
{
    /// <summary>
    /// вариант вибросигнала для POCSAG
    /// </summary>
    public enum PocsagVibeMode
    {
        /// <summary>
        /// Default maps to an empty code while KeyPad maps to null, so code that reads these values
        /// must keep the two apart. Members appear without explicit numbers, so inserting or
        /// reordering them shifts the underlying integers of those that follow.
        /// </summary>
        [ProgrammingEnumValue("")]
        Default,

        /// <summary>
        /// клавиатура вибрации
        /// </summary>
        [ProgrammingEnumValue(null)]
        KeyPad,

        /// <summary>
        /// один виброимпульс
        /// </summary>
        [ProgrammingEnumValue("Vv5Y1")]
        VibeOnce,
        /// <summary>
        /// два виброимпуса
        /// </summary>
        [ProgrammingEnumValue("Vv5Y2")]
        VibeTwice,
        /// <summary>
        /// три виброимпуса
        /// </summary>
        [ProgrammingEnumValue("Vv5Y3")]
        VibeThreeTimes,

        /// <summary>
        /// один виброимпульс, один звуковой сигнал
        /// </summary>
        [ProgrammingEnumValue("B1b2")]
        VibeOnceBeepOnce,
        /// <summary>
        /// два виброимпульса, два звуковых сигнала
        /// </summary>
        [ProgrammingEnumValue("B2b2")]
        VibeTwiceBeepTwice,
        /// <summary>
        /// три виброимпульса, три звуковых сигнала
        /// </summary>
        [ProgrammingEnumValue("B3b2")]
        VibeThreeTimesBeepThreeTimes,
    }
}
