/*
 * Shows the result of enchanting a fairy. Init draws the slot with the enchanted fairy, splits the
 * stat change into stats gained and stats whose values moved, finds which skill became new or
 * changed, and hands all of it to the result viewer in one call before playing the enchant effect.
 * The effect object stays in _fx until OnDisable destroys it at once when the window goes away.
 */
using static PO.Comparer;
using static PO.FX;
using System;
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxEnchantFairyResult : MessageBox
	{
		#region SerializedField
		[SerializeField] private UIPrefabInstantiater _fairySlot;
		[SerializeField] private ChangeEffectResultViewer _changeEffectResultViewer;
		[SerializeField] private UISprite _effectAnchor;
		#endregion SerializedField

		#region Private Member variables
		private GameObject _fx;
		#endregion Private Member variables

		#region  Method
		public void Init(FairyInfo currentFairyInfo, FairyInfo nextFairyInfo)
		{
			// 슬롯 갱신.
			{
				// The cell is not selected, is click-locked and updates no badge, so the slot only
				// displays the enchanted fairy.
				WinFairyUI.FairySlotCellData cellData = new WinFairyUI.FairySlotCellData();
				cellData.isSelected = false;
				cellData.isClickLock = true;
				cellData.isUpdateBadge = false;
				cellData.fairyInfo = nextFairyInfo;

				_fairySlot.instance.GetComponent<FairySlot>().UpdateData(cellData);
			}

			// 스탯 데이터 추출.
			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> allCurStat = currentFairyInfo.CalcFairyStat();
			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> allNextStat = nextFairyInfo.CalcFairyStat();

			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> newStat = new System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);
			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> srcStat = new System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);
			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> dstStat = new System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);

			// Only keys of the enchanted fairy's stats are walked. Example: current {A:10}, next
			// {A:12, B:5} gives srcStat {A:10}, dstStat {A:12}, newStat {B:5}; a stat present only
			// before lands in no dictionary.
			foreach(System.Collections.Generic.KeyValuePair<PParam3.PParamData_One._ID_StatInfo, int> kv in allNextStat)
			{
				if(allCurStat.ContainsKey(kv.Key))
				{
					srcStat.Add(kv.Key, allCurStat[kv.Key]);
					dstStat.Add(kv.Key, kv.Value);
				}
				else
				{
					newStat.Add(kv.Key, kv.Value);
				}
			}

			// 스킬 데이터 추출.
			FairySkillInfo newFairySkillInfo = null;
			FairySkillInfo increseCurrentFairySkillInfo = null;
			FairySkillInfo increseNextFairySkillInfo = null;
			{
				System.Action<FairySkillInfo, FairySkillInfo> lambda = (currentFairySkillInfo, resultFairySkillInfo) =>
				{
					// A skill counts as ID 0 while the fairy's grade is below the skill's grade.
					// Equal IDs mean no change, a change from 0 marks the skill as new, and any
					// other change fills the before and after skill fields. Example: grade 2
					// before, grade 3 after, skill grade 3 gives 0 then the skill's ID, so it is
					// new.
					int beforeSkillID = currentFairyInfo.DBData.grade < currentFairySkillInfo.Grade ? 0 : currentFairySkillInfo.SkillID;
					int afterSkillID = nextFairyInfo.DBData.grade < resultFairySkillInfo.Grade ? 0 : resultFairySkillInfo.SkillID;
					if (beforeSkillID == afterSkillID)
						return;
					if (beforeSkillID == 0)
						newFairySkillInfo = resultFairySkillInfo;
					else
					{
						increseCurrentFairySkillInfo = currentFairySkillInfo;
						increseNextFairySkillInfo = resultFairySkillInfo;
					}
				};

				// Both skill pairs write the same three result variables, so when both qualify for
				// the same kind of change the second call's values are the ones shown.
				lambda(currentFairyInfo.SkillInfo_00, nextFairyInfo.SkillInfo_00);
				lambda(currentFairyInfo.SkillInfo_01, nextFairyInfo.SkillInfo_01);
			}

			// 결과 뷰어 갱신.
			{
				_changeEffectResultViewer.SetInfo(newFairySkillInfo, increseCurrentFairySkillInfo, increseNextFairySkillInfo, newStat, srcStat, dstStat, null, null);
			}

			// FX 출력
			_fx = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Guardian_Fairy_Strengthen_L", _effectAnchor.gameObject.transform, _effectAnchor);
			_fx.SetActive(true);
		}
		#endregion  Method
		protected override void OnDisable()
		{
			base.OnDisable();
			// 강화 연출 이펙트는 창 제거시점에 바로 제거함으로, cooltime을 직접지정하지 않음.
			GameObject.DestroyImmediate(_fx);
		}
	}
}
