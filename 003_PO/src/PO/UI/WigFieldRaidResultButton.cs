/*
 * A button that stays hidden until Show supplies a callback, then runs that callback on each
 * click. The callback survives Hide and is replaced by the next Show.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	public class WigFieldRaidResultButton : Widget
	{
		#region Variable
		[SerializeField] 
		private GameObject _raidResultButton = null;

		private Action _clickResultCallback;
		#endregion Variable
		
		#region Unity Callback
		public WigFieldRaidResultButton() : base(PO.UpdateType.None) {}
		protected override void Awake()
		{
			base.Awake();
			this.Hide();
			
			ButtonHandler.Click(_raidResultButton, e => 
			{
				// A click with no callback set does nothing.
				if (_clickResultCallback != null)
				{
					_clickResultCallback();
				}
			});
		}
		#endregion Unity Callback
		
		#region Function
		public void Show(System.Action buttonCallback)
		{
			_clickResultCallback = buttonCallback;
			gameObject.SetActive(true);
		}
		public void Hide()
		{
			gameObject.SetActive(false);
		}
		#endregion Function
	}
}
