using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// Text dialog with a warning line whose icon sits left of the centred label.
    /// </summary>
    public class MessageBoxText : MessageBox
    {
		[SerializeField]
		private GameObject warning;
		public void SetWarning(string warningDesc)
		{
			UILabel componentInChildren = this.warning.GetComponentInChildren<UILabel>(true);
			UISprite componentInChildren2 = this.warning.GetComponentInChildren<UISprite>(true);
			componentInChildren.text = warningDesc;
			// Half the label width plus icon width plus 10 px spacing, so the icon lands left of
			// the centred text.
			float num = (componentInChildren.printedSize.x + (float)componentInChildren2.width + 10f) / 2f;
			float num2 = (float)componentInChildren.spacingY / 2f;
			componentInChildren2.transform.localPosition = new Vector3(-num, num2);
		}
	}
}
