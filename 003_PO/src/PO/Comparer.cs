/*
 * Holds 65 small equality comparers, each nested in the Comparer class, which only groups them and
 * shares no state between them. Every comparer treats two keys as equal when == holds and hashes a
 * key by its int value: a cast for most key types, and the int itself for the two comparers over
 * int. Because int.GetHashCode returns the number itself, a key that converts to 7 hashes to 7.
 * Each class exposes a static Instance created by a field initializer. The comparers keep no
 * fields and call nothing else, so one instance can be passed to any number of Dictionary or
 * HashSet constructors in any order.
 */
using Nettention.Proud;
using System.Collections;
using System.Collections.Generic;
using CinemaDirector;
using static PO.HiveUtil;
using static PParam3.PParamData_One;
using PO;
using PO.UI;
using PO.AI;
using PO.Auto;
using Shared;
using System;
using ZENMERO;

namespace PO
{
/// <summary>
/// Declares no fields or methods of its own, so every comparer is reached as
/// Comparer.Name.Instance.
/// </summary>
public class Comparer
{
	// Option (UI)
	public class OptionQualityComparer: IEqualityComparer<Options.OptionQuality>
	{
		/// <summary>
		/// Comes from a static field initializer. The comparer holds no state, so this one object
		/// can serve every collection keyed by Options.OptionQuality instead of a new comparer per
		/// collection.
		/// </summary>
		public static Comparer.OptionQualityComparer Instance = new Comparer.OptionQualityComparer();
		/// <summary>
		/// Equality is exactly what == means for Options.OptionQuality. No conversion happens here,
		/// so lookups depend on == and the int cast below picking out the same values.
		/// </summary>
		public bool Equals(Options.OptionQuality x, Options.OptionQuality y) { return x == y; }
		/// <summary>
		/// Hashes through the int conversion. A quality converting to 2 hashes to 2, so the bucket
		/// a key lands in depends only on that number and is the same on every run.
		/// </summary>
		public int GetHashCode(Options.OptionQuality obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares Options.OptionValueType the same way as the quality comparer: == for equality and
	/// the converted int as the hash.
	/// </summary>
	public class OptionValueTypeComparer: IEqualityComparer<Options.OptionValueType>
	{
		public static Comparer.OptionValueTypeComparer Instance = new Comparer.OptionValueTypeComparer();
		public bool Equals(Options.OptionValueType x, Options.OptionValueType y) { return x == y; }
		public int GetHashCode(Options.OptionValueType obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Keys by _ID_Npc. An id converting to 1001 hashes to 1001, so ids with distinct numbers
	/// spread across buckets by number alone.
	/// </summary>
	public class NpcIDComparer: IEqualityComparer<_ID_Npc>
	{
		public static Comparer.NpcIDComparer Instance = new Comparer.NpcIDComparer();
		public bool Equals(_ID_Npc x, _ID_Npc y) { return x == y; }
		public int GetHashCode(_ID_Npc obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares eTalkBoxType values with == and hashes each by the int it casts to.
	/// </summary>
	public class TalkBoxTypeComparer: IEqualityComparer<eTalkBoxType>
	{
		public static Comparer.TalkBoxTypeComparer Instance = new Comparer.TalkBoxTypeComparer();
		public bool Equals(eTalkBoxType x, eTalkBoxType y) { return x == y; }
		public int GetHashCode(eTalkBoxType obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares Occupy_Role with ==. Its hash is the role's int value, so two roles with the same
	/// number always share a bucket.
	/// </summary>
	public class OccupyRoleComparer: IEqualityComparer<Occupy_Role>
	{
		public static Comparer.OccupyRoleComparer Instance = new Comparer.OccupyRoleComparer();
		public bool Equals(Occupy_Role x, Occupy_Role y) { return x == y; }
		public int GetHashCode(Occupy_Role obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares the nested WigMainMenu.Category type. The cast in GetHashCode needs Category to
	/// convert explicitly to int, as every key type here must.
	/// </summary>
	public class MainMenuCategoryComparer: IEqualityComparer<WigMainMenu.Category>
	{
		public static Comparer.MainMenuCategoryComparer Instance = new Comparer.MainMenuCategoryComparer();
		public bool Equals(WigMainMenu.Category x, WigMainMenu.Category y) { return x == y; }
		public int GetHashCode(WigMainMenu.Category obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares QuickslotID by == and hashes it by its int value. For example, a slot id converting
	/// to 4 hashes to 4.
	/// </summary>
	public class QuickslotIDComparer: IEqualityComparer<QuickslotID>
	{
		public static Comparer.QuickslotIDComparer Instance = new Comparer.QuickslotIDComparer();
		public bool Equals(QuickslotID x, QuickslotID y) { return x == y; }
		public int GetHashCode(QuickslotID obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares BadgeType with ==, using its int conversion as the hash.
	/// </summary>
	public class BadgeTypeComparer: IEqualityComparer<BadgeType>
	{
		public static Comparer.BadgeTypeComparer Instance = new Comparer.BadgeTypeComparer();
		public bool Equals(BadgeType x, BadgeType y) { return x == y; }
		public int GetHashCode(BadgeType obj) { return ((int)obj).GetHashCode(); }
	}

	// WinBag (UI)
	public class BagTabCategoryComparer: IEqualityComparer<WinBag.eTabCategory>
	{
		/// <summary>
		/// Compares WinBag.eTabCategory. Like every Instance here, this field is public and static,
		/// so callers reuse this one object rather than creating a new comparer.
		/// </summary>
		public static Comparer.BagTabCategoryComparer Instance = new Comparer.BagTabCategoryComparer();
		public bool Equals(WinBag.eTabCategory x, WinBag.eTabCategory y) { return x == y; }
		public int GetHashCode(WinBag.eTabCategory obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares _ID_StatInfo with == and hashes it by the int it converts to.
	/// </summary>
	public class StatInfoIDComparer: IEqualityComparer<_ID_StatInfo>
	{
		public static Comparer.StatInfoIDComparer Instance = new Comparer.StatInfoIDComparer();
		public bool Equals(_ID_StatInfo x, _ID_StatInfo y) { return x == y; }
		public int GetHashCode(_ID_StatInfo obj) { return ((int)obj).GetHashCode(); }
	}

	public class AlarmPopupManagerTypeComparer: IEqualityComparer<PO.UI.AlarmPopupManager.Type>
	{
		/// <summary>
		/// Spelled with the full name PO.UI.AlarmPopupManager.Type, but it compares and hashes that
		/// nested Type just as the other comparers do with their own key types.
		/// </summary>
		public static Comparer.AlarmPopupManagerTypeComparer Instance = new Comparer.AlarmPopupManagerTypeComparer();
		public bool Equals(PO.UI.AlarmPopupManager.Type x, PO.UI.AlarmPopupManager.Type y) { return x == y; }
		public int GetHashCode(PO.UI.AlarmPopupManager.Type obj) { return ((int)obj).GetHashCode(); }
	}

	// PParam
	public class GameOptionTypeComparer: IEqualityComparer<GameOptionType>
	{
		/// <summary>
		/// Compares GameOptionType with ==, and its hash is the option's int value.
		/// </summary>
		public static Comparer.GameOptionTypeComparer Instance = new Comparer.GameOptionTypeComparer();
		public bool Equals(GameOptionType x, GameOptionType y) { return x == y; }
		public int GetHashCode(GameOptionType obj) { return ((int)obj).GetHashCode(); }
	}
	
	// Language
	public class OptionsLanguageTypeComparer: IEqualityComparer<LanguageType>
	{
		/// <summary>
		/// Compares LanguageType despite the Options prefix in the class name. The multi-line
		/// bodies below behave exactly like the one-line bodies elsewhere.
		/// </summary>
		public static Comparer.OptionsLanguageTypeComparer Instance = new Comparer.OptionsLanguageTypeComparer();
		public bool Equals(LanguageType x, LanguageType y) {
			return x==y;
		}
		
		public int GetHashCode(LanguageType obj) {
			return ((int)obj).GetHashCode();
		}
	}

	// WigHaveItemArea_ItemWork (UI)
	public class ItemWorkTabComparer: IEqualityComparer<WigHaveItemArea_ItemWork.Tab>
	{
		/// <summary>
		/// Compares WigHaveItemArea_ItemWork.Tab. A tab converting to 0 hashes to 0, which is a
		/// valid hash for a dictionary key.
		/// </summary>
		public static Comparer.ItemWorkTabComparer Instance = new Comparer.ItemWorkTabComparer();
		public bool Equals(WigHaveItemArea_ItemWork.Tab x, WigHaveItemArea_ItemWork.Tab y) { return x == y; }
		public int GetHashCode(WigHaveItemArea_ItemWork.Tab obj) { return ((int)obj).GetHashCode(); }
	}

	// WigHaveItemArea_Unique (UI)
	public class UniqueMaterialTabComparer: IEqualityComparer<WigHaveItemArea_Unique.Tab>
	{
		/// <summary>
		/// Compares WigHaveItemArea_Unique.Tab. It is a different type from the ItemWork Tab above,
		/// so it needs its own comparer, because IEqualityComparer takes exactly one type argument.
		/// </summary>
		public static Comparer.UniqueMaterialTabComparer Instance = new Comparer.UniqueMaterialTabComparer();
		public bool Equals(WigHaveItemArea_Unique.Tab x, WigHaveItemArea_Unique.Tab y) { return x == y; }
		public int GetHashCode(WigHaveItemArea_Unique.Tab obj) { return ((int)obj).GetHashCode(); }
	}

	// OtherHeroMenu
	public class OtherHeroMenuButtonTypeComparer: IEqualityComparer<OtherHeroMenu.ButtonType>
	{
		/// <summary>
		/// Compares OtherHeroMenu.ButtonType with == and hashes it by its int conversion, written
		/// here in multi-line form.
		/// </summary>
		public static Comparer.OtherHeroMenuButtonTypeComparer Instance = new Comparer.OtherHeroMenuButtonTypeComparer();
		public bool Equals(OtherHeroMenu.ButtonType x, OtherHeroMenu.ButtonType y) {
			return x == y;
		}
		
		public int GetHashCode(OtherHeroMenu.ButtonType obj) {
			return ((int)obj).GetHashCode();
		}
	}

	// WinStory (UI)
	public class StoryDifficultComparer: IEqualityComparer<WinStory.Difficult>
	{
		/// <summary>
		/// Compares WinStory.Difficult values with == and hashes each by its int value.
		/// </summary>
		public static Comparer.StoryDifficultComparer Instance = new Comparer.StoryDifficultComparer();
		public bool Equals(WinStory.Difficult x, WinStory.Difficult y) { return x == y; }
		public int GetHashCode(WinStory.Difficult obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares _ID_DungeonInfo. Two ids with the same number compare equal and hash alike.
	/// </summary>
	public class DungeonInfoIDComparer: IEqualityComparer<_ID_DungeonInfo>
	{
		public static Comparer.DungeonInfoIDComparer Instance = new Comparer.DungeonInfoIDComparer();
		public bool Equals(_ID_DungeonInfo x, _ID_DungeonInfo y) { return x == y; }
		public int GetHashCode(_ID_DungeonInfo obj) { return ((int)obj).GetHashCode(); }
	}
	
	// Currency
	public class CurrencyTypeComparer: IEqualityComparer<CurrencyType>
	{
		/// <summary>
		/// Compares CurrencyType with ==. A currency converting to 3 hashes to 3.
		/// </summary>
		public static Comparer.CurrencyTypeComparer Instance = new Comparer.CurrencyTypeComparer();
		public bool Equals(CurrencyType x, CurrencyType y) { return x == y; }
		public int GetHashCode(CurrencyType obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares ChatMsgType with == and hashes it by its int value.
	/// </summary>
	public class ChatMsgTypeComparer: IEqualityComparer<ChatMsgType>
	{
		public static Comparer.ChatMsgTypeComparer Instance = new Comparer.ChatMsgTypeComparer();
		public bool Equals(ChatMsgType x, ChatMsgType y) { return x==y; }
		public int GetHashCode(ChatMsgType obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares PO.UI.WigPocketItemArea.SlotType, named here in full, by == and its converted int.
	/// </summary>
	public class PocketItemSlotTypeComparer: IEqualityComparer<PO.UI.WigPocketItemArea.SlotType>
	{
		public static Comparer.PocketItemSlotTypeComparer Instance = new Comparer.PocketItemSlotTypeComparer();
		public bool Equals(PO.UI.WigPocketItemArea.SlotType x, PO.UI.WigPocketItemArea.SlotType y) { return x == y; }
		public int GetHashCode(PO.UI.WigPocketItemArea.SlotType obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares PO.UI.WigEquipItemArea.EquipPart with == and hashes it by its int value.
	/// </summary>
	public class EquipItemEquipPartComparer: IEqualityComparer<PO.UI.WigEquipItemArea.EquipPart>
	{
		public static Comparer.EquipItemEquipPartComparer Instance = new Comparer.EquipItemEquipPartComparer();
		public bool Equals(PO.UI.WigEquipItemArea.EquipPart x, PO.UI.WigEquipItemArea.EquipPart y) { return x == y; }
		public int GetHashCode(PO.UI.WigEquipItemArea.EquipPart obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares PO.UI.WinID with ==. The hash is the id's number, so an id converting to 12 hashes
	/// to 12.
	/// </summary>
	public class WinIDComparer: IEqualityComparer<PO.UI.WinID>
	{
		public static Comparer.WinIDComparer Instance = new Comparer.WinIDComparer();
		public bool Equals(PO.UI.WinID x, PO.UI.WinID y) { return x == y; }
		public int GetHashCode(PO.UI.WinID obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares PO.UI.ValueNotification.Type by == and hashes it by its converted int.
	/// </summary>
	public class ValueNotificationTypeComparer: IEqualityComparer<PO.UI.ValueNotification.Type>
	{
		public static Comparer.ValueNotificationTypeComparer Instance = new Comparer.ValueNotificationTypeComparer();
		public bool Equals(PO.UI.ValueNotification.Type x, PO.UI.ValueNotification.Type y) { return x == y; }
		public int GetHashCode(PO.UI.ValueNotification.Type obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// The interface names PO.UI.eMessageBox while the methods write eMessageBox unqualified. The
	/// using PO.UI directive makes both names refer to the same type, so the interface members
	/// match.
	/// </summary>
	public class MessageBoxComparer: IEqualityComparer<PO.UI.eMessageBox>
	{
		public static Comparer.MessageBoxComparer Instance = new Comparer.MessageBoxComparer();
		public bool Equals(eMessageBox x, eMessageBox y) { return x == y; }
		public int GetHashCode(eMessageBox obj) { return ((int)obj).GetHashCode(); }
	}
	
	// MessageBox (UI)
	public class MessageBoxButtonTypeComparer: IEqualityComparer<MessageBox.ButtonType>
	{
		/// <summary>
		/// Compares MessageBox.ButtonType with == and hashes it by its int value.
		/// </summary>
		public static Comparer.MessageBoxButtonTypeComparer Instance = new Comparer.MessageBoxButtonTypeComparer();
		public bool Equals(MessageBox.ButtonType x, MessageBox.ButtonType y) { return x == y; }
		public int GetHashCode(MessageBox.ButtonType obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares LocationType with ==, using the converted int as the hash.
	/// </summary>
	public class LocationTypeComparer: IEqualityComparer<LocationType>
	{
		public static Comparer.LocationTypeComparer Instance = new Comparer.LocationTypeComparer();
		public bool Equals(LocationType x, LocationType y) { return x == y; }
		public int GetHashCode(LocationType obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Behaves exactly like RmiIDComparer further down. Both compare Nettention.Proud.RmiID with ==
	/// and hash its int value, so either Instance gives the same lookups.
	/// </summary>
	public class NettentionProudRmiIDComparer: IEqualityComparer<Nettention.Proud.RmiID>
	{
		public static Comparer.NettentionProudRmiIDComparer Instance = new Comparer.NettentionProudRmiIDComparer();
		public bool Equals(Nettention.Proud.RmiID x, Nettention.Proud.RmiID y) { return x==y;}
		public int GetHashCode(Nettention.Proud.RmiID obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares ServerType, the key type despite the Hive prefix in the class name, with == and
	/// hashes it by its int value.
	/// </summary>
	public class HiveServerTypeComparer: IEqualityComparer<ServerType>
	{
		public static Comparer.HiveServerTypeComparer Instance = new Comparer.HiveServerTypeComparer();
		public bool Equals(ServerType x, ServerType y) {
			return x==y;
		}
		
		public int GetHashCode(ServerType obj) {
			return ((int)obj).GetHashCode();
		}
	}

	/// <summary>
	/// Compares SplinePointEventData.SplinePointEventDataType with == and hashes it by the int it
	/// converts to.
	/// </summary>
	public class SplinePointEventDataTypeComparer : IEqualityComparer<SplinePointEventData.SplinePointEventDataType>
	{
		public static Comparer.SplinePointEventDataTypeComparer Instance = new Comparer.SplinePointEventDataTypeComparer();
		public bool Equals(SplinePointEventData.SplinePointEventDataType x, SplinePointEventData.SplinePointEventDataType y) { return x == y; }
		public int GetHashCode(SplinePointEventData.SplinePointEventDataType obj) { return ((int)obj).GetHashCode(); }
	}

	// Event
	public class EventParamIdxComparer : IEqualityComparer<PO.Event.ParamIdx>
	{
		/// <summary>
		/// Compares PO.Event.ParamIdx. An index converting to 1 hashes to 1, so consecutive indices
		/// fall into consecutive hash values.
		/// </summary>
		public static Comparer.EventParamIdxComparer Instance = new Comparer.EventParamIdxComparer();
		public bool Equals(PO.Event.ParamIdx x, PO.Event.ParamIdx y) { return x == y; }
		public int GetHashCode(PO.Event.ParamIdx obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares _ID_Map with == and hashes it by its int value.
	/// </summary>
	public class MapIDComparer: IEqualityComparer<_ID_Map>
	{
		public static Comparer.MapIDComparer Instance = new Comparer.MapIDComparer();
		public bool Equals(_ID_Map x, _ID_Map y) { return x == y; }
		public int GetHashCode(_ID_Map obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// The only sealed comparer in this group. Sealing blocks subclasses but does not change how
	/// CDRootDisable.RootType keys compare or hash.
	/// </summary>
	public sealed class CDRootDisableRootTypeComparer: IEqualityComparer<CDRootDisable.RootType>
	{
		public static Comparer.CDRootDisableRootTypeComparer Instance = new Comparer.CDRootDisableRootTypeComparer();
		public bool Equals(CDRootDisable.RootType x, CDRootDisable.RootType y) { return x == y; }
		public int GetHashCode(CDRootDisable.RootType obj) { return ((int)obj).GetHashCode(); }
	}
	// Face
	public class FaceElementTypeComparer: IEqualityComparer<FaceCustomizingBase.FACE_ELEMENT_TYPE>
	{
		/// <summary>
		/// Compares FaceCustomizingBase.FACE_ELEMENT_TYPE by == and hashes it by its converted int.
		/// </summary>
		public static Comparer.FaceElementTypeComparer Instance = new Comparer.FaceElementTypeComparer();
		public bool Equals(FaceCustomizingBase.FACE_ELEMENT_TYPE x, FaceCustomizingBase.FACE_ELEMENT_TYPE y) { return x == y; }
		public int GetHashCode(FaceCustomizingBase.FACE_ELEMENT_TYPE obj) { return ((int)obj).GetHashCode(); }
	}

	// GameState
	public class GameStateTypeComparer: IEqualityComparer<GameState.Type>
	{
		/// <summary>
		/// Compares GameState.Type with ==. A state converting to 5 hashes to 5.
		/// </summary>
		public static Comparer.GameStateTypeComparer Instance = new Comparer.GameStateTypeComparer();
		public bool Equals(GameState.Type x, GameState.Type y) { return x == y; }
		public int GetHashCode(GameState.Type obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares _ID_Skill with == and hashes it by its int value.
	/// </summary>
	public class SkillIDComparer: IEqualityComparer<_ID_Skill>
	{
		public static Comparer.SkillIDComparer Instance = new Comparer.SkillIDComparer();
		public bool Equals(_ID_Skill x, _ID_Skill y) { return x == y; }
		public int GetHashCode(_ID_Skill obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares _ID_Hero. Equal hero ids convert to the same int and so hash the same.
	/// </summary>
	public class HeroIDComparer: IEqualityComparer<_ID_Hero>
	{
		public static Comparer.HeroIDComparer Instance = new Comparer.HeroIDComparer();
		public bool Equals(_ID_Hero x, _ID_Hero y) { return x == y; }
		public int GetHashCode(_ID_Hero obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares _ID_Buff with == and hashes it by its int conversion.
	/// </summary>
	public class BuffIDComparer: IEqualityComparer<_ID_Buff>
	{
		public static Comparer.BuffIDComparer Instance = new Comparer.BuffIDComparer();
		public bool Equals(_ID_Buff x, _ID_Buff y) { return x == y; }
		public int GetHashCode(_ID_Buff obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares BuffFeature, a type separate from _ID_Buff, so it needs its own comparer class.
	/// </summary>
	public class BuffFeatureComparer: IEqualityComparer<BuffFeature>
	{
		public static Comparer.BuffFeatureComparer Instance = new Comparer.BuffFeatureComparer();
		public bool Equals(BuffFeature x, BuffFeature y) { return x == y; }
		public int GetHashCode(BuffFeature obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares UnitState.Type with == and hashes it by its int value.
	/// </summary>
	public class UnitStateTypeComparer: IEqualityComparer<UnitState.Type>
	{
		public static Comparer.UnitStateTypeComparer Instance = new Comparer.UnitStateTypeComparer();
		public bool Equals(UnitState.Type x, UnitState.Type y) { return x == y; }
		public int GetHashCode(UnitState.Type obj) { return ((int)obj).GetHashCode(); }
	}

	// Auto > LowState
	public class AutoLowStateTypeComparer: IEqualityComparer<Auto.LowState.Type>
	{
		/// <summary>
		/// Auto.LowState.Type and AI.LowState.Type below are reached through different namespaces.
		/// Each key type needs its own typed comparer even though the code is the same.
		/// </summary>
		public static Comparer.AutoLowStateTypeComparer Instance = new Comparer.AutoLowStateTypeComparer();
		public bool Equals(Auto.LowState.Type x, Auto.LowState.Type y) { return x == y; }
		public int GetHashCode(Auto.LowState.Type obj) { return ((int)obj).GetHashCode(); }
	}
	
	// Auto > HighState
	public class AutoHighStateTypeComparer: IEqualityComparer<Auto.HighState.Type>
	{
		/// <summary>
		/// Compares Auto.HighState.Type with == and hashes it by its converted int.
		/// </summary>
		public static Comparer.AutoHighStateTypeComparer Instance = new Comparer.AutoHighStateTypeComparer();
		public bool Equals(Auto.HighState.Type x, Auto.HighState.Type y) { return x == y; }
		public int GetHashCode(Auto.HighState.Type obj) { return ((int)obj).GetHashCode(); }
	}
	
	// AI > Encircle Formation
	public class AIEncircleFormationHandleComparer: IEqualityComparer<AI.EncircleFormation.Handle>
	{
		/// <summary>
		/// Compares AI.EncircleFormation.Handle with ==. A handle converting to 3 hashes to 3.
		/// </summary>
		public static Comparer.AIEncircleFormationHandleComparer Instance = new Comparer.AIEncircleFormationHandleComparer();
		public bool Equals(AI.EncircleFormation.Handle x, AI.EncircleFormation.Handle y) { return x == y; }
		public int GetHashCode(AI.EncircleFormation.Handle obj) { return ((int)obj).GetHashCode(); }
	}

	// AI > LowState
	public class AILowStateTypeComparer: IEqualityComparer<AI.LowState.Type>
	{
		/// <summary>
		/// Compares AI.LowState.Type, the AI counterpart to the Auto comparer above, with == and
		/// hashes it by its int value.
		/// </summary>
		public static Comparer.AILowStateTypeComparer Instance = new Comparer.AILowStateTypeComparer();
		public bool Equals(AI.LowState.Type x, AI.LowState.Type y) { return x == y; }
		public int GetHashCode(AI.LowState.Type obj) { return ((int)obj).GetHashCode(); }
	}
	
	// AI > HighState
	public class AIHighStateTypeComparer: IEqualityComparer<AI.HighState.Type>
	{
		/// <summary>
		/// Compares AI.HighState.Type with == and hashes it by its int value.
		/// </summary>
		public static Comparer.AIHighStateTypeComparer Instance = new Comparer.AIHighStateTypeComparer();
		public bool Equals(AI.HighState.Type x, AI.HighState.Type y) { return x == y; }
		public int GetHashCode(AI.HighState.Type obj) { return ((int)obj).GetHashCode(); }
	}
	
	// Hero > ElementType
	public class HeroElementTypeComparer: IEqualityComparer<Hero.ElementType>
	{
		/// <summary>
		/// Compares Hero.ElementType with == and hashes it by the int it converts to.
		/// </summary>
		public static Comparer.HeroElementTypeComparer Instance = new Comparer.HeroElementTypeComparer();
		public bool Equals(Hero.ElementType x, Hero.ElementType y) { return x == y; }
		public int GetHashCode(Hero.ElementType obj) { return ((int)obj).GetHashCode(); }
	}
	
	// Hero > WeaponHandType
	public class HeroWeaponHandTypeComparer: IEqualityComparer<Hero.WeaponHandType>
	{
		/// <summary>
		/// Compares Hero.WeaponHandType. Two hand types with the same number compare equal and hash
		/// alike.
		/// </summary>
		public static Comparer.HeroWeaponHandTypeComparer Instance = new Comparer.HeroWeaponHandTypeComparer();
		public bool Equals(Hero.WeaponHandType x, Hero.WeaponHandType y) { return x == y; }
		public int GetHashCode(Hero.WeaponHandType obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares CameraMode with == and hashes it by its int value.
	/// </summary>
	public class CameraModeComparer: IEqualityComparer<CameraMode>
	{
		public static Comparer.CameraModeComparer Instance = new Comparer.CameraModeComparer();
		public bool Equals(CameraMode x, CameraMode y) { return x == y; }
		public int GetHashCode(CameraMode obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares _ID_Item. An item id converting to 20001 hashes to 20001.
	/// </summary>
	public class ItemIDComparer: IEqualityComparer<_ID_Item>
	{
		public static Comparer.ItemIDComparer Instance = new Comparer.ItemIDComparer();
		public bool Equals(_ID_Item x, _ID_Item y) { return x == y; }
		public int GetHashCode(_ID_Item obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares DropObjectManager.PoolObjectType with == and hashes it by its converted int.
	/// </summary>
	public class PoolObjectTypeComparer: IEqualityComparer<DropObjectManager.PoolObjectType>
	{
		public static Comparer.PoolObjectTypeComparer Instance = new Comparer.PoolObjectTypeComparer();
		public bool Equals(DropObjectManager.PoolObjectType x, DropObjectManager.PoolObjectType y) { return x == y; }
		public int GetHashCode(DropObjectManager.PoolObjectType obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Compares FriendState with == and hashes it by its int value.
	/// </summary>
	public class FriendStateComparer: IEqualityComparer<FriendState>
	{
		public static Comparer.FriendStateComparer Instance = new Comparer.FriendStateComparer();
		public bool Equals(FriendState x, FriendState y) { return x == y; }
		public int GetHashCode(FriendState obj) { return ((int)obj).GetHashCode(); }
	}
	/// <summary>
	/// Compares ContentsVersionController.ContentsType with == and hashes it by its int conversion.
	/// </summary>
	public class ContentsTypeComparer : IEqualityComparer<ContentsVersionController.ContentsType>
	{
		public static Comparer.ContentsTypeComparer Instance = new Comparer.ContentsTypeComparer();
		public bool Equals(ContentsVersionController.ContentsType x, ContentsVersionController.ContentsType y) { return x == y; }
		public int GetHashCode(ContentsVersionController.ContentsType obj) { return ((int)obj).GetHashCode(); }
	}
	/// <summary>
	/// Compares InitialServerDataType with == and hashes it by its int value.
	/// </summary>
	public class InitialServerDataTypeComparer : IEqualityComparer<InitialServerDataType>
	{
		public static Comparer.InitialServerDataTypeComparer Instance = new Comparer.InitialServerDataTypeComparer();
		public bool Equals(InitialServerDataType x, InitialServerDataType y) { return x == y; }
		public int GetHashCode(InitialServerDataType obj) { return ((int)obj).GetHashCode(); }
	}

	/// <summary>
	/// Compares DummyBone.DummyBoneType with ==. A bone type converting to 0 hashes to 0.
	/// </summary>
	public class DummyBoneTypeComparer: IEqualityComparer<DummyBone.DummyBoneType>
	{
		public static Comparer.DummyBoneTypeComparer Instance = new Comparer.DummyBoneTypeComparer();
		public bool Equals(DummyBone.DummyBoneType x, DummyBone.DummyBoneType y) { return x == y; }
		public int GetHashCode(DummyBone.DummyBoneType obj) { return ((int)obj).GetHashCode(); }
	}
	// WinBag (UI)
	public class ViewOptionComparer: IEqualityComparer<WinBag.ViewOption>
	{
		/// <summary>
		/// Compares WinBag.ViewOption. It is a second WinBag key type next to eTabCategory, and
		/// each needs its own class because a comparer is bound to one type argument.
		/// </summary>
		public static Comparer.ViewOptionComparer Instance = new Comparer.ViewOptionComparer();
		public bool Equals(WinBag.ViewOption x, WinBag.ViewOption y) { return x == y; }
		public int GetHashCode(WinBag.ViewOption obj) { return ((int)obj).GetHashCode(); }
	}
	
	// PParam
	public class BMActiveTypeComparer: IEqualityComparer<BMActiveType>
	{
		/// <summary>
		/// Compares BMActiveType with == and hashes it by its int value.
		/// </summary>
		public static Comparer.BMActiveTypeComparer Instance = new Comparer.BMActiveTypeComparer();
		public bool Equals(BMActiveType x, BMActiveType y) { return x == y; }
		public int GetHashCode(BMActiveType obj) { return ((int)obj).GetHashCode(); }
	}
	
	// Nettention.Proud
	public class RmiIDComparer: IEqualityComparer<Nettention.Proud.RmiID>
	{
		/// <summary>
		/// Either this Instance or NettentionProudRmiIDComparer.Instance can key a RmiID
		/// collection. Keys compare and hash the same under both.
		/// </summary>
		public static Comparer.RmiIDComparer Instance = new Comparer.RmiIDComparer();
		public bool Equals(Nettention.Proud.RmiID x, Nettention.Proud.RmiID y) { return x==y;}
		public int GetHashCode(Nettention.Proud.RmiID obj) { return ((int)obj).GetHashCode(); }
	}
	
	public class QuestTypeComparer: IEqualityComparer<QuestType>
	{
		/// <summary>
		/// Compares QuestType with == and hashes it by its converted int.
		/// </summary>
		public static Comparer.QuestTypeComparer Instance = new Comparer.QuestTypeComparer();
		public bool Equals(QuestType x, QuestType y) { return x == y; }
		public int GetHashCode(QuestType obj) { return ((int)obj).GetHashCode(); }
	}
	
	// ResettableServerData
	public class ResettableServerDataTypeComparer: IEqualityComparer<ResettableServerDataType>
	{
		/// <summary>
		/// Compares ResettableServerDataType with == and hashes it by its int value.
		/// </summary>
		public static Comparer.ResettableServerDataTypeComparer Instance = new Comparer.ResettableServerDataTypeComparer();
		public bool Equals(ResettableServerDataType x, ResettableServerDataType y) { return x == y; }
		public int GetHashCode(ResettableServerDataType obj) { return ((int)obj).GetHashCode(); }
	}
	
	/// <summary>
	/// Works on plain int, so no cast is needed and the hash is the key itself. Key 42 hashes to
	/// 42, and a negative key such as -5 hashes to -5.
	/// </summary>
	public class NormalRankingTypeComparer: IEqualityComparer<int>
	{
		public static Comparer.NormalRankingTypeComparer Instance = new Comparer.NormalRankingTypeComparer();
		public bool Equals(int x, int y) { return x == y; }
		public int GetHashCode(int obj) { return obj.GetHashCode(); }
	}
	
	/// <summary>
	/// Compares and hashes int exactly as NormalRankingTypeComparer does. Only the class name and
	/// Instance differ.
	/// </summary>
	public class RankKeyComparer: IEqualityComparer<int>
	{
		public static Comparer.RankKeyComparer Instance = new Comparer.RankKeyComparer();
		public bool Equals(int x, int y) { return x == y; }
		public int GetHashCode(int obj) { return obj.GetHashCode(); }
	}

	public class WingSlotBtnTypeComparer: IEqualityComparer<WigWingSlotListInfo.BtnType>
	{
		/// <summary>
		/// Compares WigWingSlotListInfo.BtnType with == and hashes it by its int value.
		/// </summary>
		public static Comparer.WingSlotBtnTypeComparer Instance = new Comparer.WingSlotBtnTypeComparer();
		public bool Equals(WigWingSlotListInfo.BtnType x, WigWingSlotListInfo.BtnType y) { return x == y; }
		public int GetHashCode(WigWingSlotListInfo.BtnType obj) { return ((int)obj).GetHashCode(); }
	}
	public class JewelleryTabCategoryComparer : IEqualityComparer<WinJewellery.eTabCategory>
	{
		/// <summary>
		/// Compares WinJewellery.eTabCategory, a different type from WinBag.eTabCategory even
		/// though the nested name is the same.
		/// </summary>
		public static Comparer.JewelleryTabCategoryComparer Instance = new Comparer.JewelleryTabCategoryComparer();
		public bool Equals(WinJewellery.eTabCategory x, WinJewellery.eTabCategory y) { return x == y; }
		public int GetHashCode(WinJewellery.eTabCategory obj) { return ((int)obj).GetHashCode(); }
	}

	public class ExchangeEquipmentTabCategoryComparer : IEqualityComparer<WigExchangeEquipAndImmortalDB.eTabCategory>
	{
		/// <summary>
		/// Compares WigExchangeEquipAndImmortalDB.eTabCategory with == and hashes it by its
		/// converted int.
		/// </summary>
		public static Comparer.ExchangeEquipmentTabCategoryComparer Instance = new Comparer.ExchangeEquipmentTabCategoryComparer();
		public bool Equals(WigExchangeEquipAndImmortalDB.eTabCategory x, WigExchangeEquipAndImmortalDB.eTabCategory y) { return x == y; }
		public int GetHashCode(WigExchangeEquipAndImmortalDB.eTabCategory obj) { return ((int)obj).GetHashCode(); }
	}
	public class CostumeTypeComparer : IEqualityComparer<CostumeType>
	{
		/// <summary>
		/// Compares CostumeType with ==. A costume type converting to 2 hashes to 2.
		/// </summary>
		public static Comparer.CostumeTypeComparer Instance = new Comparer.CostumeTypeComparer();
		public bool Equals(CostumeType x, CostumeType y) { return x == y; }
		public int GetHashCode(CostumeType obj) { return ((int)obj).GetHashCode(); }
	}
}
}
