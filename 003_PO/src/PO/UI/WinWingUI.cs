/*
 * Drives the wing window. On open, it refreshes wing logic and recomputes the stat effects stored
 * in the account's WingContainer, both from the equipped wing and from the summed wing level. On
 * close, it clears and saves the wing badge. Each effect set is cleared before it is re-added, so
 * reopening does not stack effects.
 */
#region Using
using System.Collections.Generic;
using UnityEngine;
using PO;
using PParam3;
#endregion

namespace PO.UI
{
	public class WinWingUI : WindowBase
	{
		#region Field

		[SerializeField]
		private GameObject _cheatBtn_Ether;
		[SerializeField]
		private GameObject _cheatBtn_Promotion;

		#endregion

		#region Behaviour functions

		public WinWingUI() : base(WinID.Wing)
		{
		}

		#endregion

		protected override void Awake()
		{
			base.Awake();

			// The cheat buttons are removed as soon as the window wakes.
			Destroy(_cheatBtn_Ether);
			Destroy(_cheatBtn_Promotion);
		}

		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();

			PO.Logic.Wing.RefreshUI();

			this._Init ();
		}

		private void _Init()
		{
			/* 현재 장착중인 날개에 대한 능력치를 Account에 저장함. */
			Account.Instance.WingContainer.ClearAppliedEquipWingEffect();

			WingData currentEquippedWing = Account.Instance.WingContainer.GetEquippedWing();

			if(currentEquippedWing != null)
			{
				List<WingStatInfo_Equip> lstSum = currentEquippedWing.GetWingEquipStatInfoList();
				Account.Instance.WingContainer.AddEquipWingEffect(lstSum);
			}
			/* 현재 장착중인 날개에 대한 능력치를 Account에 저장함. END */


			/* 총합 레벨에 따른 능력치를 Account에 저장함. */
			Account.Instance.WingContainer.ClearAppliedTotalWingLevelEffect ();

			int totalLevel = Account.Instance.WingContainer.GetTotalWingLevel ();

			// With no summed level, the total-level effect stays cleared.
			if(totalLevel == 0)
			{
				return;
			}
			// 총합 스탯정보를 구해온다.
			PParam3.PParamData_One.Data_WingStatEffect currStat = PParam.FindData<int, PParam3.PParamData_One.Data_WingStatEffect>(PParam.Instance.GetAllData_WingStatEffect(), (x) =>
				{
					return x.MinLevelSum <= totalLevel && totalLevel <= x.MaxLevelSum;
				});

			if(currStat == null)
			{
				Logger.error("날개 총합스탯 적용중 총합레벨 : {0} 에 해당하는 피파람 데이터를 찾을 수 없다.", totalLevel);
				return;
			}

			// Both effect stats of the range are stored together with its step.
			List<WingStatInfo_TotalEffect> totalLevelEffectList = new List<WingStatInfo_TotalEffect>();
			totalLevelEffectList.Add(new WingStatInfo_TotalEffect((PParam3.PParamData_One._ID_StatInfo)currStat.EffectStat_1, currStat.EffectStatValue_1, currStat.LevelEffectStep));
			totalLevelEffectList.Add(new WingStatInfo_TotalEffect((PParam3.PParamData_One._ID_StatInfo)currStat.EffectStat_2, currStat.EffectStatValue_2, currStat.LevelEffectStep));

			Account.Instance.WingContainer.AddTotalWingLevelEffect(totalLevelEffectList);
			/* 총합 레벨에 따른 능력치를 Account에 저장함. END */
		}

		protected override void OnCloseWindow()
		{
			base.OnCloseWindow();

			// Badges are cleared and saved only when some exist; the wing badge state is refreshed
			// either way.
			if(BadgeManager.GetDataCount(BadgeType.Wing) > 0)
			{
				BadgeManager.ClearBadge(BadgeType.Wing);
				BadgeManager.SaveData(BadgeType.Wing);
			}

			PO.Logic.Wing.RefreshBadge();
		}

		/// <summary>
		/// Empty override, so the base ReOpen logic does not run for this window.
		/// </summary>
		public override void ReOpen()
		{
		}
	}
}
