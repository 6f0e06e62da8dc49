/*
 * A filter tab with two looks, a selected frame sprite with an outlined label and an unselected
 * tab sprite with a plain label. Select applies the selected look only when the tab is not yet
 * selected, and it always returns true.
 */
using UnityEngine;

namespace PO.UI
{
	public class MapNavigator_Filter : MonoBehaviour
	{
#region Field
		[UnityEngine.SerializeField]
		private UISprite _btnFrame;
		[UnityEngine.SerializeField]
		private UILabel _objectName;

		private bool _isSelect = false;
#endregion

		public bool Select()
		{
			if (_isSelect == false)
			{
				ActiveButton();
			}

			return _isSelect;
		}

		public void ActiveButton()
		{
			_btnFrame.spriteName = "window_select_4";
			_objectName.color = Utility.hexToColor("FFFFFF");
			_objectName.effectStyle = UILabel.Effect.Outline;
			_objectName.effectColor = Utility.hexToColor("171717");
			_isSelect = true;
		}

		public void DeactiveButton()
		{
			_btnFrame.spriteName = "button_tap_1";
			_objectName.color = Utility.hexToColor("787878");
			_objectName.effectStyle = UILabel.Effect.None;
			_isSelect = false;
		}
	}
}
