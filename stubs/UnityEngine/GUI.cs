// Stands in for Unity's engine: the immediate-mode GUI (nothing is drawn; no button is ever pressed).
namespace UnityEngine
{
	public class GUI
	{
		public static bool Button(Rect position, string text) { return false; }
	}
}
