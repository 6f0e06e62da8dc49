/*
 * Shows a ride essence before and after side by side, each side built from a table ID. One lambda
 * handles a side: it builds a RideEssenceInfo from the table entry, fills that side's item slot,
 * writes each equip stat's name and value into the next label pair and hides the label pairs left
 * over.
 */
using System.Collections.Generic;
using UnityEngine;
using static PO.Comparer;

namespace PO.UI
{
	public class MessageBoxEnchantRideEssence : MessageBox
	{
		// Current, Next 아이템에 대한 UI 업데이트는 동일하므로 서브 클래싱.
		[System.Serializable]
		class EssenceItemInfo
		{
			public UIPrefabInstantiater essenceItemSlotPrefabInstantiater;	// 아이템 표시용 슬롯.
			public List<UILabel> equipStatTitles;							// 장비 옵션 타이틀.
			public List<UILabel> equipStatValues;							// 장비 옵션 값.
		}

		#region SerializedField
		[SerializeField] EssenceItemInfo srcEssenceItemInfo;
		[SerializeField] EssenceItemInfo destEssenceItemInfo;
		#endregion SerializedField

		#region  Method
		public void init(int srcID, int destID)
		{
			System.Action<int, EssenceItemInfo> lambda = (int id, EssenceItemInfo essenceItemInfo) =>
			{
				// 정수 정보 생성.
				RideEssenceInfo workunit = new RideEssenceInfo();
				{
					workunit.Init(null, PParam.Instance.GetData_RideEssence(id));
				}

				// 정수 슬롯 갱신.
				essenceItemInfo.essenceItemSlotPrefabInstantiater.instance.GetComponent<RideEssenceItemSlot>().Init(workunit, null, true);

				// 주옵션 추출.
				Dictionary<PParam3.PParamData_One._ID_StatInfo, int> mainStats = workunit.CalcEquipStat();

				// 스탯 표시.
				int statCnt = 0;
				// Labels are filled in the dictionary's enumeration order; the stat count must not
				// exceed the number of title labels, and equipStatValues must be at least as long
				// as equipStatTitles, or the indexing throws.
				foreach (System.Collections.Generic.KeyValuePair<PParam3.PParamData_One._ID_StatInfo, int> kv in mainStats)
				{
					string labelTitle = string.Empty;
					string labelValue = string.Empty;
					Utility.GetStatNameAndValueToString(kv.Key, kv.Value, out labelTitle, out labelValue);

					essenceItemInfo.equipStatTitles[statCnt].gameObject.SetActive(true);
					essenceItemInfo.equipStatTitles[statCnt].text = labelTitle;
					essenceItemInfo.equipStatValues[statCnt].gameObject.SetActive(true);
					essenceItemInfo.equipStatValues[statCnt].text = labelValue;

					statCnt++;
				}

				// 미사용 스탯은 끄기.
				for (; statCnt < essenceItemInfo.equipStatTitles.Count; statCnt++)
				{
					// Continues from where the fill loop stopped, so with 2 stats and 4 label
					// pairs, pairs 2 and 3 are hidden.
					essenceItemInfo.equipStatTitles[statCnt].gameObject.SetActive(false);
					essenceItemInfo.equipStatValues[statCnt].gameObject.SetActive(false);
				}
			};

			// 화전 전과 후 슬롯에 대해 처리.
			lambda(srcID, srcEssenceItemInfo);
			lambda(destID, destEssenceItemInfo);
		}

		#endregion  Method
	}
}
