/*
 * Shows a ranker message as a UI texture plus a text label, with no effect. Show resets the
 * inherited countdown fields, Hide only deactivates the object, and Skip moves the finish time
 * forward.
 */
using UnityEngine;

namespace PO.UI
{
	public class AlarmPopup_RankerMessage : AlarmPopupBase
	{
		//-------------------------------------------------
		#region CONSTANTS
		public static string PrefabName = "UIPrefab_AlarmPopup_RankerMessage";
		#endregion
		
		//-------------------------------------------------
		#region UNITY COMPONENTS
		[SerializeField] private UITexture _messageTxture;
		[SerializeField] private UILabel _messageLabel;
		#endregion
		
		//=========================================================================================
		#region INTERFACE
		//=========================================================================================
		public override void Show(object[]Params)
		{
			// Params[0] and Params[1] are read directly, so an array with fewer than two entries
			// throws IndexOutOfRangeException.
			string textureName = (string)Params[0];
			string message = (string)Params[1];
			
			// The GetUITexture result is assigned as returned, with no null test like the icon
			// popups use.
			_messageTxture.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(textureName);
			_messageLabel.text = message;
			
			_remain_time = Config.AcquireAlarmPopup_RemainTime;
			_finish_time = 0.0f;
			_isFinished = false;
			
			this.gameObject.SetActive(true);
		}
		
		public override void Hide()
		{
			this.gameObject.SetActive(false);
		}

		public override void Skip()
		{
			_finish_time = Config.AcquireAlarmPopup_RemainTime - Config.AcquireAlarmPopup_SkipTime;
		}
		#endregion
	}
}
