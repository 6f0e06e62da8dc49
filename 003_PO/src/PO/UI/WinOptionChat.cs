/*
 * Displays the chat language filter window. Awake fills a grid with one toggle item per language
 * by cloning a hidden prefab. First comes an entry of type -1, then each supported language except
 * the player's own and any blocked ones, and last an entry of type 16. Each item starts checked if
 * its bit is set in the saved filter mask. OK rebuilds the mask from the items, saves it, asks
 * ChatManager to reapply its chat options, and closes the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.UI;
using PParam3;

namespace PO.UI
{
	public class WinOptionChat : WindowBase
	{
		[SerializeField]
		private UIGrid _grid;

		[SerializeField]
		private GameObject _prefab_item;

		[SerializeField]
		private GameObject _btn_ok;

		/// <summary>
		/// Holds only the items that actually carry an OptionChatItem component; OnTouchOK reads
		/// the mask bits from this list.
		/// </summary>
		private List<OptionChatItem> _option_chat_item_list;

		public WinOptionChat() : base(WinID.OptionChat, UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();
			this._option_chat_item_list = new List<OptionChatItem>();
			ButtonHandler.Click(this._btn_ok, new ButtonHandler.listener(this.OnTouchOK));
			this._prefab_item.SetActive(false);
			this.Init();
		}

		private void Init()
		{
			string myLanguageCode = Options.GetMyLanguageCode();
			int languageFilter = Options.GetLanguageFilter();
			int currentLanguageType = -1;
			PParamData_One.LanguageType lt = PParamData_One.LanguageType.LT_English;
			Options.TranslateLanguageType(myLanguageCode, out lt);
			currentLanguageType = (int)lt;
			string text = StringTable.GetString(319357);
			// The type -1 entry has no bit of its own. GetLanguageFilterSetting always reports it
			// as checked, and OnTouchOK maps it to the player's own language bit.
			this.CreateInstance(text, -1, -1, -1);
			foreach (KeyValuePair<int, PParamData_One.Data_SupportLanguage> supportLanguage in PParam.Instance.GetAllData_SupportLanguage())
			{
				// Skips the player's own language, which the type -1 entry covers, and any rows
				// with an empty language name.
				if (supportLanguage.Value.Type != currentLanguageType && !string.IsNullOrEmpty(supportLanguage.Value.Language))
				{
					if (!ContentsFilter.IsBlock_Language((PParamData_One.LanguageType)supportLanguage.Value.Type))
					{
						this.CreateInstance(supportLanguage.Value.Language, supportLanguage.Value.Type, languageFilter, currentLanguageType);
					}
				}
			}
			text = StringTable.GetString(318296);
			// The type 16 entry uses the same bit test as the languages, with bit 16.
			this.CreateInstance(text, 16, languageFilter, currentLanguageType);
			// The grid is repositioned once, after all items exist.
			this._grid.Reposition();
		}

		private void CreateInstance(string language_name, int language_type, int language_filter_type, int current_language_type)
		{
			// The prefab was deactivated in Awake, so each clone is switched on. It is placed at
			// the grid origin at unit scale before Reposition lays it out.
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this._prefab_item);
			gameObject.SetActive(true);
			gameObject.transform.parent = this._grid.transform;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localScale = Vector3.one;
			OptionChatItem item = gameObject.GetComponent<OptionChatItem>();
			// A clone without an OptionChatItem stays in the grid but is not tracked, so OK
			// ignores it.
			if (item != null)
			{
				item.SetData(language_type, language_name, this.GetLanguageFilterSetting(language_type, language_filter_type), language_type == current_language_type);
				this._option_chat_item_list.Add(item);
			}
		}

		private void OnTouchOK(ButtonHandler touched)
		{
			// The mask starts at 0, so any language left unchecked ends up cleared.
			int filter = 0;
			int languageType = -1;
			int bit = -1;
			int i = 0;
			int count = this._option_chat_item_list.Count;
			while (i < count)
			{
				languageType = this._option_chat_item_list[i].GetLanguageType();
				if (languageType < 0)
				{
					// The own-language bit is set whenever the language code translates, whatever
					// the item's state. Example: own language 2, with types 0 and 16 checked,
					// gives 4 | 1 | 65536 = 65541.
					PParamData_One.LanguageType myLanguageType = PParamData_One.LanguageType.LT_English;
					if (Options.TranslateLanguageType(Options.GetMyLanguageCode(), out myLanguageType))
					{
						bit = 1 << (int)myLanguageType;
						filter |= bit;
					}
				}
				else
				{
					bit = 1 << languageType;
					if (this._option_chat_item_list[i].GetCurrentState())
					{
						filter |= bit;
					}
				}
				i++;
			}
			// The filter is saved even when no ChatManager instance exists; only the reapply step
			// is skipped.
			Options.SetLanguageFilter(filter);
			if (Singleton<ChatManager>.Instance != null)
			{
				Singleton<ChatManager>.Instance.ApplySimpleChatOption();
				Singleton<ChatManager>.Instance.ApplyWinChatOption();
			}
			this.Close(false);
		}

		/// <summary>
		/// Negative types always count as enabled. Otherwise the bit is tested; for example, type 3
		/// with filter 10 gives mask 8, and 10 &amp; 8 = 8, so the result is true.
		/// </summary>
		private bool GetLanguageFilterSetting(int type, int filter_setting)
		{
			if (type < 0)
			{
				return true;
			}
			int mask = 1 << type;
			return (filter_setting & mask) == mask;
		}

		/// <summary>
		/// The back shield is drawn at this window's panel depth, with AlphaZero left false.
		/// </summary>
		protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
		{
			UIPanel panel = base.GetComponent<UIPanel>();
			return new UIBackShield.DisplayInfo
			{
				Depth = panel.depth,
				AlphaZero = false
			};
		}
	}
}
