/*
 * Holds the game's tunable settings as static fields and fills them from a JSON text asset when
 * load() runs, so other code reads Config.X instead of parsing data itself. InitConfigSettings
 * fetches the asset through ResourceManager and deserializes it with JsonFx into a key/value
 * dictionary. It then copies each value into the field of the same name, converting numbers,
 * strings, string arrays, vectors, enum lists and the nested ping-rate table. Fields keep their
 * initializers until that copy reaches them, or for good if loading stops early. Apart from that,
 * the class sets the screen resolution from a base height and answers platform questions (editor,
 * device, PC, asset-bundle use).
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using JsonFx.Json;

namespace PO
{
	/// <summary>
	/// Static-only holder: every member is static, so all callers share one set of values, and a
	/// second load() overwrites the values from the first, except GamePing_Rates.
	/// </summary>
	public class Config
	{		
		/// <summary>The socket a jewel goes to: one of the four, both of the shown side, or none (-1).</summary>
		public enum JewelGiveResult { INVALID_VALUE = -1, GIVE_ALL = 0, GIVE_1 = 1, GIVE_2 = 2, GIVE_3 = 3, GIVE_4 = 4 }

	#region 화면 해상도
		/// <summary>
		/// The 화면 해상도 region has no reader in InitConfigSettings; BaseScreenWidth, BaseScreenHeight
		/// and ScreenRatio are written by _SetResolution instead.
		/// </summary>
		public static int ACTUAL_SCREEN_HEIGHT = 0;
		/// <summary>
		/// Both are set together by _SetResolution: the height as passed in, and the width derived
		/// from it at a 1280:720 aspect, so 720 gives 1280 and 1080 gives 1920.
		/// </summary>
		public static int BaseScreenWidth = 0;
		public static int BaseScreenHeight = 0;
		/// <summary>
		/// A constant 720, the same base height that the 1280/720 aspect in _SetResolution is built
		/// around.
		/// </summary>
		public const int BASE_SCREEN_HEIGHT = 720;
		/// <summary>
		/// Physical screen height divided by BaseScreenHeight, computed in _SetResolution before
		/// the resolution change; for example, a 1440-pixel-high screen with base 720 gives 2.0.
		/// </summary>
		public static float ScreenRatio = 0.0f;
	#endregion

		/// <summary>
		/// These four lists stay null until InitConfigSettings builds them; reading them before
		/// load() finishes gives null, not an empty list.
		/// </summary>
		public static List<PParam3.PParamData_One.LanguageType> MovieSubTitleCountryType = null;
		/// <summary>
		/// Copied one-for-one from the JSON string array, while MovieSubTitleCountryType drops
		/// names that fail to parse, so index positions in the two lists line up only when every
		/// type name parses.
		/// </summary>
		public static List<string> MovieSubTitleCountryPostfix = null;
		/// <summary>
		/// Built by parsing each JSON string into the enum; strings that do not parse are skipped,
		/// so the list can be shorter than the JSON array or empty.
		/// </summary>
		public static List<PParam3.PParamData_One._ID_Map> TargetAutoDisplayDisabledMap = null;
		public static List<PO.GameMode.Type> TargetAutoDisplayDisabledMode = null;

		/// <summary>
		/// From here on, each float or int defaults to zero and is overwritten by
		/// InitConfigSettings from the JSON key of exactly the same name; a default stays in effect
		/// only if loading stopped before reaching that field.
		/// </summary>
		public static float UnitDefaultRotateSpeed = 0f;
		public static float HeroAutoPlayRotateSpeed = 0f;
		public static float MonsterRotateSpeed = 0f;
		public static float NpcRotateSpeed = 0f;
		public static float DefaultColliderHeight = 0f;
		public static float DefaultColliderCenterHeight = 0f;
		public static float AnimationBlendTime = 0f;
		public static float TitleBGMFadeInTime = 0f;
		public static float HeroRadius = 0f;
		public static float HeroViewRotateSpeed = 0f;
		public static float HeroViewRotateDamping = 0f;
		public static float HeroViewRotateMAX = 0f;
		public static float HeroSelectRotateSpeed = 0f;
		public static float HeroSelectRotateDamping = 0f;
		public static float HeroSelectRotateMAX = 0f;
		public static string HeroPortraitShotAniName = string.Empty;
		public static string HeroPortraitShotCenterBoneName = string.Empty;
		public static float RideViewRotateMAX = 0f;
		public static float RideViewRotateSpeed = 0f;
		public static float RideViewRotateDamping = 0f;
		public static float JoypadMaxDist = 0f;
		public static float JumpMoveSpeedRatio = 0f;
		public static float JumpPower = 0f;
		public static float JumpAccelUp = 0f;
		public static float JumpAccelDown = 0f;
		public static float CameraFarDist = 0f;
		public static float CameraDistReturnSpeed = 0f;
		public static float CharacterSceneCameraFollowSpeed = 0f;
		public static float CharacterSceneCameraInitAngle = 0f;
		public static float CharacterSceneCameraMaxAngle = 0f;
		public static float CharacterSceneCameraMinAngle = 0f;
		public static float CharacterSceneCameraFov = 0f;
		public static float CharacterCustomizingFaceCameraFov = 0f;
		public static float CharacterSceneCameraRotateSpeedX = 0f;
		public static float CharacterSceneCameraRotateSpeedY = 0f;
		public static float FirstCameraCurveRatio = 0f;
		public static float FirstCameraAngleFromHorizon = 0f;
		public static float FirstCameraRotate = 0f;
		public static float FieldCameraFollowSpeed = 0f;
		public static float FieldCameraInitAngle = 0f;
		public static float FieldCameraMaxAngle = 0f;
		public static float FieldCameraMinAngle = 0f;
		public static float FieldCameraFov = 0f;
		public static float FieldCameraRotateSpeedX = 0f;
		public static float FieldCameraRotateSpeedY = 0f;
		public static float DungeonCameraFollowSpeed = 0f;
		public static float DungeonCameraInitDist = 0f;
		public static float DungeonCameraInitAngle = 0f;
		public static float DungeonCameraMaxAngle = 0f;
		public static float DungeonCameraMinAngle = 0f;
		public static float DungeonCameraMaxSqrDist = 0f;
		public static float DungeonCameraMinSqrDist = 0f;
		public static float DungeonCameraFov = 0f;
		public static float DungeonCameraRotateSpeedX = 0f;
		public static float DungeonCameraRotateSpeedY = 0f;
		public static float DungeonCameraMinZoomDistWarrior = 0f;
		public static float DungeonCameraMinZoomDistAssassin = 0f;
		public static float DungeonCameraMinZoomDistMage = 0f;
		public static float RaidCameraFollowSpeed = 0f;
		public static float RaidCameraInitDist = 0f;
		public static float RaidCameraInitAngle = 0f;
		public static float RaidCameraFov = 0f;
		public static float PVPCameraFollowSpeed = 0f;
		public static float PVPCameraInitDist = 0f;
		public static float PVPCameraInitAngle = 0f;
		public static float PVPCameraFov = 0f;
		public static float ArtilleryCameraDist = 0f;
		public static float ArtilleryCameraFollowSpeed = 0f;
		public static float ArtilleryCameraInitDist = 0f;
		public static float ArtilleryCameraInitAngle = 0f;
		public static float ArtilleryCameraFov = 0f;
		public static float ArtilleryCameraDragSpeed = 0f;
		public static float ArtilleryFireSkillDelay = 0f;
		public static float NpcCameraFollowSpeed = 0f;
		public static float NpcCameraInitAngle = 0f;
		public static float NpcCameraFov = 0f;
		public static float ManualCameraFollowSpeed = 0f;
		public static float ManualCameraInitAngle = 0f;
		public static float ManualCameraMaxAngle = 0f;
		public static float ManualCameraMinAngle = 0f;
		public static float ManualCameraFov = 0f;
		public static float ManualCameraRotateSpeedX = 0f;
		public static float ManualCameraRotateSpeedY = 0f;
		public static float QuarterViewCameraMaxDist = 0f;
		public static float QuarterViewCameraMinDist = 0f;
		public static float QuarterViewCameraFollowSpeed = 0f;
		public static float SubHeroInitialRange = 0f;
		public static float QuarterViewCameraInitAngle = 0f;
		public static float QuarterViewCameraMaxAngle = 0f;
		public static float QuarterViewCameraMinAngle = 0f;
		public static float QuarterViewCameraFov = 0f;
		public static float QuarterViewCameraRotateSpeedX = 0f;
		public static float QuarterViewCameraRotateSpeedY = 0f;
		public static float CameraZoomSpeed = 0f;
		public static float PinchToZoomFactor = 0f;
		public static float CameraCombatRotateSpeed = 0f;
		public static float CameraMoveRotateSpeed = 0f;
		public static float CameraHorizonReturnSpeed = 0f;
		public static float CameraMoveRotateMinAngle = 0f;
		public static float CameraMoveRotateMaxAngle = 0f;
		public static float TargetSearchDist = 0f;
		public static float TargetSearchDist_NoTarget = 0f;
		public static float TargetSearchDist_Y = 0f;
		public static float TargetKeepDist = 0f;
		public static float PinnedTargetKeepDist = 0f;
		public static float TargetHeroTouchDist = 0f;
		public static float DashToTargetCheckDist = 0f;
		public static float DashSpeed = 0f;
		public static float SpecialMoveSpeed = 0f;
		public static float SpecialMoveDist = 0f;
		public static float SpecialMoveCooltime = 0f;
		public static float SpecialMoveTeleportDelay = 0f;
		public static float CancelMoveToTargetCheckAngle = 0f;
		public static float SkillChargeGaugeFillSpeed = 0f;
		public static float DashAttackDist = 0f;
		public static float RideCoolTime = 0f;
		public static float RVR_MatchingConfirmWaitTime = 0f;
		/// <summary>
		/// The only integer among the RVR values, read through Convert.ToInt32 rather than the
		/// float helper used for its neighbor.
		/// </summary>
		public static int RVR_WinConditionScore = 0;
		public static float BattleStanceTime = 0f;
		public static float NormalAttackFinishingTime = 0f;
		public static float SpecialIdleCheckTime = 0f;
		public static float SpecialIdlePercent = 0f;
		/// <summary>
		/// A new List copied from the JSON string array, so later changes to this list do not touch
		/// the parsed data that InitConfigSettings clears at the end.
		/// </summary>
		public static List<string> SpecialIdleAniNames = null;
		/// <summary>
		/// Despite the plural name, this is read as a single string with a direct cast, not as an
		/// array like SpecialIdleAniNames.
		/// </summary>
		public static string SpecialRideIdleAniNames = null;
		public static float CorpseDisappearTime = 0f;
		public static float CorpseDissolveTime = 0f;
		public static float HitBrightingValue = 0f;
		public static float HitBrightingTime = 0f;
		public static float NpcSearchRepeatTime = 0f;
		public static float GimmickSearchRepeatTime = 0f;
		public static float GimmickQuestResearchTime = 0f;
		public static float GimmickRVRResearchTime = 0f;
		public static float BoneHitEffectTime_VeryLow = 0f;
		public static float BoneHitEffectPower_VeryLow = 0f;
		public static float BoneHitEffectTime_Low = 0f;
		public static float BoneHitEffectPower_Low = 0f;
		public static float BoneHitEffectTime_Middle = 0f;
		public static float BoneHitEffectPower_Middle = 0f;
		public static float BoneHitEffectTime_High = 0f;
		public static float BoneHitEffectPower_High = 0f;
		public static float CameraLookupDist = 0f;
		public static float CameraLookupUpperBoneAngle = 0f;
		public static float CameraLookupSpeed = 0f;
		public static float CameraLookupUnderBoneAngleRatio = 0f;
		public static float AutoBattle_SearchDist_Y = 0f;
		public static float AutoBattle_SearchDist = 0f;
		/// <summary>
		/// Starts at 8 so it has a usable value before load(); InitConfigSettings replaces it with
		/// the JSON value.
		/// </summary>
		public static int Max_Item_Active_Grade = 8;
		/// <summary>
		/// Both grade-color lists are copied from JSON string arrays; entries are used as stored,
		/// with no parsing or validation here.
		/// </summary>
		public static List<string> TxtGradeColors = null;
		public static List<string> TxtGradeColorsForCard = null;
		/// <summary>
		/// Color strings start as "000000" and are replaced by direct string casts during loading,
		/// so a JSON null would leave them null rather than "000000".
		/// </summary>
		public static string SetItemStatActiveColor = "000000";
		public static string SetItemStatInactiveColor = "000000";
		public static int WeaponGradeStone_Max = 0;
		public static int ArmorGradeStone_Max = 0;
		public static int AccessoryGradeStone_Max = 0;
		public static int Item_Grade_Max = 0;
		public static float TalkBoxBubbleDuration = 0f;
		public static float TalkBoxQuestDuration = 0f;
		public static float TalkBoxMiniPortraitDuration = 0f;
		public static float TalkBoxPortraitDuration = 0f;
		public static float TalkBoxModelDuration = 0f;
		public static int TalkWarHeight = 0;
		public static int TalkAssHeight = 0;
		public static int TalkMagHeight = 0;
		public static int TalkGunHeight = 0;
		public static int TalkWarFOV = 0;
		public static int TalkAssFOV = 0;
		public static int TalkMagFOV = 0;
		public static int TalkGunFOV = 0;
		public static float BagHeroFov_Warrior = 0f;
		/// <summary>
		/// Each Pos/Rot vector is built by ConvertToVector3 from a JSON array of at least three
		/// strings, taken as x, y, z in that order.
		/// </summary>
		public static Vector3 BagHeroPos_Warrior = Vector3.zero;
		public static Vector3 BagHeroRot_Warrior = Vector3.zero;
		public static float BagHeroFov_Assassin = 0f;
		public static Vector3 BagHeroPos_Assassin = Vector3.zero;
		public static Vector3 BagHeroRot_Assassin = Vector3.zero;
		public static float BagHeroFov_Mage = 0f;
		public static Vector3 BagHeroPos_Mage = Vector3.zero;
		public static Vector3 BagHeroRot_Mage = Vector3.zero;
		public static float BagHeroFov_Gunslinger = 0f;
		public static Vector3 BagHeroPos_Gunslinger = Vector3.zero;
		public static Vector3 BagHeroRot_Gunslinger = Vector3.zero;
		public static float DeathMatchHeroFov_Warrior = 0f;
		public static Vector3 DeathMatchHeroPos_Warrior = Vector3.zero;
		/// <summary>
		/// The DeathMatch rotations start at (0, 160, 0) instead of zero, but InitConfigSettings
		/// overwrites them too, so this start value matters only before load() or after an early
		/// stop.
		/// </summary>
		public static Vector3 DeathMatchHeroRot_Warrior = new Vector3(0f, 160f, 0f);
		public static float DeathMatchHeroFov_Assassin = 0f;
		public static Vector3 DeathMatchHeroPos_Assassin = Vector3.zero;
		public static Vector3 DeathMatchHeroRot_Assassin = new Vector3(0f, 160f, 0f);
		public static float DeathMatchHeroFov_Mage = 0f;
		public static Vector3 DeathMatchHeroPos_Mage = Vector3.zero;
		public static Vector3 DeathMatchHeroRot_Mage = new Vector3(0f, 160f, 0f);
		public static float DeathMatchHeroFov_Gunslinger = 0f;
		public static Vector3 DeathMatchHeroPos_Gunslinger = Vector3.zero;
		public static Vector3 DeathMatchHeroRot_Gunslinger = new Vector3(0f, 160f, 0f);
		public static float ChatBubbleScale_Min = 0f;
		public static float ChatBubbleScale_Max = 0f;
		public static float ChatBubbleVisibleDist = 0f;
		public static float UnitTagMaxDistance = 0f;
		public static float UnitTagThreshold = 0f;
		public static float UnitTagScreenOffsetRatio = 0f;
		public static float NameTagMinAlpha = 0f;
		public static float NameTagAlphaChangeSpeed = 0f;
		public static float NameTagMinScale = 0f;
		public static float NameTagScaleChangeSpeed = 0f;
		public static float NameTagMaxDistance = 0f;
		public static float NameTagThreshold = 0f;
		/// <summary>
		/// Loaded through Convert.ToSByte before widening to float, so the JSON value has to fit a
		/// signed byte (-128..127) and cannot keep a fraction.
		/// </summary>
		public static float NameTagTextGridHeight = 0f;
		public static float SimpleTargetBarOffset = 0f;
		public static float DamageFlotterOffset = 0f;
		/// <summary>
		/// Chat colors: the type colors become a copied list, while the four name and time colors
		/// go through Convert.ToString, so a JSON null becomes an empty string here instead of
		/// null.
		/// </summary>
		public static List<string> ChatTypeColors = null;
		public static string ChatNameColor = null;
		public static string ChatTimeColor = null;
		public static string MiniChatMyNameColor = null;
		public static string MiniChatOtherNameColor = null;
		public static float SystemMessagePadeInFactor = 0f;
		public static float SystemMessagePadeOutFactor = 0f;
		public static float SystemMessageRemainTime = 0f;
		public static float SystemMessageRemainTime_FromServer = 0f;
		public static float DropObjMaintainTime = 0f;
		public static float DropObjFlareFXTime = 0f;
		public static float DropObjGoldWaitTime = 0f;
		public static float DropObjDropRadiusZX = 0f;
		public static float DropObjDropHeightMin = 0f;
		public static float DropObjDropHeightMax = 0f;
		public static float DropObjControlPointRatio = 0f;
		public static float DropObjStartOffsetXZ = 0f;
		public static float DropObjStartOffsetYMin = 0f;
		public static float DropObjStartOffsetYMax = 0f;
		public static float DropObjEndOffsetYMin = 0f;
		public static float DropObjEndOffsetYMax = 0f;
		public static float DropObjGoldOffsetZX = 0f;
		/// <summary>
		/// Like NameTagTextGridHeight, this float is read through Convert.ToSByte, which limits it
		/// to whole numbers in -128..127.
		/// </summary>
		public static float DropObjGoldOffsetY = 0f;
		/// <summary>
		/// The minimum and maximum gold counts are read separately; nothing here checks that the
		/// minimum is no larger than the maximum.
		/// </summary>
		public static int DropObjMinGoldNumber = 0;
		public static int DropObjMaxGoldNumber = 0;
		public static float DropObjDistanceFactorByCoinBounce = 0f;
		public static float DropObjHeightFactorByCoinBounce = 0f;
		public static float DropObjSpeedFactorByCoinBounce = 0f;
		public static float DropObjCoinRotateSpeedMin = 0f;
		public static float DropObjCoinRotateSpeedMax = 0f;
		public static float DropObjCoinWaitRandomAngle = 0f;
		public static float DropObjRotSpeedFactorByCoinBounce = 0f;
		public static float DropObjHeightFactorByItemBounce = 0f;
		public static float DropObjSpeedFactorByItemBounce = 0f;
		public static float DropObjItemDecreaseScaleSpeed = 0f;
		public static float DropObjGoldOffsetZXByBounce = 0f;
		public static float DropObjGoldRepeatInterval = 0f;
		public static float ItemAutoEquipAndUseDurationTime = 0f;
		/// <summary>
		/// The four potion values are integers read with Convert.ToInt32, with separate default,
		/// minimum and maximum entries; the loader does no clamping between them.
		/// </summary>
		public static int AutoUsePotionDefault = 0;
		public static int AutoUsePotionRatio_Max = 0;
		public static int AutoUsePotionRatio_Min = 0;
		public static int AutoUsePotionRatio = 0;
		public static float PVPCameraCheckIntervalTime = 0f;
		public static float PVPCameraMinAngleFromHorizon = 0f;
		public static float PVPCameraMaxAngleFromHorizon = 0f;
		public static float PVPCameraMaxDist = 0f;
		public static float PVPCameraMinMoveSpeed = 0f;
		public static float PVPCameraMaxMoveSpeed = 0f;
		public static float PVPCameraMinHeight = 0f;
		public static float PVPCameraMaxHeight = 0f;
		public static float PVPCameraMinRotateSpeed = 0f;
		public static float PVPCameraMaxRotateSpeed = 0f;
		public static float PVPCameraMaxRotateAngle = 0f;
		public static float PVPCameraHorizonRotateSpeed = 0f;
		public static float DungeonResult_CameraDist_W = 0f;
		public static float DungeonResult_CameraRotX_W = 0f;
		public static float DungeonResult_CameraDist_A = 0f;
		public static float DungeonResult_CameraRotX_A = 0f;
		public static float DungeonResult_CameraDist_M = 0f;
		public static float DungeonResult_CameraRotX_M = 0f;
		public static float DungeonResult_CameraDist_G = 0f;
		public static float DungeonResult_CameraRotX_G = 0f;
		public static float DungeonResult_CameraFieldOfView = 0f;
		public static float DungeonResult_CameraRotate_Y = 0f;
		public static int AttendResetTime = 0;
		public static float EliteDungeonJoinAskTime = 0f;
		public static float RideViewCameraFOV = 0f;
		public static Vector3 RideViewCameraOffset = Vector3.zero;
		public static float RideViewCameraFar = 0f;
		public static float FairyViewCameraFOV = 0f;
		public static Vector3 FairyViewCameraOffset = Vector3.zero;
		public static float FairyViewCameraFar = 0f;
		public static float FairyLeftOffset_Warrior = 0f;
		public static float FairyHeightOffset_Normal_Warrior = 0f;
		public static float FairyHeightOffset_Ride_Warrior = 0f;
		public static float FairyLeftOffset_Assassin = 0f;
		public static float FairyHeightOffset_Normal_Assassin = 0f;
		public static float FairyHeightOffset_Ride_Assassin = 0f;
		public static float FairyLeftOffset_Mage = 0f;
		public static float FairyHeightOffset_Normal_Mage = 0f;
		public static float FairyHeightOffset_Ride_Mage = 0f;
		public static float FairyLeftOffset_Gunslinger = 0f;
		public static float FairyHeightOffset_Normal_Gunslinger = 0f;
		public static float FairyHeightOffset_Ride_Gunslinger = 0f;
		public static float ActiveToggleEquipFairyTime = 0f;
		public static float ActiveToggleEquipRideTime = 0f;
		public static float ActiveToggleDisplayRideTime = 0f;
		/// <summary>
		/// Per-class test skill ID strings are read with Convert.ToString, which turns a JSON null
		/// into an empty string, the same as the "" initializer.
		/// </summary>
		public static string TestSkillIDs_Warrior = "";
		public static string TestSkillIDs_Assassin = "";
		public static string TestSkillIDs_Mage = "";
		public static string TestSkillIDs_Gunslinger = "";
		public static float PassiveFXTime = 0f;
		public static float PassiveDelay = 0f;
		public static float SkillSwapPositionTime = 0f;
		public static float SkillSwapAlphaTime = 0f;
		public static float HeroRenderCheckDelay = 0f;
		public static int HeroMaxLoadingTicketCount = 0;
		public static float HeroLoadingTicketCreateTime = 0f;
		/// <summary>
		/// The preload counts and check times start at nonzero values (10, 15, 3 seconds) so the
		/// helpers have sane numbers before load(); the JSON then replaces all six.
		/// </summary>
		public static int FxHelperPreloadCount = 10;
		public static int FxHelperMaxPreloadCount = 15;
		public static float FxHelperCountCheckTime = 3f;
		public static int SoundHelperPreloadCount = 10;
		public static int SoundHelperMaxPreloadCount = 15;
		public static float SoundHelperCountCheckTime = 3f;
		/// <summary>
		/// Starts at 9999 and is replaced from the "ItemSlotDisplayMaxCount" key.
		/// </summary>
		public static int ItemSlotDisplayMaxCount = 9999;
		public static string MovieSubTitleDefaultPostfix = "";
		public static List<string> IphoneNotchDevices = null;
		public static float OptionResolutionFadeIn = 0f;
		public static float OptionResolutionFadeOut = 0f;
		public static float EscapeFadeIn = 0f;
		public static float EscapeFadeOut = 0f;
		/// <summary>
		/// InitConfigSettings never assigns this flag, so only the initializer here sets its value.
		/// </summary>
		public static bool IsEmptySceneInsert = true;
		/// <summary>
		/// Sizes are in kilobytes per the names: a 450000 warning threshold, a 50000 step, and a
		/// 30-second check interval; all three are replaced from JSON during loading.
		/// </summary>
		public static int MemObserverWarningSizeKB = 450000;
		public static int MemObserverDeltaSizeKB_ForGC = 50000;
		public static float MemObserverIntervalCheckTime = 30f;
		public static float WingEther_Enchant_InitTime_Sec = 0f;
		public static float WingEther_Enchant_IntervalTime_Sec = 0f;
		public static float WingEther_Enchant_DecreaseRatio = 0f;
		public static float WingEther_Enchant_LimitTime_Sec = 0f;
		public static float WingEther_Enchant_Amount_Percent = 0f;
		public static float AcquireAlarmPopup_RemainTime = 0f;
		public static float AcquireAlarmPopup_SkipTime = 0f;
		public static float LeaderMessagePopup_RemainTime = 0f;
		/// <summary>
		/// LanguageType, the name-length limits, the character array, LanguageFilter and
		/// MyLanguageCode are not read by InitConfigSettings, so changing them means editing these
		/// initializers.
		/// </summary>
		public static int LanguageType = 3;
		public static int NickNameLimit = 12;
		public static int DataBase_Limit_NickName = 50;
		public static int GuildNameLimit = 12;
		public static int DataBase_Limit_GuildName = 45;
		/// <summary>
		/// A fixed array of Unicode characters written as escapes; it is set here and never loaded
		/// from the config.
		/// </summary>
		public static char[] CSharp_Not_Support_White_Space_List = new char[] { '\u200B', '\u200C', '\u200D', '\u200E', '\u200F', '\u202A', '\u202B', '\u202C', '\u202D', '\u202E', '\u3164', '\u180B', '\u180C', '\u180D', '\u180E' };
		public static int LanguageFilter = 1;
		public static string MyLanguageCode = string.Empty;
		/// <summary>
		/// Both bounds are built by ConvertToVector2 from a two-element JSON string array, as x
		/// then y.
		/// </summary>
		public static Vector2 RTTCameraMoveBound = Vector2.zero;
		public static Vector2 RTTCameraFOVBound = Vector2.zero;
		public static float RTTCameraZoomSpeed = 0f;
		public static float RTTCameraMoveSpeed = 0f;
		public static float KillLog_AppearDuration = 0f;
		public static float KillLog_DisappearDuration = 0f;
		public static float KillLog_Lifetime = 0f;
		public static float PortalQuestPopup_RemainTime = 0f;
		public static float PortalQuestPopup_FadeInTime = 0f;
		public static float PortalQuestPopup_FadeOutTime = 0f;
		/// <summary>
		/// Starts at 3 tries and 5 seconds, then both are replaced from JSON.
		/// </summary>
		public static int MaxReconnectionTryCount = 3;
		public static float NextReconnectionTryTime = 5f;
		public static float CharacterCustomizingOffsetYSpeed = 0f;
		public static float CharacterCustomizingDistanceSpeed = 0f;
		public static float CharacterCustomizingFOVSpeed = 0f;
		public static float CharacterCustomizingModeChangeTime = 0f;
		public static float ArenaCrownMessageDuration = 0f;
		public static float CounterAttackMaxDist = 0f;
		public static float LeaderOrder_MinimapDuration = 0f;
		public static float LeaderOrder_CoolTime = 0f;
		/// <summary>
		/// The only auto-play value with a nonzero start (0.3); loading replaces it.
		/// </summary>
		public static float AutoPlay_ReachDistance = 0.3f;
		public static float AutoPlayDelayMaxTime = 0f;
		public static float AutoPlayDelayMinTime = 0f;
		public static float AutoPlayBattleRestartTime = 0f;
		public static float AutoPlayAutoCountTime = 0f;
		public static float ServerSeamlesslyStateMaxRate = 0f;
		public static float ServerNormalStateMaxRate = 0f;
		public static float ServerCongestionStateMaxRate = 0f;
		/// <summary>
		/// Read through Convert.ToSByte, so despite the float type it holds only whole values in
		/// -128..127.
		/// </summary>
		public static float CameraFovRecoverySpeed = 0f;
		public static float SlotPressTime_WareHouse = 0f;
		public static float SlotPressTime_QuickSlot = 0f;
		public static float LongPress_Interval = 0f;
		/// <summary>
		/// Starts at 50 and is replaced from the "IPhoneX_Notch_Height" key.
		/// </summary>
		public static float IPhoneX_Notch_Height = 50f;
		public static int PotionSpendAlarmCount = 10;
		public static float BMContentItemAquireUpdateTime = 1f;
		public static float WinBagViewOptionBtnDelayTime = 0f;
		/// <summary>
		/// Maps each quality name ("Great", "Good", "Normal", "Bad") to an int array. It is filled
		/// only while still null, so the first successful load fixes it for the rest of the run.
		/// </summary>
		public static Dictionary<string, int[]> GamePing_Rates = null;
		public static float GroundTouchReuseDelayTime = 0f;
		public static string EventMissionTabColorOpen = "000000";
		public static string EventMissionTabColorComplete = "000000";
		public static string EventMissionTabColorClose = "000000";
		public static float QuestChapterUI_OpenDuration = 0f;
		/// <summary>
		/// The three analytics values are not read by InitConfigSettings and keep these
		/// initializers.
		/// </summary>
		public static int AnalyticsSendLimit = 100;
		public static int AnalyticsQueueLimit = 500;
		public static float AnalyticsSendCycleSeconds = 10f;
		public static float MatchingRefreshTimeSec = 0f;
		public static float DeathmatchMatchingLimitTimeSec = 0f;
		/// <summary>
		/// Null until loading, then an int array with the same length and order as the JSON string
		/// array.
		/// </summary>
		public static int[] PowerSaveModeStartTimes = null;
		public static int ShowAcquiredDelay = 0;
		public static float PowerSaveBrightness = 0f;
		public static float PowerSaveSplitRatio = 0f;
		public static int DisplayBuffCount = 0;
		public static int TargetBuffCount = 0;
		public static int RideBadgeLevel = 0;
		public static int FairyBadgeLevel = 0;
		public static int CostumeBadgeLevel = 0;
		/// <summary>
		/// Holds minutes even though the JSON key is given in hours; the loader multiplies by 60.
		/// </summary>
		public static int BMPopupOpenIntervalMinuteTime = 0;
		public static float PhoneInfoRefreshTime = 0f;
		public static float LoginServerPingRefreshTime = 0f;
		public static int LoginServerPingDelayTime = 0;
		public static float TargetAutoDisplayTime = 0f;
		public static float TargetAutoDisplayDistance = 0f;
		public static string TitleBGM = string.Empty;
		public static Vector3 RTTInitRotation = Vector3.zero;
		public static float SpellPatternFXGap = 0f;
		/// <summary>
		/// Starts at 7 and is replaced from JSON.
		/// </summary>
		public static int SpellPatternCautionGrade = 7;
		public static float RideSlopeSpeed = 10f;
		/// <summary>
		/// Per the loader's comment, 0 means no switch to the WebSocket chat server and 1 means
		/// switch.
		/// </summary>
		public static int EnableWebSocketChatSever = 0;
		public static int ChatHistoryCount = 100;
		public static int ChatDisplayCount = 100;
		public static string MegaphoneShopID = string.Empty;
		public static int MegaphoneShopTabIndex = 0;
		public static float JewelleryIconChangeTime = 0f;
		public static float JewelEnchantIconDisappearTime = 0f;
		public static float SecondSkillSlideInTime = 0f;
		public static float SecondSkillSlideOutTime = 0f;
		public static float SecondSkillFadeInTime = 0f;
		public static float SecondSkillFadeOutTime = 0f;
		public static float SecondSkillDisappearTerm = 0f;
		public static float ConnQueueFirstRefreshDelay = 0f;
		public static int TitleReconnectionLimit = 0;
		public static int DelayedRefreshCount = 0;
		/// <summary>
		/// Null until loading; then one int per JSON string, in the same order.
		/// </summary>
		public static List<int> UnionRaidBossRemainHPBorderList = null;
		public static int DungeonEvaluationValue_Level = 0;
		public static float DungeonEvaluationValue_BattlePower = 0f;
		public static float UseEmotionCoolTime = 0f;
		/// <summary>
		/// Starts at 40 and is replaced from JSON.
		/// </summary>
		public static int InfinityTower_MaxListCount = 40;
		public static float ContentsNaviBlockCompleteIntervalTime = 0f;
		public static string ContentsNaviBlockRewardFX_00 = string.Empty;
		public static string ContentsNaviBlockRewardFX_01 = string.Empty;
		public static string ContentsNaviBlockRewardFX_02 = string.Empty;
		public static string ContentsNaviBlockCompleteFX = string.Empty;
		/// <summary>
		/// Last value read before InitConfigSettings clears the parsed dictionary.
		/// </summary>
		public static float ModeReturnToZonePopupTime = 0f;


		/// <summary>
		/// Entry point for filling the settings: it reads the "GameData" asset path and returns
		/// with nothing thrown if the asset is missing or cannot be parsed, since those cases are
		/// only logged.
		/// </summary>
		public static void load()
		{
			InitConfigSettings("GameData");
		}


		/// <summary>
		/// On PC players, a PCSettings object in the scene can override the requested height: when
		/// one exists and its static KeepsSettings is true, its saved ScreenHeight and FullScreen
		/// are used. Otherwise the given height is used, windowed on PC. On other platforms
		/// _SetResolution forces full screen anyway.
		/// </summary>
		public static void SetResolution(int height)
		{
            if(IS_PC == true)
            {
                // Searches the loaded scene for the first active PCSettings; if none is found, it
                // gets null and falls back to the height argument.
                PCSettings PCSetting = GameObject.FindObjectOfType<PCSettings>();
                // KeepsSettings is read on the type, not on the instance, so it is one shared
                // switch; the instance only supplies the height and full-screen values.
                if (PCSetting != null && PCSettings.KeepsSettings == true)
                {
                    _SetResolution(PCSetting.ScreenHeight, PCSetting.FullScreen);
                }
                else
                {
                    _SetResolution(height);
                }
            }
            else
            {
                _SetResolution(height);
            }
		}

		/// <summary>
		/// Precondition: height must be positive, because ScreenRatio divides by it and a zero base
		/// height would make the ratio infinite. The full flag matters only on PC players; every
		/// other platform is forced into full-screen mode.
		/// </summary>
		static void _SetResolution(int height, bool full = false)
		{
			BaseScreenHeight = height;
			// The width follows the fixed 1280:720 aspect and is truncated to an int: height 900
			// gives 1600, and height 1000 gives 1777.
			BaseScreenWidth = (int)(1280f * height / 720f);

			// The current screen size is captured before SetResolution changes it, so w and h are
			// the size being scaled down.
			float w = (float)UnityEngine.Screen.width;
			float h= (float)UnityEngine.Screen.height;
			// Uses the float cast of the live screen height. Example: a 2560x1440 screen with base
			// height 720 gives ratio 2.0.
			ScreenRatio = (float)UnityEngine.Screen.height / (float)BaseScreenHeight;
			bool isfull = full;
			
			// Non-PC platforms ignore the full argument here, so a device always ends up full
			// screen.
			if(IS_PC == false)
			{
				isfull = true;
			}
			// Divides both current dimensions by the ratio and truncates: 2560x1440 at ratio 2.0
			// becomes 1280x720. The result keeps the screen's own aspect while setting the height
			// to BaseScreenHeight.
			UnityEngine.Screen.SetResolution((int)(w / ScreenRatio), (int)(h / ScreenRatio), isfull);
		}

		/// <summary>
		/// Requests full-screen mode at the current screen width and height, without touching
		/// BaseScreen values or ScreenRatio.
		/// </summary>
		public static void SetResolutionFull()
		{
			UnityEngine.Screen.SetResolution(UnityEngine.Screen.width, UnityEngine.Screen.height, true);
		}

		/// <summary>
		/// True only for the Windows and macOS editors; any other editor platform reports false.
		/// </summary>
		public static bool IS_EDITOR
		{
			get
			{
				if(Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Covers Android and iPhone players plus the Windows and macOS standalone players, so
		/// every case where IS_PC is true also makes IS_DEVICE true.
		/// </summary>
		public static bool IS_DEVICE
		{
			get
			{
				if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// True only for Windows and macOS standalone players; editors do not count, so
		/// SetResolution uses the device path when run in the editor.
		/// </summary>
		public static bool IS_PC
		{
			get
			{
				if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer)
				{
					return true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// Hard-coded to false, so USE_ASSET_BUNDLE reduces to IS_DEVICE.
		/// </summary>
		public static bool IS_LOCAL_BUNDLE
		{
			get
			{
				return false;
			}
		}     

		/// <summary>
		/// Asset bundles are used on device players and not in the editor, given that
		/// IS_LOCAL_BUNDLE is constant false.
		/// </summary>
		public static bool USE_ASSET_BUNDLE
		{
			get
			{
				return IS_DEVICE || IS_LOCAL_BUNDLE;
			}
		}
		
		/// <summary>
		/// Builds a per-project preferences key from the folder that holds the data path. For
		/// example, "C:/Work/ProjA/Assets" becomes "C:/Work/ProjA" and then gives
		/// "LOCAL_BUNDLE_ProjA".
		/// </summary>
		public static string GetLocalBundlePrefsKey()
		{
			// Replace removes every "/Assets" in the path, not only the trailing one, and
			// GetFileName then takes the last path segment.
			var dirName = System.IO.Path.GetFileName(Application.dataPath.Replace("/Assets",""));
			return string.Format("LOCAL_BUNDLE_{0}",dirName);
		}

		/// <summary>
		/// Returns the fixed string "Windows" whatever Application.platform reports.
		/// </summary>
		public static string RuntimePlatformName()
		{
			return "Windows";
		}

		/// <summary>
		/// Loads the text asset, deserializes it into a string-keyed dictionary, then assigns each
		/// field in a fixed order. Every key is read with the dictionary indexer, so a missing key
		/// throws KeyNotFoundException. When that happens, fields before the failure already hold
		/// new values and fields after it keep their old ones. Wrong value types throw
		/// InvalidCastException in the same way.
		/// </summary>
		private static void InitConfigSettings(string assetPath)
		{
			// The result is cast with a hard cast, so a non-null object that is not a TextAsset
			// throws here rather than reaching the null check.
			TextAsset textAsset = (TextAsset)ResourceManager.Instance.Load(assetPath, "config");

			if (textAsset == null)
			{
				Logger.error("--- Asset not found : {0}", assetPath);
				return;
			}

			// The "as" cast turns a JSON root that is not an object, such as an array, into null,
			// which is then logged and ends loading with no fields changed.
			Dictionary<string, object> obj = JsonReader.Deserialize(textAsset.text) as Dictionary<string, object>;

			if (obj == null)
			{
				Logger.error("---Config JsonReader.Deserialize Fail");
				return;
			}

			// 유닛 관련
			UnitDefaultRotateSpeed = Utility.ConvertToSingle(obj["UnitDefaultRotateSpeed"]);
			// All floats go through Utility.ConvertToSingle on the raw parsed object, so the JSON
			// may store them in whatever form that helper accepts.
			HeroAutoPlayRotateSpeed = Utility.ConvertToSingle(obj["HeroAutoPlayRotateSpeed"]);
			MonsterRotateSpeed = Utility.ConvertToSingle(obj["MonsterRotateSpeed"]);
			NpcRotateSpeed = Utility.ConvertToSingle(obj["NpcRotateSpeed"]);
			DefaultColliderHeight = Utility.ConvertToSingle(obj["DefaultColliderHeight"]);
			DefaultColliderCenterHeight = Utility.ConvertToSingle(obj["DefaultColliderCenterHeight"]);
			AnimationBlendTime = Utility.ConvertToSingle(obj["AnimationBlendTime"]);
			TitleBGMFadeInTime = Utility.ConvertToSingle(obj["TitleBGMFadeInTime"]);
			// A direct string cast: a JSON null gives a null field, and a number here would throw
			// InvalidCastException.
			TitleBGM = (string)obj["TitleBGM"];

			// 영웅 관련
			HeroRadius = Utility.ConvertToSingle(obj["HeroRadius"]);

			HeroViewRotateSpeed = Utility.ConvertToSingle(obj["HeroViewRotateSpeed"]);
			HeroViewRotateDamping = Utility.ConvertToSingle(obj["HeroViewRotateDamping"]);
			HeroViewRotateMAX = Utility.ConvertToSingle(obj["HeroViewRotateMAX"]);

			HeroSelectRotateSpeed = Utility.ConvertToSingle(obj["HeroSelectRotateSpeed"]);
			HeroSelectRotateDamping = Utility.ConvertToSingle(obj["HeroSelectRotateDamping"]);
			HeroSelectRotateMAX = Utility.ConvertToSingle(obj["HeroSelectRotateMAX"]);

			HeroPortraitShotAniName = (string)obj["HeroPortraitShotAniName"];
			HeroPortraitShotCenterBoneName = (string)obj["HeroPortraitShotCenterBoneName"];

			RideViewRotateMAX = Utility.ConvertToSingle(obj["RideViewRotateMAX"]);
			RideViewRotateSpeed = Utility.ConvertToSingle(obj["RideViewRotateSpeed"]);
			RideViewRotateDamping = Utility.ConvertToSingle(obj["RideViewRotateDamping"]);

			// 제어 관련
			JoypadMaxDist = Utility.ConvertToSingle(obj["JoypadMaxDist"]);

			JumpMoveSpeedRatio = Utility.ConvertToSingle(obj["JumpMoveSpeedRatio"]);
			JumpPower = Utility.ConvertToSingle(obj["JumpPower"]);
			JumpAccelUp = Utility.ConvertToSingle(obj["JumpAccelUp"]);
			JumpAccelDown = Utility.ConvertToSingle(obj["JumpAccelDown"]);
			
			// 카메라 관련
			CameraFarDist = Utility.ConvertToSingle(obj["CameraFarDist"]);
			CameraDistReturnSpeed = Utility.ConvertToSingle(obj["CameraDistReturnSpeed"]);

			CharacterSceneCameraFollowSpeed = Utility.ConvertToSingle(obj["CharacterSceneCameraFollowSpeed"]);
			CharacterSceneCameraInitAngle = Utility.ConvertToSingle(obj["CharacterSceneCameraInitAngle"]);
            CharacterSceneCameraMaxAngle = Utility.ConvertToSingle(obj["CharacterSceneCameraMaxAngle"]);
            CharacterSceneCameraMinAngle = Utility.ConvertToSingle(obj["CharacterSceneCameraMinAngle"]);
            CharacterSceneCameraFov = Utility.ConvertToSingle(obj["CharacterSceneCameraFov"]);
			CharacterCustomizingFaceCameraFov = Utility.ConvertToSingle(obj["CharacterCustomizingFaceCameraFov"]);
            CharacterSceneCameraRotateSpeedX = Utility.ConvertToSingle(obj["CharacterSceneCameraRotateSpeedX"]);
            CharacterSceneCameraRotateSpeedY = Utility.ConvertToSingle(obj["CharacterSceneCameraRotateSpeedY"]);

            FirstCameraCurveRatio = Utility.ConvertToSingle(obj["FirstCameraCurveRatio"]);
            FirstCameraAngleFromHorizon = Utility.ConvertToSingle(obj["FirstCameraAngleFromHorizon"]);
            FirstCameraRotate = Utility.ConvertToSingle(obj["FirstCameraRotate"]);

            FieldCameraFollowSpeed = Utility.ConvertToSingle(obj["FieldCameraFollowSpeed"]);
            FieldCameraInitAngle = Utility.ConvertToSingle(obj["FieldCameraInitAngle"]);
            FieldCameraMaxAngle = Utility.ConvertToSingle(obj["FieldCameraMaxAngle"]);
            FieldCameraMinAngle = Utility.ConvertToSingle(obj["FieldCameraMinAngle"]);
			FieldCameraFov = Utility.ConvertToSingle(obj["FieldCameraFov"]);
			FieldCameraRotateSpeedX = Utility.ConvertToSingle(obj["FieldCameraRotateSpeedX"]);
            FieldCameraRotateSpeedY = Utility.ConvertToSingle(obj["FieldCameraRotateSpeedY"]);

            DungeonCameraFollowSpeed = Utility.ConvertToSingle(obj["DungeonCameraFollowSpeed"]);
            DungeonCameraInitDist = Utility.ConvertToSingle(obj["DungeonCameraInitDist"]);
            DungeonCameraInitAngle = Utility.ConvertToSingle(obj["DungeonCameraInitAngle"]);
            DungeonCameraMaxAngle = Utility.ConvertToSingle(obj["DungeonCameraMaxAngle"]);
            DungeonCameraMinAngle = Utility.ConvertToSingle(obj["DungeonCameraMinAngle"]);
			DungeonCameraMaxSqrDist = Utility.ConvertToSingle(obj["DungeonCameraMaxSqrDist"]);
			DungeonCameraMinSqrDist = Utility.ConvertToSingle(obj["DungeonCameraMinSqrDist"]);
			DungeonCameraFov = Utility.ConvertToSingle(obj["DungeonCameraFov"]);
			DungeonCameraRotateSpeedX = Utility.ConvertToSingle(obj["DungeonCameraRotateSpeedX"]);
			DungeonCameraRotateSpeedY = Utility.ConvertToSingle(obj["DungeonCameraRotateSpeedY"]);
			DungeonCameraMinZoomDistWarrior = Utility.ConvertToSingle(obj["DungeonCameraMinZoomDistWarrior"]);
			DungeonCameraMinZoomDistAssassin = Utility.ConvertToSingle(obj["DungeonCameraMinZoomDistAssassin"]);
			DungeonCameraMinZoomDistMage = Utility.ConvertToSingle(obj["DungeonCameraMinZoomDistMage"]);

			RaidCameraFollowSpeed = Utility.ConvertToSingle(obj["RaidCameraFollowSpeed"]);
            RaidCameraInitDist = Utility.ConvertToSingle(obj["RaidCameraInitDist"]);
            RaidCameraInitAngle = Utility.ConvertToSingle(obj["RaidCameraInitAngle"]);
			RaidCameraFov = Utility.ConvertToSingle(obj["RaidCameraFov"]);

			PVPCameraFollowSpeed = Utility.ConvertToSingle(obj["PVPCameraFollowSpeed"]);
            PVPCameraInitDist = Utility.ConvertToSingle(obj["PVPCameraInitDist"]); 
            PVPCameraInitAngle = Utility.ConvertToSingle(obj["PVPCameraInitAngle"]);
			PVPCameraFov = Utility.ConvertToSingle(obj["PVPCameraFov"]);

            ArtilleryCameraDist = Utility.ConvertToSingle(obj["ArtilleryCameraDist"]);
            ArtilleryCameraFollowSpeed = Utility.ConvertToSingle(obj["ArtilleryCameraFollowSpeed"]); 
            ArtilleryCameraInitAngle = Utility.ConvertToSingle(obj["ArtilleryCameraInitAngle"]);
            ArtilleryCameraFov = Utility.ConvertToSingle(obj["ArtilleryCameraFov"]);
            ArtilleryCameraDragSpeed = Utility.ConvertToSingle(obj["ArtilleryCameraDragSpeed"]);
            ArtilleryFireSkillDelay = Utility.ConvertToSingle(obj["ArtilleryFireSkillDelay"]);

            NpcCameraFollowSpeed = Utility.ConvertToSingle(obj["NpcCameraFollowSpeed"]);
            NpcCameraInitAngle = Utility.ConvertToSingle(obj["NpcCameraInitAngle"]);
			NpcCameraFov = Utility.ConvertToSingle(obj["NpcCameraFov"]);

			ManualCameraFollowSpeed = Utility.ConvertToSingle(obj["ManualCameraFollowSpeed"]);
            ManualCameraInitAngle = Utility.ConvertToSingle(obj["ManualCameraInitAngle"]);
            ManualCameraMaxAngle = Utility.ConvertToSingle(obj["ManualCameraMaxAngle"]);
            ManualCameraMinAngle = Utility.ConvertToSingle(obj["ManualCameraMinAngle"]);
			ManualCameraFov = Utility.ConvertToSingle(obj["ManualCameraFov"]);
			ManualCameraRotateSpeedX = Utility.ConvertToSingle(obj["ManualCameraRotateSpeedX"]);
            ManualCameraRotateSpeedY = Utility.ConvertToSingle(obj["ManualCameraRotateSpeedY"]);

            QuarterViewCameraMaxDist = Utility.ConvertToSingle(obj["QuarterViewCameraMaxDist"]);
            QuarterViewCameraMinDist = Utility.ConvertToSingle(obj["QuarterViewCameraMinDist"]);
            QuarterViewCameraFollowSpeed = Utility.ConvertToSingle(obj["QuarterViewCameraFollowSpeed"]);
            QuarterViewCameraInitAngle = Utility.ConvertToSingle(obj["QuarterViewCameraInitAngle"]);
            QuarterViewCameraMaxAngle = Utility.ConvertToSingle(obj["QuarterViewCameraMaxAngle"]);
            QuarterViewCameraMinAngle = Utility.ConvertToSingle(obj["QuarterViewCameraMinAngle"]);
			QuarterViewCameraFov = Utility.ConvertToSingle(obj["QuarterViewCameraFov"]);
			QuarterViewCameraRotateSpeedX = Utility.ConvertToSingle(obj["QuarterViewCameraRotateSpeedX"]);
            QuarterViewCameraRotateSpeedY = Utility.ConvertToSingle(obj["QuarterViewCameraRotateSpeedY"]);

            CameraZoomSpeed = Utility.ConvertToSingle(obj["CameraZoomSpeed"]);
			PinchToZoomFactor = Utility.ConvertToSingle(obj["PinchToZoomFactor"]);
            CameraCombatRotateSpeed = Utility.ConvertToSingle(obj["CameraCombatRotateSpeed"]);
            CameraMoveRotateSpeed = Utility.ConvertToSingle(obj["CameraMoveRotateSpeed"]);
            CameraHorizonReturnSpeed = Utility.ConvertToSingle(obj["CameraHorizonReturnSpeed"]);
            CameraMoveRotateMinAngle = Utility.ConvertToSingle(obj["CameraMoveRotateMinAngle"]);
            CameraMoveRotateMaxAngle = Utility.ConvertToSingle(obj["CameraMoveRotateMaxAngle"]);
			
			// 타겟 설정 관련
			TargetSearchDist = Utility.ConvertToSingle(obj["TargetSearchDist"]);
			TargetSearchDist_NoTarget = Utility.ConvertToSingle(obj["TargetSearchDist_NoTarget"]);
			TargetSearchDist_Y = Utility.ConvertToSingle(obj["TargetSearchDist_Y"]);
			TargetKeepDist = Utility.ConvertToSingle(obj["TargetKeepDist"]);
			PinnedTargetKeepDist = Utility.ConvertToSingle(obj["PinnedTargetKeepDist"]);
			TargetHeroTouchDist = Utility.ConvertToSingle(obj["TargetHeroTouchDist"]);

			DashToTargetCheckDist = Utility.ConvertToSingle(obj["DashToTargetCheckDist"]);

			// 속도 관련
			DashSpeed = Utility.ConvertToSingle(obj["DashSpeed"]);
			SpecialMoveSpeed = Utility.ConvertToSingle(obj["SpecialMoveSpeed"]);
			SpecialMoveDist = Utility.ConvertToSingle(obj["SpecialMoveDist"]);
			SpecialMoveCooltime = Utility.ConvertToSingle(obj["SpecialMoveCooltime"]);
			SpecialMoveTeleportDelay = Utility.ConvertToSingle(obj["SpecialMoveTeleportDelay"]);

			CancelMoveToTargetCheckAngle = Utility.ConvertToSingle(obj["CancelMoveToTargetCheckAngle"]);

			SkillChargeGaugeFillSpeed = Utility.ConvertToSingle(obj["SkillChargeGaugeFillSpeed"]);

			DashAttackDist = Utility.ConvertToSingle(obj["DashAttackDist"]);

			RideCoolTime = Utility.ConvertToSingle(obj["RideCoolTime"]);

			RVR_MatchingConfirmWaitTime = Utility.ConvertToSingle(obj["RVR_MatchingConfirmWaitTime"]);
			// Integers go through Convert.ToInt32; if the parsed value is a floating-point number,
			// Convert rounds it to the nearest integer, with ties to even, instead of truncating.
			RVR_WinConditionScore = System.Convert.ToInt32(obj["RVR_WinConditionScore"]);

			BattleStanceTime = Utility.ConvertToSingle(obj["BattleStanceTime"]);
			NormalAttackFinishingTime = Utility.ConvertToSingle(obj["NormalAttackFinishingTime"]);
			SpecialIdleCheckTime = Utility.ConvertToSingle(obj["SpecialIdleCheckTime"]);
			SpecialIdlePercent = Utility.ConvertToSingle(obj["SpecialIdlePercent"]);
			// The (string[]) cast needs the deserializer to have produced a string array for this
			// key; an array of any other element type throws.
			SpecialIdleAniNames = new List<string>(((string[])obj["SpecialIdleAniNames"]));
			SpecialRideIdleAniNames = (string)obj["SpecialRideIdleAniNames"];
			CorpseDisappearTime = Utility.ConvertToSingle(obj["CorpseDisappearTime"]);
			CorpseDissolveTime = Utility.ConvertToSingle(obj["CorpseDissolveTime"]);
			HitBrightingValue = Utility.ConvertToSingle(obj["HitBrightingValue"]);
			HitBrightingTime = Utility.ConvertToSingle(obj["HitBrightingTime"]);

			NpcSearchRepeatTime = Utility.ConvertToSingle(obj["NpcSearchRepeatTime"]);
			GimmickSearchRepeatTime = Utility.ConvertToSingle(obj["GimmickSearchRepeatTime"]);
			GimmickQuestResearchTime = Utility.ConvertToSingle(obj["GimmickQuestResearchTime"]);
			GimmickRVRResearchTime = Utility.ConvertToSingle(obj["GimmickRVRResearchTime"]);

			BoneHitEffectTime_VeryLow = Utility.ConvertToSingle(obj["BoneHitEffectTime_VeryLow"]);
			BoneHitEffectPower_VeryLow = Utility.ConvertToSingle(obj["BoneHitEffectPower_VeryLow"]);
			BoneHitEffectTime_Low = Utility.ConvertToSingle(obj["BoneHitEffectTime_Low"]);
			BoneHitEffectPower_Low = Utility.ConvertToSingle(obj["BoneHitEffectPower_Low"]);
			BoneHitEffectTime_Middle = Utility.ConvertToSingle(obj["BoneHitEffectTime_Middle"]);
			BoneHitEffectPower_Middle = Utility.ConvertToSingle(obj["BoneHitEffectPower_Middle"]);
			BoneHitEffectTime_High = Utility.ConvertToSingle(obj["BoneHitEffectTime_High"]);
			BoneHitEffectPower_High = Utility.ConvertToSingle(obj["BoneHitEffectPower_High"]);

			CameraLookupDist = Utility.ConvertToSingle(obj["CameraLookupDist"]);
			CameraLookupUpperBoneAngle = Utility.ConvertToSingle(obj["CameraLookupUpperBoneAngle"]);
			CameraLookupSpeed = Utility.ConvertToSingle(obj["CameraLookupSpeed"]);
			CameraLookupUnderBoneAngleRatio = Utility.ConvertToSingle(obj["CameraLookupUnderBoneAngleRatio"]);

			AutoBattle_SearchDist_Y = Utility.ConvertToSingle(obj["AutoBattle_SearchDist_Y"]);
			AutoBattle_SearchDist = Utility.ConvertToSingle(obj["AutoBattle_SearchDist"]);
			
			// 아이템 관련
			Max_Item_Active_Grade = System.Convert.ToInt32(obj["Max_Item_Active_Grade"]);
			TxtGradeColors = new List<string>(((string[])obj["TxtGradeColors"]));
			TxtGradeColorsForCard = new List<string>(((string[])obj["TxtGradeColorsForCard"]));
			SetItemStatActiveColor = (string)obj["SetItemStatActiveColor"];
			SetItemStatInactiveColor = (string)obj["SetItemStatInactiveColor"];

			WeaponGradeStone_Max = System.Convert.ToInt32(obj["WeaponGradeStone_Max"]);
			ArmorGradeStone_Max = System.Convert.ToInt32(obj["ArmorGradeStone_Max"]);
			AccessoryGradeStone_Max = System.Convert.ToInt32(obj["AccessoryGradeStone_Max"]);
			Item_Grade_Max = System.Convert.ToInt32(obj["Item_Grade_Max"]);

			// 말풍선 관련
			TalkBoxBubbleDuration = Utility.ConvertToSingle(obj["TalkBoxBubbleDuration"]);
			TalkBoxQuestDuration = Utility.ConvertToSingle(obj["TalkBoxQuestDuration"]);
			TalkBoxMiniPortraitDuration = Utility.ConvertToSingle(obj["TalkBoxMiniPortraitDuration"]);
			TalkBoxPortraitDuration = Utility.ConvertToSingle(obj["TalkBoxPortraitDuration"]);
			TalkBoxModelDuration = Utility.ConvertToSingle(obj["TalkBoxModelDuration"]);
			
			// 모델들이 작게 잡혀서 임시 변수들 삽임
			TalkWarHeight = System.Convert.ToInt32(obj["TalkWarHeight"]);
			TalkAssHeight = System.Convert.ToInt32(obj["TalkAssHeight"]);
			TalkMagHeight = System.Convert.ToInt32(obj["TalkMagHeight"]);
			TalkGunHeight = System.Convert.ToInt32(obj["TalkGunHeight"]);
			TalkWarFOV = System.Convert.ToInt32(obj["TalkWarFOV"]);
			TalkAssFOV = System.Convert.ToInt32(obj["TalkAssFOV"]);
			TalkMagFOV = System.Convert.ToInt32(obj["TalkMagFOV"]);
			TalkGunFOV = System.Convert.ToInt32(obj["TalkGunFOV"]);

			// 가방 모델 표시용
			BagHeroFov_Warrior = Utility.ConvertToSingle(obj["BagHeroFov_Warrior"]);
			// Each vector key must hold at least three strings, or ConvertToVector3 throws
			// IndexOutOfRangeException partway through loading.
			BagHeroPos_Warrior = ConvertToVector3((string[])obj["BagHeroPos_Warrior"]);
			BagHeroRot_Warrior = ConvertToVector3((string[])obj["BagHeroRot_Warrior"]);
			BagHeroFov_Assassin = Utility.ConvertToSingle(obj["BagHeroFov_Assassin"]);
			BagHeroPos_Assassin = ConvertToVector3((string[])obj["BagHeroPos_Assassin"]);
			BagHeroRot_Assassin = ConvertToVector3((string[])obj["BagHeroRot_Assassin"]);
			BagHeroFov_Mage = Utility.ConvertToSingle(obj["BagHeroFov_Mage"]);
			BagHeroPos_Mage = ConvertToVector3((string[])obj["BagHeroPos_Mage"]);
			BagHeroRot_Mage = ConvertToVector3((string[])obj["BagHeroRot_Mage"]);
			BagHeroFov_Gunslinger = Utility.ConvertToSingle(obj["BagHeroFov_Gunslinger"]);
			BagHeroPos_Gunslinger = ConvertToVector3((string[])obj["BagHeroPos_Gunslinger"]);
			BagHeroRot_Gunslinger = ConvertToVector3((string[])obj["BagHeroRot_Gunslinger"]);

			// 데스매치 모드 게임 복귀 시 포지셔닝
			DeathMatchHeroFov_Warrior = Utility.ConvertToSingle(obj["DeathMatchHeroFov_Warrior"]);
			DeathMatchHeroPos_Warrior = ConvertToVector3((string[])obj["DeathMatchHeroPos_Warrior"]);
			DeathMatchHeroRot_Warrior = ConvertToVector3((string[])obj["DeathMatchHeroRot_Warrior"]);
			DeathMatchHeroFov_Assassin = Utility.ConvertToSingle(obj["DeathMatchHeroFov_Assassin"]);
			DeathMatchHeroPos_Assassin = ConvertToVector3((string[])obj["DeathMatchHeroPos_Assassin"]);
			DeathMatchHeroRot_Assassin = ConvertToVector3((string[])obj["DeathMatchHeroRot_Assassin"]);
			DeathMatchHeroFov_Mage = Utility.ConvertToSingle(obj["DeathMatchHeroFov_Mage"]);
			DeathMatchHeroPos_Mage = ConvertToVector3((string[])obj["DeathMatchHeroPos_Mage"]);
			DeathMatchHeroRot_Mage = ConvertToVector3((string[])obj["DeathMatchHeroRot_Mage"]);
			DeathMatchHeroFov_Gunslinger = Utility.ConvertToSingle(obj["DeathMatchHeroFov_Gunslinger"]);
			DeathMatchHeroPos_Gunslinger = ConvertToVector3((string[])obj["DeathMatchHeroPos_Gunslinger"]);
			DeathMatchHeroRot_Gunslinger = ConvertToVector3((string[])obj["DeathMatchHeroRot_Gunslinger"]);


			// UI 관련
			UnitTagMaxDistance = Utility.ConvertToSingle(obj["UnitTagMaxDistance"]);
			UnitTagThreshold = Utility.ConvertToSingle(obj["UnitTagThreshold"]);
			UnitTagScreenOffsetRatio = Utility.ConvertToSingle(obj["UnitTagScreenOffsetRatio"]);

			ChatBubbleScale_Min = Utility.ConvertToSingle(obj["ChatBubbleScale_Min"]);
			ChatBubbleScale_Max = Utility.ConvertToSingle(obj["ChatBubbleScale_Max"]);
			ChatBubbleVisibleDist = Utility.ConvertToSingle(obj["ChatBubbleVisibleDist"]);

			NameTagMinAlpha = Utility.ConvertToSingle(obj["NameTagMinAlpha"]);
            NameTagAlphaChangeSpeed = Utility.ConvertToSingle(obj["NameTagAlphaChangeSpeed"]);
			NameTagMinScale = Utility.ConvertToSingle(obj["NameTagMinScale"]);
            NameTagScaleChangeSpeed = Utility.ConvertToSingle(obj["NameTagScaleChangeSpeed"]);
            NameTagMaxDistance = Utility.ConvertToSingle(obj["NameTagMaxDistance"]);
            NameTagThreshold = Utility.ConvertToSingle(obj["NameTagThreshold"]);
            // The signed-byte conversion throws OverflowException for values outside -128..127,
            // which would stop the load at this field.
            NameTagTextGridHeight = System.Convert.ToSByte(obj["NameTagTextGridHeight"]);


			SimpleTargetBarOffset = Utility.ConvertToSingle(obj["SimpleTargetBarOffset"]);
			DamageFlotterOffset = Utility.ConvertToSingle(obj["DamageFlotterOffset"]);

			// 채팅 관련
			ChatTypeColors = new List<string>(((string[])obj["ChatTypeColors"]));
			// Convert.ToString returns an empty string for null, unlike the direct string casts
			// used for other color fields.
			ChatNameColor = System.Convert.ToString(obj["ChatNameColor"]);
			ChatTimeColor = System.Convert.ToString(obj["ChatTimeColor"]);
			MiniChatMyNameColor = System.Convert.ToString(obj["MiniChatMyNameColor"]);
			MiniChatOtherNameColor = System.Convert.ToString(obj["MiniChatOtherNameColor"]);

			// 시스템 메시지 관련
			SystemMessagePadeInFactor = Utility.ConvertToSingle(obj["SystemMessagePadeInFactor"]);
			SystemMessagePadeOutFactor = Utility.ConvertToSingle(obj["SystemMessagePadeOutFactor"]);
			SystemMessageRemainTime = Utility.ConvertToSingle(obj["SystemMessageRemainTime"]);
			SystemMessageRemainTime_FromServer = Utility.ConvertToSingle(obj["SystemMessageRemainTime_FromServer"]);

			// DropObj
			DropObjMaintainTime = Utility.ConvertToSingle(obj["DropObjMaintainTime"]);
			DropObjFlareFXTime = Utility.ConvertToSingle(obj["DropObjFlareFXTime"]);
			DropObjGoldWaitTime = Utility.ConvertToSingle(obj["DropObjGoldWaitTime"]);
			DropObjDropRadiusZX = Utility.ConvertToSingle(obj["DropObjDropRadiusZX"]);
			DropObjDropHeightMin = Utility.ConvertToSingle(obj["DropObjDropHeightMin"]);
			DropObjDropHeightMax = Utility.ConvertToSingle(obj["DropObjDropHeightMax"]);
			DropObjControlPointRatio = Utility.ConvertToSingle(obj["DropObjControlPointRatio"]);
			DropObjStartOffsetXZ = Utility.ConvertToSingle(obj["DropObjStartOffsetXZ"]);
			DropObjStartOffsetYMin = Utility.ConvertToSingle(obj["DropObjStartOffsetYMin"]);
			DropObjStartOffsetYMax = Utility.ConvertToSingle(obj["DropObjStartOffsetYMax"]);
			DropObjEndOffsetYMin = Utility.ConvertToSingle(obj["DropObjEndOffsetYMin"]);
			DropObjEndOffsetYMax = Utility.ConvertToSingle(obj["DropObjEndOffsetYMax"]);
			DropObjGoldOffsetZX = Utility.ConvertToSingle(obj["DropObjGoldOffsetZX"]);
			// Goes through the same signed-byte conversion as NameTagTextGridHeight, so the JSON
			// value must stay in -128..127.
			DropObjGoldOffsetY = System.Convert.ToSByte(obj["DropObjGoldOffsetY"]);
			DropObjMinGoldNumber = System.Convert.ToInt32(obj["DropObjMinGoldNumber"]);
			DropObjMaxGoldNumber = System.Convert.ToInt32(obj["DropObjMaxGoldNumber"]);

			DropObjDistanceFactorByCoinBounce = Utility.ConvertToSingle(obj["DropObjDistanceFactorByCoinBounce"]);
			DropObjHeightFactorByCoinBounce = Utility.ConvertToSingle(obj["DropObjHeightFactorByCoinBounce"]);
			DropObjSpeedFactorByCoinBounce = Utility.ConvertToSingle(obj["DropObjSpeedFactorByCoinBounce"]);
			DropObjCoinRotateSpeedMin = Utility.ConvertToSingle(obj["DropObjCoinRotateSpeedMin"]);
			DropObjCoinRotateSpeedMax = Utility.ConvertToSingle(obj["DropObjCoinRotateSpeedMax"]);
			DropObjCoinWaitRandomAngle = Utility.ConvertToSingle(obj["DropObjCoinWaitRandomAngle"]);
			DropObjRotSpeedFactorByCoinBounce = Utility.ConvertToSingle(obj["DropObjRotSpeedFactorByCoinBounce"]);

			DropObjHeightFactorByItemBounce = Utility.ConvertToSingle(obj["DropObjHeightFactorByItemBounce"]);
			DropObjSpeedFactorByItemBounce = Utility.ConvertToSingle(obj["DropObjSpeedFactorByItemBounce"]);
			DropObjItemDecreaseScaleSpeed = Utility.ConvertToSingle(obj["DropObjItemDecreaseScaleSpeed"]);

			DropObjGoldOffsetZXByBounce = Utility.ConvertToSingle(obj["DropObjGoldOffsetZXByBounce"]);
			DropObjGoldRepeatInterval = Utility.ConvertToSingle(obj["DropObjGoldRepeatInterval"]);
			
			ItemAutoEquipAndUseDurationTime = Utility.ConvertToSingle(obj["ItemAutoEquipAndUseDurationTime"]);

			AutoUsePotionDefault = System.Convert.ToInt32(obj["AutoUsePotionDefault"]);
			AutoUsePotionRatio_Max = System.Convert.ToInt32(obj["AutoUsePotionRatio_Max"]);
			AutoUsePotionRatio_Min = System.Convert.ToInt32(obj["AutoUsePotionRatio_Min"]);
			AutoUsePotionRatio = System.Convert.ToInt32(obj["AutoUsePotionRatio"]);

			PVPCameraCheckIntervalTime = Utility.ConvertToSingle(obj["PVPCameraCheckIntervalTime"]);
			PVPCameraMinAngleFromHorizon = Utility.ConvertToSingle(obj["PVPCameraMinAngleFromHorizon"]);
			PVPCameraMaxAngleFromHorizon = Utility.ConvertToSingle(obj["PVPCameraMaxAngleFromHorizon"]);
			PVPCameraMaxDist = Utility.ConvertToSingle(obj["PVPCameraMaxDist"]);
			PVPCameraMinMoveSpeed = Utility.ConvertToSingle(obj["PVPCameraMinMoveSpeed"]);
			PVPCameraMaxMoveSpeed = Utility.ConvertToSingle(obj["PVPCameraMaxMoveSpeed"]);
			PVPCameraMinHeight = Utility.ConvertToSingle(obj["PVPCameraMinHeight"]);
			PVPCameraMaxHeight = Utility.ConvertToSingle(obj["PVPCameraMaxHeight"]);
			PVPCameraMinRotateSpeed = Utility.ConvertToSingle(obj["PVPCameraMinRotateSpeed"]);
			PVPCameraMaxRotateSpeed = Utility.ConvertToSingle(obj["PVPCameraMaxRotateSpeed"]);
			PVPCameraMaxRotateAngle = Utility.ConvertToSingle(obj["PVPCameraMaxRotateAngle"]);
			PVPCameraHorizonRotateSpeed = Utility.ConvertToSingle(obj["PVPCameraHorizonRotateSpeed"]);

			DungeonResult_CameraDist_W = Utility.ConvertToSingle(obj["DungeonResult_CameraDist_W"]);
			DungeonResult_CameraRotX_W = Utility.ConvertToSingle(obj["DungeonResult_CameraRotX_W"]);
			DungeonResult_CameraDist_A = Utility.ConvertToSingle(obj["DungeonResult_CameraDist_A"]);
			DungeonResult_CameraRotX_A = Utility.ConvertToSingle(obj["DungeonResult_CameraRotX_A"]);
			DungeonResult_CameraDist_M = Utility.ConvertToSingle(obj["DungeonResult_CameraDist_M"]);
			DungeonResult_CameraRotX_M = Utility.ConvertToSingle(obj["DungeonResult_CameraRotX_M"]);
			DungeonResult_CameraDist_G = Utility.ConvertToSingle(obj["DungeonResult_CameraDist_G"]);
			DungeonResult_CameraRotX_G = Utility.ConvertToSingle(obj["DungeonResult_CameraRotX_G"]);
			DungeonResult_CameraFieldOfView = Utility.ConvertToSingle(obj["DungeonResult_CameraFieldOfView"]);
			DungeonResult_CameraRotate_Y = Utility.ConvertToSingle(obj["DungeonResult_CameraRotate_Y"]);
			
			AttendResetTime = System.Convert.ToInt32(obj["AttendResetTime"]);

			EliteDungeonJoinAskTime = Utility.ConvertToSingle(obj["EliteDungeonJoinAskTime"]);

			RideViewCameraFOV = Utility.ConvertToSingle(obj["RideViewCameraFOV"]);
			RideViewCameraOffset = ConvertToVector3((string[])obj["RideViewCameraOffset"]);
			RideViewCameraFar = Utility.ConvertToSingle(obj["RideViewCameraFar"]);

			FairyViewCameraFOV = Utility.ConvertToSingle(obj["FairyViewCameraFOV"]);
			FairyViewCameraOffset = ConvertToVector3((string[])obj["FairyViewCameraOffset"]);
			FairyViewCameraFar = Utility.ConvertToSingle(obj["FairyViewCameraFar"]);

			FairyLeftOffset_Warrior = Utility.ConvertToSingle(obj["FairyLeftOffset_Warrior"]);
			FairyHeightOffset_Normal_Warrior = Utility.ConvertToSingle(obj["FairyHeightOffset_Normal_Warrior"]);
			FairyHeightOffset_Ride_Warrior = Utility.ConvertToSingle(obj["FairyHeightOffset_Ride_Warrior"]);

			FairyLeftOffset_Assassin = Utility.ConvertToSingle(obj["FairyLeftOffset_Assassin"]);
			FairyHeightOffset_Normal_Assassin = Utility.ConvertToSingle(obj["FairyHeightOffset_Normal_Assassin"]);
			FairyHeightOffset_Ride_Assassin = Utility.ConvertToSingle(obj["FairyHeightOffset_Ride_Assassin"]);

			FairyLeftOffset_Mage = Utility.ConvertToSingle(obj["FairyLeftOffset_Mage"]);
			FairyHeightOffset_Normal_Mage = Utility.ConvertToSingle(obj["FairyHeightOffset_Normal_Mage"]);
			FairyHeightOffset_Ride_Mage = Utility.ConvertToSingle(obj["FairyHeightOffset_Ride_Mage"]);

			FairyLeftOffset_Gunslinger = Utility.ConvertToSingle(obj["FairyLeftOffset_Gunslinger"]);
			FairyHeightOffset_Normal_Gunslinger = Utility.ConvertToSingle(obj["FairyHeightOffset_Normal_Gunslinger"]);
			FairyHeightOffset_Ride_Gunslinger = Utility.ConvertToSingle(obj["FairyHeightOffset_Ride_Gunslinger"]);

			ActiveToggleEquipFairyTime = Utility.ConvertToSingle(obj["ActiveToggleEquipFairyTime"]);
			ActiveToggleEquipRideTime = Utility.ConvertToSingle(obj["ActiveToggleEquipRideTime"]);
			ActiveToggleDisplayRideTime = Utility.ConvertToSingle(obj["ActiveToggleDisplayRideTime"]);

			TestSkillIDs_Warrior = System.Convert.ToString(obj["TestSkillIDs_Warrior"]);
			TestSkillIDs_Assassin = System.Convert.ToString(obj["TestSkillIDs_Assassin"]);
			TestSkillIDs_Mage = System.Convert.ToString(obj["TestSkillIDs_Mage"]);
			TestSkillIDs_Gunslinger = System.Convert.ToString(obj["TestSkillIDs_Gunslinger"]);

			PassiveFXTime = Utility.ConvertToSingle(obj["PassiveFXTime"]);
			PassiveDelay = Utility.ConvertToSingle(obj["PassiveDelay"]);

			SkillSwapPositionTime = Utility.ConvertToSingle(obj["SkillSwapPositionTime"]);
			SkillSwapAlphaTime = Utility.ConvertToSingle(obj["SkillSwapAlphaTime"]);

			HeroRenderCheckDelay = Utility.ConvertToSingle(obj["HeroRenderCheckDelay"]);
			HeroMaxLoadingTicketCount = System.Convert.ToInt32(obj["HeroMaxLoadingTicketCount"]);
			HeroLoadingTicketCreateTime = Utility.ConvertToSingle(obj["HeroLoadingTicketCreateTime"]);

			FxHelperPreloadCount = System.Convert.ToInt32(obj["FxHelperPreloadCount"]);
			FxHelperMaxPreloadCount = System.Convert.ToInt32(obj["FxHelperMaxPreloadCount"]);
			FxHelperCountCheckTime = Utility.ConvertToSingle(obj["FxHelperCountCheckTime"]);

			SoundHelperPreloadCount = System.Convert.ToInt32(obj["SoundHelperPreloadCount"]);
			SoundHelperMaxPreloadCount = System.Convert.ToInt32(obj["SoundHelperMaxPreloadCount"]);
			SoundHelperCountCheckTime = Utility.ConvertToSingle(obj["SoundHelperCountCheckTime"]);
			// Loaded here among the helper counts even though its field is declared with the
			// quarter-view camera values; placement does not matter to the result.
			SubHeroInitialRange = Utility.ConvertToSingle(obj["SubHeroInitialRange"]);

			/// 아이템 슬롯 UI에서 표시 아이템 갯수.
			ItemSlotDisplayMaxCount = System.Convert.ToInt32(obj["ItemSlotDisplayMaxCount"]);

			/// 동영상 재생시 자막을 적용하지 못하는 경우 적용되는 기본 지원 자막 언어
			MovieSubTitleDefaultPostfix = System.Convert.ToString(obj["MovieSubTitleDefaultPostfix"]);
			// A fresh list is made on each load, so entries from an earlier load do not pile up.
			MovieSubTitleCountryType = new List<PParam3.PParamData_One.LanguageType>();
			List<string> _movieSubTitleCountryTypeList = new List<string>( (string[])obj["MovieSubTitleCountryType"] );
			for(int _index = 0; _index < _movieSubTitleCountryTypeList.Count; _index++)
			{
				// The start value is only a placeholder for the ref argument; it is added only
				// when tryStringToEnum reports success, so unknown names are silently dropped.
				PParam3.PParamData_One.LanguageType _eType = PParam3.PParamData_One.LanguageType.LT_Korean;
				if(Utility.tryStringToEnum<PParam3.PParamData_One.LanguageType>(_movieSubTitleCountryTypeList[_index], ref _eType))
				{
					MovieSubTitleCountryType.Add(_eType);
				}
			}
			// Copied without filtering, so it keeps every JSON entry even when the parallel
			// country-type list has lost some.
			MovieSubTitleCountryPostfix = new List<string>((string[])obj["MovieSubTitleCountryPostfix"]);

			// 아이폰 X 노치 지원 기기 리스트
			IphoneNotchDevices = new List<string>((string[])obj["IphoneNotchDevices"]);

			// fade out/in
			OptionResolutionFadeOut = Utility.ConvertToSingle(obj["OptionResolutionFadeOut"]);
			OptionResolutionFadeIn = Utility.ConvertToSingle(obj["OptionResolutionFadeIn"]);
			EscapeFadeOut = Utility.ConvertToSingle(obj["EscapeFadeOut"]);
			EscapeFadeIn = Utility.ConvertToSingle(obj["EscapeFadeIn"]);

			// MemObserverMsg 출력용 설정용
			MemObserverWarningSizeKB = System.Convert.ToInt32(obj["MemObserverWarningSizeKB"]);
			MemObserverDeltaSizeKB_ForGC = System.Convert.ToInt32(obj["MemObserverDeltaSizeKB_ForGC"]);
			MemObserverIntervalCheckTime = Utility.ConvertToSingle(obj["MemObserverIntervalCheckTime"]);

			WingEther_Enchant_InitTime_Sec = Utility.ConvertToSingle(obj["WingEther_Enchant_InitTime_Sec"]);
			WingEther_Enchant_IntervalTime_Sec = Utility.ConvertToSingle(obj["WingEther_Enchant_IntervalTime_Sec"]);
			WingEther_Enchant_DecreaseRatio = Utility.ConvertToSingle(obj["WingEther_Enchant_DecreaseRatio"]);
			WingEther_Enchant_LimitTime_Sec = Utility.ConvertToSingle(obj["WingEther_Enchant_LimitTime_Sec"]);
			WingEther_Enchant_Amount_Percent = Utility.ConvertToSingle(obj["WingEther_Enchant_Amount_Percent"]);

			// 일반 알람 팝업 on/off 설정용
			AcquireAlarmPopup_RemainTime = Utility.ConvertToSingle(obj["AcquireAlarmPopup_RemainTime"]);
			AcquireAlarmPopup_SkipTime = Utility.ConvertToSingle(obj["AcquireAlarmPopup_SkipTime"]);

			// 길드장 연출 팝업 설정용
			LeaderMessagePopup_RemainTime = Utility.ConvertToSingle(obj["LeaderMessagePopup_RemainTime"]);

			// RTT LookAt 카메라 설정
			RTTCameraMoveBound = ConvertToVector2((string[])obj["RTTCameraMoveBound"]);
			RTTCameraFOVBound = ConvertToVector2((string[])obj["RTTCameraFOVBound"]);
			RTTCameraZoomSpeed = Utility.ConvertToSingle(obj["RTTCameraZoomSpeed"]);
			RTTCameraMoveSpeed = Utility.ConvertToSingle(obj["RTTCameraMoveSpeed"]);

			// 킬로그 설정
			KillLog_AppearDuration = Utility.ConvertToSingle(obj["KillLog_AppearDuration"]);
			KillLog_DisappearDuration = Utility.ConvertToSingle(obj["KillLog_DisappearDuration"]);
			KillLog_Lifetime = Utility.ConvertToSingle(obj["KillLog_Lifetime"]);

			PortalQuestPopup_RemainTime = Utility.ConvertToSingle(obj["PortalQuestPopup_RemainTime"]);
			PortalQuestPopup_FadeInTime = Utility.ConvertToSingle(obj["PortalQuestPopup_FadeInTime"]);
			PortalQuestPopup_FadeOutTime = Utility.ConvertToSingle(obj["PortalQuestPopup_FadeOutTime"]);
			
			// 클라이언트 연결/재연결 관련
			MaxReconnectionTryCount = System.Convert.ToInt32(obj["MaxReconnectionTryCount"]);
			NextReconnectionTryTime = Utility.ConvertToSingle(obj["NextReconnectionTryTime"]);
			
			CharacterCustomizingOffsetYSpeed = Utility.ConvertToSingle(obj["CharacterCustomizingOffsetYSpeed"]);
			CharacterCustomizingDistanceSpeed = Utility.ConvertToSingle(obj["CharacterCustomizingDistanceSpeed"]);
			CharacterCustomizingFOVSpeed = Utility.ConvertToSingle(obj["CharacterCustomizingFOVSpeed"]);
			CharacterCustomizingModeChangeTime = Utility.ConvertToSingle(obj["CharacterCustomizingModeChangeTime"]);

			ArenaCrownMessageDuration = Utility.ConvertToSingle(obj["ArenaCrownMessageDuration"]);
			CounterAttackMaxDist = Utility.ConvertToSingle(obj["CounterAttackMaxDist"]);
			LeaderOrder_MinimapDuration = Utility.ConvertToSingle(obj["LeaderOrder_MinimapDuration"]);
			LeaderOrder_CoolTime = Utility.ConvertToSingle(obj["LeaderOrder_CoolTime"]);

			// 자동 이동
			AutoPlay_ReachDistance = Utility.ConvertToSingle(obj["AutoPlay_ReachDistance"]);
			AutoPlayDelayMinTime = Utility.ConvertToSingle(obj["AutoPlayDelayMinTime"]);
			AutoPlayDelayMaxTime = Utility.ConvertToSingle(obj["AutoPlayDelayMaxTime"]);
			AutoPlayBattleRestartTime = Utility.ConvertToSingle(obj["AutoPlayBattleRestartTime"]);
			AutoPlayAutoCountTime = Utility.ConvertToSingle(obj["AutoPlayAutoCountTime"]);

			ServerSeamlesslyStateMaxRate = Utility.ConvertToSingle(obj["ServerSeamlesslyStateMaxRate"]);
			ServerNormalStateMaxRate = Utility.ConvertToSingle(obj["ServerNormalStateMaxRate"]);
			ServerCongestionStateMaxRate = Utility.ConvertToSingle(obj["ServerCongestionStateMaxRate"]);

			// 카메라 FOV 값 회복 속도		
			CameraFovRecoverySpeed = System.Convert.ToSByte(obj["CameraFovRecoverySpeed"]);

			// 슬롯 터치 입력 대기 시간
			SlotPressTime_WareHouse = Utility.ConvertToSingle(obj["SlotPressTime_WareHouse"]);
			SlotPressTime_QuickSlot = Utility.ConvertToSingle(obj["SlotPressTime_QuickSlot"]);
			LongPress_Interval = Utility.ConvertToSingle(obj["LongPress_Interval"]);

			// Board - iPhone X Notch
			IPhoneX_Notch_Height = Utility.ConvertToSingle(obj["IPhoneX_Notch_Height"]);

			// 포션 소모시 경고 알림 표시 주기
			PotionSpendAlarmCount = System.Convert.ToInt32(obj["PotionSpendAlarmCount"]);
			BMContentItemAquireUpdateTime = Utility.ConvertToSingle(obj["BMContentItemAquireUpdateTime"]);

			WinBagViewOptionBtnDelayTime = Utility.ConvertToSingle(obj["WinBagViewOptionBtnDelayTime"]);

			// The null guard makes the ping table load once per run; without it, a second load
			// would call Add with keys already present and throw ArgumentException.
			if (GamePing_Rates == null)
			{
				GamePing_Rates = new Dictionary<string, int[]>();
				// The nested value must be a JSON object; all four keys must be present in it, or
				// the indexer inside _SetGamePingRates throws.
				Dictionary<string, object> pingArray = (Dictionary<string, object>)obj["GamePing_Rates"];
				_SetGamePingRates("Great", pingArray);
				_SetGamePingRates("Good", pingArray);
				_SetGamePingRates("Normal", pingArray);
				_SetGamePingRates("Bad", pingArray);
			}

			// 지면 터치 재입력 방지 딜레이
			GroundTouchReuseDelayTime = Utility.ConvertToSingle(obj["GroundTouchReuseDelayTime"]);

			// 이벤트 미션 탭 색
			EventMissionTabColorOpen = (string)obj["EventMissionTabColorOpen"];
			EventMissionTabColorComplete = (string)obj["EventMissionTabColorComplete"];
			EventMissionTabColorClose = (string)obj["EventMissionTabColorClose"];

			QuestChapterUI_OpenDuration = Utility.ConvertToSingle(obj["QuestChapterUI_OpenDuration"]);

			// 지역 매칭 재전송 시간.
			MatchingRefreshTimeSec = Utility.ConvertToSingle(obj["MatchingRefreshTimeSec"]);

			// 데스매치 매칭 제한시간
			DeathmatchMatchingLimitTimeSec = Utility.ConvertToSingle(obj["DeathmatchMatchingLimitTimeSec"]);

			// 절전 모드 시작 시간
			List<string> _startTimeArray = new List<string>((string[])obj["PowerSaveModeStartTimes"]);
			PowerSaveModeStartTimes = new int[_startTimeArray.Count];
			for( int i = 0; i < _startTimeArray.Count; i++ )
			{
				PowerSaveModeStartTimes[i] = System.Convert.ToInt32(_startTimeArray[i]);
			}

			// 획득 팝업 지연
			ShowAcquiredDelay = System.Convert.ToInt32(obj["ShowAcquiredDelay"]);

			// 절전 모드 조절율
			PowerSaveBrightness = Utility.ConvertToSingle(obj["PowerSaveBrightness"]);
			PowerSaveSplitRatio = Utility.ConvertToSingle(obj["PowerSaveSplitRatio"]);

			DisplayBuffCount = System.Convert.ToInt32(obj["DisplayBuffCount"]);
			TargetBuffCount = System.Convert.ToInt32(obj["TargetBuffCount"]);

			RideBadgeLevel = System.Convert.ToInt32(obj["RideBadgeLevel"]);
			FairyBadgeLevel = System.Convert.ToInt32(obj["FairyBadgeLevel"]);
			CostumeBadgeLevel = System.Convert.ToInt32(obj["CostumeBadgeLevel"]);

			// bm 팝업 새로열기 시간
			BMPopupOpenIntervalMinuteTime = System.Convert.ToInt32(obj["BMPopupOpenIntervalHourTime"]) * 60;

			// 폰 정보 업데이트 시간
			PhoneInfoRefreshTime = Utility.ConvertToSingle(obj["PhoneInfoRefreshTime"]);

			// 로그인 서버 핑 체크 시간
			LoginServerPingRefreshTime = Utility.ConvertToSingle(obj["LoginServerPingRefreshTime"]);
			LoginServerPingDelayTime = System.Convert.ToInt32(obj["LoginServerPingDelayTime"]);

			// 타겟 자동 표시 설정
			TargetAutoDisplayTime = Utility.ConvertToSingle(obj["TargetAutoDisplayTime"]);
			TargetAutoDisplayDistance = Utility.ConvertToSingle(obj["TargetAutoDisplayDistance"]);
			// Rebuilt on every load; each map name is parsed into the enum, and names that fail to
			// parse are left out.
			TargetAutoDisplayDisabledMap = new List<PParam3.PParamData_One._ID_Map>();
			List<string> _targetAutoDisplayDisabledMapList = new List<string>((string[])obj["TargetAutoDisplayDisabledMap"]);
			for(int _index = 0; _index < _targetAutoDisplayDisabledMapList.Count; _index++)
			{
				// Enum value 0 is just the ref placeholder; it is never added unless parsing
				// succeeds and overwrites it.
				PParam3.PParamData_One._ID_Map _eType = (PParam3.PParamData_One._ID_Map)0;
				if(Utility.tryStringToEnum<PParam3.PParamData_One._ID_Map>(_targetAutoDisplayDisabledMapList[_index], ref _eType))
				{
					TargetAutoDisplayDisabledMap.Add(_eType);
				}
			}
			// Same filtering as the map list: unknown mode names are dropped, and the None
			// placeholder is added only if the parse returns it.
			TargetAutoDisplayDisabledMode = new List<PO.GameMode.Type>();
			List<string> _targetAutoDisplayDisabledModeList = new List<string>((string[])obj["TargetAutoDisplayDisabledMode"]);
			for(int _index = 0; _index < _targetAutoDisplayDisabledModeList.Count; _index++)
			{
				PO.GameMode.Type _eType = PO.GameMode.Type.None;
				if(Utility.tryStringToEnum<PO.GameMode.Type>(_targetAutoDisplayDisabledModeList[_index], ref _eType))
				{
					TargetAutoDisplayDisabledMode.Add(_eType);
				}
			}

			// RTT 화면에서 카메라 기본 회전값(좌우만 반영)
			RTTInitRotation = ConvertToVector3((string[])obj["RTTInitRotation"]);

			// 범위기 이펙트
			SpellPatternFXGap = Utility.ConvertToSingle(obj["SpellPatternFXGap"]);
			SpellPatternCautionGrade = System.Convert.ToInt32(obj["SpellPatternCautionGrade"]);
			
			RideSlopeSpeed = Utility.ConvertToSingle(obj["RideSlopeSpeed"]);

			// 채팅서버WebSocket 전환 여부(0전환x 1전환)
			EnableWebSocketChatSever = System.Convert.ToInt32(obj["EnableWebSocketChatSever"]);
			
			// 채팅 히스토리 수
			ChatHistoryCount = System.Convert.ToInt32(obj["ChatHistoryCount"]);
			ChatDisplayCount = System.Convert.ToInt32(obj["ChatDisplayCount"]);

			// 메가폰 이펙트 아이템 상점
			MegaphoneShopID = (string)obj["MegaphoneShopID"];
			MegaphoneShopTabIndex = System.Convert.ToInt32(obj["MegaphoneShopTabIndex"]);

			JewelleryIconChangeTime = Utility.ConvertToSingle(obj["JewelleryIconChangeTime"]);

			JewelEnchantIconDisappearTime = Utility.ConvertToSingle(obj["JewelEnchantIconDisappearTime"]);

			SecondSkillSlideInTime = Utility.ConvertToSingle(obj["SecondSkillSlideInTime"]);
			SecondSkillSlideOutTime = Utility.ConvertToSingle(obj["SecondSkillSlideOutTime"]);
			SecondSkillFadeInTime = Utility.ConvertToSingle(obj["SecondSkillFadeInTime"]);
			SecondSkillFadeOutTime = Utility.ConvertToSingle(obj["SecondSkillFadeOutTime"]);
			SecondSkillDisappearTerm = Utility.ConvertToSingle(obj["SecondSkillDisappearTerm"]);

			// 접속 대기 시스템 체크 주기
			ConnQueueFirstRefreshDelay = Utility.ConvertToSingle(obj["ConnQueueFirstRefreshDelay"]);

			// 클라이언트 타이틀 화면 재접속 횟수 제한
			TitleReconnectionLimit = System.Convert.ToInt32(obj["TitleReconnectionLimit"]);

			DelayedRefreshCount = System.Convert.ToInt32(obj["DelayedRefreshCount"]);

			// 레이드 레벨 별 최대 체력 대비 보스 잔여 체력 표기 기준 수치
			List<string> _bossRemainHPBorderArray = new List<string>((string[])obj["UnionRaidBossRemainHPBorderList"]);
			UnionRaidBossRemainHPBorderList = new List<int>(_bossRemainHPBorderArray.Count);
			for( int i = 0; i < _bossRemainHPBorderArray.Count; i++ )
			{
				UnionRaidBossRemainHPBorderList.Add(System.Convert.ToInt32(_bossRemainHPBorderArray[i]));
			}

			DungeonEvaluationValue_Level = System.Convert.ToInt32(obj["DungeonEvaluationValue_Level"]);
			DungeonEvaluationValue_BattlePower = Utility.ConvertToSingle(obj["DungeonEvaluationValue_BattlePower"]);

			// 이모션 사용 쿨타임
			UseEmotionCoolTime = Utility.ConvertToSingle(obj["UseEmotionCoolTime"]);

			// 무한의 탑 최대 층수
			InfinityTower_MaxListCount = System.Convert.ToInt32(obj["InfinityTower_MaxListCount"]);

			/// 컨텐츠 네비게이션 하나의 블럭이 이동을 완료하는 시간
			ContentsNaviBlockCompleteIntervalTime = Utility.ConvertToSingle(obj["ContentsNaviBlockCompleteIntervalTime"]);
		
			// 컨텐츠 네비게이션 보상 이펙트 경로
			ContentsNaviBlockRewardFX_00 = (string)obj["ContentsNaviBlockRewardFX_00"];
			ContentsNaviBlockRewardFX_01 = (string)obj["ContentsNaviBlockRewardFX_01"];
			ContentsNaviBlockRewardFX_02 = (string)obj["ContentsNaviBlockRewardFX_02"];
			ContentsNaviBlockCompleteFX = (string)obj["ContentsNaviBlockCompleteFX"];

			ModeReturnToZonePopupTime = Utility.ConvertToSingle(obj["ModeReturnToZonePopupTime"]);


			// 캐싱 해놨던 설정값 JonObject 클리어
			obj.Clear();
			obj = null;
		}


		/// <summary>
		/// 스트링으로 내려오는 벡터값을 벡터3로 변경
		/// </summary>
		/// <returns></returns>
		private static Vector3 ConvertToVector3(string[] strList)
		{
			// Takes the first three strings as x, y, z through Utility.ConvertToSingle; extra
			// entries are ignored, and fewer than three throws IndexOutOfRangeException.
			Vector3 result = Vector3.zero;
			result.x = Utility.ConvertToSingle(strList[0]);
			result.y = Utility.ConvertToSingle(strList[1]);
			result.z = Utility.ConvertToSingle(strList[2]);

			return result;
		}

		/// <summary>
		/// 스트링으로 내려오는 벡터값을 벡터2로 변경
		/// </summary>
		/// <returns></returns>
		private static Vector2 ConvertToVector2(string[] strList)
		{
			// Uses only the first two strings, as x and y; a shorter array throws
			// IndexOutOfRangeException.
			Vector2 result = Vector2.zero;
			result.x = Utility.ConvertToSingle(strList[0]);
			result.y = Utility.ConvertToSingle(strList[1]);
			
			return result;
		}

		/// <summary>
		/// obj 데이터를 List 형태로 변경
		/// </summary>
		/// <param name="obj"></param>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		static private List<T> ConvertToList<T>(object obj)
		{
			// The object must be a string[]; any other type throws InvalidCastException.
			string[] strList = (string[])obj;

			List<T> list = new List<T>();
			for(int i = 0; i < strList.Length; i++)
			{
				// Each string is converted with the invariant culture, so "1.5" becomes 1.5 for T
				// = float whatever the device locale; a string that does not fit T throws
				// FormatException.
				list.Add((T)System.Convert.ChangeType(strList[i], typeof(T), CultureInfo.InvariantCulture));
			}

			return list;
		}

		static private void _SetGamePingRates(string key, Dictionary<string, object> obj)
		{
			// Expects the value to be an object[]; for any other type the "as" cast gives null,
			// and arr.Length then throws NullReferenceException.
			object[] arr = obj[key] as object[];

			int length = arr.Length;
			int[] result = new int[length];
			for (int i = 0; i < length; ++i)
			{
				// Each element is converted separately with Convert.ToInt32, so the JSON may mix
				// numeric forms that Convert accepts.
				int value = System.Convert.ToInt32(arr[i]);
				result[i] = value;
			}

			// Dictionary.Add throws on a key already present, which the null check in
			// InitConfigSettings prevents by filling the table only once.
			GamePing_Rates.Add(key, result);
		}
	}

}
