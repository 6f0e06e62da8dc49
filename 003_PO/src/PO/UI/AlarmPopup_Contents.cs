/*
 * Shows a content notice built from three strings: a name, an icon key resolved through
 * ResourceManager, and a help message. Show resets the inherited countdown fields and turns on a
 * result effect. Hide turns that effect off, deactivates the object and then destroys the effect,
 * so each Show spawns a fresh one.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
	public class AlarmPopup_Contents : AlarmPopupBase
	{
		//-------------------------------------------------
		#region CONSTANTS
		private const string FX_Open = "FX/Prefabs/FXUI/FX_UI_Result_Common";
		
		public const string PrefabName = "UIPrefab_AlarmPopup_Contents";
		#endregion
		
		//-------------------------------------------------
		#region UNITY COMPONENTS
		[SerializeField] private UIWidget _awakeFXAnchor = null;
		[SerializeField] private UILabel _nameLabel = null;
		[SerializeField] private UIUseResourceManagerTexture _iconTex = null;
		[SerializeField] private UILabel _helpMsgLabel = null;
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
			// Entries 0 to 2 are cast to string, so a non-string entry throws
			// InvalidCastException.
			if(Params.Length != 3)
				return;
			
			_nameLabel.text = (string)Params[0];
			
			Texture iconTexture = SingletonMB<ResourceManager>.Instance.GetIcon((string)Params[1]);
			// A failed icon lookup keeps whatever texture the widget held before.
			if(iconTexture != null)
				_iconTex.mainTexture = iconTexture;
			
			_helpMsgLabel.text = (string)Params[2];
			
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
			
			// Destroying the effect after SetActive(false) and clearing the field makes the next
			// _activeOpenFx(true) ask FXUIHelper for a new object instead of reusing a destroyed
			// one.
			if(_fx_obj != null)
			{
				GameObject.DestroyImmediate(_fx_obj);
				_fx_obj = null;
			}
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
