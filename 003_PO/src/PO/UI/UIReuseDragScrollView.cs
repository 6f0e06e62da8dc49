namespace PO.UI
{
	/// <summary>
	/// Put on a pooled cell so that dragging the cell scrolls the UIReuseScrollView it sits in.
	/// </summary>
	public class UIReuseDragScrollView : UIDragScrollView
	{
	}
}
