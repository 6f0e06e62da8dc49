/*
 * Announces newly opened content. Show takes an icon name, a title, a mode name and a message. It
 * shows the icon either as a ResourceManager texture or as a sprite, and writes the title and mode
 * joined by a dash. It sets a fixed three-second remain time, while Skip still computes from the
 * config values. The opening effect is spawned at _fxAnchor with that object's UISprite, and Hide
 * destroys it so each Show spawns a new one.
 */
using UnityEngine;

namespace PO.UI
{
	public class AlarmPopup_ContentsOpen : AlarmPopupBase
	{
		//-------------------------------------------------
		#region CONSTANTS
		private const string FX_Open = "FX/Prefabs/FXUI/FX_UI_Contents_Open";
		
		public const string PrefabName = "UIPrefab_AlarmPopup_ContentsOpen";
		#endregion
		
		//-------------------------------------------------
		#region UNITY COMPONENTS
		[SerializeField] private UITexture _icon;
		[SerializeField] private UISprite _sprite;
		[SerializeField] private UILabel _contentsNameLabel;
		[SerializeField] private UILabel _messageLabel;
		
		[SerializeField] private GameObject _fxAnchor;
		#endregion
		
		//-------------------------------------------------
		#region FOR FX
		private GameObject _fx = null;
		#endregion
		
		//=========================================================================================
		#region INTERFACE
		//=========================================================================================
		// 0:아이콘파일명, 1:타이틀이름, 2:모드이름, 3:도움말메시지
		public override void Show(object[]Params)
		{
			// Indexes 0 to 3 are read directly, so an array with fewer than four entries throws
			// IndexOutOfRangeException.
			string iconName = (string)Params[0];
			string titleName = (string)Params[1];
			string modeName = (string)Params[2];
			string message = (string)Params[3];
		
			_activeOpenFx(true);
		
			// A name containing a slash is loaded as an icon texture, and any other name is used
			// as a sprite name. For example, "a/b" enables _icon and "b" enables _sprite.
			if(iconName.Contains("/"))
			{
				_icon.enabled = true;
				_sprite.enabled = false;
				
				_icon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
			}
			else
			{
				_icon.enabled = false;
				_sprite.enabled = true;
				
				_sprite.spriteName = iconName;
			}
			
			// For example, title "Arena" and mode "Hard" give "Arena - Hard".
			_contentsNameLabel.text = string.Format("{0} - {1}", titleName, modeName);
			_messageLabel.text = message;
			
			_remain_time = 3.0f;
			_finish_time = 0.0f;
			_isFinished = false;
			
			// The earlier call already created _fx, so this call only re-activates it.
			_activeOpenFx(true);
			
			this.gameObject.SetActive(true);
		}
		
		public override void Hide()
		{
			_activeOpenFx(false);
			
			this.gameObject.SetActive(false);
			
			if(_fx != null)
			{
				GameObject.DestroyImmediate(_fx);
				_fx = null;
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
				// The widget passed to FXUIHelper is the UISprite fetched from _fxAnchor, not a
				// serialized widget field.
				if(_fx == null)
					_fx = FXUIHelper.GetFxUI(FX_Open, _fxAnchor.transform, _fxAnchor.GetComponent<UISprite>());
				
				if(_fx == null)
					return;
			}

			if(_fx != null)
				_fx.SetActive(active);
		}
		#endregion
	}
}
