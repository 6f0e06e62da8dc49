/*
 * Keeps one value as raw text with a type tag and parses it again on every read. The getters never
 * check ThisType, so any overload can be called. The int overload uses the current culture; the
 * float overload uses the invariant culture and accepts thousands separators, so "1,234.5" reads
 * as 1234.5. A failed parse returns false and yields 0.
 */
using System.Globalization;
using UnityEngine;

namespace PO.AI
{
    namespace Event
    {
        public class Variable
        {
            public enum Type
            {
                None,
                Int,
                Real,
                String
            }

            public Type ThisType { get; private set; }

            private string _value = string.Empty;

            public Variable(Type type)
            {
                ThisType = type;
            }

            public void setValue(string value)
            {
                _value = value;
            }

            public bool getValue(out int value)
            {
                return int.TryParse(_value, out value);
            }

            public bool getValue(out string value)
            {
                value = _value;
                return true;
            }

            public bool getValue(out float value)
            {
                return float.TryParse(_value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value);
            }
        }
    }
}
