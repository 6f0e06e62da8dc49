using System.Collections.Generic;
using UnityEngine;
using PParam3;
using PO.UI;
using PO.Skill;

namespace PO
{
	/// <summary>
	/// 스킬 차지 데이터
	/// </summary>
	public class SkillChargeData
	{
		public class ChargingInfo
		{
			public Property Property;
			public int MaxChargeValue;
			public int CurrentCharged;
			public QuickslotID QuickslotID = QuickslotID.None;
		}

		private List<ChargingInfo> _skill_charge_info_list = new List<ChargingInfo>();

		/// <summary>
		/// Entry 0 is the normal attack with no Property; the first slot skills take slots _1
		/// onward in list order.
		/// </summary>
		public void Init(PParamData_One._ID_Hero heroID, List<Property> firstQuickslotSkillList)
		{
			_skill_charge_info_list.Clear();

			//// 노말 스킬의 차지 수치를 0으로 셋팅한다
			_skill_charge_info_list.Add(new ChargingInfo()
			{
				Property = null, // 노말 스킬은 Property가 없다
				CurrentCharged = 0,
				QuickslotID = QuickslotID._0,
			});

			//// 첫번째 슬롯 스킬들의 차지 수치를 0으로 셋팅한다
			for (int i = 0; i < firstQuickslotSkillList.Count; ++i)
			{
				_skill_charge_info_list.Add(new ChargingInfo()
				{
					Property = firstQuickslotSkillList[i],
					CurrentCharged = 0,
					QuickslotID = (QuickslotID)((int)QuickslotID._1 + i),
				});
			}
		}

		/// <summary>
		/// 스킬을 사용하여 계산된 스택량을 통해 차지 수치를 증가시킨다. ( 노말 공격에 한에서 )
		/// </summary>
		public void ChargingNormalSkill(int stack)
		{
			ChargingInfo chargeInfo = GetNormalSkillChargeInfo();
			// MaxChargeValue is never set here and defaults to 0, so charge stays 0 until it is
			// set elsewhere.
			chargeInfo.CurrentCharged = Mathf.Clamp(chargeInfo.CurrentCharged + stack, 0, chargeInfo.MaxChargeValue);
		}

		/// <summary>
		/// 스킬을 사용하여 계산된 스택량을 통해 차지 수치를 증가시킨다.
		/// </summary>
		public void ChargingFirstSkill(PParamData_One._ID_Skill skillID, int stack)
		{
			ChargingInfo chargeInfo = GetFirstSkillChargeInfo(skillID);
			chargeInfo.CurrentCharged = Mathf.Clamp(chargeInfo.CurrentCharged + stack, 0, chargeInfo.MaxChargeValue);
		}

		/// <summary>
		/// 스킬을 사용하여 계산된 스택량을 통해 차지 수치를 증가시킨다.
		/// </summary>
		public void ChargingFirstSkill(QuickslotID quickslotID, int stack)
		{
			ChargingInfo chargeInfo = GetFirstSkillChargeInfo(quickslotID);
			chargeInfo.CurrentCharged = Mathf.Clamp(chargeInfo.CurrentCharged + stack, 0, chargeInfo.MaxChargeValue);
		}

		/// <summary>
		/// 255M - 차지 스택 초기화 ( Zone 데이터 요청시 호출됨 )
		/// </summary>
		public void ResetChargeStack()
		{
			for (int i = 0; i < _skill_charge_info_list.Count; ++i)
			{
				_skill_charge_info_list[i].CurrentCharged = 0;
			}
		}

		/// <summary>
		/// 노말 스킬이 차지가 되어있다면 true
		/// </summary>
		public bool IsChargedNormalSkill()
		{
			ChargingInfo info = GetNormalSkillChargeInfo();
			// A skill counts as charged only when it is exactly at its maximum; with a maximum of
			// 0 it is always charged.
			if (info.CurrentCharged != info.MaxChargeValue) return false;

			return true;
		}

		/// <summary>
		/// 퀵슬롯에 등록된 스킬이 차지가 되어있다면 true
		/// </summary>
		public bool IsChargedFirstSkill(PParamData_One._ID_Skill skillID)
		{
			ChargingInfo info = GetFirstSkillChargeInfo(skillID);
			if (info.CurrentCharged != info.MaxChargeValue) return false;

			return true;
		}

		/// <summary>
		/// 퀵슬롯에 등록된 스킬이 차지가 되어있다면 true
		/// </summary>
		public bool IsChargedFirstSkill(QuickslotID quickslotID)
		{
			ChargingInfo info = GetFirstSkillChargeInfo(quickslotID);
			if (info.CurrentCharged != info.MaxChargeValue) return false;

			return true;
		}

		/// <summary>
		/// 노말 스킬의 차지 수치 초기화
		/// </summary>
		public void ResetNormalSkillCharging()
		{
			ChargingInfo info = GetNormalSkillChargeInfo();
			info.CurrentCharged = 0;
		}

		/// <summary>
		/// 퀵슬롯에 등록된 스킬의 차지 수치 초기화
		/// </summary>
		public void ResetFirstSkillCharging(PParamData_One._ID_Skill skillID)
		{
			ChargingInfo info = GetFirstSkillChargeInfo(skillID);
			info.CurrentCharged = 0;
		}

		/// <summary>
		/// 퀵슬롯에 등록된 스킬의 차지 수치 초기화
		/// </summary>
		public void ResetFirstSkillCharging(QuickslotID quickslotID)
		{
			ChargingInfo info = GetFirstSkillChargeInfo(quickslotID);
			info.CurrentCharged = 0;
		}

		public ChargingInfo GetNormalSkillChargeInfo()
		{
			// Returns null before Init, which the charge and reset calls do not guard against.
			ChargingInfo info = _skill_charge_info_list.Find(x => x.QuickslotID == QuickslotID._0);
			return info;
		}

		public ChargingInfo GetFirstSkillChargeInfo(QuickslotID quickslotID)
		{
			ChargingInfo info = _skill_charge_info_list.Find(data => data.QuickslotID == quickslotID);
			return info;
		}

		public ChargingInfo GetFirstSkillChargeInfo(PParamData_One._ID_Skill skillID)
		{
			// When the same skill id appears more than once, the last match wins; a skill not
			// found returns null, which the callers do not check.
			ChargingInfo info = null;
			for (int i = 0; i < _skill_charge_info_list.Count; ++i)
			{
				if (_skill_charge_info_list[i].Property == null)
					continue;
				if (_skill_charge_info_list[i].Property.ID == skillID)
					info = _skill_charge_info_list[i];
			}
			return info;
		}
	}
}
