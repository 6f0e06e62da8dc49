/*
 * Window that shows achievements of one category at a time under four tabs, each tab with its own
 * badge. A tab change sets _currCategory, empties the list widget and fires the static
 * ChangedTabCallback. The list itself is filled from outside through Refresh, which also shows a
 * notice when there are no entries. On open the list is cleared, and Logic.Achievement.RefreshUI
 * is called only when no open callback is set.
 */
using static PParam3.PParamData_One;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class WinAchievement : WindowBase
	{ 
		/// <summary>
		/// タブを変更したときのコールバック
		/// </summary>
		public static System.Action ChangedTabCallback { private get; set; }

		[SerializeField]
		private GameObject		_tabGrowth;
		[SerializeField]
		private GameObject		_tabItem;
		[SerializeField]
		private GameObject		_tabBattle;
		[SerializeField]
		private GameObject		_tabAdventure;

		[SerializeField]
		private BadgeItem		_badgeGrowth;
		[SerializeField]
		private BadgeItem		_badgeItem;
		[SerializeField]
		private BadgeItem		_badgeBattle;
		[SerializeField]
		private BadgeItem		_badgeAdventure;

		[SerializeField]
		private WigAchievement		_wig_achievement;
		[SerializeField]
		private GameObject			_noticeMessage;

		/// <summary>
		/// Starts at AG_Growth. Calling ChangeTabWithToggle with AG_Growth on a fresh window
		/// therefore skips the clear and the callback, but it still sets the toggles.
		/// </summary>
		private AchievementCategory _currCategory = AchievementCategory.AG_Growth;

		public WinAchievement()
			: base(WinID.Achievement, UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			// Each tab button routes its click through _ChangeTab with its fixed category.
			ButtonHandler.Click(_tabGrowth, (e)=>{
				_ChangeTab(AchievementCategory.AG_Growth);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(_tabItem, (e)=>{
				_ChangeTab(AchievementCategory.AG_Item);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(_tabBattle, (e)=>{
				_ChangeTab(AchievementCategory.AG_Battle);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(_tabAdventure, (e) => {
				_ChangeTab(AchievementCategory.AG_Adventure);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
		}

		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();

			_wig_achievement.Clear();

			// コールバック呼び出し指定がない場合はこのタイミングで開く
			if (_callback_open == null)
			{
				Logic.Achievement.RefreshUI();
			}
		}

		protected override void OnCloseWindow()
		{
			base.OnCloseWindow();
		}

		public void Refresh(List<AchievementInfo> infoList)
		{
			_wig_achievement.Refresh(_currCategory, infoList);

			// The notice is shown in place of entries when the given list is empty, and hidden
			// otherwise.
			_noticeMessage.SetActive(infoList.Count == 0);
		}

		public void SetBadge(AchievementCategory category, BadgeState state)
		{
			switch(category)
			{
				// Categories other than these four leave every badge unchanged.
				case AchievementCategory.AG_Growth:		{ _badgeGrowth.SetBadge(state);		}break;
				case AchievementCategory.AG_Item:		{ _badgeItem.SetBadge(state);		}break;
				case AchievementCategory.AG_Battle:		{ _badgeBattle.SetBadge(state);		}break;
				case AchievementCategory.AG_Adventure:	{ _badgeAdventure.SetBadge(state);	}break;
			}
		}

		/// <summary>
		/// Switches tab from code. The toggles are set afterwards so that only the tab matching
		/// category shows as selected.
		/// </summary>
		public void ChangeTabWithToggle(AchievementCategory category)
		{
			_ChangeTab(category);
			_tabGrowth.GetComponent<UIToggle>().Set(AchievementCategory.AG_Growth == category, true);
			_tabItem.GetComponent<UIToggle>().Set(AchievementCategory.AG_Item == category, true);
			_tabBattle.GetComponent<UIToggle>().Set(AchievementCategory.AG_Battle == category, true);
			_tabAdventure.GetComponent<UIToggle>().Set(AchievementCategory.AG_Adventure == category, true);
		}

		private void _ChangeTab(AchievementCategory category)
		{
			// Selecting the tab that is already current is ignored, so the list is neither cleared
			// nor requested again.
			if (_currCategory == category)
				return;

			_currCategory = category;

			// The list is emptied before the callback runs, so entries of the old category are not
			// left on screen. The new entries come from whatever ChangedTabCallback triggers.
			_wig_achievement.Clear();

			// リストのリフレッシュをコールバックで通知
			if (ChangedTabCallback != null)
				ChangedTabCallback();
		}

		public AchievementCategory GetCurrentCategory()
		{
			return _currCategory;
		}
		public WigAchievement GetWigAchievement()
		{
			return _wig_achievement;
		}
	}
}
