using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using PParam3;
using Shared;
using ZENMERO;

namespace PO
{
	/// <summary>
	/// The helpers of Utility that read the game data, the string table, widgets and effects.
	/// </summary>
	public static partial class Utility
	{
		#region cost
		/// <summary>
		/// The shown name of a cost: the item's name for an item, else the name of its cost type
		/// ("" when the type has no row).
		/// </summary>
		public static string GetCostName(CurrencyType type, int param)
		{
			if (type == CurrencyType.Item)
				return StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, param);
			PParamData_One.Data_CostTypeInfo info = CurrencyContainer.GetCostTypeInfo(type);
			return info != null ? StringTable.GetString(info.Name) : string.Empty;
		}
		#endregion

		#region stats
		/// <summary>
		/// The stat's name, and its value as shown: a percentage for the stats shown as one, else a
		/// whole number with the culture's separators.
		/// </summary>
		public static void GetStatNameAndValueToString(PParamData_One._ID_StatInfo statType, float value, out string statName, out string statValue)
		{
			statName = PParam.GetStatName(statType);
			statValue = GetStatValueToString(statType, value);
		}

		/// <summary>
		/// Like GetStatNameAndValueToString, with the value signed ("+12", "+1.5%").
		/// </summary>
		public static void GetStatNameAndValueToStringFormat(PParamData_One._ID_StatInfo statType, float value, out string statName, out string statValue)
		{
			statName = PParam.GetStatName(statType);
			statValue = (value >= 0 ? "+" : string.Empty) + GetStatValueToString(statType, value);
		}

		public static string GetStatValueToString(PParamData_One._ID_StatInfo statType, float value)
		{
			if (PParam.IsPercentDisplayStat(statType))
				return value.ToString("0.##", GetCultureInfo()) + "%";
			return ((long)value).ToString("N0", GetCultureInfo());
		}
		#endregion

		#region text
		/// <summary>
		/// The entry of the resource localization table for the current language (English where
		/// the language has no column).
		/// </summary>
		public static string GetResourceLocalizationString(int resourceID)
		{
			PParamData_One.Data_ResourceLocalization data = PParam.Instance.GetData_ResourceLocalization(resourceID);
			if (data == null)
				return string.Empty;
			switch ((PParamData_One.LanguageType)Config.LanguageType)
			{
				case PParamData_One.LanguageType.LT_Korean: return data.Korean;
				case PParamData_One.LanguageType.LT_TraditionalChinese: return data.TraditionalChinese;
				case PParamData_One.LanguageType.LT_SimpleChinese: return data.SimpleChinese;
				case PParamData_One.LanguageType.LT_Japanese: return data.Japanese;
				default: return data.English;
			}
		}

		/// <summary>
		/// Whether text holds a word of the chat list (or of the name list when isName); converted is
		/// the text with each such word masked by '*'.
		/// </summary>
		public static bool CheckBadWords(string text, bool isName, out string converted)
		{
			converted = text;
			if (string.IsNullOrEmpty(text))
				return false;
			bool found = false;
			StringBuilder builder = new StringBuilder(text);
			string lower = text.ToLowerInvariant();
			foreach (string word in BadWord.GetWords(isName))
			{
				string lowerWord = word.ToLowerInvariant();
				for (int index = lower.IndexOf(lowerWord, StringComparison.Ordinal); index >= 0; index = lower.IndexOf(lowerWord, index + lowerWord.Length, StringComparison.Ordinal))
				{
					found = true;
					for (int i = 0; i < lowerWord.Length; ++i)
						builder[index + i] = '*';
				}
			}
			converted = builder.ToString();
			return found;
		}

		public static string GetTeamName(TeamCode team)
		{
			return team.ToString().TrimStart('_');
		}

		public static string GetAllianceName(AllianceType alliance)
		{
			switch (alliance)
			{
				case AllianceType.Arkand: return StringTable.GetString(15608);
				case AllianceType.Belzabue: return StringTable.GetString(15609);
				default: return string.Empty;
			}
		}

		/// <summary>
		/// The name of the day a daily order stands for (Sun first, as DayOfWeek); empty for None.
		/// </summary>
		public static string GetStringByDailyOrder(PParamData_One.DailyOrder order)
		{
			if (order == PParamData_One.DailyOrder.None)
				return string.Empty;
			return GetCultureInfo().DateTimeFormat.GetDayName((DayOfWeek)((int)order - 1));
		}

		/// <summary>
		/// Whether a daily order falls on day; None falls on every day.
		/// </summary>
		public static bool DayCheck(PParamData_One.DailyOrder order, DayOfWeek day)
		{
			return order == PParamData_One.DailyOrder.None || (int)order - 1 == (int)day;
		}

		/// <summary>
		/// The name of an infinity tower floor: its stage name from the tower table, with the floor
		/// number when withFloorNumber.
		/// </summary>
		public static string GetInfinityTowerFloorName(int floor, bool withFloorNumber = false)
		{
			PParamData_One.Data_InfinityBaseInfo info = PParam.GetInfinityBaseInfoData(floor);
			string name = info != null && info.SetName != 0 ? StringTable.GetString(info.SetName) : string.Empty;
			if (withFloorNumber == false && name.Length > 0)
				return name;
			return name.Length > 0 ? string.Format("{0} {1}F", name, floor) : string.Format("{0}F", floor);
		}

		public static string GetHeroClassIconNameByHeroID(PParamData_One._ID_Hero heroID)
		{
			switch (heroID)
			{
				case PParamData_One._ID_Hero.H_Warrior: return Constants.CLASS_ICON_NAME_WARRIOR;
				case PParamData_One._ID_Hero.H_Assassin: return Constants.CLASS_ICON_NAME_ASSASSIN;
				case PParamData_One._ID_Hero.H_Mage: return Constants.CLASS_ICON_NAME_MAGE;
				case PParamData_One._ID_Hero.H_Gunslinger: return Constants.CLASS_ICON_NAME_GUNSLINGER;
				default: return string.Empty;
			}
		}

		// Boss and elite portraits are named after the monster's id.
		public static string GetPortraitIcoNameByMonsterID(PParamData_One._ID_Monster monsterID)
		{
			return string.Format("Portrait_{0}", (int)monsterID);
		}

		// The bonus stat rows behind these texts are not known here: they give empty texts.
		public static void GetBonusStatAchivementNameAndValueToString(int type, int bonusPparamIdx, out string text)
		{
			text = string.Empty;
		}

		public static void GetBonusStatNameAndValueToString(int type, int bonusPparamIdx, int index, out string name, out string value)
		{
			name = string.Empty;
			value = string.Empty;
		}

		public static string GetUnitNameWithColor_ForKillLog(UnitRef unit)
		{
			return unit.@get().Name;
		}
		#endregion

		#region contents
		public static PParamData_One.MapType GetMapType(PParamData_One.OpenEventType eventType)
		{
			switch (eventType)
			{
				case PParamData_One.OpenEventType.OET_Occupy: return PParamData_One.MapType.MT_Occupy;
				case PParamData_One.OpenEventType.OET_Arena: return PParamData_One.MapType.MT_Arena;
				case PParamData_One.OpenEventType.OET_Deathmatch: return PParamData_One.MapType.MT_DeathMatch;
				case PParamData_One.OpenEventType.OET_GuildOccupy_Noty:
				case PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart: return PParamData_One.MapType.MT_GuildOccupy;
				case PParamData_One.OpenEventType.OET_GreatBattle: return PParamData_One.MapType.MT_GreatBattle;
				default: return PParamData_One.MapType.MT_None;
			}
		}

		public static ContentsVersionController.ContentsType GetConstantType(PParamData_One.OpenEventType eventType)
		{
			switch (eventType)
			{
				case PParamData_One.OpenEventType.OET_Occupy: return ContentsVersionController.ContentsType.MT_RVROccupy;
				case PParamData_One.OpenEventType.OET_Arena: return ContentsVersionController.ContentsType.TeamBattle;
				case PParamData_One.OpenEventType.OET_Deathmatch: return ContentsVersionController.ContentsType.MT_DeathMatch;
				case PParamData_One.OpenEventType.OET_GuildOccupy_Noty: return ContentsVersionController.ContentsType.GuildWarRegist;
				case PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart: return ContentsVersionController.ContentsType.GuildWarEnter;
				case PParamData_One.OpenEventType.OET_GreatBattle: return ContentsVersionController.ContentsType.HeadBattle;
				default: return ContentsVersionController.ContentsType.None;
			}
		}

		/// <summary>
		/// The navigation areas a faction may walk: all of them.
		/// </summary>
		public static int GetAreaMask(PParamData_One.FactionGroupType faction)
		{
			return UnityEngine.AI.NavMesh.AllAreas;
		}
		#endregion

		#region widgets
		/// <summary>
		/// Shows a button as enabled or not: its sprite (when changeSprite) and its label's colour.
		/// </summary>
		public static void SetColorAtButtonSpriteAndLabel(GameObject button, bool enable, bool changeSprite = true, string enableSpriteName = "button_1_3", string disableSpriteName = "button_1_2")
		{
			if (button == null)
				return;
			_setButtonSprite(button, enable, changeSprite, enableSpriteName, disableSpriteName);
			UILabel label = button.GetComponentInChildren<UILabel>(true);
			if (label != null)
				label.color = enable ? Color.white : Color.gray;
		}

		/// <summary>
		/// Like SetColorAtButtonSpriteAndLabel, for every label of the button.
		/// </summary>
		public static void SetColorAtButtonSpriteAndLabels(GameObject button, bool enable, bool changeSprite = true, string enableSpriteName = "button_1_3", string disableSpriteName = "button_1_2")
		{
			if (button == null)
				return;
			_setButtonSprite(button, enable, changeSprite, enableSpriteName, disableSpriteName);
			foreach (UILabel label in button.GetComponentsInChildren<UILabel>(true))
				label.color = enable ? Color.white : Color.gray;
		}

		static void _setButtonSprite(GameObject button, bool enable, bool changeSprite, string enableSpriteName, string disableSpriteName)
		{
			if (changeSprite == false)
				return;
			UISprite sprite = button.GetComponent<UISprite>();
			if (sprite != null)
				sprite.spriteName = enable ? enableSpriteName : disableSpriteName;
		}

		/// <summary>
		/// Sets the text of the label named childName under label.
		/// </summary>
		public static void SetLabelValue(UILabel label, string childName, string value)
		{
			if (label == null)
				return;
			UILabel child = findChildComponent<UILabel>(label.gameObject, childName, true);
			if (child != null)
				child.text = value;
		}
		#endregion

		#region conversion
		/// <summary>
		/// A hero of the account list (web form) as the game's simple hero data.
		/// </summary>
		public static HeroSimpleData2 converter(this SharedWeb.HeroData hero)
		{
			HeroSimpleData2 result = new HeroSimpleData2();
			result.HIDX = hero.HIDX;
			result.PParamID = hero.PParamID;
			result.HeroName = hero.HeroName;
			result.AllianceType = hero.AllianceType;
			result.Level = hero.Level;
			result.Exp = hero.EXP;
			result.BeyondLevel = hero.BeyondLevel;
			result.BeyondExp = hero.BeyondEXP;
			result.LastZonePParamID = hero.LastZonePParamID;
			result.BattlePower = hero.BattlePower;
			result.SecondClassID = hero.SecondClassID;
			if (hero.EquippedWingData != null)
			{
				result.EquippedWingData = new Shared.WingData { WingIdx = hero.EquippedWingData.WingUID, PParamID = hero.EquippedWingData.PParamID, IsEquipped = hero.EquippedWingData.IsEquipped, AccEther = hero.EquippedWingData.AccEther };
			}
			if (hero.HeroShapeData != null)
			{
				result.HeroShapeData = new _HeroShapeData { HIDX = hero.HeroShapeData.HIDX };
				hero.HeroShapeData.Face.ForEach(v => result.HeroShapeData.Face.Add(v));
				hero.HeroShapeData.Body.ForEach(v => result.HeroShapeData.Body.Add(v));
				hero.HeroShapeData.Makeup.ForEach(v => result.HeroShapeData.Makeup.Add(v));
			}
			if (hero.EquippedItemList != null)
			{
				foreach (SharedWeb.ItemData item in hero.EquippedItemList)
				{
					result.EquippedItemList.Add(new Shared.ItemData
					{
						ItemIdx = item.ItemUID, PParamID = item.PParamID, IsEquipped = item.IsEquipped, EnchantLevel = item.EnchantLevel,
						IsLock = item.IsLock, ItemStack = item.ItemStack, ItemState = (Shared.ItemState)item.ItemState, BreakCount = item.BreakCount,
					});
				}
			}
			if (hero.EquippedCostumeList != null)
			{
				foreach (SharedWeb.CostumeData costume in hero.EquippedCostumeList)
					result.EquippedCostumeList.Add(new Shared.CostumeData { CostumeIdx = costume.CostumeUID, PParamID = costume.PParamID, IsEquipped = costume.IsEquipped, EnchantLevel = costume.EnchantLevel });
			}
			if (hero.EquippedFairyList != null)
			{
				foreach (SharedWeb.FairyData fairy in hero.EquippedFairyList)
					result.EquippedFairyList.Add(new Shared.FairyData { FairyIdx = fairy.FiaryUID, PParamID = fairy.PParamID, IsEquipped = fairy.IsEquipped, energy = fairy.Energy, EnchantLevel = fairy.EnchantLevel, grade = fairy.Grade });
			}
			return result;
		}

		/// <summary>
		/// The dummy bone an effect position names (FPT_WeaponLeft is LeftWeapon, FPT_Damage and
		/// FPT_DamageWithRadius are Damage, others by their own name); None when there is none.
		/// </summary>
		public static DummyBone.DummyBoneType convertBoneType(PParamData_One.FXPosType posType)
		{
			string name = posType.ToString();
			if (name.StartsWith("FPT_"))
				name = name.Substring(4);
			switch (name)
			{
				case "WeaponLeft": return DummyBone.DummyBoneType.LeftWeapon;
				case "WeaponRight": return DummyBone.DummyBoneType.RightWeapon;
				case "DamageWithRadius": return DummyBone.DummyBoneType.Damage;
			}
			DummyBone.DummyBoneType type = DummyBone.DummyBoneType.None;
			tryStringToEnum(name, ref type, true);
			return type;
		}

		/// <summary>
		/// The name of the model part object of an element.
		/// </summary>
		public static string getHeroElementString(Hero.ElementType element)
		{
			return element.ToString();
		}
		#endregion

		#region effects
		/// <summary>
		/// How long an effect plays: the longest duration plus start lifetime of its particle systems.
		/// </summary>
		public static float GetFXDuration(GameObject fx)
		{
			if (fx == null)
				return 0f;
			float duration = 0f;
			foreach (ParticleSystem particle in fx.GetComponentsInChildren<ParticleSystem>(true))
			{
				ParticleSystem.MainModule main = particle.main;
				duration = Mathf.Max(duration, main.duration + main.startLifetime.constantMax);
			}
			return duration;
		}
		#endregion
	}
}
