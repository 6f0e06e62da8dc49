/*
 * Shows the result of enhancing a ride essence, given the table IDs before and after. Each ID is
 * turned into a RideEssenceInfo to read its equip stats, and the slot shows the essence after the
 * change. The stats are split into new ones and ones whose values moved, then passed to the result
 * viewer with no skill or move speed values, and an effect is played that OnDisable destroys
 * immediately.
 */
using static PO.Comparer;
using static PO.FX;
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxEnchantRideEssenceResult : MessageBox
	{
		#region SerializedField
		[SerializeField] private UIPrefabInstantiater _essenceSlot;
		[SerializeField] private ChangeEffectResultViewer _changeEffectResultViewer;
		[SerializeField] private UISprite _effectAnchor;
		#endregion SerializedField

		#region Private Member variables
		/// <summary>
		/// Effect object created by Init and destroyed by OnDisable.
		/// </summary>
		private GameObject _fx;
		#endregion Private Member variables

		#region  Method
		public void Init(int currentID, int nextID)
		{
			// 스탯 데이터 추출.
			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> allCurStat;
			{
				// 정수 정보 생성.
				RideEssenceInfo workunit = new RideEssenceInfo();
				{
					// The first argument is null, so the info is built from the table entry for
					// the ID alone.
					workunit.Init(null, PParam.Instance.GetData_RideEssence(currentID));
				}

				// 주옵션 추출.
				allCurStat = workunit.CalcEquipStat();
			}

			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> allNextStat;
			{
				// 정수 정보 생성.
				RideEssenceInfo workunit = new RideEssenceInfo();
				{
					workunit.Init(null, PParam.Instance.GetData_RideEssence(nextID));
				}

				// 주옵션 추출.
				allNextStat = workunit.CalcEquipStat();

				// 정수 슬롯 갱신.
				_essenceSlot.instance.GetComponent<RideEssenceItemSlot>().Init(workunit, null, true);
			}

			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> newStat = new System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);
			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> srcStat = new System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);
			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> dstStat = new System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);

			// Only keys of the after stats are walked: shared keys get their before and after
			// values in srcStat and dstStat, new keys go to newStat, and a stat found only before
			// is not shown.
			foreach (System.Collections.Generic.KeyValuePair<PParam3.PParamData_One._ID_StatInfo, int> kv in allNextStat)
			{
				if (allCurStat.ContainsKey(kv.Key))
				{
					srcStat.Add(kv.Key, allCurStat[kv.Key]);
					dstStat.Add(kv.Key, kv.Value);
				}
				else
				{
					newStat.Add(kv.Key, kv.Value);
				}
			}

			// 결과 뷰어 갱신.
			_changeEffectResultViewer.SetInfo(null, null, null, newStat, srcStat, dstStat, null, null);

			// FX 출력
			_fx = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Conveyance_Gear_ST", _effectAnchor.gameObject.transform, _effectAnchor);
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
