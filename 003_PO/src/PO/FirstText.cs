/*
 * Keeps a static table from integer ids to display strings, filled from a TextAsset that holds a
 * binary-serialized Dictionary<int, string>. InitFirstText clears the table and loads it again,
 * and GetFirstText looks up text by casting a FirstTextIdentifier to int. Deserialization goes
 * through FirstTextBinder, which refuses any type outside a small allowed set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

namespace PO
{
    public class FirstText
    {
        public const string FIRST_TEXT_SUFFIX = "_firsttext.bytes";

        static Dictionary<int, string> m_first_text = new Dictionary<int, string>();

        /// <summary>
        /// A null asset leaves the table empty, so every later lookup returns the missing-id
        /// placeholder.
        /// </summary>
        public static void InitFirstText(TextAsset target_ta)
        {
            if (m_first_text.Count > 0)
            {
                m_first_text.Clear();
            }

            _initFirstText(target_ta);
        }

        public static string GetFirstText(FirstTextIdentifier key)
        {
            string result = null;
            if (m_first_text.TryGetValue((int)key, out result))
            {
                // Turns literal backslash-n pairs stored in the data into real line breaks.
                result = result.Replace("\\n", "\n");
                if (string.IsNullOrEmpty(result))
                {
                    // An id that exists with empty text gets a different placeholder than an id
                    // that is missing.
                    result = "번역 필요";
                }

                return result;
            }

            result = "ID 확인 및 데이터 갱신 필요";
            return result;
        }

        private static void _initFirstText(TextAsset target_ta)
        {
            if (target_ta != null)
            {
                MemoryStream myMemoryStream = new MemoryStream(target_ta.bytes);
                BinaryFormatter myBinaryFormatter = new BinaryFormatter();
                myBinaryFormatter.Binder = new FirstTextBinder();
                Dictionary<int, string> v = (Dictionary<int, string>)myBinaryFormatter.Deserialize(myMemoryStream);

                foreach (var one in v)
                {
                    // Add cannot meet a duplicate here: the source dictionary has unique keys, and
                    // the table was cleared first.
                    m_first_text.Add(one.Key, one.Value);
                }
            }
        }

        // Only lets the text table's own collection types through deserialization.
        sealed class FirstTextBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Returns null for an unresolvable name, and IsAllowed rejects null, so the stream
                // fails with a SerializationException.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (!IsAllowed(type))
                {
                    throw new SerializationException("Unexpected type in first text data: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Allows int and string, arrays of allowed types, and generic types from
            /// System.Collections.Generic whose type arguments are all allowed, checked
            /// recursively; for example, KeyValuePair&lt;int,string&gt;[] passes.
            /// </summary>
            static bool IsAllowed(Type type)
            {
                if (type == null)
                {
                    return false;
                }
                if (type == typeof(int) || type == typeof(string))
                {
                    return true;
                }
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType && type.Namespace == "System.Collections.Generic")
                {
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
