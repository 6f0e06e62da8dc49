/*
 * Text message box that can show a warning label with an icon placed beside it.
 */
using UnityEngine;

namespace PO.UI
{
    public class MessageBoxText : MessageBox
    {
		[SerializeField]
		private GameObject warning;
		public void SetWarning(string warningDesc)
		{
			UILabel warningLabel = this.warning.GetComponentInChildren<UILabel>(true);
			UISprite warningIcon = this.warning.GetComponentInChildren<UISprite>(true);
			warningLabel.text = warningDesc;
			// The offset is half of the text width plus the icon width plus 10: 200 and 30 give x
			// = -120, and y is half the line spacing.
			float iconOffsetX = (warningLabel.printedSize.x + (float)warningIcon.width + 10f) / 2f;
			float halfSpacingY = (float)warningLabel.spacingY / 2f;
			warningIcon.transform.localPosition = new Vector3(-iconOffsetX, halfSpacingY);
		}
	}
}
