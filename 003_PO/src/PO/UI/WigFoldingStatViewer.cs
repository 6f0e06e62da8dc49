/*
 * Shows, in a panel that can be folded or unfolded, the stats passed in as a dictionary and how
 * much battle power they add to the main hero. Init stores the dictionary, builds the view and
 * leaves the panel folded, and UpdataStatData rebuilds the view later. _UpdateData works on two
 * clones of the hero's battle-power stat. It subtracts the given stats from one clone,
 * recalculates it, and shows the difference from the untouched clone in every battle power label.
 * It then splits the stats into three groups by the Index of their result stat and fills the reuse
 * grid with them, with bar rows between non-empty groups.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using _ID_StatInfo = PParam3.PParamData_One._ID_StatInfo;

namespace PO
{
namespace UI
{
	/// <summary>
	/// wig = widget in game 인게임에서 사용되는 위젯<br/>
	/// 이 WigFoldingStatViewer(이하 statViewer)는 Hero의 장비나 착용한 인형의 옵션 스탯 정보를 표시하는 UI 입니다.<br/>
	/// 이 UI를 접거나 펼칠수 있게 해줌으로 화면의 좁은 공간에서 유용하게 쓰일수 있습니다.
	/// </summary>
	internal class WigFoldingStatViewer : Widget
	{
		/// <summary>
		/// Data for one grid row; when isBar is true the row is a separator and its stat fields are
		/// left at their defaults.
		/// </summary>
		public class StatSlotCellData : IReuseCellData
		{
			public bool isBar = false;
			public _ID_StatInfo statType;
			public int statValue = 0;

			private int _index = 0;
			public int Index { get { return _index; } set { _index = value; } }
			public bool Selected { get; set; }
		}

		#region variables

		[SerializeField]
		GameObject _btnFolding;
		[SerializeField]
		GameObject _btnUnFolding;
		[SerializeField]
		GameObject _folding;
		[SerializeField]
		GameObject _foldingInfo;
		[SerializeField]
		GameObject _unFoldingInfo;
		[SerializeField]
		GameObject _unFolding;
		[SerializeField]
		UIReuseGrid _reuseGridStatList;
		[SerializeField]
		List<UILabel> _battlePowerLabels;
		[SerializeField]
		List<GameObject> _emptyStatMessages;

		/// <summary>
		/// Set by UpdataStatData and read throughout _UpdateData, so _UpdateData must not run
		/// before it is assigned.
		/// </summary>
		Dictionary<_ID_StatInfo, int> _viewStats;
		#endregion

		public WigFoldingStatViewer() : base(UpdateType.None) { }

		protected override void Awake()
		{
			base.Awake();
			// Each button switches which one of _folding and _unFolding is active.
			ButtonHandler.Click(_btnFolding, _ => { _Folding(true); }).UseOffset = false;
			ButtonHandler.Click(_btnUnFolding, _ => { _Folding(false); }).UseOffset = false;
		}
		public override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();
		}
		public override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();
		}

		public void Init(Dictionary<_ID_StatInfo, int> viewStats)
		{
			UpdataStatData(viewStats);
			// Runs after the data is built, so the panel always starts folded.
			_Folding(true);
		}

		public void UpdataStatData(Dictionary<_ID_StatInfo, int> viewStats)
		{
			_viewStats = viewStats;
			_UpdateData();
		}

		void _UpdateData()
		{
			_folding.GetComponentsInChildren<WigCostumeEffectItem>();

			string statName;
			string statValue;

			for (int i = 0; i < _emptyStatMessages.Count; ++i)
			{
				_emptyStatMessages[i].SetActive(_viewStats.Count == 0);
			}

			var hero = SingletonMB<World>.Instance.getMainHero();
			var battlePowerStat = hero.@get().GetStatForBattlePower();
			var getData = PParam.Instance.GetData_Hero(hero.@get().PParamID);
			var newBaseStatId = getData.BaseStatID;
			// viewStat has the listed stats removed and is recalculated, while currentStat keeps
			// the present values, so their battle power difference is what the listed stats
			// contribute.
			var viewStat = battlePowerStat.clone();
			var currentStat = battlePowerStat.clone();

			var minusStats = new List<PParam3.PParamData_One.Data_StatInfo>();
			var plusStats = new List<PParam3.PParamData_One.Data_StatInfo>();
			var otherStats = new List<PParam3.PParamData_One.Data_StatInfo>();
			// Group bounds: a result stat whose Index is below that of stat info 4009 goes to
			// minusStats, one at or above that of 1501 goes to otherStats, and any other goes to
			// plusStats. With bounds 10 and 20, Index 5 goes to minus, 15 to plus and 20 to other.
			int resultStatPriority = PParam.Instance.GetData_StatInfo(4009).Index;
			int resultStatPriority2 = PParam.Instance.GetData_StatInfo(1501).Index;
			foreach (var stat in _viewStats)
			{
				viewStat.decrease(stat.Key, stat.Value);

				var viewInfo = PParam.Instance.GetData_StatInfo((int)stat.Key);
				// A stat with ResultStatID 0 still reduces viewStat but gets no grid row.
				if (viewInfo.ResultStatID != 0)
				{
					var resultStatInfo = PParam.Instance.GetData_StatInfo(viewInfo.ResultStatID);
					if (resultStatInfo.Index < resultStatPriority)
						minusStats.Add(viewInfo);
					else if (resultStatInfo.Index >= resultStatPriority2)
					{
						otherStats.Add(viewInfo);
					}
					else
					{
						plusStats.Add(viewInfo);
					}
				}
			}
			// Each group is sorted by its result stat's Index, ascending.
			minusStats.Sort(_SortStatInfo);
			plusStats.Sort(_SortStatInfo);
			otherStats.Sort(_SortStatInfo);

			viewStat.calculate();
			// 전투력 산출
			BattlePower.CalculateBattlePower(viewStat, SingletonMB<World>.Instance.getSkillPropertyContainer(), Singleton<Account>.Instance.CurrentHeroData.EquippedItemList);

			// 총 전투력
			int currentBattlePower = (int)currentStat.getStat(_ID_StatInfo.STAT_BattlePower);
			int viewBattlePower = (int)viewStat.getStat(_ID_StatInfo.STAT_BattlePower);
			// With a current power of 1200 and 1000 without the stats, every label shows the text
			// for 200.
			Utility.GetStatNameAndValueToString(_ID_StatInfo.STAT_BattlePower, currentBattlePower - viewBattlePower, out statName, out statValue);
			for (int i = 0; i < _battlePowerLabels.Count; ++i)
			{
				_battlePowerLabels[i].text = statValue;
			}

			// 스탯 정보
			_reuseGridStatList.RemoveCellAll();
			// The grid is emptied first so rows from an earlier build do not remain.
			_reuseGridStatList.InitData(null);
			_reuseGridStatList.ClearItem(false);

			// Shared by both builders, so rows and bars get consecutive indexes in the order they
			// are added.
			int slotIdx = 0;
			Action<List<PParam3.PParamData_One.Data_StatInfo>> builder = (statInfos) =>
			{
				for (int i = 0; i < statInfos.Count; ++i)
				{
					if (_viewStats.ContainsKey((_ID_StatInfo)statInfos[i].ID))
					{
						StatSlotCellData cellData = new StatSlotCellData() { Index = slotIdx++ };
						cellData.isBar = false;
						cellData.statType = (_ID_StatInfo)statInfos[i].ID;
						cellData.statValue = _viewStats[(_ID_StatInfo)statInfos[i].ID];
						_reuseGridStatList.AddItem(cellData, false);
					}
				}
			};
			Action builderBar = () =>
			{
				StatSlotCellData cellData = new StatSlotCellData() { Index = slotIdx++ };
				cellData.isBar = true;
				_reuseGridStatList.AddItem(cellData, false);
			};

			builder(minusStats);
			// A bar goes between groups only when rows exist on both sides: with minus and other
			// but no plus, one bar is added here; with all three groups, two bars are added.
			if (minusStats.Count > 0)
			{
				if (plusStats.Count > 0 || otherStats.Count > 0)
					builderBar();
			}

			builder(plusStats);

			if (plusStats.Count > 0 && otherStats.Count > 0)
				builderBar();

			builder(otherStats);

			_reuseGridStatList.UpdateAllCellData(false);

			// The info parts are hidden when there are no stats, while the empty messages above
			// are shown.
			_foldingInfo.SetActive(_viewStats.Count != 0);
			_unFoldingInfo.SetActive(_viewStats.Count != 0);
		}

		/// <summary>
		/// Comparison for List.Sort that orders by the Index of each result stat, looking both up
		/// again on every call.
		/// </summary>
		int _SortStatInfo(PParam3.PParamData_One.Data_StatInfo a, PParam3.PParamData_One.Data_StatInfo b)
		{
			int aPriority = PParam.Instance.GetData_StatInfo(a.ResultStatID).Index;
			int bPriority = PParam.Instance.GetData_StatInfo(b.ResultStatID).Index;
			return aPriority.CompareTo(bPriority);
		}

		/// <summary>
		/// Exactly one of the two panels is active after each call.
		/// </summary>
		void _Folding(bool isFolding)
		{
			_folding.SetActive(isFolding);
			_unFolding.SetActive(!isFolding);
		}
	}
}
}
