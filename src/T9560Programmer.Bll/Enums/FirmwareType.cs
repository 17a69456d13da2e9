using RalmeDex.Programming.Attributes;

namespace T9560Programmer.Bll.Enums
{
    /// <summary>
    /// тип прошивки
    /// </summary>
    public enum FirmwareType
    {
        /// <summary>
        /// multitouch
        /// </summary>
        MultiTouch = 2,

        /// <summary>
        /// eztouch
        /// </summary>
        EZTouch = 3,
    }
}
