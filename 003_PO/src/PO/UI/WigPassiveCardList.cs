/*
 * Builds the scrolling list of the current hero's passive cards and routes open and effect
 * requests to the child popups and grid cells. Setup, run from Awake, creates one cell per
 * Active-direction card row for the hero and attaches that card's other-direction rows with the
 * same CardOrder. OnEnable either shows the level lock label or passes the account's passive card
 * list to RefreshUI. RefreshUI stores the list on the account and splits it by card order into
 * each cell. The Open methods activate a popup and pass it the card position and level; the FX
 * methods find the matching cell and forward the callback.
 */
using PO.UI.Internal;
using UnityEngine;
using System.Collections.Generic;
using System;

namespace PO.UI
{
    public class WigPassiveCardList : Widget
    {
		[SerializeField]
		private UIReuseGrid _reuseGrid;
		[SerializeField]
		private WigPassiveCardActivateUI _wigPassiveCardActivateUI;
		[SerializeField]
		private WigPassiveCardEnchantUI _wigPassiveCardEnchantUI;
		[SerializeField]
		private WigPassiveCardEnchantResultUI _wigPassiveCardEnchantResultUI;
		[SerializeField]
		private WigPassiveCardResetUI _wigPassiveCardResetUI;
		[SerializeField]
		private GameObject _objOpenLevel;
		[SerializeField]
		private UILabel _labelOpenLevel;

		public WigPassiveCardList()
			: base(UpdateType.None)
		{

		}


		protected override void	Awake()
		{
			base.Awake();

			Setup();
		}


		void Setup()
		{
			// Clearing first keeps a repeated Setup from duplicating cells.
			Clear();

			List<PParam3.PParamData_One.Data_PassiveCardInfo> infoList = PParam.FindDataList<int, PParam3.PParamData_One.Data_PassiveCardInfo>
				(PParam.Instance.GetAllData_PassiveCardInfo(), (PParam3.PParamData_One.Data_PassiveCardInfo v) =>
			{
				// Keeps only rows for the current hero that have the Active direction, one per
				// card.
				if (v.TargetHero != (int)Account.Instance.CurrentHeroID)
				{
					return false;
				} else if (v.CardDirection != (int)PassiveCardUI.CardDirection.Active)
				{
					return false;
				}
				return true;
			});

			for (int i = 0; i < infoList.Count; i++)
			{
				// Reuse cell data
				PassiveCardItemCellData reuseCell = new PassiveCardItemCellData();
				PParam3.PParamData_One.Data_PassiveCardInfo info = infoList[i];

				// Reuse cell data setup
				reuseCell.Index = i;
				// Order is 1-based and comes from the position in the filtered list, not from
				// info.CardOrder. RefreshUI and the FX lookups match on Order; for example, the
				// third row gets Index 2 and Order 3.
				reuseCell.Order = i + 1;
				reuseCell.Direction = (int)PassiveCardUI.CardDirection.Active;

				// List 초기화
				reuseCell.PassiveCardInfoList = new List<PParam3.PParamData_One.Data_PassiveCardInfo>();
				reuseCell.PassiveCardDataList = new List<Shared.PassiveCard>();

				// The Active row is added first and the other-direction rows after it, so index 0
				// of PassiveCardInfoList is that cell's Active row.
				reuseCell.PassiveCardInfoList.Add(info);


				// Collects the same card's rows for the other directions: same hero, same
				// CardOrder, not Active.
				List<PParam3.PParamData_One.Data_PassiveCardInfo> enchantiDataList = PParam.FindDataList<int, PParam3.PParamData_One.Data_PassiveCardInfo>
				(PParam.Instance.GetAllData_PassiveCardInfo(), (PParam3.PParamData_One.Data_PassiveCardInfo v) =>
				{
					if (v.TargetHero != (int)Account.Instance.CurrentHeroID)
					{
						return false;
					}
					else if (v.CardOrder != info.CardOrder)
					{
						return false;
					}
					else if (v.CardDirection == (int)PassiveCardUI.CardDirection.Active)
					{
						return false;
					}
					return true;
				});

				for (int j = 0; j < enchantiDataList.Count; j++)
				{
					reuseCell.PassiveCardInfoList.Add(enchantiDataList[j]);
				}
				_reuseGrid.AddItem(reuseCell);
			}

			// Pushes every added cell to the grid once, after the loop.
			_reuseGrid.UpdateAllCellData();
		}

		protected override void OnEnable()
		{
			base.OnEnable();

			// The list unlocks when the hero's level reaches this shared constant; below it, only
			// the lock message with the required level is shown.
			var levelInfo = PParam.Instance.GetData_ShareConstant((int)PParam3.PParamData_One._ID_ShareConstant.PASSIVE_CARD_OPEN_LEVEL);
			if (Account.Instance.CurrentHeroData.Level >= levelInfo.Value)
			{
				_objOpenLevel.SetActive(false);

				// Refresh init data
				if ((Account.Instance.PassiveCardList != null) && (Account.Instance.PassiveCardList != null))
				{
					RefreshUI(Account.Instance.PassiveCardList);
				}
				else
				{
					Logger.error("패시브카드 데이터를 서버에서 받지 못했다!!!");
				}
			}
			else
			{
				_objOpenLevel.SetActive(true);

				_labelOpenLevel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SKILL_PASSIVECARD_LOCK, levelInfo.Value);
			}
		}
		public override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();
		}

		/// <summary>
		/// Replaces Account.Instance.PassiveCardList. Then, for each cell, it clears
		/// PassiveCardDataList and refills it with every card whose CardOrder equals the cell's
		/// Order. A card whose order matches no cell is not shown.
		/// </summary>
		public void RefreshUI(List<Shared.PassiveCard> passiveCardList)
		{
			Account.Instance.PassiveCardList = passiveCardList;

			// Clear
			List<IReuseCellData> reuseList = _reuseGrid.GetAllCellData();
			for (int i = 0; i < reuseList.Count; i++)
			{
				PassiveCardItemCellData item = reuseList[i] as PassiveCardItemCellData;
				item.PassiveCardDataList.Clear();
				List<Shared.PassiveCard> list = passiveCardList.FindAll((Shared.PassiveCard v) =>
				{
					if (item.Order != v.CardOrder)
					{
						return false;
					}
					return true;
				});
				for (int j = 0; j < list.Count; j++)
				{
					item.PassiveCardDataList.Add(list[j]);
				}
			}

			_reuseGrid.UpdateAllCellData(true);
		}

		public void OpenPassiveCardActivateUI(int cardOrder, int cardDirection)
		{
			_wigPassiveCardActivateUI.gameObject.SetActive(true);
			_wigPassiveCardActivateUI.SetCostInfo(cardOrder, cardDirection);
		}
		public void OpenPassiveCardEnchantUI(int cardOrder, int cardDirection, int level)
		{
			_wigPassiveCardEnchantUI.gameObject.SetActive(true);
			_wigPassiveCardEnchantUI.SetData(level, cardOrder, cardDirection);
		}
		public void OpenPassiveCardEnchantResultUI(int cardOrder, int cardDirection, int level, List<Shared.IntPair> resultList)
		{
			_wigPassiveCardEnchantResultUI.gameObject.SetActive(true);
			// Finds the info row for this hero, order and direction, and hands its EnchantGroup to
			// the result popup.
			var info = PParam.FindData<int, PParam3.PParamData_One.Data_PassiveCardInfo>
			(PParam.Instance.GetAllData_PassiveCardInfo(), (PParam3.PParamData_One.Data_PassiveCardInfo v) =>
			{
				if ((v.TargetHero == (int)Account.Instance.CurrentHeroID) && (v.CardOrder == cardOrder) && (v.CardDirection == cardDirection))
				{
					return true;
				}
				return false;
			});
			_wigPassiveCardEnchantResultUI.SetResult(resultList, level, info.EnchantGroup);
		}
		public void OpenPassiveCardResetUI(int cardOrder, int cardDirection, int level)
		{
			_wigPassiveCardResetUI.gameObject.SetActive(true);
			_wigPassiveCardResetUI.Setup(cardOrder, cardDirection, level);
		}

		/// <summary>
		/// Matches on both Order and Direction. Every cell's Direction is Active, so a call with
		/// another direction finds no cell and the callback is not invoked.
		/// </summary>
		public void ShowPassiveCardActivateFX(int cardOrder, int cardDirection, Action callback)
		{
			List<IReuseCellData> reuseList = _reuseGrid.GetAllCellData();
			for (int i = 0; i < reuseList.Count; i++)
			{
				PassiveCardItemCellData item = reuseList[i] as PassiveCardItemCellData;
				if ((item.Order == cardOrder) && (item.Direction == cardDirection))
				{
					// Uses the same index i into CellListData to reach the cell's item.
					var target = _reuseGrid.CellListData[i] as PassiveCardItem;
					target.ShowPassiveCardActivateFX(callback);
				}
			}
		}
		public void ShowPassiveCardEnchantFX(int cardOrder, int cardDirection, bool multiple, Action callback)
		{
			List<IReuseCellData> reuseList = _reuseGrid.GetAllCellData();
			for (int i = 0; i < reuseList.Count; i++)
			{
				PassiveCardItemCellData item	= reuseList[i] as PassiveCardItemCellData;
				if ((item.Order == cardOrder) && (item.Direction == cardDirection))
				{
					var target = _reuseGrid.CellListData[i] as PassiveCardItem;
					target.ShowPassiveCardEnchantFX(multiple, callback);
				}
			}
		}
		public void ShowPassiveCardResetFX(int cardOrder, int cardDirection, Action callback)
		{
			List<IReuseCellData> reuseList = _reuseGrid.GetAllCellData();
			for (int i = 0; i < reuseList.Count; i++)
			{
				PassiveCardItemCellData item = reuseList[i] as PassiveCardItemCellData;
				if ((item.Order == cardOrder) && (item.Direction == cardDirection))
				{
					var target = _reuseGrid.CellListData[i] as PassiveCardItem;
					target.ShowPassiveCardResetFX(callback);
				}
			}
		}

		public void Clear()
		{
			// Removes cells, resets the grid's data and drops its items, so Setup can rebuild from
			// empty.
			_reuseGrid.RemoveCellAll();
			_reuseGrid.InitData(null);
			_reuseGrid.ClearItem();
		}
    }
}
