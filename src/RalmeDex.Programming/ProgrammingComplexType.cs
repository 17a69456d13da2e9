/*
 * Base for a property value that packs several sub-settings into one device string; it is created
 * through a parameterless constructor, filled by SetValue when reading, and encoded by
 * GetProgrammingValue when programming.
 */
using RalmeDex.Programming.Processors;
using System;

namespace RalmeDex.Programming
{
    /// <summary>   (base class for complex type having sub settings)
    /// </summary>
    public abstract class ProgrammingComplexType
    {
        public abstract string GetProgrammingValue(object container);
        public abstract void SetValue(string settingValue, object container);

        /// <summary>
        /// Returns null when no enum member carries a matching tag.
        /// </summary>
        protected object GetEnumValueForProgrammingValue(string programmingValue, Type enumType)
        {
            return new EnumProcessor(enumType).GetEnumValueForProgrammingValue(programmingValue);
        }

        protected string GetEnumProgrammingValue(Enum value)
        {
            return new EnumProcessor(value.GetType()).GetEnumProgrammingValue(value);
        }
    }
}
