/*
 * Shows the stat effects of owned costumes in a view that folds and unfolds. Folded, it shows only
 * the total battle power those effects add. Unfolding rebuilds a table: a battle power row, a bar,
 * and one row per stat sorted by stat index. Extra bars separate the main and attack stat groups.
 * Init must run before unfolding, because the rows come from the list it stores. Closing the
 * window resets the view to folded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZENMERO;

namespace PO
{
	namespace UI
	{
		internal class WigCostumeEffectViewer : Widget
		{ 
			[SerializeField] private GameObject _folding;
			[SerializeField] private GameObject _unFolding;

			[SerializeField] private UITable _unFoldingTable;
			[SerializeField] private GameObject _WigCostumeEffectItem;
			[SerializeField] private GameObject _WigCostumeEffectBarItem;
			[SerializeField] private UIScrollView _scrollView;

			/// <summary>
			/// Set by Init and read when the unfolded table is built.
			/// </summary>
			private List<CostumeEffectData> _listCostumeEffctData;
			private bool _isFolding = true;

			public WigCostumeEffectViewer() : base(UpdateType.None)
			{
			}

			protected override void Awake()
			{
				base.Awake();

                // Clicking the folded view unfolds it, and clicking the unfolded view folds it.
                ButtonHandler.Click(_folding, delegate (ButtonHandler x)
                {
                    _OnClickBtnFolder(false);
                }).UseOffset = false;

                ButtonHandler.Click(_unFolding, delegate (ButtonHandler x)
                {
                    _OnClickBtnFolder(true);
                }).UseOffset = false;
			}

            public override void OnCloseWindowDone()
            {
                base.OnCloseWindowDone();

				// Each close resets to folded, so the table is rebuilt on the next open.
				_isFolding = true;
                _folding.SetActive(_isFolding);
				_unFolding.SetActive(!_isFolding);
            }

			public void Init(List<CostumeEffectData> listCostumeEffctData)
			{
                _listCostumeEffctData = listCostumeEffctData;
                _SetFoldingData();
			}

            private void _SetFoldingData()
            {
				// Uses the first active effect item under the folded view, which must exist.
				WigCostumeEffectItem battlePowerEffectItem = _folding.GetComponentsInChildren<WigCostumeEffectItem>()[0];

				battlePowerEffectItem.SetData(new CostumeEffectData()
				{
                    statPParamID = (int)PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower,
                    statValue = _GetCostumeEffectToalBattlePower()
                });
            }

			private void _SetUnFoldingData()
			{  
				// The table is rebuilt from scratch each time. Sibling layout: battle power row at
				// 0, a bar at 1, then one row per stat.
				_DestroyCostumeEffectItem();

				GameObject newItem_effectGroup = (GameObject)GameObject.Instantiate(_WigCostumeEffectItem);
				newItem_effectGroup.transform.SetParent(_unFoldingTable.transform, false);
				newItem_effectGroup.SetActive(true);
				newItem_effectGroup.GetComponent<WigCostumeEffectItem>().SetData(new CostumeEffectData()
				{
					statPParamID = (int)PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower,
					statValue = _GetCostumeEffectToalBattlePower()
				});

				GameObject newItem_Bar = (GameObject)GameObject.Instantiate(_WigCostumeEffectBarItem);
				newItem_Bar.transform.SetParent(_unFoldingTable.transform, false);
				newItem_Bar.SetActive(true);

				List<PParam3.PParamData_One.Data_StatInfo> listStatInfo = new List<PParam3.PParamData_One.Data_StatInfo>();
			
				for(int i = 0; i < _listCostumeEffctData.Count; i++)
				{
					listStatInfo.Add(PParam.Instance.GetData_StatInfo(_listCostumeEffctData[i].statPParamID));				
				}
			
				// Stats are ordered by the Index of their result stat, and the bar logic below
				// relies on that order.
				listStatInfo.Sort((x, y) => PParam.Instance.GetData_StatInfo(x.ResultStatID).Index.CompareTo(PParam.Instance.GetData_StatInfo(y.ResultStatID).Index));

				for(int i = 0 ; i < listStatInfo.Count; i++)
				{
					GameObject newItem = (GameObject)GameObject.Instantiate(_WigCostumeEffectItem);
					newItem.transform.SetParent(_unFoldingTable.transform, false);
					newItem.SetActive(true);

					// Each row looks up its data by stat ID. When two entries share an ID, both
					// rows get the first one's value.
					CostumeEffectData effectData = _listCostumeEffctData.Find(x => x.statPParamID == listStatInfo[i].ID);
					newItem.GetComponent<WigCostumeEffectItem>().SetData(effectData);
				}

				// The Index of these two entries marks the end of the main group and of the attack
				// group.
				int mainGroupLastIdx = PParam.Instance.GetData_StatInfo((int)PParam3.PParamData_One._ID_StatInfo.STAT_NotSync).Index;
				int attackGroupLastIdx = PParam.Instance.GetData_StatInfo((int)PParam3.PParamData_One._ID_StatInfo.STAT_AttackPoint_NotSync).Index;

				int barCount = 0;
				// insertBar puts a bar before the first sorted stat whose result Index is past the
				// boundary, at sibling i + 4 + barCount. barCount shifts the second bar past the
				// first one. Example: a boundary crossed at i = 3 puts the first bar at sibling 7,
				// and crossing at i = 5 puts the second at 10.
				Action<int> insertBar = delegate (int index)
				{
					for (int i = 0; i < listStatInfo.Count; i++) {
											
						if (PParam.Instance.GetData_StatInfo(listStatInfo [i].ResultStatID).Index > index)
						{								
							GameObject HPMPBar = (GameObject)GameObject.Instantiate(_WigCostumeEffectBarItem);
							HPMPBar.transform.SetParent(_unFoldingTable.transform, false);
							HPMPBar.SetActive (true);
							HPMPBar.transform.SetSiblingIndex(i + 4 + barCount);
							return;
						}
					}										
				};
			
				// A bar is added only when stats lie strictly on both sides of a boundary. A stat
				// whose Index equals the boundary counts on neither side.
				if (listStatInfo.Exists(x => PParam.Instance.GetData_StatInfo(x.ResultStatID).Index > mainGroupLastIdx) &&
					listStatInfo.Exists(x => PParam.Instance.GetData_StatInfo(x.ResultStatID).Index < mainGroupLastIdx)) {
					
					insertBar(mainGroupLastIdx);
					barCount++;
				}

				if (listStatInfo.Exists(x => PParam.Instance.GetData_StatInfo(x.ResultStatID).Index > attackGroupLastIdx) &&
					listStatInfo.Exists(x => PParam.Instance.GetData_StatInfo(x.ResultStatID).Index < attackGroupLastIdx)) {

					insertBar(attackGroupLastIdx);
					barCount++;
				}

				_unFoldingTable.Reposition();

				// Resizes the table's collider to the rebuilt content, so touches cover the new
				// rows.
				NGUITools.UpdateWidgetCollider(_unFoldingTable.gameObject);
			}

			/// <summary>
			/// Returns the battle power gained from costume possession effects. Every effect in the
			/// account's list, not _listCostumeEffctData, is taken off one copy of the hero's
			/// stats. That copy is recalculated, and its battle power is subtracted from the
			/// untouched copy's. For example, 12,000 with the effects and 11,400 without gives 600.
			/// Without a valid main hero it returns 0.
			/// </summary>
			private int _GetCostumeEffectToalBattlePower()
			{
				HeroRef mainHero = World.Instance.getMainHero();
				if (Ref.check(mainHero))
				{
					UnitStat stat = mainHero.get().GetStatForBattlePower();

					int baseStatID = PParam.Instance.GetData_Hero(mainHero.get().PParamID).BaseStatID;
                    UnitStat synced =  stat.clone();
					UnitStat unsyncedAll = stat.clone();

					List<CostumeEffectData> listPossessEffect = Account.Instance.CostumeContainer.ListPossessionEffect;

					for (int i = 0; i < listPossessEffect.Count; i++)
					{
						PParam3.PParamData_One._ID_StatInfo statID = (PParam3.PParamData_One._ID_StatInfo)listPossessEffect[i].statPParamID;
						int value = listPossessEffect[i].statValue;

						synced.decrease(statID, value);
					}

					synced.calculate();

					BattlePower.CalculateBattlePower(synced, SingletonMB<World>.Instance.getSkillPropertyContainer(0), Singleton<Account>.Instance.CurrentHeroData.EquippedItemList);

					return (int)unsyncedAll.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower) - (int)synced.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower); ;
				}
				return 0;
            }

            /// <summary>
            /// Returns null when no entry has that stat ID.
            /// </summary>
            private CostumeEffectData _GetCostumeEffectData(PParam3.PParamData_One._ID_StatInfo statPParamID)
			{
				return _listCostumeEffctData.Find(x => x.statPParamID == (int)statPParamID);	
			}

			private void _DestroyCostumeEffectItem()
			{
				List<Transform> list = _unFoldingTable.GetChildList();
				for (int i = 0; i < list.Count; ++i)
				{
					// Immediate removal keeps the new rows counted from sibling 0, as insertBar
					// expects.
					GameObject.DestroyImmediate(list[i].gameObject);
				}
			}

			private void _OnClickBtnFolder(bool bFold)
			{
				_isFolding = bFold;
				_folding.SetActive(bFold);
                _unFolding.SetActive(!bFold);

				// Unfolding rebuilds the table and scrolls back to the start. Folding changes only
				// visibility.
				if (!_isFolding)
				{
					_SetUnFoldingData();
					_scrollView.ResetPosition();
				}
            }
		}
	}
}
