using UnityEngine;
using System.Collections.Generic;

using PParam3;


namespace PO
{
    public class GuildWarContainer
    {
        // 이 변수는 현재 보통 전장과 길드 전장의 분리가 분명하지 않기 때문에 구분이 되지 않아서 만든 임시 변수이다.
        // 제대로 게임 진입 후 넣어준다.
        public bool IsGuildOccupyMode;
        // 연습 게임
        private bool _isPracticeGame = false;

		// 길드 점령전 정보
		public Shared.GuildOccupyData GuildWarOccupyData { get; private set; }
		private List<Shared.GuildOccupyRankData> _guildWarOccupyRankData = new List<Shared.GuildOccupyRankData>();

		// 내가속한 길드 간편 정보
		public Shared.IntPair _mySimpleOccupyData = new Shared.IntPair();

		// 연습게임 여부
		public bool IsPracticeGame
		{
           get { return _isPracticeGame; }
		}

		/// <summary>
        /// 길드 점령전 결과 데이타를 등록
        /// </summary>
        /// <param name="data"></param>
        public void SetGuildWarOccupyData(Shared.GuildOccupyData data)
        {
	        GuildWarOccupyData = data;

	        _isPracticeGame = data.IsPractice;
        }


		/// <summary>
        /// 길드 점령전 순위 정보를 리턴
        /// </summary>
        /// <returns></returns>
        public List<Shared.GuildOccupyRankData> GetGuildWarOccupyRankData()
        {
            return _guildWarOccupyRankData;
        }


		/// <summary>
        /// 길드 점령전 순위 데이타를 등록
        /// </summary>
        /// <param name="datas"></param>
		public void SetGuildWarOccupyRankData(List<Shared.GuildOccupyRankData> datas)
		{
			// The contents are copied, so the caller's list can change afterwards without
			// affecting this one.
			_guildWarOccupyRankData.Clear();
			_guildWarOccupyRankData.AddRange(datas);
		}


		/// <summary>
        /// 내가 속한 길드의 길드 점령전 순위를 리턴
        /// </summary>
        /// <returns></returns>
        public Shared.IntPair GetMyGuildOccupySimpleData()
        {
           // After Clear this returns null, so callers must check before reading First and Second.
           if (_mySimpleOccupyData != null)
           {
              return _mySimpleOccupyData;
           }

	        return null;
        }


		/// <summary>
        /// 내가 속한 길드의 길드 점령전 순위를 저장
        /// </summary>
        /// <param name="guildRankAndParam"></param>
		public void SetMyGuildOccupyData(Shared.IntPair guildRankAndParam)
		{
			// A pair of 0 and 0 is stored as -1 and -1. The caller's object is changed in place
			// and kept, not copied.
			if ((guildRankAndParam.First == 0) && (guildRankAndParam.Second == 0))
			{
				guildRankAndParam.First = -1;
				guildRankAndParam.Second = -1;
			}

			_mySimpleOccupyData = guildRankAndParam;
		}


		public void Clear()
		{
			// Sets my guild data to null instead of a new pair, unlike its starting value.
			GuildWarOccupyData = null;
			_mySimpleOccupyData = null;
			_guildWarOccupyRankData.Clear();
		}

		public void Reset()
		{
			Clear();
		}
	}
}
