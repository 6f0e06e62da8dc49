// Stand-in for NGUI's UILabel, NGUIText, UIFont and UIAtlas: a label keeps its text and style; its printed size is
// measured with a plain metric (half the font size for a narrow character, the full size for a wide one), as nothing is drawn.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline, Outline8 }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	// The font of the player's language: a label takes it on InitFont.
	public static UIFont LocalFont;

	[SerializeField] string mText = "";
	[SerializeField] UIFont mFont;
	[SerializeField] int mFontSize = 16;
	[SerializeField] FontStyle mFontStyle = FontStyle.Normal;
	[SerializeField] NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
	[SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
	[SerializeField] Effect mEffectStyle = Effect.None;
	[SerializeField] Color mEffectColor = Color.black;
	[SerializeField] int mSpacingX = 0;
	[SerializeField] int mSpacingY = 0;
	[SerializeField] bool mApplyGradient = false;
	[SerializeField] Color mGradientTop = Color.white;
	[SerializeField] Color mGradientBottom = new Color(0.7f, 0.7f, 0.7f);
	[SerializeField] bool mOverflowEllipsis = false;
	[SerializeField] bool mEncoding = true;
	[SerializeField] int mMaxLineCount = 0;

	string mProcessedText;
	Vector2 mPrintedSize;

	public string text
	{
		get { return mText; }
		set
		{
			if (mText == value) return;
			mText = value ?? "";
			ProcessText();
		}
	}

	public UIFont bitmapFont { get { return mFont; } set { mFont = value; ProcessText(); } }
	public int fontSize { get { return mFontSize; } set { mFontSize = Mathf.Clamp(value, 0, 256); ProcessText(); } }
	public int defaultFontSize { get { return mFont != null ? mFont.defaultSize : mFontSize; } }
	public FontStyle fontStyle { get { return mFontStyle; } set { mFontStyle = value; } }
	public NGUIText.Alignment alignment { get { return mAlignment; } set { mAlignment = value; } }
	public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; ProcessText(); } }
	public bool overflowEllipsis { get { return mOverflowEllipsis; } set { mOverflowEllipsis = value; } }
	public Effect effectStyle { get { return mEffectStyle; } set { mEffectStyle = value; } }
	public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; } }
	public int spacingX { get { return mSpacingX; } set { mSpacingX = value; ProcessText(); } }
	public int spacingY { get { return mSpacingY; } set { mSpacingY = value; ProcessText(); } }
	public bool applyGradient { get { return mApplyGradient; } set { mApplyGradient = value; } }
	public Color gradientTop { get { return mGradientTop; } set { mGradientTop = value; } }
	public Color gradientBottom { get { return mGradientBottom; } set { mGradientBottom = value; } }

	public override int width { get { return base.width; } set { base.width = value; ProcessText(); } }
	public override int height { get { return base.height; } set { base.height = value; } }

	public string processedText
	{
		get
		{
			if (mProcessedText == null) ProcessText();
			return mProcessedText;
		}
	}

	public Vector2 printedSize
	{
		get
		{
			if (mProcessedText == null) ProcessText();
			return mPrintedSize;
		}
	}

	public void InitFont()
	{
		if (LocalFont != null) bitmapFont = LocalFont;
	}

	// Hands this label's settings to NGUIText, for measuring with NGUIText.GetGlyphWidth.
	public void UpdateNGUIText()
	{
		NGUIText.fontSize = mFontSize;
		NGUIText.fontScale = 1f;
		NGUIText.spacingX = mSpacingX;
		NGUIText.spacingY = mSpacingY;
		NGUIText.encoding = mEncoding;
		NGUIText.rectWidth = mWidth;
		NGUIText.rectHeight = mHeight;
		NGUIText.alignment = mAlignment;
	}

	// The link ([url=...]) of the text when the point lies on the label; there is no glyph layout to pick a single word by.
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		Vector3 local = transform.InverseTransformPoint(worldPos);
		Vector4 d = drawingDimensions;
		if (local.x < d.x || local.x > d.z || local.y < d.y || local.y > d.w) return null;
		int start = mText.IndexOf("[url=");
		if (start < 0) return null;
		int end = mText.IndexOf(']', start);
		return end < 0 ? null : mText.Substring(start + 5, end - start - 5);
	}

	public void ProcessText(bool legacyMode, bool full) { ProcessText(); }

	// Wraps the text into the label's width (unless it resizes freely), measures it, and resizes the
	// label where its overflow method says so.
	public void ProcessText()
	{
		UpdateNGUIText();
		string visible = mEncoding ? NGUIText.StripSymbols(mText) : mText;
		bool wrap = mOverflow != Overflow.ResizeFreely;
		List<string> lines = NGUIText.WrapLines(visible, wrap ? mWidth : 0);
		if (mMaxLineCount > 0 && lines.Count > mMaxLineCount) lines.RemoveRange(mMaxLineCount, lines.Count - mMaxLineCount);
		float w = 0f;
		foreach (string line in lines) w = Mathf.Max(w, NGUIText.CalculateWidth(line));
		float h = lines.Count * mFontSize + Mathf.Max(0, lines.Count - 1) * mSpacingY;
		mProcessedText = string.Join("\n", lines.ToArray());
		mPrintedSize = new Vector2(w, h);
		if (mOverflow == Overflow.ResizeFreely)
		{
			mWidth = Mathf.Max(minWidth, Mathf.RoundToInt(w));
			mHeight = Mathf.Max(minHeight, Mathf.RoundToInt(h));
		}
		else if (mOverflow == Overflow.ResizeHeight)
		{
			mHeight = Mathf.Max(minHeight, Mathf.RoundToInt(h));
		}
	}
}

public static class NGUIText
{
	public enum Alignment { Automatic, Left, Center, Right, Justified }

	public static int fontSize = 16;
	public static float fontScale = 1f;
	public static int spacingX = 0;
	public static int spacingY = 0;
	public static bool encoding = true;
	public static int rectWidth = 1000000;
	public static int rectHeight = 1000000;
	public static Alignment alignment = Alignment.Left;

	static string mPrepared = "";

	public static void Prepare(string text) { mPrepared = text ?? ""; }
	public static void Update() { }
	public static void Update(bool request) { }

	// A narrow (Latin, digit, sign) character is half the font size wide; any other is a full square.
	public static float GetGlyphWidth(int ch, int prev, float fontScale)
	{
		if (ch == '\n') return 0f;
		float size = fontSize * fontScale;
		return ch < 0x1100 ? size * 0.5f : size;
	}

	public static float CalculateWidth(string line)
	{
		float w = 0f;
		int prev = 0;
		for (int i = 0; i < line.Length; i++)
		{
			w += GetGlyphWidth(line[i], prev, fontScale) + (i > 0 ? spacingX : 0);
			prev = line[i];
		}
		return w;
	}

	// Breaks the text at its newlines, and where maxWidth > 0 also where a line would pass maxWidth.
	public static List<string> WrapLines(string text, int maxWidth)
	{
		List<string> lines = new List<string>();
		foreach (string raw in (text ?? "").Split('\n'))
		{
			if (maxWidth <= 0) { lines.Add(raw); continue; }
			StringBuilder line = new StringBuilder();
			float w = 0f;
			foreach (char c in raw)
			{
				float cw = GetGlyphWidth(c, 0, fontScale) + (line.Length > 0 ? spacingX : 0);
				if (line.Length > 0 && w + cw > maxWidth)
				{
					lines.Add(line.ToString());
					line.Length = 0;
					w = 0f;
					cw = GetGlyphWidth(c, 0, fontScale);
				}
				line.Append(c);
				w += cw;
			}
			lines.Add(line.ToString());
		}
		return lines;
	}

	// "[" written as "[[]" stays a plain bracket: a player's text shows as typed.
	public static string EscapeSymbols(string text)
	{
		return text == null ? null : text.Replace("[", "[[]");
	}

	// Takes out the markup: [rrggbb], [rrggbbaa], [-], [b], [i], [u], [s], [sub], [sup], [c], [url=...] and their closing tags.
	public static string StripSymbols(string text)
	{
		if (string.IsNullOrEmpty(text)) return text ?? "";
		StringBuilder sb = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (c == '[')
			{
				int close = text.IndexOf(']', i + 1);
				if (close > i)
				{
					string tag = text.Substring(i + 1, close - i - 1);
					if (tag == "[") { sb.Append('['); i = close; continue; }
					if (IsSymbol(tag)) { i = close; continue; }
				}
			}
			sb.Append(c);
		}
		return sb.ToString();
	}

	static bool IsSymbol(string tag)
	{
		switch (tag)
		{
			case "-": case "b": case "/b": case "i": case "/i": case "u": case "/u": case "s": case "/s":
			case "sub": case "/sub": case "sup": case "/sup": case "c": case "/c": case "/url":
				return true;
		}
		if (tag.StartsWith("url=")) return true;
		if (tag.Length != 6 && tag.Length != 8) return false;
		foreach (char ch in tag)
			if (!IsHex(ch)) return false;
		return true;
	}

	static bool IsHex(char ch) { return (ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F'); }
}

public class UIFont : MonoBehaviour
{
	[SerializeField] int mDefaultSize = 16;
	[SerializeField] Material mMat;

	public int defaultSize { get { return mDefaultSize; } set { mDefaultSize = value; } }
	public Material material { get { return mMat; } set { mMat = value; } }
}

public class UIAtlas : MonoBehaviour
{
	[SerializeField] Material material;

	public Material spriteMaterial { get { return material; } set { material = value; } }
	public Texture texture { get { return material != null ? material.mainTexture : null; } }
}
