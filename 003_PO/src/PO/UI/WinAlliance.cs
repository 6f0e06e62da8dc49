/*
 * The alliance window with four tabs: info, rank list, ranker rewards and non-ranker rewards.
 * Clicking a tab only records it and invokes the static ChangedTabCallback. The current tab's
 * widget is filled only when Refresh is called, using the account's alliance and rank data.
 * Refresh also queues a one-time class-up alarm when the rank container asks for it, and hides the
 * cover that Awake shows.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	public class WinAlliance : WindowBase
	{
		public enum eTabType
		{
			Info,
			Rank,
			RewardRanker,
			RewardNoneRanker
		}

		[SerializeField]
		private GameObject _tabInfo;
		[SerializeField]
		private GameObject _tabRank;
		[SerializeField]
		private GameObject _tabRewardRanker;
		[SerializeField]
		private GameObject _tabRewardNoneRanker;
		[SerializeField]
		private WigAllianceInfo wig_allianceInfo;
		[SerializeField]
		private WigAllianceRank wig_allianceRank;
		[SerializeField]
		private WigAllianceReward wig_allianceReward;
		[SerializeField]
		private GameObject _cover;
		/// <summary>
		/// Starts as Info, the enum's first value, so the first Refresh fills the info widget.
		/// </summary>
		private eTabType _currentTab;
		/// <summary>
		/// Static, so every window instance shares it; it has no public getter and is read only in
		/// _ChangeTab.
		/// </summary>
		public static Action ChangedTabCallback { private get; set; }

		public WinAlliance() : base(WinID.Alliance, UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			ButtonHandler.Click(_tabInfo, (ButtonHandler e) =>
			{
				_ChangeTab(eTabType.Info);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");

			ButtonHandler.Click(_tabRank, (ButtonHandler e) =>
			{
                _ChangeTab(eTabType.Rank);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(_tabRewardRanker, (ButtonHandler e) =>
			{
                _ChangeTab(eTabType.RewardRanker);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(_tabRewardNoneRanker, (ButtonHandler e) =>
			{
                _ChangeTab(eTabType.RewardNoneRanker);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");

			// The cover stays up until the first Refresh.
			_cover.SetActive(true);
		}

		public void Refresh()
		{
			if (_currentTab == eTabType.Info)
			{
				wig_allianceInfo.Refresh(Singleton<Account>.Instance.RankContainer.AllianceTotalRanker, Singleton<Account>.Instance.CurrentHeroAllianceData, Singleton<Account>.Instance.RankContainer.MyAllianceRankData);
			}
			else if (_currentTab == eTabType.Rank)
			{
				wig_allianceRank.Refresh(Singleton<Account>.Instance.RankContainer.AllianceTotalRanker, Singleton<Account>.Instance.RankContainer.MyAllianceRankData, Singleton<Account>.Instance.RankContainer.GetAllianceRankList());
			}
			else if (_currentTab == eTabType.RewardRanker || _currentTab == eTabType.RewardNoneRanker)
			{
				// Both reward tabs share one widget, which gets true only for the ranker tab.
				wig_allianceReward.Refresh((_currentTab == eTabType.RewardRanker) ? true : false);
			}

			if (Singleton<Account>.Instance.RankContainer.IsShowAlliancePeerageTitle)
			{
				// The flag is cleared before the alarm is queued, so each time it is set gives one
				// alarm.
				Singleton<Account>.Instance.RankContainer.IsShowAlliancePeerageTitle = false;

				PParam3.PParamData_One.Data_AllianceClasses data = PParam.Instance.GetData_AllianceClasses(Singleton<Account>.Instance.CurrentHeroAllianceData.ClassesPParamID);
				string text = StringTable.GetString((int)PParam._Table_ID.AllianceClasses, 0, data.ID);

				Singleton<Manager>.Instance.AlarmPopupManager.AddAllianceClassUpAlaram(data.IconName, data.IconFrameName, text);
			}

			_cover.SetActive(false);
		}

		private void _ChangeTab(eTabType tabType)
		{
			// Clicking the tab that is already current does nothing, not even the callback.
			if (_currentTab == tabType)
			{
				return;
			}

			_currentTab = tabType;

			if (ChangedTabCallback != null)
			{
				ChangedTabCallback();
			}
		}

		public eTabType GetCurrentTab()
		{
			return _currentTab;
		}
	}
}
