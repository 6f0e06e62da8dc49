/*
 * Keeps RemoteData per hero index for a limited time. A caller sets CurrentRequestHeroIdx before
 * CacheRemoteInfo, which replaces data already stored under that index or adds a new entry. update
 * ages entries in batches of just over 10 seconds and drops those at 60 or more. Both lists are
 * created lazily on the first cache, so lookups and updates before that return early.
 */
using System;
using System.Collections.Generic;
using Shared;


namespace PO
{
	public class RemoteInfoManager
	{
		public class RemoteInfo
		{
			public long HeroIdx;
			public float ElapsedTimeFromRecv = 0f;

			public RemoteData RemoteHeroData;
		}


		private List<RemoteInfo> _remoteInfoList;
		private List<RemoteInfo> _removeInfoList;
		private float _elapsedTime = 0f;

		public long CurrentRequestHeroIdx { get; set; }

		public void update(float deltaTime)
		{
			if (_remoteInfoList == null)
				return;

			if ( _remoteInfoList.Count == 0 )
				return;

			this._elapsedTime += deltaTime;
			// Time is gathered until it passes 10 seconds and then added to each entry at once;
			// with batches of about 10.1 seconds, an entry is dropped on the sixth batch, at about
			// 60.6.
			if( this._elapsedTime <= 10f )
				return;


			for(int i=0; i < _remoteInfoList.Count; ++i)
			{
				_remoteInfoList[i].ElapsedTimeFromRecv += this._elapsedTime;
	
				// 패킷을 한번 받은 후 최대 60초가 지나면 해당 정보는 지운다.
				if( _remoteInfoList[i].ElapsedTimeFromRecv >= 60f )
					this._removeInfoList.Add( _remoteInfoList[i] );
			}


			// Removal runs from a separate list so the main list is not changed while it is being
			// iterated.
			if( this._removeInfoList.Count > 0 )
			{
				for(int i=0; i < this._removeInfoList.Count; ++i )
					this._remoteInfoList.Remove( this._removeInfoList[i] );

				this._removeInfoList.Clear();
			}

			this._elapsedTime = 0f;



		}

		public RemoteData GetRemoteInfo(Int64 heroIdx)
		{
			if (_remoteInfoList == null)
				return null;

			var result = this._remoteInfoList.Find(v => { return v.HeroIdx == heroIdx; });
            if (result == null)
                return null;

            return result.RemoteHeroData;
		}

		public void CacheRemoteInfo(RemoteData remoteData)
		{
			if (_remoteInfoList == null)
			{
				_remoteInfoList = new List<RemoteInfo>();
				_removeInfoList = new List<RemoteInfo>();
			}

			var result = this._remoteInfoList.Find(v => { return v.HeroIdx == CurrentRequestHeroIdx; });
			if (result != null)
			{
				result.RemoteHeroData = remoteData;
				return;
			}

			RemoteInfo remoteInfo = new RemoteInfo
			{
				HeroIdx = CurrentRequestHeroIdx,
				RemoteHeroData = remoteData
			};

			this._remoteInfoList.Add(remoteInfo);

			// The request index is cleared only after a new entry is added; the replacement path
			// above keeps it.
			CurrentRequestHeroIdx = 0;
		}

		
	}
}
