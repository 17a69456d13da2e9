/*
 * Holds ten plain string settings, 3DIG1 to 3DIG9 and DEF3DIG, which DeviceManager reparses and
 * programs as one section. Unlike the message sections, these values pass to and from the device
 * as whole strings, with no message-and-mode packing.
 */
using RalmeDex.Programming.Attributes;

namespace T9560Programmer.Bll.DeviceConfiguration
{
    public class OrionConfiguration : T9560ConfigurationBase
    {
        [Programmable("3DIG1")]
        public string Orion1 { get; set; }
        [Programmable("3DIG2")]
        public string Orion2 { get; set; }
        [Programmable("3DIG3")]
        public string Orion3 { get; set; }
        [Programmable("3DIG4")]
        public string Orion4 { get; set; }
        [Programmable("3DIG5")]
        public string Orion5 { get; set; }
        [Programmable("3DIG6")]
        public string Orion6 { get; set; }
        [Programmable("3DIG7")]
        public string Orion7 { get; set; }
        [Programmable("3DIG8")]
        public string Orion8 { get; set; }
        [Programmable("3DIG9")]
        public string Orion9 { get; set; }
        [Programmable("DEF3DIG")]
        public string DefaultOrion { get; set; }
    }
}
