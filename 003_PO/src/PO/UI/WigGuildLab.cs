/*
 * Shows the guild skill tree. Init requests the activated guild skills, and when the reply arrives
 * it shows the views and builds one GuildSkillInfo per guild skill table entry, grouped by
 * GroupIdx. It then marks which skills and which groups are active. Selections coming from the
 * list view update the account's selected skill and are forwarded to SelectSkillCallback.
 * Activation from the info view sends a request and redraws the tree on reply. While open, the
 * widget keeps a refresh hook on Logic.Guild; Leave removes it and empties the list.
 */
using Shared;
using PO;
using PParam3;
using System.Collections.Generic;
using UnityEngine;
namespace PO.UI
{
	internal class WigGuildLab : Widget
	{
		/// <summary>
		/// Row state for the list view: isEnable is whether the guild level reaches the skill's
		/// PreGuildLevel; isActivated and isActivatedGroup are set by _GuildSkillTreeRefresh.
		/// </summary>
		public class GuildSkillInfo
		{
			public int groupIdx;
			public bool isActivated;
			public bool isActivatedGroup;
			public bool isEnable;
			public PParamData_One.Data_GuildSkillInfo guildSkillInfo;
		}

		public WigGuildLab() : base(UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();
			this._listSkillInfo = new List<GuildSkillInfo>();
			// A static hook, so selections reach whichever WigGuildLab instance awoke last.
			WigGuildSkillListView.SelectSkillCallback = new System.Action<int>(this._SelectSkill);
		}

		public void Init()
		{
			// Nothing is shown or built until the reply to the activated-skill request arrives.
			Logic.Guild.ReqGetActivedGuildSkill(delegate
			{
				base.gameObject.SetActive(true);
				this._skillInfoView.Init(new System.Action(this._ActiveGuildSkill));
				this._skillInfoView.gameObject.SetActive(true);
				this._skillListView.gameObject.SetActive(true);
				this._SetData();
				// External refreshes are ignored while the lab is hidden; Leave clears this hook.
				Logic.Guild.GuildSkillTreeRefreshCallback = delegate
				{
					if (base.gameObject.activeInHierarchy)
					{
						this._GuildSkillTreeRefresh();
					}
				};
			});
		}

		public void Leave()
		{
			if (this._skillInfoView != null)
			{
				this._skillInfoView.gameObject.SetActive(false);
				this._skillInfoView.Leave();
			}
			if (this._skillListView != null)
			{
				this._skillListView.gameObject.SetActive(false);
				this._skillListView.Leave();
			}
			// Only administrators reset the lab badge flag and recompute the guild badge.
			if (Singleton<Account>.Instance.GuildContainer.IsAdministrator)
			{
				UnityEngine.PlayerPrefs.SetInt("badge_guild_tab_lab", 0);
				Logic.Guild.RefreshGuildBadge();
			}
			Logic.Guild.GuildSkillTreeRefreshCallback = null;
			// _SetData appends to this list, so without clearing it each Init would duplicate
			// every row.
			this._listSkillInfo.Clear();
		}

		private void _GuildSkillTreeRefresh()
		{
			// The first pass marks each skill active if any active buff has its ID and collects
			// the groups of active skills. The second pass must wait until all groups are
			// collected, because any skill can activate its whole group. Example: groups 1,1,2
			// with only the second skill active gives {1}, so rows 0 and 1 get isActivatedGroup
			// and row 2 does not.
			List<ActiveBuffData> buffList = Singleton<Account>.Instance.GuildContainer.GetActiveBuffDataInfo();
			List<int> activatedGroups = new List<int>();
			for (int i = 0; i < this._listSkillInfo.Count; i++)
			{
				bool isActivated = buffList.Exists((ActiveBuffData x) => x.SkillID == this._listSkillInfo[i].guildSkillInfo.ID);
				if (isActivated)
				{
					activatedGroups.Add(this._listSkillInfo[i].groupIdx);
				}
				this._listSkillInfo[i].isActivated = isActivated;
			}
			for (int j = 0; j < this._listSkillInfo.Count; j++)
			{
				this._listSkillInfo[j].isActivatedGroup = activatedGroups.Contains(this._listSkillInfo[j].groupIdx);
				this._skillListView.RefreshItemData(j, this._listSkillInfo[j]);
			}
			// Reselecting the current row re-runs _SelectSkill, so the info view shows the updated
			// state.
			this._skillListView.SelectItem(this._selectitemIdx);
		}

		/// <summary>
		/// Rows end up ordered group by group, in the dictionaries' enumeration order. isEnable is
		/// computed only here, so a guild level change shows only after the next Init.
		/// </summary>
		private void _SetData()
		{
			Dictionary<int, List<GuildSkillInfo>> dictionary = new Dictionary<int, List<GuildSkillInfo>>();
			using (Dictionary<int, PParamData_One.Data_GuildSkillInfo>.Enumerator enumerator = PParam.Instance.GetAllData_GuildSkillInfo().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					var kvp = enumerator.Current;
					if (!dictionary.ContainsKey(kvp.Value.GroupIdx))
					{
						dictionary.Add(kvp.Value.GroupIdx, new List<WigGuildLab.GuildSkillInfo>());
					}
					GuildSkillInfo guildSkillInfo = new GuildSkillInfo
					{
						groupIdx = kvp.Value.GroupIdx,
						isEnable = (Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildLevel >= kvp.Value.PreGuildLevel),
						guildSkillInfo = kvp.Value
					};
					dictionary[kvp.Value.GroupIdx].Add(guildSkillInfo);
				}
			}
			using (Dictionary<int, List<GuildSkillInfo>>.Enumerator enumerator2 = dictionary.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					var kvp = enumerator2.Current;
					for (int i = 0; i < kvp.Value.Count; i++)
					{
						this._listSkillInfo.Add(kvp.Value[i]);
					}
				}
			}
			// The list view also receives the number of distinct groups.
			this._skillListView.SetData(this._listSkillInfo, dictionary.Count);
			// The first row is selected by default; the refresh below applies that selection.
			this._selectitemIdx = 0;
			this._GuildSkillTreeRefresh();
		}

		/// <summary>
		/// idx is a position in _listSkillInfo, the same index the list view was given in _SetData.
		/// </summary>
		private void _SelectSkill(int idx)
		{
			this._selectitemIdx = idx;
			Singleton<Account>.Instance.GuildContainer.SelectedGuildSkillInfo = this._listSkillInfo[idx].guildSkillInfo;
			if (WigGuildLab.SelectSkillCallback != null)
			{
				WigGuildLab.SelectSkillCallback(this._listSkillInfo[idx]);
			}
		}

		private void _ActiveGuildSkill()
		{
			Logic.Guild.ReqActiveGuildSkill(delegate
			{
				this._GuildSkillTreeRefresh();
			});
		}

		[SerializeField]
		private WigGuildSkillListView _skillListView;

		[SerializeField]
		private WigGuildSkillInfoView _skillInfoView;

		private List<GuildSkillInfo> _listSkillInfo;

		/// <summary>
		/// Stays -1 until _SetData resets it to 0.
		/// </summary>
		private int _selectitemIdx = -1;

		public static System.Action<GuildSkillInfo> SelectSkillCallback;
	}
}
