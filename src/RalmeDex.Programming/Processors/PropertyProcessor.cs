using RalmeDex.Programming.Attributes;
using JalsaLin;
using System;
using System.Reflection;

namespace RalmeDex.Programming.Processors
{
    /// <summary>
    /// Helper class for parsing settings and getting programming values of a property
    /// </summary>
    internal class PropertyProcessor
    {
        private static readonly Type ProgrammableAttributeType = typeof(ProgrammableAttribute);

        private PropertyInfo _propertyInfo;
        private ProgrammableAttribute _attribute;

        public PropertyProcessor(PropertyInfo propertyInfo)
        {
            _propertyInfo = propertyInfo;
            // Null when the attribute is absent, which makes IsReadOnly and the other accessors
            // throw.
            _attribute = Attribute.GetCustomAttribute(propertyInfo, ProgrammableAttributeType) as ProgrammableAttribute;
        }

        /// <summary>
        /// Gets the type of the property, unwrapping the nullable type if it is one
        /// </summary>
        public Type GetPropertyType()
        {
            if (IsNullable()) {
                return Nullable.GetUnderlyingType(_propertyInfo.PropertyType);
            }
            return _propertyInfo.PropertyType;
        }

        /// <summary>
        /// Determines if the property's type is a nullable type
        /// </summary>
        public bool IsNullable()
        {
            return _propertyInfo.PropertyType.IsGenericType
                && _propertyInfo.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>);
        }

        /// <summary>
        /// Determines if the property is an enum or a nullable enum
        /// </summary>
        public bool IsEnumOrNullableEnum()
        {
            return _propertyInfo.PropertyType.IsEnum
                || (IsNullable() && Nullable.GetUnderlyingType(_propertyInfo.PropertyType).IsEnum);
        }

        /// <summary>
        /// Determines if the property is set as readonly
        /// </summary>
        /// <returns>true if the property is readonly</returns>
        public bool IsReadOnly()
        {
            return _attribute.ReadOnly;
        }

        private bool IsProgrammingComplexType()
        {
            return _propertyInfo.PropertyType.IsSubclassOf(typeof(ProgrammingComplexType));
        }

        private bool IsString()
        {
            return _propertyInfo.PropertyType == typeof(string);
        }

        /// <summary>
        /// Gets a setting value from a programming value string
        /// </summary>
        /// <param name="settingValue">The programming value</param>
        /// <returns>The value to be set to the property if parsing succeeds, null otherwise</returns>
        private object ParseSetting(string settingValue, object container)
        {
            // EnumToInt is tested first and applies even if the property is not an enum, in which
            // case the constructor throws.
            if (_attribute.EnumToInt) {
                var processor = new EnumProcessor(_propertyInfo);
                return processor.GetEnumValueForIntEnum(settingValue);
            }

            if (IsString()) {
                return settingValue;
            }

            if (IsProgrammingComplexType()) {
                // A new instance is made on every read, so state in the previous value is lost.
                var complexValue = (ProgrammingComplexType)Activator.CreateInstance(_propertyInfo.PropertyType);
                complexValue.SetValue(settingValue, container);
                return complexValue;
            }

            // The declared property type is passed as is, including Nullable wrappers.
            Parser propertyParser = new Parser(settingValue, _propertyInfo.PropertyType);
            propertyParser.Parse();
            if (propertyParser.ParseSucceeded) {
                return propertyParser.ParseResult;
            }
            return null;
        }

        /// <summary>
        /// Sets a value to the property wrapped by the processor
        /// </summary>
        /// <param name="settingValue">The programming value</param>
        /// <param name="settingsContainer">The object that contains the property</param>
        public void SetSetting(string settingValue, ConfigurationBase settingsContainer)
        {
            _propertyInfo.SetValue(settingsContainer, ParseSetting(settingValue, settingsContainer), null);
        }

        /// <summary>
        /// Gets the the name to be used for programming proessor
        /// </summary>
        public string GetProgrammingPropertyName()
        {
            bool hasProgramSettingName = !string.IsNullOrEmpty(_attribute.ProgramSettingName);
            if (!hasProgramSettingName) {
                return _attribute.SettingName;
            }
            return _attribute.ProgramSettingName;
        }

        public object GetProgrammingValue(ConfigurationBase settingsContainer)
        {
            var propertyValue = _propertyInfo.GetValue(settingsContainer, null);
            bool hasValue = !(propertyValue == null);
            if (hasValue) {
                if (_attribute.EnumToInt) {
                    // Unboxing to int works only for enums whose underlying type is int.
                    return (int)propertyValue;
                }
                if (IsProgrammingComplexType()) {
                    var complexType = (ProgrammingComplexType)propertyValue;
                    return complexType.GetProgrammingValue(settingsContainer);
                }
                if (IsEnumOrNullableEnum()) {
                    var processor = new EnumProcessor(_propertyInfo);
                    return processor.GetEnumProgrammingValue(propertyValue);
                }
                // Other values are written through their default ToString formatting in
                // String.Format.
                return propertyValue;
            }
            return null;
        }
    }
}
