/*
 * Helpers for non-generic dictionaries: one flattens the entries into a delimited string, and the
 * other fills a dictionary from objects by reading two named properties through reflection.
 */
using System.Collections;
using System.Reflection;

namespace Zenmetix.Libs.CyvaVel.Dictionaries
{
    public static class DictionaryUtil
    {
        public static string ToString(IDictionary dictionary, string itemElementsSeparator, string itemsSeparator)
        {
            // Null and empty input both give an empty string.
            if (dictionary == null || dictionary.Count == 0)
            {
                return string.Empty;
            }

            var convertedItems = new string[dictionary.Count];
            var index = 0;
            foreach (var key in dictionary.Keys)
            {
                // Each entry becomes key, separator, value; e.g. {a:1, b:2} with "=" and ";" gives
                // "a=1;b=2", in the dictionary's own key order.
                convertedItems[index] = key.ToString() + itemElementsSeparator + dictionary[key].ToString();
                index++;
            }

            return string.Join(itemsSeparator, convertedItems);
        }

        public static IDictionary Concat(IDictionary dictionary, IEnumerable collection, string keyField, string valueField)
        {
            if (collection == null)
            {
                // A null collection leaves the dictionary unchanged.
                return dictionary;
            }
            PropertyInfo keyPropertyInfo, valuePropertyInfo;
            object currKey;
            foreach (object unknownType in collection)
            {
                // Properties are looked up on each item's runtime type, so the collection may mix
                // types.
                keyPropertyInfo = unknownType.GetType().GetProperty(keyField);
                valuePropertyInfo = unknownType.GetType().GetProperty(valueField);
                currKey = keyPropertyInfo.GetValue(unknownType, null);
                // The indexer overwrites on a repeated key, so the last object with that key wins.
                dictionary[currKey] = valuePropertyInfo.GetValue(unknownType, null);
            }

            return dictionary;
        }
    }
}
