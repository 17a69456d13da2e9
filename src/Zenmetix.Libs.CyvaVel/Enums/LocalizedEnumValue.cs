namespace Zenmetix.Libs.CyvaVel.Enums
{
    /// <summary>
    /// An enum member with its localized name, for binding to lists by property name.
    /// </summary>
    public class LocalizedEnumValue<T>
    {
        private readonly T enumValue;
        private readonly string localizedName;

        public LocalizedEnumValue(T enumValue, string localizedName)
        {
            this.enumValue = enumValue;
            this.localizedName = localizedName;
        }

        public T EnumValue { get { return enumValue; } }

        public string LocalizedName { get { return localizedName; } }
    }
}
