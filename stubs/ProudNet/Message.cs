// Stands in for the ProudNet client library (Nettention.Proud): the message buffer that
// proxies write calls into and stubs read them back from.
using System;
using System.Text;

namespace Nettention.Proud
{
	/// <summary>
	/// A growable byte buffer with a read position. Values are written little-endian; counts
	/// and lengths as compact scalars. A read that would pass the end of the data leaves the
	/// value at its default, returns false and marks the message, so that
	/// <see cref="RmiCore.PostCheckReadMessage"/> can refuse it after the stub's reads.
	/// </summary>
	public class Message
	{
		private byte[] _data;
		private int _length;
		private int _readOffset;
		private bool _readFailed;

		public Message()
		{
			_data = new byte[64];
		}

		/// <summary>A message holding a copy of data, read from its start.</summary>
		public Message(byte[] data)
		{
			_data = (byte[])data.Clone();
			_length = data.Length;
		}

		/// <summary>Set by proxies from their core; kept with the message, the encoding is the same either way.</summary>
		public bool SimplePacketMode { get; set; }

		/// <summary>Number of bytes written.</summary>
		public int Length { get { return _length; } }

		/// <summary>Where the next read starts. Setting it (as stubs do to put an unhandled message back) also clears a failed read.</summary>
		public int ReadOffset
		{
			get { return _readOffset; }
			set
			{
				if (value < 0 || value > _length)
					throw new ArgumentOutOfRangeException("value");
				_readOffset = value;
				_readFailed = false;
			}
		}

		/// <summary>True once a read has asked for more bytes than were left.</summary>
		public bool ReadFailed { get { return _readFailed; } }

		/// <summary>A copy of the written bytes.</summary>
		public byte[] ToArray()
		{
			byte[] copy = new byte[_length];
			Buffer.BlockCopy(_data, 0, copy, 0, _length);
			return copy;
		}

		// ---- raw bytes

		private void Reserve(int count)
		{
			if (_length + count <= _data.Length)
				return;
			int size = _data.Length * 2;
			while (size < _length + count)
				size *= 2;
			Array.Resize(ref _data, size);
		}

		private void WriteBytes(byte[] data, int offset, int count)
		{
			Reserve(count);
			Buffer.BlockCopy(data, offset, _data, _length, count);
			_length += count;
		}

		private void WriteRaw(ulong value, int size)
		{
			Reserve(size);
			for (int i = 0; i < size; i++)
				_data[_length++] = (byte)(value >> (8 * i));
		}

		private bool Take(int size)
		{
			if (_readFailed || size < 0 || _length - _readOffset < size)
			{
				_readFailed = true;
				return false;
			}
			return true;
		}

		private bool ReadRaw(int size, out ulong value)
		{
			value = 0;
			if (!Take(size))
				return false;
			for (int i = 0; i < size; i++)
				value |= (ulong)_data[_readOffset++] << (8 * i);
			return true;
		}

		// ---- scalars (counts): zigzag, seven bits a byte

		public void WriteScalar(long value)
		{
			ulong v = (ulong)((value << 1) ^ (value >> 63));
			do
			{
				byte b = (byte)(v & 0x7f);
				v >>= 7;
				WriteRaw(v != 0 ? (ulong)(b | 0x80) : b, 1);
			} while (v != 0);
		}

		public bool ReadScalar(ref long value)
		{
			int start = _readOffset;
			ulong v = 0;
			for (int shift = 0; shift < 64; shift += 7)
			{
				ulong b;
				if (!ReadRaw(1, out b))
				{
					_readOffset = start;
					return false;
				}
				v |= (b & 0x7f) << shift;
				if ((b & 0x80) == 0)
				{
					value = (long)(v >> 1) ^ -(long)(v & 1);
					return true;
				}
			}
			_readOffset = start;
			_readFailed = true;
			return false;
		}

		public bool ReadScalar(ref int value)
		{
			long v = 0;
			if (!ReadScalar(ref v))
				return false;
			if (v < int.MinValue || v > int.MaxValue)
			{
				_readFailed = true;
				return false;
			}
			value = (int)v;
			return true;
		}

		// ---- base types

		public void Write(bool value) { WriteRaw(value ? 1UL : 0UL, 1); }
		public void Write(byte value) { WriteRaw(value, 1); }
		public void Write(short value) { WriteRaw((ushort)value, 2); }
		public void Write(ushort value) { WriteRaw(value, 2); }
		public void Write(int value) { WriteRaw((uint)value, 4); }
		public void Write(uint value) { WriteRaw(value, 4); }
		public void Write(long value) { WriteRaw((ulong)value, 8); }
		public void Write(ulong value) { WriteRaw(value, 8); }
		public void Write(float value) { WriteRaw((uint)BitConverter.ToInt32(BitConverter.GetBytes(value), 0), 4); }
		public void Write(double value) { WriteRaw((ulong)BitConverter.DoubleToInt64Bits(value), 8); }
		public void Write(RmiID value) { Write((int)value); }

		/// <summary>A string goes as its UTF-8 byte count, then the bytes; null goes as an empty string.</summary>
		public void Write(string value)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(value ?? "");
			WriteScalar(bytes.Length);
			WriteBytes(bytes, 0, bytes.Length);
		}

		public void Write(System.Guid value)
		{
			byte[] bytes = value.ToByteArray();
			WriteBytes(bytes, 0, bytes.Length);
		}

		public bool Read(out bool value) { ulong v; bool ok = ReadRaw(1, out v); value = v != 0; return ok; }
		public bool Read(out byte value) { ulong v; bool ok = ReadRaw(1, out v); value = (byte)v; return ok; }
		public bool Read(out short value) { ulong v; bool ok = ReadRaw(2, out v); value = (short)(ushort)v; return ok; }
		public bool Read(out ushort value) { ulong v; bool ok = ReadRaw(2, out v); value = (ushort)v; return ok; }
		public bool Read(out int value) { ulong v; bool ok = ReadRaw(4, out v); value = (int)(uint)v; return ok; }
		public bool Read(out uint value) { ulong v; bool ok = ReadRaw(4, out v); value = (uint)v; return ok; }
		public bool Read(out long value) { ulong v; bool ok = ReadRaw(8, out v); value = (long)v; return ok; }
		public bool Read(out ulong value) { return ReadRaw(8, out value); }
		public bool Read(out float value) { ulong v; bool ok = ReadRaw(4, out v); value = BitConverter.ToSingle(BitConverter.GetBytes((uint)v), 0); return ok; }
		public bool Read(out double value) { ulong v; bool ok = ReadRaw(8, out v); value = BitConverter.Int64BitsToDouble((long)v); return ok; }
		public bool Read(out RmiID value) { int v; bool ok = Read(out v); value = (RmiID)v; return ok; }

		public bool Read(out string value)
		{
			value = "";
			int start = _readOffset;
			int count = 0;
			if (!ReadScalar(ref count))
				return false;
			if (!Take(count))
			{
				_readOffset = start;
				return false;
			}
			value = Encoding.UTF8.GetString(_data, _readOffset, count);
			_readOffset += count;
			return true;
		}

		public bool Read(out System.Guid value)
		{
			value = System.Guid.Empty;
			if (!Take(16))
				return false;
			byte[] bytes = new byte[16];
			Buffer.BlockCopy(_data, _readOffset, bytes, 0, 16);
			_readOffset += 16;
			value = new System.Guid(bytes);
			return true;
		}
	}
}
