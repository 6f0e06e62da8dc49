/*
 * Shows what changed when a fairy evolves. Init refreshes the fairy slot with the evolved data,
 * compares the stats of both fairies, works out which of the two skills became new or changed, and
 * hands everything to the result viewer before starting the evolution effect. The effect object is
 * kept in _fx so OnDisable can destroy it immediately when the window closes.
 */
using static PO.Comparer;
using static PO.FX;
using System;
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxEvolutionFairyResult : MessageBox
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
				// The slot is display-only: not selected, click-locked, no badge update, showing
				// the evolved fairy.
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

			// Each stat of the evolved fairy goes to newStat if the old fairy lacked it, otherwise
			// to srcStat and dstStat with old and new values; a stat only the old fairy had is not
			// passed on. All three dictionaries match keys with StatInfoIDComparer.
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
					// Example: old grade 1, new grade 2, skill grade 2 gives 0 then the skill's
					// ID, so it is reported as new; two different nonzero IDs fill the before and
					// after skill fields.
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

				// Both pairs share the result variables, so a later qualifying pair replaces the
				// earlier one's values.
				lambda(currentFairyInfo.SkillInfo_00, nextFairyInfo.SkillInfo_00);
				lambda(currentFairyInfo.SkillInfo_01, nextFairyInfo.SkillInfo_01);
			}

			// 결과 뷰어 갱신.
			{
				_changeEffectResultViewer.SetInfo(newFairySkillInfo, increseCurrentFairySkillInfo, increseNextFairySkillInfo, newStat, srcStat, dstStat, null, null);
			}

			// FX 출력
			_fx = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Guardian_Fairy_Evolution_L", _effectAnchor.gameObject.transform, _effectAnchor);
			_fx.SetActive(true);
		}
		#endregion  Method
		protected override void OnDisable()
		{
			base.OnDisable();
			// 진화 연출 이펙트는 창 제거시점에 바로 제거함으로, cooltime을 직접지정하지 않음.
			GameObject.DestroyImmediate(_fx);
		}
	}
}
