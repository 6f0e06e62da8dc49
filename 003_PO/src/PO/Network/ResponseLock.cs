using Nettention.Proud;
using System.Collections.Generic;

namespace PO.Network
{
	/// <summary>
	/// RmiID를 Key로 해서 Request - Response를 쌍으로 체크함.
	/// 실제 송신의 체크는 NetworkManager에서 진행하며 인터페이스단 진입전 갯수를 카운팅 함.
	/// </summary>
	public class ResponseLock
	{
		/// <summary>
		/// A single flag, not a count: unlocking any ID clears it even while others are still
		/// locked.
		/// </summary>
		public static bool IsWaitingPacket
		{
			get;
			private set;
		}

		/// <summary>
		/// Init must run first; Lock and Unlock throw for IDs missing from the table, and an ID
		/// present in two lists makes Init throw on Add.
		/// </summary>
		static Dictionary< RmiID /*rmiIdRes*/, bool > _waitingRmiTable = new Dictionary< RmiID, bool >( Comparer.NettentionProudRmiIDComparer.Instance );
		static List< RmiID >   _waitingRmiIDList = new List< RmiID >();

		public ResponseLock() {}

		public static void Init()
		{
			_waitingRmiTable.Clear();

			for( int i = 0; i < GameS2C.Common.RmiIDList.Length; i ++ ) { _waitingRmiTable.Add( GameS2C.Common.RmiIDList[ i ], false ); }
			for( int i = 0; i < ChatS2C.Common.RmiIDList.Length; i ++ ) { _waitingRmiTable.Add( ChatS2C.Common.RmiIDList[ i ], false ); }
			for (int i = 0; i < ConnectionQueueS2C.Common.RmiIDList.Length; i++) { _waitingRmiTable.Add(ConnectionQueueS2C.Common.RmiIDList[i], false); }
		}

		public static void UnlockAll()
		{
			// Keys are copied first because assigning through the indexer while enumerating Keys
			// invalidates the enumerator.
			RmiID[] allRmiKeys = new RmiID[ _waitingRmiTable.Count ];
			_waitingRmiTable.Keys.CopyTo( allRmiKeys, 0 /* Index To Start */ );

			for( int i = 0; i < allRmiKeys.Length; i ++ ) { _waitingRmiTable[ allRmiKeys[ i ] ] = false; }
			_waitingRmiIDList.Clear();

			IsWaitingPacket = false;
		}

		/// <summary>
		/// true : 이미 대기 lock 상태 ( 중복 request를 했다. ), false : 대기 lock 안된 상태 ( request 정상 처리 ), false 일때만 ResType으로 request 반드시 보내야함.
		/// </summary>
		public static bool Lock( RmiID resultRmiId )
		{
			// A repeated request for an ID already waiting changes nothing and returns true.
			if( _waitingRmiTable[ resultRmiId ] ) { return true; }

			_waitingRmiTable[ resultRmiId ]       = true;
			IsWaitingPacket = true;

			_waitingRmiIDList.Add( resultRmiId );
			return false;
		}

		public static void Unlock( RmiID resultRmiId, bool pairPacket = true )
		{
			_waitingRmiTable[ resultRmiId ]       = false;
			IsWaitingPacket = false;

			_waitingRmiIDList.Remove( resultRmiId );
		}

		public static List<RmiID> GetWaitingRmiList()
		{
			// Returns the live list, not a copy.
			return _waitingRmiIDList;
		}
	}
}
