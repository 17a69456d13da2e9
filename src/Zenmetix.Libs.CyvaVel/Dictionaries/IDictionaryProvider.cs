/*
 * Contract for fetching a DBDictionary by name.
 */
namespace Zenmetix.Libs.CyvaVel.Dictionaries
{
    public interface IDictionaryProvider
    {
        DBDictionary GetDictionary(string dictName);
    }
}
