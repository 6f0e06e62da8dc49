/*
 * Shows a deathmatch reward notice from two parameters: a reward group id and a ranking message.
 * Show resolves the group through PParam and finds the reward icon from item data or from currency
 * cost-type info. It then fills the icon, minimum amount and message labels. Any failed lookup
 * calls Hide and returns before the countdown fields are reset, so the popup ends hidden.
 * Otherwise it resets the countdown, turns on the cached result effect and activates the object.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
	public class AlarmPopup_Deathmatch : AlarmPopupBase
	{
		//-------------------------------------------------
		#region CONSTANTS
		private const string FX_Open = "FX/Prefabs/FXUI/FX_UI_Result_Common";
		
		public const string PrefabName = "UIPrefab_AlarmPopup_Deathmatch";
		#endregion
		
		//-------------------------------------------------
		#region UNITY COMPONENTS
		[SerializeField] private UIWidget _awakeFXAnchor = null;
		[SerializeField] private UITexture _rewardIconTex = null;
		[SerializeField] private UILabel _rewardAmountLabel = null;
		[SerializeField] private UILabel _rankInfoLabel = null;
		#endregion
		
		//-------------------------------------------------
		#region FOR FX
		private GameObject _fx_obj = null;
		#endregion
		
		//=========================================================================================
		#region INTERFACE
		//=========================================================================================
		// Param 0 : 보상정보, 1 : 순위별 대한 메시지
		public override void Show(object[]Params)
		{
			int cnt = Params.Length;
			if(cnt != 2)
				return;
			
			// Params[0] must be a boxed int, which is unboxed as the reward group id.
			PParam3.PParamData_One.Data_RewardGroupInfo rewardInfo = (PParam.Instance.GetData_RewardGroupInfo((int)Params[0]));
			if(rewardInfo != null)
			{
				string rewardIconName = string.Empty;
				// Reward type 8 treats RewardParam as an item id. Every other type goes through
				// CurrencyContainer, with the type cast to CostType.
				if(rewardInfo.RewardType == 8)
				{
					PParam3.PParamData_One._ID_Item itemID = (PParam3.PParamData_One._ID_Item)rewardInfo.RewardParam;
					PParam3.PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item((int)itemID);
					
					if(itemData == null)
					{
						// Calling Hide before returning deactivates the object and its effect, so
						// a popup left from an earlier Show does not stay visible.
						Hide();
						return;
					}
					
					rewardIconName = itemData.IconName;
				}
				else
				{
					PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo((PParam3.PParamData_One.CostType)rewardInfo.RewardType, rewardInfo.RewardParam);
					if(costTypeInfo != null)
						rewardIconName = costTypeInfo.Icon;
					else
					{
						Hide();
						return;
					}
				}
				
				_rewardIconTex.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(rewardIconName);
				// Only RewardMin is displayed, with group separators and no decimals. For example,
				// 12345 shows as 12,345 in a culture that groups with commas.
				_rewardAmountLabel.text = rewardInfo.RewardMin.ToString("N0", Utility.GetCultureInfo());
			}
			else
			{
				Hide();
				return;
			}
			
			// Params[1] is cast to string, so it must hold a string or be null.
			_rankInfoLabel.text = (string)Params[1];
			
			_remain_time = Config.AcquireAlarmPopup_RemainTime;
			_finish_time = 0.0f;
			_isFinished = false;
			
			_activeOpenFx(true);
			
			this.gameObject.SetActive(true);
		}
		
		public override void Hide()
		{
			_activeOpenFx(false);

			this.gameObject.SetActive(false);
		}
		
		public override void Skip()
		{
			_finish_time = Config.AcquireAlarmPopup_RemainTime - Config.AcquireAlarmPopup_SkipTime;
		}
		#endregion
		
		//-------------------------------------------------
		#region PRIVATE METHOD
		private void _activeOpenFx(bool active)
		{
			if(active)
			{
				if(_fx_obj == null)
					_fx_obj = FXUIHelper.GetFxUI(FX_Open, _awakeFXAnchor.transform, _awakeFXAnchor);
				
				if(_fx_obj == null)
					return;
			}
			
			if(_fx_obj != null)
				_fx_obj.SetActive(active);
		}
		#endregion
	}
}
