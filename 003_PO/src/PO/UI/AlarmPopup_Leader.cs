/*
 * Displays a parameterless leader notice. Show accepts only an empty parameter array, resets the
 * inherited countdown fields, enables a cached result effect and activates the object, and Hide
 * reverses both the effect and the visibility. Of the popup methods, only Show and Hide are
 * overridden here.
 */
using UnityEngine;

namespace PO.UI
{
	public class AlarmPopup_Leader : AlarmPopupBase
	{
		//-------------------------------------------------
		#region CONSTANTS
		private const string FX_Open = "FX/Prefabs/FXUI/FX_UI_Result_Common";
		
		public const string PrefabName = "UIPrefab_AlarmPopup_Leader";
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
			// A non-empty array returns without resetting the timers or showing anything.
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
		#endregion
		
		//-------------------------------------------------
		#region PRIVATE METHOD
		private void _activeOpenFx(bool active)
		{
			// The effect is spawned once at the anchor and then kept. Turning it off never creates
			// it.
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
