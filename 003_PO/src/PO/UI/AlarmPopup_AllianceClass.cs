/*
 * Shows an alliance promotion popup from a four-entry parameter array. Show fills a front and back
 * icon and the class name, then uses the flag at index 3 to pick one of two congratulation texts
 * and one of two result effects. Each effect is spawned once under the front icon and cached in a
 * field, so later shows only toggle it. Hide switches both effects off before deactivating the
 * object, and Show resets the inherited countdown fields each time.
 */
using UnityEngine;

namespace PO.UI
{
	public class AlarmPopup_AllianceClass : AlarmPopupBase
	{
		#region CONSTANTS
		private const string FX_Open_CLASSUP = "FX/Prefabs/FXUI/FX_UI_Result_Common";
		private const string FX_Open_PEERAGEUP = "FX/Prefabs/FXUI/FX_UI_Result_Common_02";

		public const string PrefabName = "UIPrefab_AlarmPopup_AllianceClass";
		#endregion

		#region UNITY COMPONENTS
		/// <summary>
		/// Passed to FXUIHelper as the widget for both effects, while the front icon's transform is
		/// used as the parent.
		/// </summary>
		[SerializeField] private UIWidget _awakeFXAnchor;

		[SerializeField] private UIUseResourceManagerTexture _classIconBack;
		[SerializeField] private UIUseResourceManagerTexture _classIconFront;
		[SerializeField] private UILabel _classChangeLabel;
		[SerializeField] private UILabel _classNameLabel;
		#endregion

		//-------------------------------------------------
		#region FOR UI FX
		private GameObject _fx_obj_classUp = null;
		private GameObject _fx_obj_peerageUp = null;
		#endregion

		//=========================================================================================
		#region INTERFACE
		//=========================================================================================
		//[PARAM] 0: ClassIconName, 1: ClassIconBackgroundName, 2: AllianceClassName, 3: IsPeerageUp
		public override void Show(object[]Params)
		{
			// Any other length, including an empty array, returns without changing the UI or the
			// timers. A null array throws here.
			if(Params.Length != 4)
				return;
			
			// If GetIcon returns null, the texture already on the front icon stays. The back icon
			// below follows the same rule.
			Texture classIconTexture = SingletonMB<ResourceManager>.Instance.GetIcon((string)Params[0]);
			if(classIconTexture != null)
				_classIconFront.mainTexture = classIconTexture;
			
			Texture classIconTextureBack = SingletonMB<ResourceManager>.Instance.GetIcon((string)Params[1]);
			if(classIconTextureBack != null)
				_classIconBack.mainTexture = classIconTextureBack;
			
			_classNameLabel.text = (string)Params[2];
			
			// IsPeerageUp
			if((bool)Params[3])
			{
				_classChangeLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ALLIANCE_PEERAGE_UP_CONGRAT_TEXT);
				_activePeerageUpFx(true);
			}
			else
			{
				SoundHelper.startSound("SndUI_Class_Upgrade");
				_classChangeLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ALLIANCE_CLASS_UP_CONGRAT_TEXT);
				_activeClassUpFx(true);
			}
			
			_remain_time = Config.AcquireAlarmPopup_RemainTime;
			_finish_time = 0.0f;
			_isFinished = false;
			this.gameObject.SetActive(true);
		}
		
		public override void Hide()
		{
			_activeClassUpFx(false);
			_activePeerageUpFx(false);
			this.gameObject.SetActive(false);
		}
		
		public override void Skip()
		{
			_finish_time = Config.AcquireAlarmPopup_RemainTime - Config.AcquireAlarmPopup_SkipTime;
		}
		#endregion
		
		//-------------------------------------------------
		#region PRIVATE METHOD
		private void _activeClassUpFx(bool active)
		{
			// An effect is created only when turning on, and turning off never spawns one. A
			// failed spawn leaves the field null, so the next activation tries again.
			if(active)
			{
				if(_fx_obj_classUp == null)
					_fx_obj_classUp = FXUIHelper.GetFxUI(FX_Open_CLASSUP, _classIconFront.transform, _awakeFXAnchor);
				
				if(_fx_obj_classUp == null)
					return;
			}
			
			if(_fx_obj_classUp != null)
				_fx_obj_classUp.SetActive(active);
		}
		
		private void _activePeerageUpFx(bool active)
		{
			if(active)
			{
				if(_fx_obj_peerageUp == null)
					_fx_obj_peerageUp = FXUIHelper.GetFxUI(FX_Open_PEERAGEUP, _classIconFront.transform, _awakeFXAnchor);
				
				if(_fx_obj_peerageUp == null)
					return;
			}
			
			if(_fx_obj_peerageUp != null)
				_fx_obj_peerageUp.SetActive(active);
		}
		#endregion
	}
}
