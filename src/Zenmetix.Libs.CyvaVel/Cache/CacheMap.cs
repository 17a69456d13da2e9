using System.Collections.Generic;

namespace Zenmetix.Libs.CyvaVel.Cache
{
    /// <summary>
    /// Size-limited cache that drops the least recently used keys. The list holds keys with the
    /// most recent first, and every key in the list is also in the dictionary.
    /// </summary>
    public class CacheMap<Key, Element> where Key : System.IEquatable<Key>
    {
        public delegate Element LoadItem(Key key);
        private const int CLEANUPINTERVAL = 10;
        private readonly LoadItem globalLoader;
        private readonly Dictionary<Key, Element> dict;
        private readonly LinkedList<Key> list;
        private readonly int maxSize;
        private ulong hits;
        private ulong misses;
        private int iteration;

        public int HitRate 
        { 
            get
            {
                if (hits + misses == 0)
                {
                    return 0;
                }
                // Whole percent, rounded down, for example 2 hits and 1 miss give 66.
                return (int)((double)hits / (hits + misses) * 100);
            } 
        }

        public CacheMap(int size)
        {
            dict = new Dictionary<Key, Element>(size);
            list = new LinkedList<Key>();
            maxSize = size;
        }

        public CacheMap(int size, LoadItem loader) : this(size) 
        {             
            globalLoader = loader;
        }

        public Element GetFromCache(Key key, LoadItem loader)
        {
            lock(dict) {
                if(dict.ContainsKey(key)) {
                    // si esta en el cache, lo saco de donde esta y lo pongo adelante
                    list.Remove(key);
                    hits++;
                }
                else {
                    // A null loader throws here, which is the case with the one-argument
                    // constructor and no loader given.
                    dict.Add(key, loader(key));
                    misses++;
                }
                // lo pongo adelante
                list.AddFirst(key);

                // The value is taken before the cleanup, which may evict this key as well.
                var element = dict[key];
                // revisa si renicido el cache
                CleanUp();
                
                return element;
            }
        }

        public Element GetFromCache(Key key)
        {
            return GetFromCache(key, globalLoader);
        }

        public void Clear()
        {
            lock(dict) {
                dict.Clear();
                list.Clear();
                hits = 0;
                misses = 0;
                iteration = 0;
            }
        }

        private void CleanUp()
        {
            // si es el múltiplo de 10 revisa si no se ha pasado del length
            iteration = (iteration + 1) % CLEANUPINTERVAL;
            if(iteration == 0) {
                // tiene que calcular el tamaño. Si es mayor a maxSize saca los menos recientes hasta que quepan
                var length = 0;
                foreach (var kvp in dict)
                {
                    length += GetItemSize(kvp.Value);
                }
                // Items that aren't ICacheItem count as 1, so maxSize is an entry count for plain
                // values.
                while(length > maxSize) {
                    var k = list.Last.Value;
                    length -= GetItemSize(dict[k]);
                    dict.Remove(k);
                    list.RemoveLast();
                }
            }
        }

        private static int GetItemSize(Element element)
        {
            var cacheItem = element as ICacheItem;
            return cacheItem == null ? 1 : cacheItem.GetSize();
        }
    }
}
