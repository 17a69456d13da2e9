using RalmeDex.Programming.Attributes;
using System;
using System.Linq;
using System.Reflection;

namespace RalmeDex.Programming.Processors
{
    /// <summary>
    /// Helper class for converting programming values to to enum values and vice-versa
    /// Enum values should be decorated with <see cref="RalmeDex.Programming.Attributes.ProgrammingEnumValueAttribute"/> attribute
    /// </summary>
    internal class EnumProcessor
    {
        private static readonly Type ProgrammingEnumValueAttributeType = typeof(ProgrammingEnumValueAttribute);
        private PropertyProcessor _propertyProcessor;
        private Type _enumType;

        /// <summary>
        /// Throws for non-enum types, so complex types must pass a real enum type.
        /// </summary>
        public EnumProcessor(Type enumType)
        {
            if (!enumType.IsEnum) {
                throw new ArgumentException("enumType should be a type of an enum");
            }
            _enumType = enumType;
        }

        public EnumProcessor(PropertyInfo propertyInfo)
        {
            // Takes nullable enums as well; _enumType becomes the underlying enum type.
            _propertyProcessor = new PropertyProcessor(propertyInfo);

            if (!_propertyProcessor.IsEnumOrNullableEnum()) {
                throw new ArgumentException("property should be an enum");
            }

            _enumType = _propertyProcessor.GetPropertyType();
        }

        /// <summary>
        /// Performs no enum check; the caller is trusted to pass an enum property.
        /// </summary>
        public EnumProcessor(PropertyProcessor propertyProcessor)
        {
            _propertyProcessor = propertyProcessor;
            _enumType = propertyProcessor.GetPropertyType();
        }

        /// <summary>
        /// Gets the programming value corresponding to an enum value
        /// </summary>
        /// <param name="settingValue">The enum value</param>
        /// <returns>The programming value</returns>
        public string GetEnumProgrammingValue(object settingValue)
        {
            // A flags combination or an undefined numeric value has no single member name, so
            // GetMember finds none and First throws.
            string settingsValueString = settingValue.ToString();
            var enumMemberInfo = _enumType.GetMember(settingsValueString).First();
            var membersHaveProgrammingValueAttribute = enumMemberInfo.IsDefined(ProgrammingEnumValueAttributeType);
            if (membersHaveProgrammingValueAttribute) {
                var progammingEnumValueAttr =
                    Attribute.GetCustomAttribute(enumMemberInfo, ProgrammingEnumValueAttributeType) as ProgrammingEnumValueAttribute;
                // Members without the attribute fall back to their own name.
                return progammingEnumValueAttr.ProgrammingValue ;
            }
            return settingsValueString;
        }

        /// <summary>
        /// Gets the enum value corresponding to a programming value
        /// </summary>
        /// <param name="programmingValue">The programming value</param>
        /// <returns>an enum value corresponding to the given programming value, null if there is no match</returns>
        public object GetEnumValueForProgrammingValue(string programmingValue)
        {
            var enumType = _enumType ?? _propertyProcessor.GetPropertyType();
            // Comparison is exact and case-sensitive; members without the attribute can never be
            // read back.
            var enumValues = enumType.GetFields().Where(fieldInfo =>
                fieldInfo.IsDefined(ProgrammingEnumValueAttributeType)
                && (((ProgrammingEnumValueAttribute)Attribute.GetCustomAttribute(fieldInfo, ProgrammingEnumValueAttributeType))
                .ProgrammingValue == programmingValue)
                );

            if (enumValues.Count() > 0) {
                var enumValue = enumValues.First();
                // Static field lookup returns the boxed enum value; null is returned on no match,
                // which clears a nullable property.
                return enumValue.GetValue(null);
            }
            return null;
        }

        /// <summary>
        /// Gets an enum value used as an integer corresponding to the specified setting value
        /// </summary>
        /// <param name="settingValue">The programming value</param>
        /// <returns>An enum value corresponding to the parameter interpreted as an integer</returns>
        public object GetEnumValueForIntEnum(string settingValue)
        {
            // Convert.ToInt32 throws on text that is not an integer, and that exception reaches
            // the caller.
            int integerValue = Convert.ToInt32(settingValue);
            // An integer that is not defined gives null, so undefined flag combinations are not
            // accepted.
            if (!Enum.IsDefined(_enumType, integerValue)) {
                return null;
            }
            return Enum.ToObject(_enumType, integerValue);
        }
    }
}
