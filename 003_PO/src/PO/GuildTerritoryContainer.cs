using PParam3;
using Shared;
using System;
using System.Collections.Generic;

namespace PO
{
	// 길드 침공 보스 정보
    public class GuildRaidBossInfo
    {
		/// <summary>
		/// Both this class and the one it wraps are named GuildRaidBossInfo, so the Shared type
		/// must be written with its namespace.
		/// </summary>
		public Shared.GuildRaidBossInfo Data;

		public int StageStep;
		public DateTime ReceivedTime;
    }

	public class GuildTerritoryContainer
	{
		public Shared.GuildRaidInfo GuildRaidInfo { get; private set; } // 길드 침공 정보
		List<GuildRaidBossInfo> _guildRaidBossInfoList = new List<GuildRaidBossInfo>(); // 길드 침공 보스 리스트

		public GuildTerritoryContainer()
		{
			GuildRaidInfo = new Shared.GuildRaidInfo();			
		}
		
		/// <summary>
		/// Empty by design; only Reset discards raid info and the boss list.
		/// </summary>
		public void Clear()
		{

		}

		public void Reset()
		{
			this.GuildRaidInfo = new Shared.GuildRaidInfo();
			_guildRaidBossInfoList.Clear();
	
		}

		/// <summary>
        /// 길드 침공 정보를 저장
        /// </summary>
		public void SetGuildRaidInfo(Shared.GuildRaidInfo info)
		{
			this.GuildRaidInfo = info;
		}


		/// <summary>
        /// 길드 침공전의 보스 정보 저장
        /// </summary>
		public void SetGuildRaidBossInfo(Shared.GuildRaidBossInfo data)
		{
			// Upsert keyed by RaidBossID. ReceivedTime is refreshed on every set but not on
			// UpdateGuildRaidBossInfo.
			var item = _guildRaidBossInfoList.Find(v => v.Data.RaidBossID == data.RaidBossID);
			if (item == null)
			{
				item = new GuildRaidBossInfo();
				_guildRaidBossInfoList.Add(item);
			}

			item.Data = data;
			item.ReceivedTime = DateTime.UtcNow;

			// StageStep comes from the spawn area whose MonsterID matches the boss; with no such
			// area the previous StageStep, or 0 for a new entry, stays.
			var area = AreaManager.Instance.getAreas<Area_GuildRaidBossSpawn>().Find(v => (int)v.MonsterID == data.RaidBossID);
			if (area != null)
			{
				item.StageStep = area.StageStep;
			}
			else
			{
				Logger.error("보스스폰 기믹을 찾을수없다, monsterPParamId:{0}", data.RaidBossID);
			}
		}


		/// <summary>
        /// 길드 침공 보스 정보를 업데이트
        /// </summary>
		public void UpdateGuildRaidBossInfo(Shared.GuildRaidBossInfo data)
		{
			// Update only changes bosses already added through SetGuildRaidBossInfo; an unknown
			// boss is logged and ignored.
			var item = _guildRaidBossInfoList.Find(v => v.Data.RaidBossID == data.RaidBossID);
			if (item != null)
			{
				item.Data = data;
			}
			else
			{
				Logger.error("길드보스 정보를 업데이트 데이타를 리스트에서 찾을수없다, monsterPParamId:{0}", data.RaidBossID);
			}
		}


		/// <summary>
        /// 길드 침공 보스 정보 리스트 리턴
        /// </summary>
        /// <returns></returns>
		public List<GuildRaidBossInfo> GetGuildRaidBossInfoList()
		{
			return _guildRaidBossInfoList;
		}
	}
}
