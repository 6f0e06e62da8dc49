// Stands in for the ProudNet client library (Nettention.Proud): a plain byte list, as handed
// to the join-complete and user-message handlers.
using System.Collections.Generic;

namespace Nettention.Proud
{
	public class ByteArray : List<byte>
	{
		public ByteArray()
		{
		}

		public ByteArray(byte[] data) : base(data ?? new byte[0])
		{
		}
	}
}
