using System;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// A colour of the hero customizing description (DNADescription), kept as four plain floats so
	/// the description serializes without engine types.
	/// </summary>
	[Serializable]
	public class CustomColor
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public static CustomColor gray
		{
			get { return ColorToCustom(Color.gray); }
		}

		public static CustomColor ColorToCustom(Color color)
		{
			return new CustomColor { r = color.r, g = color.g, b = color.b, a = color.a };
		}

		public static Color CustomToColor(CustomColor color)
		{
			if (color == null)
				return Color.clear;
			return new Color(color.r, color.g, color.b, color.a);
		}
	}
}
