/*
 * Displays a parameterless awakening notice. Show accepts only an empty array, resets the
 * inherited countdown fields, turns on a cached result effect and activates the object. Hide turns
 * the effect off and deactivates it, and the effect spawned at the anchor is reused on later
 * shows.
 */
using UnityEngine;

namespace PO.UI
{
	public class AlarmPopup_Awakening : AlarmPopupBase
	{
		//-------------------------------------------------
		#region CONSTANTS
		private const string FX_Open = "FX/Prefabs/FXUI/FX_UI_Result_Common";
		
		public const string PrefabName = "UIPrefab_AlarmPopup_Awakening";
		#endregion
		
		//-------------------------------------------------
		#region UNITY COMPONENTS
		[SerializeField] private UIWidget _awakeFXAnchor = null;
		#endregion
		
		//-------------------------------------------------
		#region FOR FX
		private GameObject _fx_obj = null;
		#endregion
		
		//=========================================================================================
		#region INTERFACE
		//=========================================================================================
		public override void Show(object[]Params)
		{
			// A non-empty array is ignored entirely, and the popup stays as it was.
			if(Params.Length != 0)
				return;
			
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
			// Finish time becomes the configured remain time minus the skip time, so values of 3
			// and 1 would give 2.
			_finish_time = Config.AcquireAlarmPopup_RemainTime - Config.AcquireAlarmPopup_SkipTime;
		}
		#endregion
		
		//-------------------------------------------------
		#region PRIVATE METHOD
		private void _activeOpenFx(bool active)
		{
			// Spawns only on the first activation. A null result keeps _fx_obj null, so a later
			// call retries.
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
