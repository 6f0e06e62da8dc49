/*
 * Shows the result of evolving a ride. The slot previews the evolved ride, possession stats before
 * and after are split into new and changed stats, and move speed before and after is added as a
 * percentage of the main hero's base move speed. All of it goes to the result viewer in one
 * SetInfo call, then an effect plays that OnDisable destroys immediately.
 */
using static PO.Comparer;
using static PO.FX;
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxEvolutionRideResult : MessageBox
	{
		#region SerializedField
		[SerializeField] private UIPrefabInstantiater _rideSlot;
		[SerializeField] private ChangeEffectResultViewer _changeEffectResultViewer;
		[SerializeField] private UISprite _effectAnchor;
		#endregion SerializedField

		#region Private Member variables
		private GameObject _fx;
		#endregion Private Member variables

		#region  Method
		public void Init(RideInfo currentRideInfo, RideInfo nextRideInfo)
		{
			// 슬롯 갱신.
			{
				WinRideUI.RideSlotCellData cellData = new WinRideUI.RideSlotCellData();
				cellData.isPreview = true;
				cellData.rideInfo = nextRideInfo;

				_rideSlot.instance.GetComponent<RideSlot>().UpdateData(cellData);
			}

			// 스탯 데이터 추출.
			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> allCurStat = currentRideInfo.CalcPossessionStat(false);
			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> allNextStat = nextRideInfo.CalcPossessionStat(false);

			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> newStat = new System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);
			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> srcStat = new System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);
			System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int> dstStat = new System.Collections.Generic.Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);

			// Stats missing from the evolved ride are dropped; shared ones go to srcStat and
			// dstStat, new ones to newStat.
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

			// 이속 출력 추가.
			HeroRef hero = SingletonMB<World>.Instance.getMainHero();
			// Ride speed over the hero's base move speed times 100: a ride speed of 150 against a
			// base of 100 gives 150. A base of 0 gives an infinite or NaN float.
			float curSlideValue = ((float)currentRideInfo.CurrentDataRideInfo.MoveSpeed / (float)hero.get().getStat().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_MoveSpeedBase)) * 100.0f;
			float nextSlideValue = ((float)nextRideInfo.CurrentDataRideInfo.MoveSpeed / (float)hero.get().getStat().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_MoveSpeedBase)) * 100.0f;

			// 결과 뷰어 갱신.
			_changeEffectResultViewer.SetInfo(null, null, null, newStat, srcStat, dstStat, curSlideValue, nextSlideValue);

			// FX 출력
			_fx = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Conveyance_Evolution_Result", _effectAnchor.gameObject.transform, _effectAnchor);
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
