/*
 * Nested dictionaries addressed by two or three keys. The outer key selects an inner dictionary,
 * which is created on first write. The indexer setter and Add both create missing levels and then
 * assign, so writing an existing key pair overwrites it instead of throwing.
 */
namespace PO
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class MultiKeyDictionary<K1, K2, V> : Dictionary<K1, Dictionary<K2, V>>
    {
        /// <summary>
        /// The getter throws ArgumentOutOfRangeException when either key is missing, not the
        /// KeyNotFoundException that a plain dictionary throws.
        /// </summary>
        public V this[K1 key1, K2 key2]
        {
            get
            {
                if (ContainsKey(key1) == false || this[key1].ContainsKey(key2) == false)
                {
                    throw new ArgumentOutOfRangeException();
                }

                return this[key1][key2];
            }

            set
            {
                if (ContainsKey(key1) == false)
                {
                    this[key1] = new Dictionary<K2, V>();
                }

                this[key1][key2] = value;
            }
        }

        /// <summary>
        /// Unlike Dictionary.Add, a duplicate (key1, key2) silently replaces the stored value.
        /// </summary>
        public void Add(K1 key1, K2 key2, V value)
        {
            if (ContainsKey(key1) == false)
            {
                this[key1] = new Dictionary<K2, V>();
            }

            this[key1][key2] = value;
        }

        public bool ContainsKey(K1 key1, K2 key2)
        {
            return ContainsKey(key1) && this[key1].ContainsKey(key2);
        }

        /// <summary>
        /// Hides the base Values and flattens every inner dictionary into one sequence. Through a
        /// base-typed reference, the inner dictionaries are returned instead.
        /// </summary>
        public new IEnumerable<V> Values
        {
            get { return base.Values.SelectMany(baseDict => baseDict.Keys, (baseDict, baseKey) => baseDict[baseKey]); }
        }
    }

    public class MultiKeyDictionary<K1, K2, K3, V> : Dictionary<K1, MultiKeyDictionary<K2, K3, V>>
    {
        public V this[K1 key1, K2 key2, K3 key3]
        {
            get
            {
                // Only a missing key1 gives default(V). If key1 exists but (key2, key3) does not,
                // the two-key getter throws.
                if (ContainsKey(key1) == false)
                {
                    return default(V);
                }

                return this[key1][key2, key3];
            }

            set
            {
                if (ContainsKey(key1) == false)
                {
                    this[key1] = new MultiKeyDictionary<K2, K3, V>();
                }

                this[key1][key2, key3] = value;
            }
        }

        public bool ContainsKey(K1 key1, K2 key2, K3 key3)
        {
            return ContainsKey(key1) && this[key1].ContainsKey(key2, key3);
        }

        public void Add(K1 key1, K2 key2, K3 key3, V value)
        {
            if (ContainsKey(key1) == false)
            {
                this[key1] = new MultiKeyDictionary<K2, K3, V>();
            }

            this[key1][key2, key3] = value;
        }
    }
}
