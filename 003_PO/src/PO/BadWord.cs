using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// The forbidden-word lists that GameState_Prepare loads for the current language (Korean and
	/// English always, plus one other), one list for chat and one for names; Utility.CheckBadWords
	/// looks text up in them. A list file holds one word per line (commas also separate words).
	/// </summary>
	public static class BadWord
	{
		static readonly List<string> _badWords = new List<string>();
		static readonly List<string> _nameBadWords = new List<string>();

		public static void InitBadWordText(TextAsset korean, TextAsset english, TextAsset another)
		{
			_load(_badWords, korean, english, another);
		}

		public static void InitNameBadWordText(TextAsset korean, TextAsset english, TextAsset another)
		{
			_load(_nameBadWords, korean, english, another);
		}

		/// <summary>
		/// The words of the name list (isName) or of the chat list.
		/// </summary>
		public static List<string> GetWords(bool isName)
		{
			return isName ? _nameBadWords : _badWords;
		}

		static void _load(List<string> words, params TextAsset[] assets)
		{
			words.Clear();
			foreach (TextAsset asset in assets)
			{
				if (asset == null)
					continue;
				foreach (string word in asset.text.Split(new[] { '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string trimmed = word.Trim();
					if (trimmed.Length > 0 && words.Contains(trimmed) == false)
						words.Add(trimmed);
				}
			}
			// Longer words first, so a word containing a shorter one is masked whole.
			words.Sort((a, b) => b.Length.CompareTo(a.Length));
		}
	}
}
