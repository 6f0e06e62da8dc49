/*
 * Defines a Unity asset, creatable from the Assets menu, that stores default emoticon offsets for
 * normal and guild use plus a list of entries that pair an aspect ratio with offsets. All values
 * are set in the inspector and exposed as read-only properties.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	[CreateAssetMenu(fileName = "SocialActionEmoticonConfig", menuName = "SocialActionEmoticonConfig", order = 1)]
	public class SocialActionEmoticonConfig : ScriptableObject
	{
		[System.Serializable]
		public class EmotionOffsetInfo
		{
			/// <summary>
			/// Width and height form an aspect ratio; with the defaults, GetAspect gives 16/9,
			/// about 1.78, and a height of 0 makes the float division return infinity or NaN.
			/// </summary>
			public int width = 16;
			public int height = 9;
			public float emoticonOffset = 0.5f;
			public float emoticonOffset_Guild = 0.8f;

			public float GetAspect()
			{
				return (float)width / (float)height;
			}
		}

		[SerializeField]
		private float _defaultEmoticonOffset;
		[SerializeField]
		private float _defaultEmoticonOffset_Guild;
		[SerializeField]
		private List<EmotionOffsetInfo> _emotionOffsetInfos;

		public float DefaultEmoticonOffset
		{
			get { return _defaultEmoticonOffset; }
		}

		public float DefaultEmoticonOffset_Guild
		{
			get { return _defaultEmoticonOffset_Guild; }
		}

		public List<EmotionOffsetInfo> EmotionOffsetInfos
		{
			get { return _emotionOffsetInfos; }
		}
	}
}
