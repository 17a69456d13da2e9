/*
 * Tags an enum member with the string exchanged with the device; untagged members are written by
 * their name, and an unmatched incoming string yields null.
 */
using System;

namespace RalmeDex.Programming.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ProgrammingEnumValueAttribute : Attribute
    {
        private string _programmingValue;
        public string ProgrammingValue
        {
            get
            {
                return _programmingValue;
            }
        }

        public ProgrammingEnumValueAttribute(string programmingValue)
        {
            _programmingValue = programmingValue;
        }
    }
}
