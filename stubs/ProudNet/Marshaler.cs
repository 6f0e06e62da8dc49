// Stands in for the ProudNet client library (Nettention.Proud): Write/Read of the base types
// into a message. The project's own marshalers (Shared, SharedWeb) derive from it.
namespace Nettention.Proud
{
	public class Marshaler
	{
		public static void Write(Message msg, bool value) { msg.Write(value); }
		public static void Write(Message msg, byte value) { msg.Write(value); }
		public static void Write(Message msg, short value) { msg.Write(value); }
		public static void Write(Message msg, ushort value) { msg.Write(value); }
		public static void Write(Message msg, int value) { msg.Write(value); }
		public static void Write(Message msg, uint value) { msg.Write(value); }
		public static void Write(Message msg, long value) { msg.Write(value); }
		public static void Write(Message msg, ulong value) { msg.Write(value); }
		public static void Write(Message msg, float value) { msg.Write(value); }
		public static void Write(Message msg, double value) { msg.Write(value); }
		public static void Write(Message msg, string value) { msg.Write(value); }
		public static void Write(Message msg, RmiID value) { msg.Write(value); }
		public static void Write(Message msg, ErrorType value) { msg.Write((int)value); }
		public static void Write(Message msg, System.Guid value) { msg.Write(value); }

		public static bool Read(Message msg, out bool value) { return msg.Read(out value); }
		public static bool Read(Message msg, out byte value) { return msg.Read(out value); }
		public static bool Read(Message msg, out short value) { return msg.Read(out value); }
		public static bool Read(Message msg, out ushort value) { return msg.Read(out value); }
		public static bool Read(Message msg, out int value) { return msg.Read(out value); }
		public static bool Read(Message msg, out uint value) { return msg.Read(out value); }
		public static bool Read(Message msg, out long value) { return msg.Read(out value); }
		public static bool Read(Message msg, out ulong value) { return msg.Read(out value); }
		public static bool Read(Message msg, out float value) { return msg.Read(out value); }
		public static bool Read(Message msg, out double value) { return msg.Read(out value); }
		public static bool Read(Message msg, out string value) { return msg.Read(out value); }
		public static bool Read(Message msg, out RmiID value) { return msg.Read(out value); }
		public static bool Read(Message msg, out ErrorType value) { int v; bool ok = msg.Read(out v); value = (ErrorType)v; return ok; }
		public static bool Read(Message msg, out System.Guid value) { return msg.Read(out value); }
	}
}
