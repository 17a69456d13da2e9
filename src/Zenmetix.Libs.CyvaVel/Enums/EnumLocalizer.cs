using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace Zenmetix.Libs.CyvaVel.Enums
{
    /// <summary>
    /// Looks up the names of an enum's members in a resource set under the keys
    /// "{EnumTypeName}_{MemberName}", for the current UI culture.
    /// </summary>
    public class EnumLocalizer<T>
    {
        private const string KeyTemplate = "{0}_{1}";

        private readonly ResourceManager resourceManager;

        public EnumLocalizer(ResourceManager resourceManager)
        {
            this.resourceManager = resourceManager;
        }

        public string GetLocalizedName(Enum value)
        {
            return resourceManager.GetString(string.Format(KeyTemplate, value.GetType().Name, value));
        }

        /// <summary>
        /// One item per member of T, in declaration order.
        /// </summary>
        public List<LocalizedEnumValue<T>> GetLocalizedNames()
        {
            var result = new List<LocalizedEnumValue<T>>();
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var value = (T)field.GetValue(null);
                result.Add(new LocalizedEnumValue<T>(value, GetLocalizedName((Enum)(object)value)));
            }

            return result;
        }
    }
}
