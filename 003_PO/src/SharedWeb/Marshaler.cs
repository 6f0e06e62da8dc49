/*
 * Converts values to and from a Nettention.Proud Message by pairing, for each supported type, a
 * Write overload that appends data with a Read overload that consumes the same data and builds a
 * fresh object. Primitive values go to the library's base marshaler or straight to Message. Lists
 * and dictionaries put an element count, written with WriteScalar, in front of their elements.
 * Structs write their fields one after another and hand nested lists, structs and enums back to
 * overloads in this class, and enums travel as plain ints. Nothing on the wire names a field, so
 * the writer's order is the whole contract: the Message read position is the only shared state,
 * and Reads must run in exactly the order the Writes ran.
 */
using Nettention.Proud;
using UnityEngine;
using System;
using System.Collections.Generic;

namespace SharedWeb
{
	/// <summary>
	/// A static-only set of overloads layered on the library's Marshaler. Callers pick an overload
	/// by the static type of the value. An unqualified Write or Read inside this class resolves to
	/// the overload here that matches the argument type, which is how nested structs and lists
	/// recurse. Calls that must use the library's own encoding for a primitive are written fully
	/// qualified.
	/// </summary>
	public class Marshaler : Nettention.Proud.Marshaler
	{

		//--------------------------------------------
		// RmiID

		public static void Write(Message msg, RmiID obj)
		{
			// The identifier is handed to Message.Write unchanged, and Read below takes it back
			// with Message.Read, so both ends use the library's own encoding for this type.
			msg.Write(obj);
		}

		public static void Read(Message msg, out RmiID obj)
		{
			// Starts from zero, then the library assigns the value read from the message.
			obj = (RmiID)0;
			msg.Read(out obj);
		}

		//--------------------------------------------
		// List<int>

		public static void Write(Message msg, List<int> l)
		{
			// Layout is the count followed by each element in index order; for example [7, -2]
			// becomes the count 2, then 7, then -2. An empty list writes only the count 0. A null
			// list throws NullReferenceException at l.Count before anything is written.
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				// Fully qualified so that the int uses the library's base encoding rather than any
				// overload in this class.
				Nettention.Proud.Marshaler.Write(msg, l[i]);
			}
		}
		
		/// <summary>
		/// Reads the count, then exactly that many ints, and appends them in wire order to a newly
		/// created list; whatever the caller's variable held before is replaced, not reused. A
		/// count of 0 or below leaves the loop unrun and returns an empty list.
		/// </summary>
		public static void Read(Message msg, out List<int> l)
		{
			int count = 0;
			// ReadScalar pairs with the WriteScalar the writer uses for the count; reading the
			// count with any other call would shift every value that follows.
			msg.ReadScalar(ref count);
			l = new List<int>();
			for (int i=0; i < count; i++)
			{
				int tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}

		//--------------------------------------------
		// Dictionary<int,int>

		public static void Write(Message msg, Dictionary<int, int> dic)
		{
			// Writes the entry count, then each entry's key and value back to back. For {5:10,
			// 6:20} the stream is 2, 5, 10, 6, 20. The pairs appear in the dictionary's
			// enumeration order, which Dictionary does not define as sorted, so a receiver gets
			// the same entries but should not depend on their order.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<int,int> pair in dic)
			{
				// Keys and values are written through Message.Write, and the reader takes them
				// back through the base marshaler's Read. Both routes must keep producing the same
				// encoding for an int, so a change on one side has to be matched on the other.
				msg.Write(pair.Key);
				msg.Write(pair.Value);
			}
		}

		/// <summary>
		/// Builds a new dictionary and reads count key/value pairs into it, each key read before
		/// its value, as the writer emitted them.
		/// </summary>
		public static void Read(Message msg, out Dictionary<int, int> dic)
		{
			dic = new Dictionary<int, int>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				int key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				int value;
				Nettention.Proud.Marshaler.Read(msg, out value);
				// Dictionary.Add throws ArgumentException when a key repeats, so a stream that
				// carries the same key twice stops the read at that pair, with the message already
				// advanced past it. Data written from a Dictionary cannot contain that case,
				// because its keys are distinct.
				dic.Add(key, value);
			}
		}

		//--------------------------------------------
		// Dictionary<int, List<int>>

		public static void Write(Message msg, Dictionary<int, List<int>> dic)
		{
			// Each entry is its key, then the length of its list, then the list's values. For
			// {3:[1,2], 4:[]} the stream is 2, then 3, 2, 1, 2, then 4, 0. A null list value
			// throws NullReferenceException at pair.Value.Count.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<int, List<int>> pair in dic)
			{
				msg.Write(pair.Key);
				// The outer count has already been written, and the loop runs over dic itself, so
				// reusing the variable for each inner length does not disturb the iteration.
				count = pair.Value.Count;
				msg.WriteScalar(count);
				foreach (int value in pair.Value)
				{
					msg.Write(value);
				}
			}
		}

		/// <summary>
		/// Mirrors the writer. For each of count entries it reads the key, then a separate inner
		/// length, then that many values into a fresh list stored under the key. Tracing 2, 3, 2,
		/// 1, 2, 4, 0 gives {3:[1,2], 4:[]}.
		/// </summary>
		public static void Read(Message msg, out Dictionary<int, List<int>> dic)
		{
			dic = new Dictionary<int, List<int>>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				int key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				List<int> list = new List<int>();
				int subCount = 0;
				// The inner length is read once per entry and is independent of the outer count;
				// confusing the two would read values as keys.
				msg.ReadScalar(ref subCount);
				for (int k = 0; k < subCount; k++)
				{
					int value;
					Nettention.Proud.Marshaler.Read(msg, out value);
					list.Add(value);
				}

				// A repeated key throws ArgumentException here, after that key's whole list has
				// already been consumed from the message.
				dic.Add(key, list);
			}
		}

		//--------------------------------------------
		// List<double>

		public static void Write(Message msg, List<double> l)
		{
			// Same count-then-elements layout as the int list, with each double written by the
			// base marshaler.
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Nettention.Proud.Marshaler.Write(msg, l[i]);
			}
		}
		
		/// <summary>
		/// Reads a count and then that many doubles; an empty list round-trips as the count 0
		/// alone.
		/// </summary>
		public static void Read(Message msg, out List<double> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<double>();
			for (int i=0; i < count; i++)
			{
				double tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}

		//--------------------------------------------
		// Dictionary<double,double>

		public static void Write(Message msg, Dictionary<double, double> dic)
		{
			// Count, then each double key followed by its double value, both through
			// Message.Write.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<double,double> pair in dic)
			{
				msg.Write(pair.Key);
				msg.Write(pair.Value);
			}
		}

		public static void Read(Message msg, out Dictionary<double, double> dic)
		{
			// The rebuilt dictionary uses the default double equality; a key that appears twice in
			// the stream makes Add throw.
			dic = new Dictionary<double, double>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				double key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				double value;
				Nettention.Proud.Marshaler.Read(msg, out value);
				dic.Add(key, value);
			}
		}

		//--------------------------------------------
		// Dictionary<double, List<double>>

		public static void Write(Message msg, Dictionary<double, List<double>> dic)
		{
			// For {1.5:[0.25]} the stream is 1, 1.5, 1, 0.25: the entry count, the key, the inner
			// length, then the values.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<double, List<double>> pair in dic)
			{
				msg.Write(pair.Key);
				count = pair.Value.Count;
				msg.WriteScalar(count);
				foreach (double value in pair.Value)
				{
					msg.Write(value);
				}
			}
		}

		/// <summary>
		/// Reads each key, its own length and that many doubles, then stores the list under the
		/// key. An inner length of 0 yields an empty list for that key rather than null.
		/// </summary>
		public static void Read(Message msg, out Dictionary<double, List<double>> dic)
		{
			dic = new Dictionary<double, List<double>>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				double key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				List<double> list = new List<double>();
				int subCount = 0;
				msg.ReadScalar(ref subCount);
				for (int k = 0; k < subCount; k++)
				{
					double value;
					Nettention.Proud.Marshaler.Read(msg, out value);
					list.Add(value);
				}

				dic.Add(key, list);
			}
		}

		//--------------------------------------------
		// List<bool>

		public static void Write(Message msg, List<bool> l)
		{
			// Count followed by each bool in order; [true, false, true] becomes 3, true, false,
			// true.
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Nettention.Proud.Marshaler.Write(msg, l[i]);
			}
		}
		
		/// <summary>
		/// Reads the count, then one bool per element through the base marshaler.
		/// </summary>
		public static void Read(Message msg, out List<bool> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<bool>();
			for (int i=0; i < count; i++)
			{
				bool tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}

		//--------------------------------------------
		// Dictionary<bool,bool>

		public static void Write(Message msg, Dictionary<bool, bool> dic)
		{
			// With bool keys a dictionary holds at most two entries, true and false, so this
			// writer emits a count of 0, 1 or 2.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<bool,bool> pair in dic)
			{
				msg.Write(pair.Key);
				msg.Write(pair.Value);
			}
		}

		public static void Read(Message msg, out Dictionary<bool, bool> dic)
		{
			dic = new Dictionary<bool, bool>();
			int count = 0;
			// A count above 2 makes the third Add hit a key that is already present, and it throws
			// ArgumentException.
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				bool key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				bool value;
				Nettention.Proud.Marshaler.Read(msg, out value);
				dic.Add(key, value);
			}
		}

		//--------------------------------------------
		// Dictionary<bool, List<bool>>

		public static void Write(Message msg, Dictionary<bool, List<bool>> dic)
		{
			// Per entry: key, inner length, values; {true:[false, false]} writes 1, true, 2,
			// false, false.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<bool, List<bool>> pair in dic)
			{
				msg.Write(pair.Key);
				count = pair.Value.Count;
				msg.WriteScalar(count);
				foreach (bool value in pair.Value)
				{
					msg.Write(value);
				}
			}
		}

		public static void Read(Message msg, out Dictionary<bool, List<bool>> dic)
		{
			// The outer dictionary still has at most two keys, but each key's list can be any
			// length, because the length is read per entry.
			dic = new Dictionary<bool, List<bool>>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				bool key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				List<bool> list = new List<bool>();
				int subCount = 0;
				msg.ReadScalar(ref subCount);
				for (int k = 0; k < subCount; k++)
				{
					bool value;
					Nettention.Proud.Marshaler.Read(msg, out value);
					list.Add(value);
				}

				dic.Add(key, list);
			}
		}

		//--------------------------------------------
		// List<float>

		public static void Write(Message msg, List<float> l)
		{
			// Floats use the same layout as the other primitive lists: the count, then the
			// elements through the base marshaler.
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Nettention.Proud.Marshaler.Write(msg, l[i]);
			}
		}
		
		/// <summary>
		/// Reads the count, then that many floats, into a new list.
		/// </summary>
		public static void Read(Message msg, out List<float> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<float>();
			for (int i=0; i < count; i++)
			{
				float tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}

		//--------------------------------------------
		// Dictionary<float,float>

		public static void Write(Message msg, Dictionary<float, float> dic)
		{
			// Count, then each float key followed by its float value.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<float,float> pair in dic)
			{
				msg.Write(pair.Key);
				msg.Write(pair.Value);
			}
		}

		public static void Read(Message msg, out Dictionary<float, float> dic)
		{
			// Each key is read before its value; a repeated key in the stream throws from Add.
			dic = new Dictionary<float, float>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				float key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				float value;
				Nettention.Proud.Marshaler.Read(msg, out value);
				dic.Add(key, value);
			}
		}

		//--------------------------------------------
		// Dictionary<float, List<float>>

		public static void Write(Message msg, Dictionary<float, List<float>> dic)
		{
			// Per entry: the float key, the list length, then the floats; {2:[0.5, 1]} writes 1,
			// 2, 2, 0.5, 1.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<float, List<float>> pair in dic)
			{
				msg.Write(pair.Key);
				count = pair.Value.Count;
				msg.WriteScalar(count);
				foreach (float value in pair.Value)
				{
					msg.Write(value);
				}
			}
		}

		public static void Read(Message msg, out Dictionary<float, List<float>> dic)
		{
			// Rebuilds one fresh list per key from the inner length that follows that key.
			dic = new Dictionary<float, List<float>>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				float key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				List<float> list = new List<float>();
				int subCount = 0;
				msg.ReadScalar(ref subCount);
				for (int k = 0; k < subCount; k++)
				{
					float value;
					Nettention.Proud.Marshaler.Read(msg, out value);
					list.Add(value);
				}

				dic.Add(key, list);
			}
		}

		//--------------------------------------------
		// List<string>

		public static void Write(Message msg, List<string> l)
		{
			// Strings use the same count-then-elements layout; each string's own encoding is left
			// to the base marshaler.
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Nettention.Proud.Marshaler.Write(msg, l[i]);
			}
		}
		
		/// <summary>
		/// Reads the count, then one string per element, in order.
		/// </summary>
		public static void Read(Message msg, out List<string> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<string>();
			for (int i=0; i < count; i++)
			{
				string tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}

		//--------------------------------------------
		// Dictionary<string,string>

		public static void Write(Message msg, Dictionary<string, string> dic)
		{
			// The writer's dictionary decides which keys exist; with the default string comparer
			// "Ab" and "ab" are two keys, and both are written.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<string,string> pair in dic)
			{
				msg.Write(pair.Key);
				msg.Write(pair.Value);
			}
		}

		public static void Read(Message msg, out Dictionary<string, string> dic)
		{
			// The rebuilt dictionary always uses the default string comparer, whatever comparer
			// the writer's dictionary had.
			dic = new Dictionary<string, string>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				string key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				string value;
				Nettention.Proud.Marshaler.Read(msg, out value);
				dic.Add(key, value);
			}
		}

		//--------------------------------------------
		// Dictionary<string, List<string>>

		public static void Write(Message msg, Dictionary<string, List<string>> dic)
		{
			// Per entry: the string key, the list length, then the strings; {"a":["x","y"]} writes
			// 1, "a", 2, "x", "y".
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<string, List<string>> pair in dic)
			{
				msg.Write(pair.Key);
				count = pair.Value.Count;
				msg.WriteScalar(count);
				foreach (string value in pair.Value)
				{
					msg.Write(value);
				}
			}
		}

		public static void Read(Message msg, out Dictionary<string, List<string>> dic)
		{
			// Reads the key, then the inner length, then that many strings into a new list for
			// that key.
			dic = new Dictionary<string, List<string>>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				string key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				List<string> list = new List<string>();
				int subCount = 0;
				msg.ReadScalar(ref subCount);
				for (int k = 0; k < subCount; k++)
				{
					string value;
					Nettention.Proud.Marshaler.Read(msg, out value);
					list.Add(value);
				}

				dic.Add(key, list);
			}
		}

		//--------------------------------------------
		// List<byte>

		public static void Write(Message msg, List<byte> l)
		{
			// Bytes are written one call per element after the count, not as a single block.
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Nettention.Proud.Marshaler.Write(msg, l[i]);
			}
		}
		
		/// <summary>
		/// Reads the count, then that many single bytes, into a new list.
		/// </summary>
		public static void Read(Message msg, out List<byte> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<byte>();
			for (int i=0; i < count; i++)
			{
				byte tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}

		//--------------------------------------------
		// Dictionary<byte,byte>

		public static void Write(Message msg, Dictionary<byte, byte> dic)
		{
			// Byte keys range from 0 to 255, so a dictionary written here holds at most 256
			// entries.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<byte,byte> pair in dic)
			{
				msg.Write(pair.Key);
				msg.Write(pair.Value);
			}
		}

		public static void Read(Message msg, out Dictionary<byte, byte> dic)
		{
			// Reads count pairs; a repeated byte key throws from Add.
			dic = new Dictionary<byte, byte>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				byte key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				byte value;
				Nettention.Proud.Marshaler.Read(msg, out value);
				dic.Add(key, value);
			}
		}

		//--------------------------------------------
		// Dictionary<byte, List<byte>>

		public static void Write(Message msg, Dictionary<byte, List<byte>> dic)
		{
			// Per entry: the byte key, the list length, then the bytes.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<byte, List<byte>> pair in dic)
			{
				msg.Write(pair.Key);
				count = pair.Value.Count;
				msg.WriteScalar(count);
				foreach (byte value in pair.Value)
				{
					msg.Write(value);
				}
			}
		}

		public static void Read(Message msg, out Dictionary<byte, List<byte>> dic)
		{
			// Each key gets its own list, sized by the inner length that follows it.
			dic = new Dictionary<byte, List<byte>>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				byte key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				List<byte> list = new List<byte>();
				int subCount = 0;
				msg.ReadScalar(ref subCount);
				for (int k = 0; k < subCount; k++)
				{
					byte value;
					Nettention.Proud.Marshaler.Read(msg, out value);
					list.Add(value);
				}

				dic.Add(key, list);
			}
		}

		//--------------------------------------------
		// List<long>

		public static void Write(Message msg, List<long> l)
		{
			// Longs use the same count-then-elements layout through the base marshaler.
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Nettention.Proud.Marshaler.Write(msg, l[i]);
			}
		}
		
		/// <summary>
		/// Reads the count, then that many longs, into a new list.
		/// </summary>
		public static void Read(Message msg, out List<long> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<long>();
			for (int i=0; i < count; i++)
			{
				long tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}

		//--------------------------------------------
		// Dictionary<long,long>

		public static void Write(Message msg, Dictionary<long, long> dic)
		{
			// Count, then each long key followed by its long value.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<long,long> pair in dic)
			{
				msg.Write(pair.Key);
				msg.Write(pair.Value);
			}
		}

		public static void Read(Message msg, out Dictionary<long, long> dic)
		{
			// Keys are read before values, as written; a repeated key throws.
			dic = new Dictionary<long, long>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				long key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				long value;
				Nettention.Proud.Marshaler.Read(msg, out value);
				dic.Add(key, value);
			}
		}

		//--------------------------------------------
		// Dictionary<long, List<long>>

		public static void Write(Message msg, Dictionary<long, List<long>> dic)
		{
			// Per entry: the long key, the list length, then the longs.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<long, List<long>> pair in dic)
			{
				msg.Write(pair.Key);
				count = pair.Value.Count;
				msg.WriteScalar(count);
				foreach (long value in pair.Value)
				{
					msg.Write(value);
				}
			}
		}

		public static void Read(Message msg, out Dictionary<long, List<long>> dic)
		{
			// Rebuilds one list per key from that key's own inner length.
			dic = new Dictionary<long, List<long>>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				long key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				List<long> list = new List<long>();
				int subCount = 0;
				msg.ReadScalar(ref subCount);
				for (int k = 0; k < subCount; k++)
				{
					long value;
					Nettention.Proud.Marshaler.Read(msg, out value);
					list.Add(value);
				}

				dic.Add(key, list);
			}
		}

		//--------------------------------------------
		// List<short>

		public static void Write(Message msg, List<short> l)
		{
			// Shorts use the same count-then-elements layout through the base marshaler.
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Nettention.Proud.Marshaler.Write(msg, l[i]);
			}
		}
		
		/// <summary>
		/// Reads the count, then that many shorts, into a new list.
		/// </summary>
		public static void Read(Message msg, out List<short> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<short>();
			for (int i=0; i < count; i++)
			{
				short tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}

		//--------------------------------------------
		// Dictionary<short,short>

		public static void Write(Message msg, Dictionary<short, short> dic)
		{
			// Count, then each short key followed by its short value.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<short,short> pair in dic)
			{
				msg.Write(pair.Key);
				msg.Write(pair.Value);
			}
		}

		public static void Read(Message msg, out Dictionary<short, short> dic)
		{
			// Reads count pairs into a new dictionary; a repeated key throws.
			dic = new Dictionary<short, short>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				short key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				short value;
				Nettention.Proud.Marshaler.Read(msg, out value);
				dic.Add(key, value);
			}
		}

		//--------------------------------------------
		// Dictionary<short, List<short>>

		public static void Write(Message msg, Dictionary<short, List<short>> dic)
		{
			// Per entry: the short key, the list length, then the shorts.
			int count = dic.Count;
			msg.WriteScalar(count);
			foreach (KeyValuePair<short, List<short>> pair in dic)
			{
				msg.Write(pair.Key);
				count = pair.Value.Count;
				msg.WriteScalar(count);
				foreach (short value in pair.Value)
				{
					msg.Write(value);
				}
			}
		}

		public static void Read(Message msg, out Dictionary<short, List<short>> dic)
		{
			// Mirrors the writer: for each entry the key, then the inner length, then that many
			// values.
			dic = new Dictionary<short, List<short>>();
			int count = 0;
			msg.ReadScalar(ref count);
			for (int i=0; i < count; i++)
			{
				short key;
				Nettention.Proud.Marshaler.Read(msg, out key);
				List<short> list = new List<short>();
				int subCount = 0;
				msg.ReadScalar(ref subCount);
				for (int k = 0; k < subCount; k++)
				{
					short value;
					Nettention.Proud.Marshaler.Read(msg, out value);
					list.Add(value);
				}

				dic.Add(key, list);
			}
		}
		//--------------------------------------------
		// Vector3
		public static void Write(Message msg, Vector3 obj)
		{
			// Writes x, y and z as three separate values in that order; (1, 2, 3) becomes 1, 2, 3.
			// Only the three components go on the wire.
			msg.Write(obj.x);
			msg.Write(obj.y);
			msg.Write(obj.z);
		}

		public static void Read(Message msg, out Vector3 obj)
		{
			// Starts from the zero vector, then fills each component in the writer's order. The
			// out arguments work because x, y and z are plain fields of a local struct.
			obj = new Vector3();
			msg.Read(out obj.x);
			msg.Read(out obj.y);
			msg.Read(out obj.z);
		}

		public static void Write(Message msg, List<Vector3> l)
		{
			// The count, then three floats per vector; [(1,2,3), (4,5,6)] becomes 2, 1, 2, 3, 4,
			// 5, 6.
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				// Unqualified, so this resolves to the Vector3 overload in this class.
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads the count, then one vector, three floats, per element.
		/// </summary>
		public static void Read(Message msg, out List<Vector3> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<Vector3>();
			for (int i=0; i < count; i++)
			{
				Vector3 tmp;
				Read(msg, out tmp);
				l.Add(tmp);
			}
		}

		//-----------------------------------------------
		//Enum Marshaler
		
		
			public static void Write(Message msg, LoginType e)
			{
				// Enums travel as their int value: LoginType is cast to int and written by the
				// base marshaler.
				Nettention.Proud.Marshaler.Write(msg, (int)e);
			}
			
			/// <summary>
			/// Reads one int and casts it to LoginType. The cast accepts any int, so a number that
			/// names no member, such as 99, comes back as (LoginType)99 without error.
			/// </summary>
			public static void Read(Message msg, out LoginType e)
			{
				// This starting value is overwritten by the cast once the int has been read.
				e = LoginType.DEV;
				int tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				e = (LoginType)tmp;
			}
						
			public static void Write(Message msg, Error_Login e)
			{
				// Uses the same int-based encoding as the other enums, so either side must read an
				// int at this position.
				Nettention.Proud.Marshaler.Write(msg, (int)e);
			}
			
			/// <summary>
			/// Casts whatever int is read; values outside the defined members pass through
			/// unchanged.
			/// </summary>
			public static void Read(Message msg, out Error_Login e)
			{
				e = Error_Login.SUCCESS;
				int tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				e = (Error_Login)tmp;
			}
						
			public static void Write(Message msg, Error_ContetntsServer e)
			{
				// Written as its int value by the base marshaler.
				Nettention.Proud.Marshaler.Write(msg, (int)e);
			}
			
			/// <summary>
			/// Reads an int and casts it; the SUCCESS start value is replaced by the cast.
			/// </summary>
			public static void Read(Message msg, out Error_ContetntsServer e)
			{
				e = Error_ContetntsServer.SUCCESS;
				int tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				e = (Error_ContetntsServer)tmp;
			}
						
			public static void Write(Message msg, StoreType e)
			{
				// Written as its int value.
				Nettention.Proud.Marshaler.Write(msg, (int)e);
			}
			
			/// <summary>
			/// Reads an int and casts it; undefined numbers are kept as they are.
			/// </summary>
			public static void Read(Message msg, out StoreType e)
			{
				e = StoreType.None;
				int tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				e = (StoreType)tmp;
			}
						
			public static void Write(Message msg, BillingResultCode e)
			{
				// Written as its int value.
				Nettention.Proud.Marshaler.Write(msg, (int)e);
			}
			
			/// <summary>
			/// Reads an int and casts it to BillingResultCode; the Success start value is
			/// overwritten.
			/// </summary>
			public static void Read(Message msg, out BillingResultCode e)
			{
				e = BillingResultCode.Success;
				int tmp;
				Nettention.Proud.Marshaler.Read(msg, out tmp);
				e = (BillingResultCode)tmp;
			}
					
		//--------------------------------------------
		// STRUCT
		
			
			public static void Write(Message msg, ReqCNPayRoleInfo c)
			{			
				// Fields go on the wire in this order: PlayerID, LoginKey, HIDX, AIDX, each
				// through the base marshaler. Read below must take them in the same order, so
				// adding or reordering a field means changing both methods and every peer that
				// exchanges this type.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.HIDX);
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
			}

			public static void Read(Message msg, out ReqCNPayRoleInfo c)
			{
				// Creates a new instance and fills its fields in place through out arguments, in
				// the writer's order.
				c = new ReqCNPayRoleInfo();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
			}
			
			public static void Write(Message msg, ResCNPayRoleInfo c)
			{			
				// The result is written as an int. Its reader picks the enum overload from the
				// field's declared type, and that overload reads an int and casts it back. The
				// remaining eight fields follow as scalars.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
				Nettention.Proud.Marshaler.Write(msg, c.Level);
				Nettention.Proud.Marshaler.Write(msg, c.ServerID);
				Nettention.Proud.Marshaler.Write(msg, c.ServerName);
				Nettention.Proud.Marshaler.Write(msg, c.CreateHeroUnixTime);
				Nettention.Proud.Marshaler.Write(msg, c.HeroLevelUpUnixTime);
				Nettention.Proud.Marshaler.Write(msg, c.RemainDia);
				Nettention.Proud.Marshaler.Write(msg, c.PayNoticeURL);
				Nettention.Proud.Marshaler.Write(msg, c.PartyName);
			}

			public static void Read(Message msg, out ResCNPayRoleInfo c)
			{
				c = new ResCNPayRoleInfo();
				// Resolved by ErrorResult's declared type to one of the enum readers in this
				// class.
				Read(msg, out c.ErrorResult);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.Level);
				Nettention.Proud.Marshaler.Read(msg, out c.ServerID);
				Nettention.Proud.Marshaler.Read(msg, out c.ServerName);
				Nettention.Proud.Marshaler.Read(msg, out c.CreateHeroUnixTime);
				Nettention.Proud.Marshaler.Read(msg, out c.HeroLevelUpUnixTime);
				Nettention.Proud.Marshaler.Read(msg, out c.RemainDia);
				Nettention.Proud.Marshaler.Read(msg, out c.PayNoticeURL);
				Nettention.Proud.Marshaler.Read(msg, out c.PartyName);
			}
			
			public static void Write(Message msg, ReqCNMaintenanceInfo c)
			{			
				// PlayerID, then ClientVersion.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.ClientVersion);
			}

			public static void Read(Message msg, out ReqCNMaintenanceInfo c)
			{
				c = new ReqCNMaintenanceInfo();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.ClientVersion);
			}
			
			public static void Write(Message msg, CNMaintenanceData c)
			{			
				// groupID, then isMaintenance.
				Nettention.Proud.Marshaler.Write(msg, c.groupID);
				Nettention.Proud.Marshaler.Write(msg, c.isMaintenance);
			}

			public static void Read(Message msg, out CNMaintenanceData c)
			{
				c = new CNMaintenanceData();
				Nettention.Proud.Marshaler.Read(msg, out c.groupID);
				Nettention.Proud.Marshaler.Read(msg, out c.isMaintenance);
			}
			
			public static void Write(Message msg, ResCNMaintenanceInfo c)
			{			
				// A flag, then the list, written through the list overload in this class that
				// matches the field's declared type.
				Nettention.Proud.Marshaler.Write(msg, c.requireLatestUpdate);
				Write(msg, c.cnMaintenanceInfoList);
			}

			public static void Read(Message msg, out ResCNMaintenanceInfo c)
			{
				c = new ResCNMaintenanceInfo();
				Nettention.Proud.Marshaler.Read(msg, out c.requireLatestUpdate);
				// The list is read after the flag, at the same position where the writer put it.
				Read(msg, out c.cnMaintenanceInfoList);
			}
			
			public static void Write(Message msg, CNMyHeroServerInfoData c)
			{			
				// Two alliance/count pairs are written, AllianceType with HeroCount, then
				// AllianceType_2 with HeroCount_2, after ServerGroupID.
				Nettention.Proud.Marshaler.Write(msg, c.ServerGroupID);
				Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
				Nettention.Proud.Marshaler.Write(msg, c.HeroCount);
				Nettention.Proud.Marshaler.Write(msg, c.AllianceType_2);
				Nettention.Proud.Marshaler.Write(msg, c.HeroCount_2);
			}

			public static void Read(Message msg, out CNMyHeroServerInfoData c)
			{
				c = new CNMyHeroServerInfoData();
				// Reads the five fields back in the writer's order.
				Nettention.Proud.Marshaler.Read(msg, out c.ServerGroupID);
				Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
				Nettention.Proud.Marshaler.Read(msg, out c.HeroCount);
				Nettention.Proud.Marshaler.Read(msg, out c.AllianceType_2);
				Nettention.Proud.Marshaler.Read(msg, out c.HeroCount_2);
			}
			
			public static void Write(Message msg, ReqCNMyHeroServerInfos c)
			{			
				// A single field; the message body is only PlayerID.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
			}

			public static void Read(Message msg, out ReqCNMyHeroServerInfos c)
			{
				c = new ReqCNMyHeroServerInfos();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
			}
			
			public static void Write(Message msg, ResCNMyHeroServerInfos c)
			{			
				// The body is only the list, so an empty list writes only its count 0.
				Write(msg, c.cnMyHeroServerInfoList);
			}

			public static void Read(Message msg, out ResCNMyHeroServerInfos c)
			{
				c = new ResCNMyHeroServerInfos();
				Read(msg, out c.cnMyHeroServerInfoList);
			}
			
			public static void Write(Message msg, IntStringPair c)
			{			
				// First, then Second, each through the base marshaler.
				Nettention.Proud.Marshaler.Write(msg, c.First);
				Nettention.Proud.Marshaler.Write(msg, c.Second);
			}

			public static void Read(Message msg, out IntStringPair c)
			{
				c = new IntStringPair();
				Nettention.Proud.Marshaler.Read(msg, out c.First);
				Nettention.Proud.Marshaler.Read(msg, out c.Second);
			}
			
			public static void Write(Message msg, DeviceInfo c)
			{			
				// LinkedAccountInfo sits third, between HiveID and DeviceInfoStr, and goes through
				// this class's overload for its declared type, so the reader must call the
				// matching Read at that same position.
				Nettention.Proud.Marshaler.Write(msg, c.DeviceID);
				Nettention.Proud.Marshaler.Write(msg, c.HiveID);
				Write(msg, c.LinkedAccountInfo);
				Nettention.Proud.Marshaler.Write(msg, c.DeviceInfoStr);
				Nettention.Proud.Marshaler.Write(msg, c.ClientVer);
				Nettention.Proud.Marshaler.Write(msg, c.OS);
				Nettention.Proud.Marshaler.Write(msg, c.Country);
				Nettention.Proud.Marshaler.Write(msg, c.GraphicsVersion);
			}

			public static void Read(Message msg, out DeviceInfo c)
			{
				c = new DeviceInfo();
				Nettention.Proud.Marshaler.Read(msg, out c.DeviceID);
				Nettention.Proud.Marshaler.Read(msg, out c.HiveID);
				// Nested read at position three, mirroring the writer.
				Read(msg, out c.LinkedAccountInfo);
				Nettention.Proud.Marshaler.Read(msg, out c.DeviceInfoStr);
				Nettention.Proud.Marshaler.Read(msg, out c.ClientVer);
				Nettention.Proud.Marshaler.Read(msg, out c.OS);
				Nettention.Proud.Marshaler.Read(msg, out c.Country);
				Nettention.Proud.Marshaler.Read(msg, out c.GraphicsVersion);
			}
			
			public static void Write(Message msg, ChatLogData c)
			{			
				// Index, HIDX, Name, then Message.
				Nettention.Proud.Marshaler.Write(msg, c.Index);
				Nettention.Proud.Marshaler.Write(msg, c.HIDX);
				Nettention.Proud.Marshaler.Write(msg, c.Name);
				Nettention.Proud.Marshaler.Write(msg, c.Message);
			}

			public static void Read(Message msg, out ChatLogData c)
			{
				c = new ChatLogData();
				Nettention.Proud.Marshaler.Read(msg, out c.Index);
				Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.Name);
				Nettention.Proud.Marshaler.Read(msg, out c.Message);
			}
			
			/// <summary>
			/// Writes nothing: this type adds no data to the message, and the Read below consumes
			/// nothing and returns a new instance.
			/// </summary>
			public static void Write(Message msg, ReqVersion_Login c)
			{			
			}

			public static void Read(Message msg, out ReqVersion_Login c)
			{
				// Nothing is read; the result is a freshly constructed instance.
				c = new ReqVersion_Login();
			}
			
			public static void Write(Message msg, ResVersion_Login c)
			{			
				// The body is the Result field alone.
				Nettention.Proud.Marshaler.Write(msg, c.Result);
			}

			public static void Read(Message msg, out ResVersion_Login c)
			{
				c = new ResVersion_Login();
				Nettention.Proud.Marshaler.Read(msg, out c.Result);
			}
			
			public static void Write(Message msg, ReqLogin c)
			{			
				// Twelve values in a fixed order: LoginType as an int, then six scalars from
				// UserId to Version, then the nested UserDeviceInfo in eighth place, then four
				// more scalars from PssCrd to WebmanDeviceId.
				Nettention.Proud.Marshaler.Write(msg, (int)c.LoginType);
				Nettention.Proud.Marshaler.Write(msg, c.UserId);
				Nettention.Proud.Marshaler.Write(msg, c.PlatformId);
				Nettention.Proud.Marshaler.Write(msg, c.Timestamp);
				Nettention.Proud.Marshaler.Write(msg, c.Sign);
				Nettention.Proud.Marshaler.Write(msg, c.ServiceGroupID);
				Nettention.Proud.Marshaler.Write(msg, c.Version);
				Write(msg, c.UserDeviceInfo);
				Nettention.Proud.Marshaler.Write(msg, c.PssCrd);
				Nettention.Proud.Marshaler.Write(msg, c.WebmanUserId);
				Nettention.Proud.Marshaler.Write(msg, c.WebmanToken);
				Nettention.Proud.Marshaler.Write(msg, c.WebmanDeviceId);
			}

			public static void Read(Message msg, out ReqLogin c)
			{
				c = new ReqLogin();
				// Resolved by the declared type of c.LoginType; for a LoginType field this is the
				// enum reader above, which reads an int and casts it.
				Read(msg, out c.LoginType);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.UserId);
				Nettention.Proud.Marshaler.Read(msg, out c.PlatformId);
				Nettention.Proud.Marshaler.Read(msg, out c.Timestamp);
				Nettention.Proud.Marshaler.Read(msg, out c.Sign);
				Nettention.Proud.Marshaler.Read(msg, out c.ServiceGroupID);
				Nettention.Proud.Marshaler.Read(msg, out c.Version);
				// The nested device info is read as a whole here, at the same eighth position
				// where the writer put it.
				Read(msg, out c.UserDeviceInfo);
				Nettention.Proud.Marshaler.Read(msg, out c.PssCrd);
				Nettention.Proud.Marshaler.Read(msg, out c.WebmanUserId);
				Nettention.Proud.Marshaler.Read(msg, out c.WebmanToken);
				Nettention.Proud.Marshaler.Read(msg, out c.WebmanDeviceId);
			}
			
			public static void Write(Message msg, ResLogin c)
			{			
				// ErrorResult as an int, then LoginKey, FirstLogin and ResponseCode.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.FirstLogin);
				Nettention.Proud.Marshaler.Write(msg, c.ResponseCode);
			}

			public static void Read(Message msg, out ResLogin c)
			{
				c = new ResLogin();
				// The enum reader consumes the int first; the three scalars follow.
				Read(msg, out c.ErrorResult);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.FirstLogin);
				Nettention.Proud.Marshaler.Read(msg, out c.ResponseCode);
			}
			
			public static void Write(Message msg, ReqLoginByHIVE c)
			{			
				// Six scalars, then the nested UserDeviceInfo last.
				Nettention.Proud.Marshaler.Write(msg, c.Auth_Token);
				Nettention.Proud.Marshaler.Write(msg, c.AppID);
				Nettention.Proud.Marshaler.Write(msg, c.DID);
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.ServiceGroupID);
				Nettention.Proud.Marshaler.Write(msg, c.Version);
				Write(msg, c.UserDeviceInfo);
			}

			public static void Read(Message msg, out ReqLoginByHIVE c)
			{
				c = new ReqLoginByHIVE();
				Nettention.Proud.Marshaler.Read(msg, out c.Auth_Token);
				Nettention.Proud.Marshaler.Read(msg, out c.AppID);
				Nettention.Proud.Marshaler.Read(msg, out c.DID);
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.ServiceGroupID);
				Nettention.Proud.Marshaler.Read(msg, out c.Version);
				// The device info is read last, matching the writer.
				Read(msg, out c.UserDeviceInfo);
			}
			
			public static void Write(Message msg, ResLoginByHIVE c)
			{			
				// Same field order as ResLogin: ErrorResult as an int, LoginKey, FirstLogin,
				// ResponseCode.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.FirstLogin);
				Nettention.Proud.Marshaler.Write(msg, c.ResponseCode);
			}

			public static void Read(Message msg, out ResLoginByHIVE c)
			{
				c = new ResLoginByHIVE();
				Read(msg, out c.ErrorResult);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.FirstLogin);
				Nettention.Proud.Marshaler.Read(msg, out c.ResponseCode);
			}
			
			public static void Write(Message msg, ReqGetServerGroupInfosByHive c)
			{			
				// Token, AppID, DID, PlayerID in that order; ReqGetAccountFlag below uses the same
				// four fields in the same order.
				Nettention.Proud.Marshaler.Write(msg, c.Token);
				Nettention.Proud.Marshaler.Write(msg, c.AppID);
				Nettention.Proud.Marshaler.Write(msg, c.DID);
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
			}

			public static void Read(Message msg, out ReqGetServerGroupInfosByHive c)
			{
				c = new ReqGetServerGroupInfosByHive();
				Nettention.Proud.Marshaler.Read(msg, out c.Token);
				Nettention.Proud.Marshaler.Read(msg, out c.AppID);
				Nettention.Proud.Marshaler.Read(msg, out c.DID);
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
			}
			
			public static void Write(Message msg, ResGetServerGroupInfosByHive c)
			{			
				// LastSGID, BlockType, then the server group list. ResGetServerGroupInfos puts
				// ResponseCode between BlockType and the list, so data written for one of the two
				// types cannot be read with the other's reader.
				Nettention.Proud.Marshaler.Write(msg, c.LastSGID);
				Nettention.Proud.Marshaler.Write(msg, c.BlockType);
				Write(msg, c.ServerGroupList);
			}

			public static void Read(Message msg, out ResGetServerGroupInfosByHive c)
			{
				c = new ResGetServerGroupInfosByHive();
				Nettention.Proud.Marshaler.Read(msg, out c.LastSGID);
				Nettention.Proud.Marshaler.Read(msg, out c.BlockType);
				// The list is read after the two scalars: the count, then one thirteen-value group
				// block per element.
				Read(msg, out c.ServerGroupList);
			}
			
			public static void Write(Message msg, ReqGetServerGroupInfos c)
			{			
				// The body is PlayerID alone.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
			}

			public static void Read(Message msg, out ReqGetServerGroupInfos c)
			{
				c = new ReqGetServerGroupInfos();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
			}
			
			public static void Write(Message msg, ResGetServerGroupInfos_ServerGroupData c)
			{			
				// Thirteen values per server group, from ID through ServerName, in this exact
				// order. A list of groups repeats this block once per element after its count.
				Nettention.Proud.Marshaler.Write(msg, c.ID);
				Nettention.Proud.Marshaler.Write(msg, c.IsRecommand);
				Nettention.Proud.Marshaler.Write(msg, c.MaxUser);
				Nettention.Proud.Marshaler.Write(msg, c.CurUser);
				Nettention.Proud.Marshaler.Write(msg, c.URL);
				Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
				Nettention.Proud.Marshaler.Write(msg, c.HeroCount);
				Nettention.Proud.Marshaler.Write(msg, c.AllianceType_2);
				Nettention.Proud.Marshaler.Write(msg, c.HeroCount_2);
				Nettention.Proud.Marshaler.Write(msg, c.HeroName);
				Nettention.Proud.Marshaler.Write(msg, c.Maintenance);
				Nettention.Proud.Marshaler.Write(msg, c.IsAccountCreateLimit);
				Nettention.Proud.Marshaler.Write(msg, c.ServerName);
			}

			public static void Read(Message msg, out ResGetServerGroupInfos_ServerGroupData c)
			{
				c = new ResGetServerGroupInfos_ServerGroupData();
				// Reads the thirteen values back in the same order.
				Nettention.Proud.Marshaler.Read(msg, out c.ID);
				Nettention.Proud.Marshaler.Read(msg, out c.IsRecommand);
				Nettention.Proud.Marshaler.Read(msg, out c.MaxUser);
				Nettention.Proud.Marshaler.Read(msg, out c.CurUser);
				Nettention.Proud.Marshaler.Read(msg, out c.URL);
				Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
				Nettention.Proud.Marshaler.Read(msg, out c.HeroCount);
				Nettention.Proud.Marshaler.Read(msg, out c.AllianceType_2);
				Nettention.Proud.Marshaler.Read(msg, out c.HeroCount_2);
				Nettention.Proud.Marshaler.Read(msg, out c.HeroName);
				Nettention.Proud.Marshaler.Read(msg, out c.Maintenance);
				Nettention.Proud.Marshaler.Read(msg, out c.IsAccountCreateLimit);
				Nettention.Proud.Marshaler.Read(msg, out c.ServerName);
			}
			
			public static void Write(Message msg, ResGetServerGroupInfos c)
			{			
				// ResponseCode sits third here, between BlockType and the list.
				Nettention.Proud.Marshaler.Write(msg, c.LastSGID);
				Nettention.Proud.Marshaler.Write(msg, c.BlockType);
				Nettention.Proud.Marshaler.Write(msg, c.ResponseCode);
				Write(msg, c.ServerGroupList);
			}

			public static void Read(Message msg, out ResGetServerGroupInfos c)
			{
				c = new ResGetServerGroupInfos();
				Nettention.Proud.Marshaler.Read(msg, out c.LastSGID);
				Nettention.Proud.Marshaler.Read(msg, out c.BlockType);
				Nettention.Proud.Marshaler.Read(msg, out c.ResponseCode);
				// The list comes fourth, after ResponseCode.
				Read(msg, out c.ServerGroupList);
			}
			
			public static void Write(Message msg, ReqMyAccountInfo c)
			{			
				// The body is PlayerID alone.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
			}

			public static void Read(Message msg, out ReqMyAccountInfo c)
			{
				c = new ReqMyAccountInfo();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
			}
			
			public static void Write(Message msg, ResMyAccountInfo_MyAccount c)
			{			
				// ServerID, Hero_Level, Hero_Name, BattlePower, then ServiceName.
				Nettention.Proud.Marshaler.Write(msg, c.ServerID);
				Nettention.Proud.Marshaler.Write(msg, c.Hero_Level);
				Nettention.Proud.Marshaler.Write(msg, c.Hero_Name);
				Nettention.Proud.Marshaler.Write(msg, c.BattlePower);
				Nettention.Proud.Marshaler.Write(msg, c.ServiceName);
			}

			public static void Read(Message msg, out ResMyAccountInfo_MyAccount c)
			{
				c = new ResMyAccountInfo_MyAccount();
				Nettention.Proud.Marshaler.Read(msg, out c.ServerID);
				Nettention.Proud.Marshaler.Read(msg, out c.Hero_Level);
				Nettention.Proud.Marshaler.Read(msg, out c.Hero_Name);
				Nettention.Proud.Marshaler.Read(msg, out c.BattlePower);
				Nettention.Proud.Marshaler.Read(msg, out c.ServiceName);
			}
			
			public static void Write(Message msg, ResMyAccountInfo c)
			{			
				// Only the list; its entries follow the count.
				Write(msg, c.List);
			}

			public static void Read(Message msg, out ResMyAccountInfo c)
			{
				c = new ResMyAccountInfo();
				Read(msg, out c.List);
			}
			
			public static void Write(Message msg, ReqGetAccountFlag c)
			{			
				// Same four fields as the other Token requests, in the same order.
				Nettention.Proud.Marshaler.Write(msg, c.Token);
				Nettention.Proud.Marshaler.Write(msg, c.AppID);
				Nettention.Proud.Marshaler.Write(msg, c.DID);
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
			}

			public static void Read(Message msg, out ReqGetAccountFlag c)
			{
				c = new ReqGetAccountFlag();
				Nettention.Proud.Marshaler.Read(msg, out c.Token);
				Nettention.Proud.Marshaler.Read(msg, out c.AppID);
				Nettention.Proud.Marshaler.Read(msg, out c.DID);
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
			}
			
			public static void Write(Message msg, ResGetAccountFlag c)
			{			
				// Flags before Result.
				Nettention.Proud.Marshaler.Write(msg, c.Flags);
				Nettention.Proud.Marshaler.Write(msg, c.Result);
			}

			public static void Read(Message msg, out ResGetAccountFlag c)
			{
				c = new ResGetAccountFlag();
				Nettention.Proud.Marshaler.Read(msg, out c.Flags);
				Nettention.Proud.Marshaler.Read(msg, out c.Result);
			}
			
			public static void Write(Message msg, ReqWriteAccountFlag c)
			{			
				// The same four leading fields as ReqGetAccountFlag, with Flags appended as a
				// fifth.
				Nettention.Proud.Marshaler.Write(msg, c.Token);
				Nettention.Proud.Marshaler.Write(msg, c.AppID);
				Nettention.Proud.Marshaler.Write(msg, c.DID);
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.Flags);
			}

			public static void Read(Message msg, out ReqWriteAccountFlag c)
			{
				c = new ReqWriteAccountFlag();
				Nettention.Proud.Marshaler.Read(msg, out c.Token);
				Nettention.Proud.Marshaler.Read(msg, out c.AppID);
				Nettention.Proud.Marshaler.Read(msg, out c.DID);
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.Flags);
			}
			
			public static void Write(Message msg, ResWriteAccountFlag c)
			{			
				// The body is Result alone.
				Nettention.Proud.Marshaler.Write(msg, c.Result);
			}

			public static void Read(Message msg, out ResWriteAccountFlag c)
			{
				c = new ResWriteAccountFlag();
				Nettention.Proud.Marshaler.Read(msg, out c.Result);
			}
			
			public static void Write(Message msg, ReqMercuryEventInfo c)
			{			
				// ServiceGroupID comes fourth, before PlayerID, unlike the
				// Token/AppID/DID/PlayerID order of the other requests.
				Nettention.Proud.Marshaler.Write(msg, c.Token);
				Nettention.Proud.Marshaler.Write(msg, c.AppID);
				Nettention.Proud.Marshaler.Write(msg, c.DID);
				Nettention.Proud.Marshaler.Write(msg, c.ServiceGroupID);
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
			}

			public static void Read(Message msg, out ReqMercuryEventInfo c)
			{
				c = new ReqMercuryEventInfo();
				Nettention.Proud.Marshaler.Read(msg, out c.Token);
				Nettention.Proud.Marshaler.Read(msg, out c.AppID);
				Nettention.Proud.Marshaler.Read(msg, out c.DID);
				Nettention.Proud.Marshaler.Read(msg, out c.ServiceGroupID);
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
			}
			
			public static void Write(Message msg, ResMercuryEventInfo_MercuryEventData c)
			{			
				// CustomViewID, then NameTable through this class's overload for NameTable's
				// declared type.
				Nettention.Proud.Marshaler.Write(msg, c.CustomViewID);
				Write(msg, c.NameTable);
			}

			public static void Read(Message msg, out ResMercuryEventInfo_MercuryEventData c)
			{
				c = new ResMercuryEventInfo_MercuryEventData();
				Nettention.Proud.Marshaler.Read(msg, out c.CustomViewID);
				Read(msg, out c.NameTable);
			}
			
			public static void Write(Message msg, ResMercuryEventInfo c)
			{			
				// Result as an int, then the event list; each event in the list writes
				// CustomViewID and NameTable.
				Nettention.Proud.Marshaler.Write(msg, (int)c.Result);
				Write(msg, c.MercuryEventList);
			}

			public static void Read(Message msg, out ResMercuryEventInfo c)
			{
				c = new ResMercuryEventInfo();
				// The enum reader takes the int first, then the list overload reads the count and
				// each event.
				Read(msg, out c.Result);
				Read(msg, out c.MercuryEventList);
			}
			
			public static void Write(Message msg, HeroData c)
			{			
				// Nineteen values: thirteen scalars from HIDX to IsDuplicateHeroName, then five
				// nested members, namely the shape data, equipped items, wing data, costumes and
				// fairies, each through this class's overload for its declared type, then
				// SecondClassID last. Nested lists carry their own counts, so a hero's size on the
				// wire grows with what it has equipped.
				Nettention.Proud.Marshaler.Write(msg, c.HIDX);
				Nettention.Proud.Marshaler.Write(msg, c.PParamID);
				Nettention.Proud.Marshaler.Write(msg, c.HeroName);
				Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
				Nettention.Proud.Marshaler.Write(msg, c.Level);
				Nettention.Proud.Marshaler.Write(msg, c.BeyondLevel);
				Nettention.Proud.Marshaler.Write(msg, c.EXP);
				Nettention.Proud.Marshaler.Write(msg, c.BeyondEXP);
				Nettention.Proud.Marshaler.Write(msg, c.LastZonePParamID);
				Nettention.Proud.Marshaler.Write(msg, c.BattlePower);
				Nettention.Proud.Marshaler.Write(msg, c.IsOwnerShapeDataChange);
				Nettention.Proud.Marshaler.Write(msg, c.IsOwnerHeroNameChange);
				Nettention.Proud.Marshaler.Write(msg, c.IsDuplicateHeroName);
				Write(msg, c.HeroShapeData);
				Write(msg, c.EquippedItemList);
				Write(msg, c.EquippedWingData);
				Write(msg, c.EquippedCostumeList);
				Write(msg, c.EquippedFairyList);
				Nettention.Proud.Marshaler.Write(msg, c.SecondClassID);
			}

			public static void Read(Message msg, out HeroData c)
			{
				c = new HeroData();
				Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.PParamID);
				Nettention.Proud.Marshaler.Read(msg, out c.HeroName);
				Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
				Nettention.Proud.Marshaler.Read(msg, out c.Level);
				Nettention.Proud.Marshaler.Read(msg, out c.BeyondLevel);
				Nettention.Proud.Marshaler.Read(msg, out c.EXP);
				Nettention.Proud.Marshaler.Read(msg, out c.BeyondEXP);
				Nettention.Proud.Marshaler.Read(msg, out c.LastZonePParamID);
				Nettention.Proud.Marshaler.Read(msg, out c.BattlePower);
				Nettention.Proud.Marshaler.Read(msg, out c.IsOwnerShapeDataChange);
				Nettention.Proud.Marshaler.Read(msg, out c.IsOwnerHeroNameChange);
				Nettention.Proud.Marshaler.Read(msg, out c.IsDuplicateHeroName);
				// The nested members are read in the writer's order before the trailing
				// SecondClassID.
				Read(msg, out c.HeroShapeData);
				Read(msg, out c.EquippedItemList);
				Read(msg, out c.EquippedWingData);
				Read(msg, out c.EquippedCostumeList);
				Read(msg, out c.EquippedFairyList);
				Nettention.Proud.Marshaler.Read(msg, out c.SecondClassID);
			}
			
			public static void Write(Message msg, AccountData c)
			{			
				// Six scalars, then HeroList. An account nests heroes, and heroes nest lists of
				// their own, so reading walks the same tree depth-first in the writer's order.
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.ServiceGroupID);
				Nettention.Proud.Marshaler.Write(msg, c.AwakenLevel);
				Nettention.Proud.Marshaler.Write(msg, c.AwakenExp);
				Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
				Nettention.Proud.Marshaler.Write(msg, c.ActiveState);
				Write(msg, c.HeroList);
			}

			public static void Read(Message msg, out AccountData c)
			{
				c = new AccountData();
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.ServiceGroupID);
				Nettention.Proud.Marshaler.Read(msg, out c.AwakenLevel);
				Nettention.Proud.Marshaler.Read(msg, out c.AwakenExp);
				Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
				Nettention.Proud.Marshaler.Read(msg, out c.ActiveState);
				// The hero list is read last, with its count and then one full hero per element.
				Read(msg, out c.HeroList);
			}
			
			public static void Write(Message msg, ItemOptionData c)
			{			
				// PParamID, then Ratio.
				Nettention.Proud.Marshaler.Write(msg, c.PParamID);
				Nettention.Proud.Marshaler.Write(msg, c.Ratio);
			}

			public static void Read(Message msg, out ItemOptionData c)
			{
				c = new ItemOptionData();
				Nettention.Proud.Marshaler.Read(msg, out c.PParamID);
				Nettention.Proud.Marshaler.Read(msg, out c.Ratio);
			}
			
			public static void Write(Message msg, ItemData c)
			{			
				// Ten scalars from ItemUID to BreakCount, then the option list as a count plus one
				// PParamID/Ratio pair per option. An item with two options adds 2 and then two
				// pairs.
				Nettention.Proud.Marshaler.Write(msg, c.ItemUID);
				Nettention.Proud.Marshaler.Write(msg, c.PParamID);
				Nettention.Proud.Marshaler.Write(msg, c.IsEquipped);
				Nettention.Proud.Marshaler.Write(msg, c.EnchantLevel);
				Nettention.Proud.Marshaler.Write(msg, c.IsTrade);
				Nettention.Proud.Marshaler.Write(msg, c.IsLock);
				Nettention.Proud.Marshaler.Write(msg, c.CraftRemainCount);
				Nettention.Proud.Marshaler.Write(msg, c.ItemStack);
				Nettention.Proud.Marshaler.Write(msg, c.ItemState);
				Nettention.Proud.Marshaler.Write(msg, c.BreakCount);
				Write(msg, c.ItemOptionDataList);
			}

			public static void Read(Message msg, out ItemData c)
			{
				c = new ItemData();
				Nettention.Proud.Marshaler.Read(msg, out c.ItemUID);
				Nettention.Proud.Marshaler.Read(msg, out c.PParamID);
				Nettention.Proud.Marshaler.Read(msg, out c.IsEquipped);
				Nettention.Proud.Marshaler.Read(msg, out c.EnchantLevel);
				Nettention.Proud.Marshaler.Read(msg, out c.IsTrade);
				Nettention.Proud.Marshaler.Read(msg, out c.IsLock);
				Nettention.Proud.Marshaler.Read(msg, out c.CraftRemainCount);
				Nettention.Proud.Marshaler.Read(msg, out c.ItemStack);
				Nettention.Proud.Marshaler.Read(msg, out c.ItemState);
				Nettention.Proud.Marshaler.Read(msg, out c.BreakCount);
				// The option list is read last, as the writer placed it.
				Read(msg, out c.ItemOptionDataList);
			}
			
			public static void Write(Message msg, WingData c)
			{			
				// WingUID, PParamID, IsEquipped, then AccEther.
				Nettention.Proud.Marshaler.Write(msg, c.WingUID);
				Nettention.Proud.Marshaler.Write(msg, c.PParamID);
				Nettention.Proud.Marshaler.Write(msg, c.IsEquipped);
				Nettention.Proud.Marshaler.Write(msg, c.AccEther);
			}

			public static void Read(Message msg, out WingData c)
			{
				c = new WingData();
				Nettention.Proud.Marshaler.Read(msg, out c.WingUID);
				Nettention.Proud.Marshaler.Read(msg, out c.PParamID);
				Nettention.Proud.Marshaler.Read(msg, out c.IsEquipped);
				Nettention.Proud.Marshaler.Read(msg, out c.AccEther);
			}
			
			public static void Write(Message msg, CostumeData c)
			{			
				// The order is CostumeUID, PParamID, EnchantLevel, IsEquipped. Each type keeps its
				// own order, so a field's position does not carry over between similar types.
				Nettention.Proud.Marshaler.Write(msg, c.CostumeUID);
				Nettention.Proud.Marshaler.Write(msg, c.PParamID);
				Nettention.Proud.Marshaler.Write(msg, c.EnchantLevel);
				Nettention.Proud.Marshaler.Write(msg, c.IsEquipped);
			}

			public static void Read(Message msg, out CostumeData c)
			{
				c = new CostumeData();
				Nettention.Proud.Marshaler.Read(msg, out c.CostumeUID);
				Nettention.Proud.Marshaler.Read(msg, out c.PParamID);
				Nettention.Proud.Marshaler.Read(msg, out c.EnchantLevel);
				Nettention.Proud.Marshaler.Read(msg, out c.IsEquipped);
			}
			
			public static void Write(Message msg, FairyData c)
			{			
				// FiaryUID, PParamID, Grade, EnchantLevel, Energy, then IsEquipped.
				Nettention.Proud.Marshaler.Write(msg, c.FiaryUID);
				Nettention.Proud.Marshaler.Write(msg, c.PParamID);
				Nettention.Proud.Marshaler.Write(msg, c.Grade);
				Nettention.Proud.Marshaler.Write(msg, c.EnchantLevel);
				Nettention.Proud.Marshaler.Write(msg, c.Energy);
				Nettention.Proud.Marshaler.Write(msg, c.IsEquipped);
			}

			public static void Read(Message msg, out FairyData c)
			{
				c = new FairyData();
				Nettention.Proud.Marshaler.Read(msg, out c.FiaryUID);
				Nettention.Proud.Marshaler.Read(msg, out c.PParamID);
				Nettention.Proud.Marshaler.Read(msg, out c.Grade);
				Nettention.Proud.Marshaler.Read(msg, out c.EnchantLevel);
				Nettention.Proud.Marshaler.Read(msg, out c.Energy);
				Nettention.Proud.Marshaler.Read(msg, out c.IsEquipped);
			}
			
			public static void Write(Message msg, HeroShapeData c)
			{			
				// HIDX, then Face, Body and Makeup, each through this class's overload for its
				// declared type.
				Nettention.Proud.Marshaler.Write(msg, c.HIDX);
				Write(msg, c.Face);
				Write(msg, c.Body);
				Write(msg, c.Makeup);
			}

			public static void Read(Message msg, out HeroShapeData c)
			{
				c = new HeroShapeData();
				Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
				// The three nested members are read in the writer's order after HIDX.
				Read(msg, out c.Face);
				Read(msg, out c.Body);
				Read(msg, out c.Makeup);
			}
			
			public static void Write(Message msg, FriendLocationInfo c)
			{			
				// The position goes as three separate values X, Y and Z through the base
				// marshaler, not through the Vector3 overload.
				Nettention.Proud.Marshaler.Write(msg, c.Result);
				Nettention.Proud.Marshaler.Write(msg, c.ZonePParamID);
				Nettention.Proud.Marshaler.Write(msg, c.X);
				Nettention.Proud.Marshaler.Write(msg, c.Y);
				Nettention.Proud.Marshaler.Write(msg, c.Z);
			}

			public static void Read(Message msg, out FriendLocationInfo c)
			{
				c = new FriendLocationInfo();
				Nettention.Proud.Marshaler.Read(msg, out c.Result);
				Nettention.Proud.Marshaler.Read(msg, out c.ZonePParamID);
				Nettention.Proud.Marshaler.Read(msg, out c.X);
				Nettention.Proud.Marshaler.Read(msg, out c.Y);
				Nettention.Proud.Marshaler.Read(msg, out c.Z);
			}
			
			public static void Write(Message msg, ReqAccountInfo c)
			{			
				// PlayerID, then LoginKey.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
			}

			public static void Read(Message msg, out ReqAccountInfo c)
			{
				c = new ReqAccountInfo();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
			}
			
			public static void Write(Message msg, ResAccountInfo c)
			{			
				// ErrorResult as an int, eight scalars, then AccountDataList. The list can be
				// large, because each account carries its full hero data.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.IsPreOpenCustomize);
				Nettention.Proud.Marshaler.Write(msg, c.IsCollaboration_Ultraman);
				Nettention.Proud.Marshaler.Write(msg, c.IsLimetedArkandAliiance);
				Nettention.Proud.Marshaler.Write(msg, c.IsLimetedBelzabueAliiance);
				Nettention.Proud.Marshaler.Write(msg, c.RecommendedAlliance);
				Nettention.Proud.Marshaler.Write(msg, c.RepresentationAccountIDX);
				Nettention.Proud.Marshaler.Write(msg, c.RepresentationServerGroupID);
				Write(msg, c.AccountDataList);
			}

			public static void Read(Message msg, out ResAccountInfo c)
			{
				c = new ResAccountInfo();
				// The enum reader takes the int first; the account list is read last.
				Read(msg, out c.ErrorResult);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.IsPreOpenCustomize);
				Nettention.Proud.Marshaler.Read(msg, out c.IsCollaboration_Ultraman);
				Nettention.Proud.Marshaler.Read(msg, out c.IsLimetedArkandAliiance);
				Nettention.Proud.Marshaler.Read(msg, out c.IsLimetedBelzabueAliiance);
				Nettention.Proud.Marshaler.Read(msg, out c.RecommendedAlliance);
				Nettention.Proud.Marshaler.Read(msg, out c.RepresentationAccountIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.RepresentationServerGroupID);
				Read(msg, out c.AccountDataList);
			}
			
			public static void Write(Message msg, ReqGetHeroList c)
			{			
				// PlayerID, AIDX, then LoginKey.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
			}

			public static void Read(Message msg, out ReqGetHeroList c)
			{
				c = new ReqGetHeroList();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
			}
			
			public static void Write(Message msg, ResGetHeroList c)
			{			
				// ErrorResult as an int, four scalars, then the hero list.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
				Nettention.Proud.Marshaler.Write(msg, c.IsLimetedArkandAliiance);
				Nettention.Proud.Marshaler.Write(msg, c.IsLimetedBelzabueAliiance);
				Nettention.Proud.Marshaler.Write(msg, c.RecommendedAlliance);
				Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
				Write(msg, c.HeroList);
			}

			public static void Read(Message msg, out ResGetHeroList c)
			{
				c = new ResGetHeroList();
				// Reads the result through its enum overload, then the scalars and the list in the
				// writer's order.
				Read(msg, out c.ErrorResult);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.IsLimetedArkandAliiance);
				Nettention.Proud.Marshaler.Read(msg, out c.IsLimetedBelzabueAliiance);
				Nettention.Proud.Marshaler.Read(msg, out c.RecommendedAlliance);
				Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
				Read(msg, out c.HeroList);
			}
			
			public static void Write(Message msg, ReqRepresentationAccount c)
			{			
				// PlayerID, LoginKey, AIDX, ServiceGroupID; LoginKey comes second here rather than
				// third as in ReqGetHeroList.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.ServiceGroupID);
			}

			public static void Read(Message msg, out ReqRepresentationAccount c)
			{
				c = new ReqRepresentationAccount();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.ServiceGroupID);
			}
			
			public static void Write(Message msg, ResRepresentationAccount c)
			{			
				// The body is Value alone.
				Nettention.Proud.Marshaler.Write(msg, c.Value);
			}

			public static void Read(Message msg, out ResRepresentationAccount c)
			{
				c = new ResRepresentationAccount();
				Nettention.Proud.Marshaler.Read(msg, out c.Value);
			}
			
			public static void Write(Message msg, ReqChangeShapeData c)
			{			
				// Three scalars, then the nested HeroShapeData, read back at the same fourth
				// position.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.HIDX);
				Write(msg, c.HeroShapeData);
			}

			public static void Read(Message msg, out ReqChangeShapeData c)
			{
				c = new ReqChangeShapeData();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
				Read(msg, out c.HeroShapeData);
			}
			
			public static void Write(Message msg, ResChangeShapeData c)
			{			
				// The response is only the result code as an int.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
			}

			public static void Read(Message msg, out ResChangeShapeData c)
			{
				c = new ResChangeShapeData();
				Read(msg, out c.ErrorResult);
			}
			
			public static void Write(Message msg, ReqChangeHeroName c)
			{			
				// Three scalars, then HeroName.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.HIDX);
				Nettention.Proud.Marshaler.Write(msg, c.HeroName);
			}

			public static void Read(Message msg, out ReqChangeHeroName c)
			{
				c = new ReqChangeHeroName();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.HeroName);
			}
			
			public static void Write(Message msg, ResChangeHeroName c)
			{			
				// Only the result code, as an int.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
			}

			public static void Read(Message msg, out ResChangeHeroName c)
			{
				c = new ResChangeHeroName();
				Read(msg, out c.ErrorResult);
			}
			
			public static void Write(Message msg, ReqHeroCreate c)
			{			
				// Seven scalars, then HeroShapeData last.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.PParamID);
				Nettention.Proud.Marshaler.Write(msg, c.HeroName);
				Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
				Nettention.Proud.Marshaler.Write(msg, c.MarketType);
				Write(msg, c.HeroShapeData);
			}

			public static void Read(Message msg, out ReqHeroCreate c)
			{
				c = new ReqHeroCreate();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.PParamID);
				Nettention.Proud.Marshaler.Read(msg, out c.HeroName);
				Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
				Nettention.Proud.Marshaler.Read(msg, out c.MarketType);
				// The shape data is read last, after MarketType.
				Read(msg, out c.HeroShapeData);
			}
			
			public static void Write(Message msg, ReqCheckDeleteHero c)
			{			
				// PlayerID, AIDX, LoginKey, then HIDX.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.HIDX);
			}

			public static void Read(Message msg, out ReqCheckDeleteHero c)
			{
				c = new ReqCheckDeleteHero();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
			}
			
			public static void Write(Message msg, ResCheckDeleteHero c)
			{			
				// Only the result code, as an int.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
			}

			public static void Read(Message msg, out ResCheckDeleteHero c)
			{
				c = new ResCheckDeleteHero();
				Read(msg, out c.ErrorResult);
			}
			
			public static void Write(Message msg, ResHeroCreate c)
			{			
				// ErrorResult as an int, then RepresentationHIDX, then a full HeroData block with
				// all its nested lists.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
				Nettention.Proud.Marshaler.Write(msg, c.RepresentationHIDX);
				Write(msg, c.HeroData);
			}

			public static void Read(Message msg, out ResHeroCreate c)
			{
				c = new ResHeroCreate();
				Read(msg, out c.ErrorResult);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.RepresentationHIDX);
				// The whole hero is read here through the HeroData reader.
				Read(msg, out c.HeroData);
			}
			
			public static void Write(Message msg, ReqGameServerInfo c)
			{			
				// PlayerID, AIDX, LoginKey, Alliance, then Version.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.Alliance);
				Nettention.Proud.Marshaler.Write(msg, c.Version);
			}

			public static void Read(Message msg, out ReqGameServerInfo c)
			{
				c = new ReqGameServerInfo();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.Alliance);
				Nettention.Proud.Marshaler.Read(msg, out c.Version);
			}
			
			public static void Write(Message msg, ResGameServerInfo c)
			{			
				// ErrorResult as an int, followed by nine scalars. The two address/port pairs come
				// in order: game server first, chat server second.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
				Nettention.Proud.Marshaler.Write(msg, c.GameServerIp);
				Nettention.Proud.Marshaler.Write(msg, c.GameServerPort);
				Nettention.Proud.Marshaler.Write(msg, c.ChatServerIp);
				Nettention.Proud.Marshaler.Write(msg, c.ChatServerPort);
				Nettention.Proud.Marshaler.Write(msg, c.MapType);
				Nettention.Proud.Marshaler.Write(msg, c.ZoneLinkID);
				Nettention.Proud.Marshaler.Write(msg, c.ZoneIDX);
				Nettention.Proud.Marshaler.Write(msg, c.HIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
			}

			public static void Read(Message msg, out ResGameServerInfo c)
			{
				c = new ResGameServerInfo();
				// Reads the int result through its enum overload, then the nine scalars in the
				// writer's order.
				Read(msg, out c.ErrorResult);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.GameServerIp);
				Nettention.Proud.Marshaler.Read(msg, out c.GameServerPort);
				Nettention.Proud.Marshaler.Read(msg, out c.ChatServerIp);
				Nettention.Proud.Marshaler.Read(msg, out c.ChatServerPort);
				Nettention.Proud.Marshaler.Read(msg, out c.MapType);
				Nettention.Proud.Marshaler.Read(msg, out c.ZoneLinkID);
				Nettention.Proud.Marshaler.Read(msg, out c.ZoneIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
			}
			
			public static void Write(Message msg, ReqGameStart_FromCS c)
			{			
				// AIDX, then LoginKey.
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
			}

			public static void Read(Message msg, out ReqGameStart_FromCS c)
			{
				c = new ReqGameStart_FromCS();
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
			}
			
			public static void Write(Message msg, ResGameStart_FromCS c)
			{			
				// Only the result code, as an int.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
			}

			public static void Read(Message msg, out ResGameStart_FromCS c)
			{
				c = new ResGameStart_FromCS();
				Read(msg, out c.ErrorResult);
			}
			
			public static void Write(Message msg, ReqConnEvent c)
			{			
				// LanguageCode comes fourth and PlayerID last.
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.HIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LanguageCode);
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
			}

			public static void Read(Message msg, out ReqConnEvent c)
			{
				c = new ReqConnEvent();
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LanguageCode);
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
			}
			
			public static void Write(Message msg, ResConnEvent c)
			{			
				// ErrorResult as an int, then ConnEventCnt.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
				Nettention.Proud.Marshaler.Write(msg, c.ConnEventCnt);
			}

			public static void Read(Message msg, out ResConnEvent c)
			{
				c = new ResConnEvent();
				Read(msg, out c.ErrorResult);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.ConnEventCnt);
			}
			
			/// <summary>
			/// Writes nothing; the matching Read returns a new instance without consuming any data.
			/// </summary>
			public static void Write(Message msg, ReqGetSvnRevision c)
			{			
			}

			public static void Read(Message msg, out ReqGetSvnRevision c)
			{
				c = new ReqGetSvnRevision();
			}
			
			public static void Write(Message msg, ResGetSvnRevision c)
			{			
				// The body is Value alone.
				Nettention.Proud.Marshaler.Write(msg, c.Value);
			}

			public static void Read(Message msg, out ResGetSvnRevision c)
			{
				c = new ResGetSvnRevision();
				Nettention.Proud.Marshaler.Read(msg, out c.Value);
			}
								
			public static void Write(Message msg, ReqDeleteHero c)
			{			
				// Four scalars from PlayerID to HIDX, then AllianceType.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.HIDX);
				Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
			}

			public static void Read(Message msg, out ReqDeleteHero c)
			{
				c = new ReqDeleteHero();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
			}
			
			public static void Write(Message msg, ResDeleteHero c)
			{			
				// ErrorResult as an int, then three scalars.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
				Nettention.Proud.Marshaler.Write(msg, c.IsLimetedArkandAliiance);
				Nettention.Proud.Marshaler.Write(msg, c.IsLimetedBelzabueAliiance);
				Nettention.Proud.Marshaler.Write(msg, c.RecommendedAlliance);
			}

			public static void Read(Message msg, out ResDeleteHero c)
			{
				c = new ResDeleteHero();
				Read(msg, out c.ErrorResult);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.IsLimetedArkandAliiance);
				Nettention.Proud.Marshaler.Read(msg, out c.IsLimetedBelzabueAliiance);
				Nettention.Proud.Marshaler.Read(msg, out c.RecommendedAlliance);
			}
			
			public static void Write(Message msg, ReqRecoverInActiveAccount c)
			{			
				// PlayerID, AIDX, then LoginKey.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
			}

			public static void Read(Message msg, out ReqRecoverInActiveAccount c)
			{
				c = new ReqRecoverInActiveAccount();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
			}
			
			public static void Write(Message msg, ResRecoverInActiveAccount c)
			{			
				// The body is Value alone.
				Nettention.Proud.Marshaler.Write(msg, c.Value);
			}

			public static void Read(Message msg, out ResRecoverInActiveAccount c)
			{
				c = new ResRecoverInActiveAccount();
				Nettention.Proud.Marshaler.Read(msg, out c.Value);
			}
			
			public static void Write(Message msg, ContentsResult c)
			{			
				// First goes through the base marshaler and Second as an int. The reader takes
				// Second back through the enum overload for its declared type.
				Nettention.Proud.Marshaler.Write(msg, c.First);
				Nettention.Proud.Marshaler.Write(msg, (int)c.Second);
			}

			public static void Read(Message msg, out ContentsResult c)
			{
				c = new ContentsResult();
				Nettention.Proud.Marshaler.Read(msg, out c.First);
				 
				// Resolved by Second's declared type to an enum reader, which reads an int and
				// casts it.
				Read(msg, out c.Second);
			}
									
			public static void Write(Message msg, CReqGuildChatLog c)
			{			
				// PlayerID, LoginKey, GuildIDX, then ChatIndex.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.GuildIDX);
				Nettention.Proud.Marshaler.Write(msg, c.ChatIndex);
			}

			public static void Read(Message msg, out CReqGuildChatLog c)
			{
				c = new CReqGuildChatLog();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.GuildIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.ChatIndex);
			}
			
			public static void Write(Message msg, ResGuildChatLog c)
			{			
				// ErrorResult as an int, then the chat list, each entry being Index, HIDX, Name
				// and Message.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
				Write(msg, c.List);
			}

			public static void Read(Message msg, out ResGuildChatLog c)
			{
				c = new ResGuildChatLog();
				Read(msg, out c.ErrorResult);
				 
				// The list is read after the result: its count, then one chat entry per element.
				Read(msg, out c.List);
			}
			
			public static void Write(Message msg, ReqBuyFrom c)
			{			
				// Nine values. StoreType goes fifth as an int and is read back by the StoreType
				// overload, which reads an int and casts it.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
				Nettention.Proud.Marshaler.Write(msg, c.HIDX);
				Nettention.Proud.Marshaler.Write(msg, (int)c.StoreType);
				Nettention.Proud.Marshaler.Write(msg, c.PID);
				Nettention.Proud.Marshaler.Write(msg, c.PurchaseBypassInfo);
				Nettention.Proud.Marshaler.Write(msg, c.Currency);
				Nettention.Proud.Marshaler.Write(msg, c.Price);
			}

			public static void Read(Message msg, out ReqBuyFrom c)
			{
				c = new ReqBuyFrom();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
				Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
				// Reads the store type at the fifth position, then the remaining four scalars.
				Read(msg, out c.StoreType);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.PID);
				Nettention.Proud.Marshaler.Read(msg, out c.PurchaseBypassInfo);
				Nettention.Proud.Marshaler.Read(msg, out c.Currency);
				Nettention.Proud.Marshaler.Read(msg, out c.Price);
			}
			
			public static void Write(Message msg, ResBuyFrom c)
			{			
				// ErrorResult as an int, then three scalars.
				Nettention.Proud.Marshaler.Write(msg, (int)c.ErrorResult);
				Nettention.Proud.Marshaler.Write(msg, c.HIVEResult);
				Nettention.Proud.Marshaler.Write(msg, c.HIVEMarketPID);
				Nettention.Proud.Marshaler.Write(msg, c.HIVETransactionID);
			}

			public static void Read(Message msg, out ResBuyFrom c)
			{
				c = new ResBuyFrom();
				Read(msg, out c.ErrorResult);
				 
				Nettention.Proud.Marshaler.Read(msg, out c.HIVEResult);
				Nettention.Proud.Marshaler.Read(msg, out c.HIVEMarketPID);
				Nettention.Proud.Marshaler.Read(msg, out c.HIVETransactionID);
			}
								
			public static void Write(Message msg, ReqInActiveAccount c)
			{			
				// PlayerID, AIDX, then LoginKey.
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
			}

			public static void Read(Message msg, out ReqInActiveAccount c)
			{
				c = new ReqInActiveAccount();
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
			}
			
			public static void Write(Message msg, ResInActiveAccount c)
			{			
				// The body is Value alone.
				Nettention.Proud.Marshaler.Write(msg, c.Value);
			}

			public static void Read(Message msg, out ResInActiveAccount c)
			{
				c = new ResInActiveAccount();
				Nettention.Proud.Marshaler.Read(msg, out c.Value);
			}
			
			public static void Write(Message msg, ReqAccountDelete c)
			{			
				// AppID, DID, PlayerID, AIDX, PlayerToken, then LoginKey.
				Nettention.Proud.Marshaler.Write(msg, c.AppID);
				Nettention.Proud.Marshaler.Write(msg, c.DID);
				Nettention.Proud.Marshaler.Write(msg, c.PlayerID);
				Nettention.Proud.Marshaler.Write(msg, c.AIDX);
				Nettention.Proud.Marshaler.Write(msg, c.PlayerToken);
				Nettention.Proud.Marshaler.Write(msg, c.LoginKey);
			}

			public static void Read(Message msg, out ReqAccountDelete c)
			{
				c = new ReqAccountDelete();
				Nettention.Proud.Marshaler.Read(msg, out c.AppID);
				Nettention.Proud.Marshaler.Read(msg, out c.DID);
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerID);
				Nettention.Proud.Marshaler.Read(msg, out c.AIDX);
				Nettention.Proud.Marshaler.Read(msg, out c.PlayerToken);
				Nettention.Proud.Marshaler.Read(msg, out c.LoginKey);
			}
			
			public static void Write(Message msg, ResAccountDelete c)
			{			
				// ResultCode, then ResultMsg.
				Nettention.Proud.Marshaler.Write(msg, c.ResultCode);
				Nettention.Proud.Marshaler.Write(msg, c.ResultMsg);
			}

			public static void Read(Message msg, out ResAccountDelete c)
			{
				c = new ResAccountDelete();
				Nettention.Proud.Marshaler.Read(msg, out c.ResultCode);
				Nettention.Proud.Marshaler.Read(msg, out c.ResultMsg);
			}
						
						
		//--------------------------------------------
		// List<STRUCT>
		
			public static void Write(Message msg, List<ReqCNPayRoleInfo> l)
			{
				// Lists of structs use the same count prefix; each element is then written as its
				// full struct block by the overload in this class.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					// Unqualified, so this resolves to the struct overload in this class.
					Write(msg, l[i]);
				}
			}
			
			/// <summary>
			/// Reads the count, then one full struct per element through this class's reader; a
			/// count of 0 gives an empty list.
			/// </summary>
			public static void Read(Message msg, out List<ReqCNPayRoleInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqCNPayRoleInfo>();
				for (int i=0; i < count; i++)
				{
					ReqCNPayRoleInfo tmp;
					// Each call advances the message past one whole struct, so the elements are
					// read strictly in order.
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResCNPayRoleInfo> l)
			{
				// Each element writes nine values, the result first as an int.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResCNPayRoleInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResCNPayRoleInfo>();
				for (int i=0; i < count; i++)
				{
					ResCNPayRoleInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ReqCNMaintenanceInfo> l)
			{
				// Count, then PlayerID and ClientVersion per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqCNMaintenanceInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqCNMaintenanceInfo>();
				for (int i=0; i < count; i++)
				{
					ReqCNMaintenanceInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<CNMaintenanceData> l)
			{
				// Count, then groupID and isMaintenance per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<CNMaintenanceData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<CNMaintenanceData>();
				for (int i=0; i < count; i++)
				{
					CNMaintenanceData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResCNMaintenanceInfo> l)
			{
				// Each element carries its own inner maintenance list with its own count.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResCNMaintenanceInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResCNMaintenanceInfo>();
				for (int i=0; i < count; i++)
				{
					ResCNMaintenanceInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<CNMyHeroServerInfoData> l)
			{
				// Count, then five values per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<CNMyHeroServerInfoData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<CNMyHeroServerInfoData>();
				for (int i=0; i < count; i++)
				{
					CNMyHeroServerInfoData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ReqCNMyHeroServerInfos> l)
			{
				// Count, then one PlayerID per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqCNMyHeroServerInfos> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqCNMyHeroServerInfos>();
				for (int i=0; i < count; i++)
				{
					ReqCNMyHeroServerInfos tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResCNMyHeroServerInfos> l)
			{
				// Each element is itself a list, so counts nest two deep.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResCNMyHeroServerInfos> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResCNMyHeroServerInfos>();
				for (int i=0; i < count; i++)
				{
					ResCNMyHeroServerInfos tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<IntStringPair> l)
			{
				// Count, then First and Second per element; [(1,"a")] writes 1, 1, "a".
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<IntStringPair> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<IntStringPair>();
				for (int i=0; i < count; i++)
				{
					IntStringPair tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<DeviceInfo> l)
			{
				// Each element includes its nested linked-account data, so element sizes vary.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<DeviceInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<DeviceInfo>();
				for (int i=0; i < count; i++)
				{
					DeviceInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ChatLogData> l)
			{
				// Count, then four values per chat entry.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ChatLogData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ChatLogData>();
				for (int i=0; i < count; i++)
				{
					ChatLogData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Elements of this type write nothing, so a list of three writes only the count 3, and
			/// reading it back yields three new instances.
			/// </summary>
			public static void Write(Message msg, List<ReqVersion_Login> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			/// <summary>
			/// Reads the count and creates that many instances without consuming any further data.
			/// </summary>
			public static void Read(Message msg, out List<ReqVersion_Login> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqVersion_Login>();
				for (int i=0; i < count; i++)
				{
					ReqVersion_Login tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then one Result per element.
			/// </summary>
			public static void Write(Message msg, List<ResVersion_Login> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResVersion_Login> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResVersion_Login>();
				for (int i=0; i < count; i++)
				{
					ResVersion_Login tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ReqLogin> l)
			{
				// Each element writes its twelve values, including the nested device info.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqLogin> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqLogin>();
				for (int i=0; i < count; i++)
				{
					ReqLogin tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResLogin> l)
			{
				// Count, then four values per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResLogin> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResLogin>();
				for (int i=0; i < count; i++)
				{
					ResLogin tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ReqLoginByHIVE> l)
			{
				// Each element ends with its nested device info.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqLoginByHIVE> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqLoginByHIVE>();
				for (int i=0; i < count; i++)
				{
					ReqLoginByHIVE tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResLoginByHIVE> l)
			{
				// Same per-element layout as the ResLogin list.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResLoginByHIVE> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResLoginByHIVE>();
				for (int i=0; i < count; i++)
				{
					ResLoginByHIVE tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ReqGetServerGroupInfosByHive> l)
			{
				// Count, then four values per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqGetServerGroupInfosByHive> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqGetServerGroupInfosByHive>();
				for (int i=0; i < count; i++)
				{
					ReqGetServerGroupInfosByHive tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResGetServerGroupInfosByHive> l)
			{
				// Each element carries its own server group list, with its own count.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResGetServerGroupInfosByHive> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResGetServerGroupInfosByHive>();
				for (int i=0; i < count; i++)
				{
					ResGetServerGroupInfosByHive tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResGetServerGroupInfos_ServerGroupData> l)
			{
				// Count, then thirteen values per server group.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResGetServerGroupInfos_ServerGroupData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResGetServerGroupInfos_ServerGroupData>();
				for (int i=0; i < count; i++)
				{
					ResGetServerGroupInfos_ServerGroupData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ReqGetServerGroupInfos> l)
			{
				// Count, then one PlayerID per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqGetServerGroupInfos> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqGetServerGroupInfos>();
				for (int i=0; i < count; i++)
				{
					ReqGetServerGroupInfos tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResGetServerGroupInfos> l)
			{
				// Each element places ResponseCode before its own group list.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResGetServerGroupInfos> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResGetServerGroupInfos>();
				for (int i=0; i < count; i++)
				{
					ResGetServerGroupInfos tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ReqMyAccountInfo> l)
			{
				// Count, then one PlayerID per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqMyAccountInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqMyAccountInfo>();
				for (int i=0; i < count; i++)
				{
					ReqMyAccountInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResMyAccountInfo_MyAccount> l)
			{
				// Count, then five values per account entry.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResMyAccountInfo_MyAccount> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResMyAccountInfo_MyAccount>();
				for (int i=0; i < count; i++)
				{
					ResMyAccountInfo_MyAccount tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResMyAccountInfo> l)
			{
				// Each element is a list wrapper, so counts nest two deep.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResMyAccountInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResMyAccountInfo>();
				for (int i=0; i < count; i++)
				{
					ResMyAccountInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ReqGetAccountFlag> l)
			{
				// Count, then the four Token request fields per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqGetAccountFlag> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqGetAccountFlag>();
				for (int i=0; i < count; i++)
				{
					ReqGetAccountFlag tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResGetAccountFlag> l)
			{
				// Count, then Flags and Result per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResGetAccountFlag> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResGetAccountFlag>();
				for (int i=0; i < count; i++)
				{
					ResGetAccountFlag tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ReqWriteAccountFlag> l)
			{
				// Count, then five values per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqWriteAccountFlag> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqWriteAccountFlag>();
				for (int i=0; i < count; i++)
				{
					ReqWriteAccountFlag tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResWriteAccountFlag> l)
			{
				// Count, then one Result per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResWriteAccountFlag> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResWriteAccountFlag>();
				for (int i=0; i < count; i++)
				{
					ResWriteAccountFlag tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ReqMercuryEventInfo> l)
			{
				// Count, then five values per element.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqMercuryEventInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqMercuryEventInfo>();
				for (int i=0; i < count; i++)
				{
					ReqMercuryEventInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResMercuryEventInfo_MercuryEventData> l)
			{
				// Count, then CustomViewID and NameTable per event.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResMercuryEventInfo_MercuryEventData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResMercuryEventInfo_MercuryEventData>();
				for (int i=0; i < count; i++)
				{
					ResMercuryEventInfo_MercuryEventData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			public static void Write(Message msg, List<ResMercuryEventInfo> l)
			{
				// Each element writes its result as an int before its own event list.
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResMercuryEventInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResMercuryEventInfo>();
				for (int i=0; i < count; i++)
				{
					ResMercuryEventInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Each hero carries its nested lists, so the list's encoded length depends on every
			/// hero's contents, not on the count alone.
			/// </summary>
			public static void Write(Message msg, List<HeroData> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			/// <summary>
			/// Reads the count, then one full hero per element; a truncated nested list leaves the
			/// later heroes misaligned.
			/// </summary>
			public static void Read(Message msg, out List<HeroData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<HeroData>();
				for (int i=0; i < count; i++)
				{
					HeroData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Each item carries its own option list after its ten scalars.
			/// </summary>
			public static void Write(Message msg, List<ItemData> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ItemData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ItemData>();
				for (int i=0; i < count; i++)
				{
					ItemData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then four values per costume.
			/// </summary>
			public static void Write(Message msg, List<CostumeData> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<CostumeData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<CostumeData>();
				for (int i=0; i < count; i++)
				{
					CostumeData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then six values per fairy.
			/// </summary>
			public static void Write(Message msg, List<FairyData> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<FairyData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<FairyData>();
				for (int i=0; i < count; i++)
				{
					FairyData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Accounts nest heroes, so this list is the deepest structure in the file.
			/// </summary>
			public static void Write(Message msg, List<AccountData> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			/// <summary>
			/// Reads each account through the AccountData reader, which in turn reads that
			/// account's heroes.
			/// </summary>
			public static void Read(Message msg, out List<AccountData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<AccountData>();
				for (int i=0; i < count; i++)
				{
					AccountData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then PParamID and Ratio per option; two options write 2 and then four values.
			/// </summary>
			public static void Write(Message msg, List<ItemOptionData> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ItemOptionData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ItemOptionData>();
				for (int i=0; i < count; i++)
				{
					ItemOptionData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then four values per wing.
			/// </summary>
			public static void Write(Message msg, List<WingData> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<WingData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<WingData>();
				for (int i=0; i < count; i++)
				{
					WingData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Each element writes HIDX and its three nested members.
			/// </summary>
			public static void Write(Message msg, List<HeroShapeData> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<HeroShapeData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<HeroShapeData>();
				for (int i=0; i < count; i++)
				{
					HeroShapeData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then five values per location entry.
			/// </summary>
			public static void Write(Message msg, List<FriendLocationInfo> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<FriendLocationInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<FriendLocationInfo>();
				for (int i=0; i < count; i++)
				{
					FriendLocationInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then PlayerID and LoginKey per element.
			/// </summary>
			public static void Write(Message msg, List<ReqAccountInfo> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqAccountInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqAccountInfo>();
				for (int i=0; i < count; i++)
				{
					ReqAccountInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Each element carries a full account list.
			/// </summary>
			public static void Write(Message msg, List<ResAccountInfo> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResAccountInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResAccountInfo>();
				for (int i=0; i < count; i++)
				{
					ResAccountInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then three values per element.
			/// </summary>
			public static void Write(Message msg, List<ReqGetHeroList> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqGetHeroList> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqGetHeroList>();
				for (int i=0; i < count; i++)
				{
					ReqGetHeroList tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Each element ends with its own hero list.
			/// </summary>
			public static void Write(Message msg, List<ResGetHeroList> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResGetHeroList> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResGetHeroList>();
				for (int i=0; i < count; i++)
				{
					ResGetHeroList tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then four values per element.
			/// </summary>
			public static void Write(Message msg, List<ReqRepresentationAccount> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqRepresentationAccount> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqRepresentationAccount>();
				for (int i=0; i < count; i++)
				{
					ReqRepresentationAccount tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then one Value per element.
			/// </summary>
			public static void Write(Message msg, List<ResRepresentationAccount> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResRepresentationAccount> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResRepresentationAccount>();
				for (int i=0; i < count; i++)
				{
					ResRepresentationAccount tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Each element ends with nested shape data.
			/// </summary>
			public static void Write(Message msg, List<ReqChangeShapeData> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqChangeShapeData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqChangeShapeData>();
				for (int i=0; i < count; i++)
				{
					ReqChangeShapeData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then one int result per element.
			/// </summary>
			public static void Write(Message msg, List<ResChangeShapeData> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResChangeShapeData> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResChangeShapeData>();
				for (int i=0; i < count; i++)
				{
					ResChangeShapeData tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then four values per element.
			/// </summary>
			public static void Write(Message msg, List<ReqChangeHeroName> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqChangeHeroName> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqChangeHeroName>();
				for (int i=0; i < count; i++)
				{
					ReqChangeHeroName tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then one int result per element.
			/// </summary>
			public static void Write(Message msg, List<ResChangeHeroName> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResChangeHeroName> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResChangeHeroName>();
				for (int i=0; i < count; i++)
				{
					ResChangeHeroName tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Each element writes seven scalars, then its shape data.
			/// </summary>
			public static void Write(Message msg, List<ReqHeroCreate> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqHeroCreate> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqHeroCreate>();
				for (int i=0; i < count; i++)
				{
					ReqHeroCreate tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then four values per element.
			/// </summary>
			public static void Write(Message msg, List<ReqCheckDeleteHero> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqCheckDeleteHero> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqCheckDeleteHero>();
				for (int i=0; i < count; i++)
				{
					ReqCheckDeleteHero tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then one int result per element.
			/// </summary>
			public static void Write(Message msg, List<ResCheckDeleteHero> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResCheckDeleteHero> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResCheckDeleteHero>();
				for (int i=0; i < count; i++)
				{
					ResCheckDeleteHero tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Each element contains a full hero block.
			/// </summary>
			public static void Write(Message msg, List<ResHeroCreate> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResHeroCreate> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResHeroCreate>();
				for (int i=0; i < count; i++)
				{
					ResHeroCreate tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then five values per element.
			/// </summary>
			public static void Write(Message msg, List<ReqGameServerInfo> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqGameServerInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqGameServerInfo>();
				for (int i=0; i < count; i++)
				{
					ReqGameServerInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then ten values per element, the result first as an int.
			/// </summary>
			public static void Write(Message msg, List<ResGameServerInfo> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResGameServerInfo> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResGameServerInfo>();
				for (int i=0; i < count; i++)
				{
					ResGameServerInfo tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then AIDX and LoginKey per element.
			/// </summary>
			public static void Write(Message msg, List<ReqGameStart_FromCS> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqGameStart_FromCS> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqGameStart_FromCS>();
				for (int i=0; i < count; i++)
				{
					ReqGameStart_FromCS tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then one int result per element.
			/// </summary>
			public static void Write(Message msg, List<ResGameStart_FromCS> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResGameStart_FromCS> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResGameStart_FromCS>();
				for (int i=0; i < count; i++)
				{
					ResGameStart_FromCS tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then five values per element.
			/// </summary>
			public static void Write(Message msg, List<ReqConnEvent> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqConnEvent> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqConnEvent>();
				for (int i=0; i < count; i++)
				{
					ReqConnEvent tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then the result as an int and ConnEventCnt per element.
			/// </summary>
			public static void Write(Message msg, List<ResConnEvent> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResConnEvent> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResConnEvent>();
				for (int i=0; i < count; i++)
				{
					ResConnEvent tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// As with the version-request list, only the count reaches the message.
			/// </summary>
			public static void Write(Message msg, List<ReqGetSvnRevision> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			/// <summary>
			/// Reads the count and constructs that many empty instances.
			/// </summary>
			public static void Read(Message msg, out List<ReqGetSvnRevision> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqGetSvnRevision>();
				for (int i=0; i < count; i++)
				{
					ReqGetSvnRevision tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then one Value per element.
			/// </summary>
			public static void Write(Message msg, List<ResGetSvnRevision> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResGetSvnRevision> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResGetSvnRevision>();
				for (int i=0; i < count; i++)
				{
					ResGetSvnRevision tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then five values per element.
			/// </summary>
			public static void Write(Message msg, List<ReqDeleteHero> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqDeleteHero> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqDeleteHero>();
				for (int i=0; i < count; i++)
				{
					ReqDeleteHero tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then the int result and three scalars per element.
			/// </summary>
			public static void Write(Message msg, List<ResDeleteHero> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResDeleteHero> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResDeleteHero>();
				for (int i=0; i < count; i++)
				{
					ResDeleteHero tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then three values per element.
			/// </summary>
			public static void Write(Message msg, List<ReqRecoverInActiveAccount> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqRecoverInActiveAccount> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqRecoverInActiveAccount>();
				for (int i=0; i < count; i++)
				{
					ReqRecoverInActiveAccount tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then one Value per element.
			/// </summary>
			public static void Write(Message msg, List<ResRecoverInActiveAccount> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResRecoverInActiveAccount> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResRecoverInActiveAccount>();
				for (int i=0; i < count; i++)
				{
					ResRecoverInActiveAccount tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then First and the int-encoded Second per element.
			/// </summary>
			public static void Write(Message msg, List<ContentsResult> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ContentsResult> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ContentsResult>();
				for (int i=0; i < count; i++)
				{
					ContentsResult tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then four values per element.
			/// </summary>
			public static void Write(Message msg, List<CReqGuildChatLog> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<CReqGuildChatLog> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<CReqGuildChatLog>();
				for (int i=0; i < count; i++)
				{
					CReqGuildChatLog tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Each element carries its own chat list, with its own count.
			/// </summary>
			public static void Write(Message msg, List<ResGuildChatLog> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResGuildChatLog> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResGuildChatLog>();
				for (int i=0; i < count; i++)
				{
					ResGuildChatLog tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then nine values per element, StoreType fifth as an int.
			/// </summary>
			public static void Write(Message msg, List<ReqBuyFrom> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqBuyFrom> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqBuyFrom>();
				for (int i=0; i < count; i++)
				{
					ReqBuyFrom tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then four values per element.
			/// </summary>
			public static void Write(Message msg, List<ResBuyFrom> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResBuyFrom> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResBuyFrom>();
				for (int i=0; i < count; i++)
				{
					ResBuyFrom tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then three values per element.
			/// </summary>
			public static void Write(Message msg, List<ReqInActiveAccount> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqInActiveAccount> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqInActiveAccount>();
				for (int i=0; i < count; i++)
				{
					ReqInActiveAccount tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then one Value per element.
			/// </summary>
			public static void Write(Message msg, List<ResInActiveAccount> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ResInActiveAccount> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResInActiveAccount>();
				for (int i=0; i < count; i++)
				{
					ResInActiveAccount tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// Count, then six values per element.
			/// </summary>
			public static void Write(Message msg, List<ReqAccountDelete> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			public static void Read(Message msg, out List<ReqAccountDelete> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ReqAccountDelete>();
				for (int i=0; i < count; i++)
				{
					ReqAccountDelete tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			/// <summary>
			/// The last list pair: the count, then each element's ResultCode and ResultMsg.
			/// </summary>
			public static void Write(Message msg, List<ResAccountDelete> l)
			{
				msg.WriteScalar(l.Count);
				for (int i = 0; i < l.Count; i++)
				{
					Write(msg, l[i]);
				}
			}
			
			/// <summary>
			/// Reads the count, then one ResultCode/ResultMsg pair per element, into a new list.
			/// </summary>
			public static void Read(Message msg, out List<ResAccountDelete> l)
			{
				int count = 0;
				msg.ReadScalar(ref count);
				l = new List<ResAccountDelete>();
				for (int i=0; i < count; i++)
				{
					ResAccountDelete tmp;
					Read(msg, out tmp);
					l.Add(tmp);
				}
			}
			
			
						
	}
}
