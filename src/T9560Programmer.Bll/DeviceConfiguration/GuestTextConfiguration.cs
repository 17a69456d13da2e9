/*
 * Holds the ten guest-text message settings, MSG1 to MSG9 and DEFMSG, each a message with a glow
 * mode. PocsagConfiguration uses the same setting names, so DeviceManager points the device at one
 * section before each operation, and the active section decides which properties these names fill.
 */
using RalmeDex.Programming.Attributes;

namespace T9560Programmer.Bll.DeviceConfiguration
{
    public class GuestTextConfiguration : T9560ConfigurationBase
    {
        [Programmable("MSG1")]
        public GuestTextMessageConfiguration Message1 { get; set; }
        [Programmable("MSG2")]
        public GuestTextMessageConfiguration Message2 { get; set; }
        [Programmable("MSG3")]
        public GuestTextMessageConfiguration Message3 { get; set; }
        [Programmable("MSG4")]
        public GuestTextMessageConfiguration Message4 { get; set; }
        [Programmable("MSG5")]
        public GuestTextMessageConfiguration Message5 { get; set; }
        [Programmable("MSG6")]
        public GuestTextMessageConfiguration Message6 { get; set; }
        [Programmable("MSG7")]
        public GuestTextMessageConfiguration Message7 { get; set; }
        [Programmable("MSG8")]
        public GuestTextMessageConfiguration Message8 { get; set; }
        [Programmable("MSG9")]
        public GuestTextMessageConfiguration Message9 { get; set; }
        [Programmable("DEFMSG")]
        public GuestTextMessageConfiguration DefaultMessage { get; set; }
    }
}
