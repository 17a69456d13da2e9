/*
 * Holds the ten POCSAG message settings, MSG1 to MSG9 and DEFMSG, each a message with a vibe mode.
 * GuestTextConfiguration shares these setting names, so only the section DeviceManager has set on
 * the device receives them. The shared names are also why a read fills this section by reparsing
 * rather than through a separate read.
 */
using RalmeDex.Programming.Attributes;

namespace T9560Programmer.Bll.DeviceConfiguration
{
    public class PocsagConfiguration : T9560ConfigurationBase
    {
        [Programmable("MSG1")]
        public PocsagMessageConfiguration Message1 { get; set; }
        [Programmable("MSG2")]
        public PocsagMessageConfiguration Message2 { get; set; }
        [Programmable("MSG3")]
        public PocsagMessageConfiguration Message3 { get; set; }
        [Programmable("MSG4")]
        public PocsagMessageConfiguration Message4 { get; set; }
        [Programmable("MSG5")]
        public PocsagMessageConfiguration Message5 { get; set; }
        [Programmable("MSG6")]
        public PocsagMessageConfiguration Message6 { get; set; }
        [Programmable("MSG7")]
        public PocsagMessageConfiguration Message7 { get; set; }
        [Programmable("MSG8")]
        public PocsagMessageConfiguration Message8 { get; set; }
        [Programmable("MSG9")]
        public PocsagMessageConfiguration Message9 { get; set; }
        [Programmable("DEFMSG")]
        public PocsagMessageConfiguration DefaultMessage { get; set; }
    }
}
