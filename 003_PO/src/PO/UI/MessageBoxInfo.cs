/*
 * Immutable settings for one message box: title, description, box type, sound name, button count,
 * depth and back-key handling. All of them are fixed when the constructor runs.
 */
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxInfo
	{
		public readonly string		TitleName;
		public readonly string		Desc;

		public readonly eMessageBox	BoxType;

		public readonly int			ButtonCount;

		public readonly int			Depth;

		public readonly bool		UseBackKey;

		public readonly string		SoundName;

		/// <summary>
		/// useBackKey is false when callers leave it out.
		/// </summary>
		public MessageBoxInfo(string title, string desc, eMessageBox type, string soundName, int buttonCount, int depth, bool useBackKey = false)
		{
			TitleName = title;
			Desc = desc;
			BoxType = type;
			SoundName = soundName;
			ButtonCount = buttonCount;
			Depth = depth;
			UseBackKey = useBackKey;
		}
	}
}
