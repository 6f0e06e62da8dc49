// Stands in for the ProudNet client library (Nettention.Proud): a plain byte list, as handed
// to the join-complete handler.
using System.Collections.Generic;

namespace Nettention.Proud
{
	public class ByteArray : List<byte>
	{
	}
}
