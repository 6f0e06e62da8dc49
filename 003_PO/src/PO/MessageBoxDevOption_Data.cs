/*
 * Keeps a static, process-wide map from string keys to integer values. init stores a value only
 * when the key is absent, so the first value wins, while setValue always overwrites. getValue
 * returns 0 for an unknown key, the same as a stored 0.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public static class MessageBoxDevOption_Data
    {
        static Dictionary<string, int> _data = new Dictionary<string, int>();

        public static void init(string key, int value)
        {
            if (!_data.ContainsKey(key))
            {
                _data[key] = value;
            }
        }
        public static int getValue(string key)
        {
            if (_data.ContainsKey(key))
            {
                return _data[key];
            }
            return 0;
        }

        public static void setValue(string key, int value)
        {
            _data[key] = value;
        }
    }

}
