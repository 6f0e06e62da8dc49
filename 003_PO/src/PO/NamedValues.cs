namespace PO
{
	// Names the code passes or compares and nothing held under any name of the same meaning,
	// written from their callers. Where a name carries its number (text ids, log ids) that number
	// is used; the other numbers are not known from the code, so each is the number its callers
	// passed in its place.

	/// <summary>
	/// Text-table ids of the beyond-level exp restore windows.
	/// </summary>
	public static class StringTableID
	{
		public const int _866355_UI_RESTORE_ELIXIR_ITEM_NAME = 866355;
		public const int _866361_UI_RESTORE_REMAIN_TIME = 866361;
		public const int _866362_UI_RESTORE_REVENGE_MONSTER_NAME = 866362;
		public const int _866368_UI_RESTORE_CONFIRM_WITH_GOLD = 866368;
		public const int _866369_UI_RESTORE_CONFIRM_WITH_DIA = 866369;
		public const int _866370_UI_RESTORE_CONFIRM_WITH_ELIXIR = 866370;
		public const int _910518_UI_AD_OK_POPUP_DESCRIPTION_RESTORE = 910518;
		public const int _913565_UI_AD_BUY_OK_POPUP_DESCRIPTION_RESTORE = 913565;
	}

	public static class StringID
	{
		public const int STR_ID_14897 = 14897;
	}

	/// <summary>
	/// Text ids of the reasons the ride window gives when an evolution cannot start.
	/// </summary>
	public static class LogID
	{
		public const int _LOG_ID_50628_NOT_ENOUGH_SOUL_STONE = 50628;
		public const int _LOG_ID_50630_NOT_ENOUGH_EVOLUTION_GOLD = 50630;
		public const int _LOG_ID_50632_RIDE_ENCHANT_COMPLETE_NEED = 50632;
		public const int _LOG_ID_50633_NOT_EXIST_LAST_EVOLUTION = 50633;
	}

	/// <summary>
	/// The level format text ("Lv.{0}").
	/// </summary>
	public static class TextID
	{
		public const int Fmt_Level = (int)Global.idOf.ID_COMMON_LV;
	}

	public static class Global
	{
		public enum idOf
		{
			ID_COMMON_LV = 300500,
		}
	}

	// What the callers pass as MessageBoxManager.Show's fifth argument (buttonCount).
	public static class MessageBoxLayer
	{
		public const int Level = 6;
	}

	public static class MessageBoxType
	{
		public const int OK = 6;
	}

	public static class ROOT_SND_INPUT_TYPE
	{
		public const int UI = 6;
	}

	public static class TitleType
	{
		public const int Notice = 6;
		public const int NoticeGlossary = 7;
	}

	public enum eMessageBoxSoundType
	{
		OK = 6,
	}

	public enum eMessageBoxID
	{
		CannotEnter = 6,
	}

	public enum MBButton
	{
		MB_BTN_OK = 6,
	}

	public enum BackKeyExceptionCase
	{
		MessageBox = 6,
		MainUiLoaded = 7,
	}

	public static class Cmd
	{
		public enum SoundKind
		{
			KIND_UI = 6,
		}
	}

	/// <summary>
	/// Physics layers the cameras collide with; a member's name is the layer's name.
	/// </summary>
	public enum Layer
	{
		Terrain,
	}

	// What the callers pass as MessageBoxManager.Show's depth.
	public static class POProjectDefine
	{
		public const int eSystemLayer_MessageBox = Constants.DEPTH_MESSAGE_BOX;
	}

	// What the callers pass as ItemHelper.ShowSimpleView's depth.
	public static class STRING_TABLE
	{
		public enum NOUN
		{
			ARENA = 955,
		}
	}

	/// <summary>
	/// The grade of an empty slot frame ("window_slot_0").
	/// </summary>
	public enum ContentGrade
	{
		None = 0,
	}

	/// <summary>
	/// Data_Item.IsDecompose: 0 when the item cannot be decomposed.
	/// </summary>
	public enum DecomposeState
	{
		Disable = 0,
		Enable = 1,
	}

	public static class ItemInvenInfo
	{
		/// <summary>
		/// Equipped pieces of one set that complete its four-piece bonus.
		/// </summary>
		public enum SetItemCompleteCount
		{
			_4_SETITEM = 4,
		}
	}

	public static class LOCAL
	{
		/// <summary>
		/// Data_ItemGetContents.GetContentsType of a row that unlocks contents.
		/// </summary>
		public enum ITEMGET_TABLE_CONTENTS
		{
			GET_CONTENTS_TYPE_CONTENTSUNLOCK = 5,
		}
	}

	public static class QuestConstants
	{
		/// <summary>
		/// Reward slots of the quest window.
		/// </summary>
		public const int REWARD_ITEM_COUNT = 3;
	}

	public static class QuestStartType
	{
		/// <summary>
		/// A quest with no start NPC.
		/// </summary>
		public const PParam3.PParamData_One._ID_Npc QST_None = 0;
	}

	// HiveNotifications.CreateLocalPush's unit of the delay (multiflyId).
	public static class TIME
	{
		public const int SECOND = 0;
	}

	// Logic.Shop.InitRelayShopAndOpenShop's tab index.
	public static class BasicInfo
	{
		public const int None = 0;
	}

	// EscapeListenerManager.AddListner's group index.
	public static class EscapeType
	{
		public const int CloseWindow = 0;
	}
}
