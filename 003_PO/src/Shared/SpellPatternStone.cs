/*
 * Plain record of one stone's Index, IsLock flag and PParamID; SpellPatternData.Stones holds a
 * list of them.
 */
using System;

namespace Shared
{
	public class SpellPatternStone
	{
		public byte Index;

		public bool IsLock;

		public int PParamID;
	}
}
