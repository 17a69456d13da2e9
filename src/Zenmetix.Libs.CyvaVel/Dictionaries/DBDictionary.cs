using System.Collections.Generic;

namespace Zenmetix.Libs.CyvaVel.Dictionaries
{
    /// <summary>
    /// Lookup table of items by their key.
    /// </summary>
    public class DBDictionary : Dictionary<int, DictItem>
    {
    }
}
