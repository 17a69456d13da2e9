using RalmeDex.Programming.Attributes;

namespace T9560Programmer.Bll.Enums
{
    /// <summary>
    /// вариант вибросигнала для Guest Text
    /// </summary>
    public enum GuestTextGlowMode
    {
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
        /// один виброимпульс, одна вспышка
        /// </summary>
        [ProgrammingEnumValue("B1b2")]
        VibeOnceGlowOnce,

        /// <summary>
        /// два виброимпульса, две вспышки
        /// </summary>
        [ProgrammingEnumValue("B2b2")]
        VibeTwiceGlowTwice,

        /// <summary>
        /// три виброимпульса, три вспышки
        /// </summary>
        [ProgrammingEnumValue("B3b2")]
        VibeThreeTimesGlowThreeTimes,

        /// <summary>
        /// пятнадцать вспышек
        /// </summary>
        [ProgrammingEnumValue("G15g3")]
        VibeGlow15Times,

        /// <summary>
        /// пять минут вспышек
        /// </summary>
        [ProgrammingEnumValue("G39g3")]
        VibeGlow5Minutes,

    }
}
