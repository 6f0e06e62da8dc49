using System.Collections.Generic;
using Shared;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
	/// <summary>
	/// Battle status window of the capture battle: the scoreboard, the ranking of both teams, the
	/// minimap (the game mode moves it under GetMinimapRootTransform while the window is open) and
	/// the leader's order mark with its cooldown.
	/// </summary>
	public class WinRVROccupy : WindowBase
	{
		[SerializeField]
		private WigRVROccupyInfo _info;

		[SerializeField]
		private WigRVROccupyRank _rank;

		[SerializeField]
		private Transform _minimapRoot;

		[SerializeField]
		private GameObject _leaderMark;

		/// <summary>Filled from 1 right after a leader order down to 0 when the next is ready.</summary>
		[SerializeField]
		private UISprite _leaderCooltime;

		public WinRVROccupy() : base(WinID.RVROccupy, UpdateType.None) { }

		protected override void Awake()
		{
			base.Awake();
			if (_info == null)
				_info = FindWidgetInChildren<WigRVROccupyInfo>();
			if (_rank == null)
				_rank = FindWidgetInChildren<WigRVROccupyRank>();
			_rank.Init(SharedConstants.RVR_OCCUPY_MAX_ENTRY_NUMBER);
			EnableLeaderMark(false);
		}

		public Transform GetMinimapRootTransform()
		{
			return _minimapRoot;
		}

		/// <summary>
		/// Each entry of dataList is one team; FGT_PC_1 fills the Arkand ranking, the other the
		/// Belzabue one.
		/// </summary>
		public void Refresh(List<OccupyResult> dataList, bool finalResult, float playingTime, bool isGuildWar)
		{
			_info.Refresh(dataList, finalResult, playingTime, isGuildWar);
			for (int i = 0; i < dataList.Count; i++)
			{
				if (dataList[i].AllianceType == (int)FactionGroupType.FGT_PC_1)
					_rank.RefreshArkand(dataList[i].OccupyHeroList);
				else
					_rank.RefreshBelzabue(dataList[i].OccupyHeroList);
			}
		}

		public void EnableLeaderMark(bool enable)
		{
			if (_leaderMark != null)
				_leaderMark.SetActive(enable);
		}

		public void LeaderMarkUpdate(float ratio)
		{
			if (_leaderCooltime != null)
				_leaderCooltime.fillAmount = ratio;
		}
	}
}
