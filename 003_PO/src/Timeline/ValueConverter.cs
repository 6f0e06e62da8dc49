using System;
using System.Text;
using UnityEngine;

namespace Timeline
{
	/// <summary>
	/// The byte form of a timeline event's parameter values (ParamInfo.Values). Strings are UTF-8,
	/// a Vector3 three floats and a Quaternion four; other values (int, float, bool, long, double)
	/// carry a leading type byte so convertObject gives back a value of their own type.
	/// </summary>
	public static class ValueConverter
	{
		/// <summary>
		/// These tags are stored in the bytes, so changing a value makes earlier data read back as
		/// another type.
		/// </summary>
		const byte INT = 1, FLOAT = 2, BOOL = 3, LONG = 4, DOUBLE = 5;

		public static byte[] convertBytes(object value)
		{
			byte[] body;
			byte tag;
			if (value is int) { tag = INT; body = BitConverter.GetBytes((int)value); }
			else if (value is float) { tag = FLOAT; body = BitConverter.GetBytes((float)value); }
			else if (value is bool) { tag = BOOL; body = BitConverter.GetBytes((bool)value); }
			else if (value is long) { tag = LONG; body = BitConverter.GetBytes((long)value); }
			else if (value is double) { tag = DOUBLE; body = BitConverter.GetBytes((double)value); }
			else if (value is Enum) { tag = INT; body = BitConverter.GetBytes(Convert.ToInt32(value)); }
			else throw new ArgumentException("Timeline.ValueConverter: no byte form for " + (value == null ? "null" : value.GetType().FullName));
			// An int gives 5 bytes (tag 1, then four) and a bool 2. The bytes are in
			// BitConverter's machine byte order.
			byte[] result = new byte[body.Length + 1];
			result[0] = tag;
			Buffer.BlockCopy(body, 0, result, 1, body.Length);
			return result;
		}

		public static object convertObject(byte[] bytes)
		{
			// An empty array throws IndexOutOfRangeException here. A body shorter than its type
			// needs makes BitConverter throw.
			switch (bytes[0])
			{
				case INT: return BitConverter.ToInt32(bytes, 1);
				case FLOAT: return BitConverter.ToSingle(bytes, 1);
				case BOOL: return BitConverter.ToBoolean(bytes, 1);
				case LONG: return BitConverter.ToInt64(bytes, 1);
				case DOUBLE: return BitConverter.ToDouble(bytes, 1);
				default: throw new ArgumentException("Timeline.ValueConverter: unknown value type " + bytes[0]);
			}
		}

		public static byte[] convertBytes_String(string value)
		{
			// Null is written as no bytes, so it reads back as "", not null.
			return Encoding.UTF8.GetBytes(value ?? string.Empty);
		}

		public static string convertObject_String(byte[] bytes)
		{
			return Encoding.UTF8.GetString(bytes);
		}

		public static byte[] convertBytes_Vector3(object value)
		{
			// Anything but a Vector3 is written as the zero vector. There is no type byte, so the
			// reader must already know the type.
			Vector3 v = value is Vector3 ? (Vector3)value : Vector3.zero;
			byte[] result = new byte[12];
			Buffer.BlockCopy(BitConverter.GetBytes(v.x), 0, result, 0, 4);
			Buffer.BlockCopy(BitConverter.GetBytes(v.y), 0, result, 4, 4);
			Buffer.BlockCopy(BitConverter.GetBytes(v.z), 0, result, 8, 4);
			return result;
		}

		public static Vector3 convertObject_Vector3(byte[] bytes)
		{
			return new Vector3(BitConverter.ToSingle(bytes, 0), BitConverter.ToSingle(bytes, 4), BitConverter.ToSingle(bytes, 8));
		}

		public static byte[] convertBytes_Quaternion(object value)
		{
			// Anything but a Quaternion is written as the identity.
			Quaternion q = value is Quaternion ? (Quaternion)value : Quaternion.identity;
			byte[] result = new byte[16];
			Buffer.BlockCopy(BitConverter.GetBytes(q.x), 0, result, 0, 4);
			Buffer.BlockCopy(BitConverter.GetBytes(q.y), 0, result, 4, 4);
			Buffer.BlockCopy(BitConverter.GetBytes(q.z), 0, result, 8, 4);
			Buffer.BlockCopy(BitConverter.GetBytes(q.w), 0, result, 12, 4);
			return result;
		}

		public static Quaternion convertObject_Quaternion(byte[] bytes)
		{
			return new Quaternion(BitConverter.ToSingle(bytes, 0), BitConverter.ToSingle(bytes, 4), BitConverter.ToSingle(bytes, 8), BitConverter.ToSingle(bytes, 12));
		}
	}
}
