/*
 * Drives a player character's model on top of Unit. It swaps equipment parts and weapons through
 * asset loaders whose loaded meshes are merged into the model's skeleton, and it also tracks
 * experience, battle power, wings, rides, fairies, weapon effects and customizing. Equipment
 * requests go through changeElement and equipWeaponObject. A request made while the hero is hidden
 * is parked in a "_by_hide" map and replayed on show or in lateUpdate. A request made before the
 * model exists is parked in a reserve map and replayed by _modelLoadCompleted. Each update polls
 * the loaders and raises the load-complete flags once their maps are empty. After model load the
 * model sits far away until both flags are true; update then returns it, builds customizing and
 * fires the load callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using PParam3;
using Shared;
using PO.Logic;
using PO.Auto;

namespace PO
{
	/// <summary>
	/// Hero-specific unit. Per-slot equipment state is held in the dictionaries below: requests
	/// waiting for the model, requests waiting for the hero to be shown, live loaders, and the
	/// results of the current merge batch.
	/// </summary>
	public sealed class Hero : Unit
	{
		public long HeroIdx { get; private set; }
		/// <summary>
		/// Set in appear by casting the description's PParamID, so it is only meaningful after
		/// appear has run.
		/// </summary>
		public PParamData_One._ID_Hero HeroID { get; private set; }

		public bool IsRTTHero { get; set; }
		public PO.Logic.ReviveInfo ReviveInfo { get; set; }

		// PO Private Member Variables
		private RenderTicket _render_ticket;
		private WingObject _wingObj;
		private int _dispalyWingID;
		private RideObject _objRide;
		private PParamData_One.Data_RideInfo _equippedRideInfo;
		private PParamData_One.Data_RideInfo _displayRideInfo;
		public ReserveAttachRideInfo reserveAttachRideInfo;
		private FairyObject _objFairy;
		/// <summary>
		/// Element requests made while _model is still null; _modelLoadCompleted replays them
		/// through changeElement and then clears the map.
		/// </summary>
		private Dictionary<ElementType, AssetLoadReserveInfo> _reserved_elements = new Dictionary<ElementType, AssetLoadReserveInfo>(Comparer.HeroElementTypeComparer.Instance);
		private Dictionary<WeaponHandType, AssetLoadReserveInfo> _reserved_weapons = new Dictionary<WeaponHandType, AssetLoadReserveInfo>(Comparer.HeroWeaponHandTypeComparer.Instance);
		/// <summary>
		/// Element requests made while IsShow() was false; _changeReservedElementsByHide replays
		/// them once the hero is shown and a render ticket is granted.
		/// </summary>
		private Dictionary<ElementType, AssetLoadReserveInfo> _reserved_elements_by_hide = new Dictionary<ElementType, AssetLoadReserveInfo>(Comparer.HeroElementTypeComparer.Instance);
		private Dictionary<WeaponHandType, AssetLoadReserveInfo> _reserved_weapons_by_hide = new Dictionary<WeaponHandType, AssetLoadReserveInfo>(Comparer.HeroWeaponHandTypeComparer.Instance);
		/// <summary>
		/// Weapon instances currently attached, one per hand; _unequipWeaponItem destroys an entry
		/// and removes it.
		/// </summary>
		private Dictionary<WeaponHandType, GameObject> _weapon_gameobjects = new Dictionary<WeaponHandType, GameObject>(Comparer.HeroWeaponHandTypeComparer.Instance);
		/// <summary>
		/// Set when the model returns to its place in update, so lateUpdate runs one more
		/// resetDynamicBones after that frame's animation and then clears it.
		/// </summary>
		private bool _dynamic_bone_reset_flag;
		/// <summary>
		/// Live loaders per slot. update polls them, and an entry is removed once its mesh has been
		/// merged into the model.
		/// </summary>
		private Dictionary<ElementType, AssetLoader> _element_loaders = new Dictionary<ElementType, AssetLoader>(Comparer.HeroElementTypeComparer.Instance);
		private Dictionary<WeaponHandType, AssetLoader> _weapon_loaders = new Dictionary<WeaponHandType, AssetLoader>(Comparer.HeroWeaponHandTypeComparer.Instance);
		/// <summary>
		/// Part objects built during the current element batch. Each is created inactive and handed
		/// to _meshRender; listeners are notified for each when the batch ends.
		/// </summary>
		private Dictionary<ElementType, GameObject> _new_born_elements = new Dictionary<ElementType, GameObject>(Comparer.HeroElementTypeComparer.Instance);
		/// <summary>
		/// Old part objects replaced during the current batch; they are destroyed only after every
		/// element loader has finished.
		/// </summary>
		private List<GameObject> _removed_elements = new List<GameObject>();
		private UnitState.RideMode _rideMode = UnitState.RideMode.Off;
		private List<ElementVisibleInfo> _elementVisibleInfoList = new List<ElementVisibleInfo>();
        public HelmetViewOptionInfo HelmetViewInfo = new HelmetViewOptionInfo();
        public SecondClassDressViewOptionInfo SecondDressViewInfo = new SecondClassDressViewOptionInfo();
		/// <summary>
		/// "Auto_Root_" bones taken from element meshes and reparented into the model, grouped by
		/// mesh renderer name. Replaced groups move to _reserved_remove_extended_bones and are
		/// destroyed when the batch ends.
		/// </summary>
		private Dictionary<string, List<GameObject>> _extended_bones = new Dictionary<string, List<GameObject>>();
		private List<GameObject> _reserved_remove_extended_bones = new List<GameObject>();
		private int _exp;
		private long _beyond_exp;
		private int _customHairItemID;
		private int _customFaceItemID;
		/// <summary>
		/// Both flags start true. A change request sets its flag to false, and the flag goes back
		/// to true when its loader map is empty; update needs both true before it returns the model
		/// from its far position.
		/// </summary>
		private bool _load_completed_element = true;
		private bool _load_completed_weapon = true;
		private bool _isWingView = true;
		private AllianceType _allianceType;
		private LandType _standingLandType;
		private AreaType _standingAreaType;
		/// <summary>
		/// Listeners waiting for the slots they registered; a listener is dropped from this list
		/// when its last element or weapon load reports done.
		/// </summary>
		private List<EquipElementLoadListner> _loadListnerList = new List<EquipElementLoadListner>();
		public bool RequestingRevive;
		public ReviveQuestionInfo questionInfo_Revive;
		private PParamData_One.Data_Hero _hero_data;
		private RideObject _dragon_ride_object;
		private List<FXHelper> _listWeaponFx = new List<FXHelper>();
		private Customizing _customizing;
		/// <summary>
		/// A DNA description and callback received before _customizing exists; update applies them
		/// right after BuildCustumizing.
		/// </summary>
		private DNADescription _reserveDNADescription;
		private Action _applyDNADescriptionCallback;
		/// <summary>
		/// Deferred weapon-FX attach, stored when a weapon bone is not yet resolvable; update runs
		/// it once after loading finishes, and DetachWeaponEnchantFX discards it.
		/// </summary>
		private Action _reserveAttachWeaponEnchantFXCallback;
		private FXHelper _allianceFX;
		private int _weaponFXIdx;
		private Auto.Object _subAI;
		public SimpleQuestInfo InfiltrationReturnInfo { get; set; }
		public bool HasForceElement { get; set; }
		public bool SubHero { get; set; }
		private short _originalLevel;
		public long GuildIDX { get; set; }
		public int SecondClassID { get; set; }

		public List<OptionSkillData> OptionSkillDatas_For_Sub { get; set; }

		public Hero(int handle)
			: base(handle, UnitType.Hero)
		{
			// Replaces the base renderer, so ShowElement, ChangeParts, ChangeWeapon and the color
			// setters below all reach the hero renderer.
			_meshRender = new HeroRender();
			SubHero = false;
		}

		public override void fixedUpdate(float elapsed_time)
		{
			base.fixedUpdate(elapsed_time);
		}

		/// <summary>
		/// Per frame, finishes the deferred model load when all parts are ready, polls element and
		/// weapon loaders, then ticks the attached wing, ride, fairy, flying mount and sub AI.
		/// </summary>
		public override void update(float elapsed_time)
		{
			base.update(elapsed_time);

			// Andromeda 회수전 딱 필요한 최소한(정확히는 그다음 아이 것만)의 로딩 이후에 일단 회수하도록 해서 회수 시간을 줄인다.
			if (_andromeda_flag == true && _load_completed_element == true && _load_completed_weapon == true)
			{
				// Restores the model position and re-inits dynamic bones before they are collected
				// and reset; doing it the other way would reset bones still placed at the far
				// position.
				returnFromAndromeda();
				_collectDynamicBones();
				resetDynamicBones();
				_dynamic_bone_reset_flag = true;
				// Customizing is built once per appearance; disappear clears it so the next load
				// rebuilds it. The current ride mode is pushed here because SetRideMode cannot
				// reach a customizing that does not exist yet.
				if (_customizing == null)
				{
					BuildCustumizing();
					_customizing.SetRideMode(_rideMode);
				}

				// Needs _customizing, which is why this comes after the build step above.
				if (_reserveDNADescription != null)
					ApplyReserveDNADescription();

				if (_reserveAttachWeaponEnchantFXCallback != null)
				{
					_reserveAttachWeaponEnchantFXCallback();
					_reserveAttachWeaponEnchantFXCallback = null;
				}

				// The load callback fires only after parts, weapons, customizing and DNA are in
				// place; rendering is turned on afterwards, and only if the hero is meant to be
				// shown.
				_loadCompletedCallback2();
				if (this.IsShow() == true)
					EnableRender(true);
			}

			// The loaders can only merge into an existing model, so polling waits for _model.
			if (_model != null)
			{
				_checkAndChangeElement();
				_checkAndEquipWeapons();
			}

			if (_wingObj != null)
				_wingObj.update(elapsed_time);

			if (_objRide != null)
				_objRide.update(elapsed_time);

			if (_objFairy != null)
				_objFairy.update(elapsed_time);

			if (_dragon_ride_object != null)
				_dragon_ride_object.update(elapsed_time);

			if (_subAI != null)
				_subAI.update(elapsed_time);
		}

		public void SetSubAI(Auto.Object subAI)
		{
			_subAI = subAI;
		}

		/// <summary>
		/// Returns null when no sub AI is set or when it is not an Auto.SubHero.
		/// </summary>
		public Auto.SubHero GetSubAI()
		{
			return _subAI as Auto.SubHero;
		}

		public HeroController GetSubHeroController()
		{
			Auto.SubHero subHero = _subAI as Auto.SubHero;
			if (subHero != null)
			{
				return subHero.GetController();
			}
			else
				return null;
		}
		/// <summary>
		/// Customizing's LateUpdate runs before the base late update. Hidden-time requests are
		/// retried every frame while shown, because _changeReservedElementsByHide leaves them in
		/// place when no render ticket is granted.
		/// </summary>
		public override void lateUpdate(float elapsed_time)
		{
			if (_customizing != null)
			{
				_customizing.LateUpdate();
			}

			base.lateUpdate(elapsed_time);

			if (IsShow()
				&& _hasReservedInfoByHide())
			{
				_changeReservedElementsByHide();
			}

			if (_dynamic_bone_reset_flag == true)
			{
				resetDynamicBones();
				_dynamic_bone_reset_flag = false;
			}

			if (_wingObj != null)
				_wingObj.lateUpdate(elapsed_time);
		}

		/// <summary>
		/// Identity fields are taken from the description before base.appear starts the model load;
		/// the root object is renamed only after base.appear returns.
		/// </summary>
		public override void appear(UnitDescription desc, bool async, ModelLoadCompleteCallback callback)
		{
			Name = desc.Name;
			HeroIdx = desc.DBUniqueIdx;
			HeroID = (PParamData_One._ID_Hero)desc.PParamID;

			base.appear(desc, async, callback);
			_root.name = "Hero";
		}

		/// <summary>
		/// Destroys the wing, the fairy, the Left, Right and both sub-hand weapons, the weapon FX
		/// and the alliance FX before the base teardown. It then destroys the pending loaders and
		/// resets both load flags to true and customizing to null, so a later appear starts from a
		/// clean state.
		/// </summary>
		public override void disappear(bool with_texture = false)
		{
			if (_wingObj != null)
			{
				_wingObj.Destroy(with_texture);
				_wingObj = null;
			}
			if (_objFairy != null)
			{
				_objFairy.Destroy();
				_objFairy = null;
			}

			_unequipWeaponItem(WeaponHandType.Left);
			_unequipWeaponItem(WeaponHandType.Right);
			_unequipWeaponItem(WeaponHandType.Left_Sub);
			_unequipWeaponItem(WeaponHandType.Right_Sub);

			DetachWeaponEnchantFX();

			if (_allianceFX != null)
			{
				_allianceFX.destroyImmediately();
				_allianceFX = null;
			}

			base.disappear(with_texture);
			
			foreach (KeyValuePair<ElementType, AssetLoader> pair in _element_loaders)
				pair.Value.Destroy();

			foreach (KeyValuePair<WeaponHandType, AssetLoader> pair in _weapon_loaders)
				pair.Value.Destroy();

			_element_loaders.Clear();
			_weapon_loaders.Clear();
			_load_completed_element = true;
			_load_completed_weapon = true;

			_customizing = null;

		}

		/// <summary>
		/// Forced hiding is tested as the UnitTopRoot bit of the hidden-render key; other hide bits
		/// do not count here.
		/// </summary>
		public override bool IsForceHidden() 
		{
			return (_hiddenRenderKey & UnitVisibleKey.UnitTopRoot) != 0;
		}

		public override void resetDynamicBones()
		{
			base.resetDynamicBones();
		}

		public void setExp(int cur_exp)
		{
			_exp = cur_exp;
		}

		public void setBeyondExp(long cur_beyond_exp)
		{
			_beyond_exp = cur_beyond_exp;
		}
		
		public int getExp()
		{
			return _exp;
		}

		public long getBeyondExp()
		{
			return _beyond_exp;
		}

		public void SetOriginalLevel(short level)
		{
			_originalLevel = level;
		}

		public short GetOriginalLevel()
		{
			return _originalLevel;
		}

		/// <summary>
		/// Experience at the start of the current level is the exp-table value of the previous
		/// level: level 5 reads the row for 4. Level 1 or lower gives 0, and a missing row gives
		/// -1.
		/// </summary>
		public int getStartExp()
		{
			int prev_level = getLevel() - 1;
			if (prev_level <= 0)
				return 0;
			else
			{
				PParamData_One.Data_ExpTable data_exp = PParam.Instance.GetData_ExpTable(prev_level);
				if (data_exp != null)
					return data_exp.Exp;
			}
			return -1;
		}

		/// <summary>
		/// Beyond experience starts past the normal exp table. With a 100-row table and level 103,
		/// prev_level is 102 and level becomes 2, and DemandBeyondExp is summed over beyond-level
		/// rows with keys up to 2. Because the loop stops at the first larger key, it relies on the
		/// dictionary enumerating keys in ascending order. A hero still inside the table gets 0,
		/// and a zero sum gives -1.
		/// </summary>
		public long getStartBeyondExp()
		{
			Dictionary<int, PParamData_One.Data_ExpTable> allDic = PParam.Instance.GetAllData_ExpTable();
			Dictionary<int, PParamData_One.Data_BeyondLevel> beyondLevelDic = PParam.Instance.GetAllData_BeyondLevel();

			int prev_level = getLevel() - 1;
			if (prev_level < allDic.Count)
				return 0;

			int level = prev_level - allDic.Count;

			long beyondExp = 0;
			foreach (var data in beyondLevelDic)
			{
				if (data.Key > level)
					break;

				beyondExp += data.Value.DemandBeyondExp;
			}

			if (beyondExp > 0)
				return beyondExp;

			return -1;
		}

		/// <summary>
		/// The exp-table row of the current level marks the end of its range; a missing row gives
		/// -1.
		/// </summary>
		public int getEndExp()
		{
			int me_level = getLevel();
			PParamData_One.Data_ExpTable data_exp = PParam.Instance.GetData_ExpTable(me_level);
			if (data_exp != null)
				return data_exp.Exp;
			return -1;
		}

		/// <summary>
		/// Same sum as getStartBeyondExp but using the current level, with no early return for
		/// levels inside the table. When the offset is below every row key the sum stays 0 and -1
		/// is returned.
		/// </summary>
		public long getEndBeyondExp()
		{
			Dictionary<int, PParamData_One.Data_ExpTable> allDic = PParam.Instance.GetAllData_ExpTable();
			Dictionary<int, PParamData_One.Data_BeyondLevel> beyondLevelDic = PParam.Instance.GetAllData_BeyondLevel();

			int level = getLevel() - allDic.Count;

			long beyondExp = 0;
			foreach (var data in beyondLevelDic)
			{
				if (data.Key > level)
					break;

				beyondExp += data.Value.DemandBeyondExp;
			}

			if (beyondExp > 0)
				return beyondExp;

			return -1;
		}

		/// <summary>
		/// Sets up the battle-power stat only once; later calls keep the existing one. A passed
		/// stat is adopted as is, with no callback registered. Otherwise a new stat is built from
		/// the hero's base stat at the current level, and its callback recalculates battle power
		/// from the world's skill properties and the account's equipped items, then refreshes the
		/// UI.
		/// </summary>
		public void InitBattlePowerStat(UnitStat initStat = null)
		{
			if (_StatForBattlePower != null)
				return;

			if (initStat != null)
			{
				_StatForBattlePower = initStat;
				return;
			}

			PParamData_One._ID_BaseStat baseStat_id = (PParamData_One._ID_BaseStat)PParam.Instance.GetData_Hero(this.PParamID).BaseStatID;
			_StatForBattlePower = new UnitStat();

			_StatForBattlePower.setup(getLevel(), baseStat_id);

			_StatForBattlePower.setBattlePowerCallback(() =>
			{
				BattlePower.CalculateBattlePower(_StatForBattlePower,
					SingletonMB<World>.Instance.getSkillPropertyContainer(),
					Singleton<Account>.Instance.CurrentHeroData.EquippedItemList);

				RefreshUI.MainHeroBattlePower();
			});
		}
		public UnitStat GetStatForBattlePower()
		{
			return _StatForBattlePower;
		}

		/// <summary>
		/// Unlike GetBattlePower, this expects InitBattlePowerStat to have set _StatForBattlePower.
		/// </summary>
		public long GetPrvBattlePower()
		{
			return _StatForBattlePower.GetPrvBattlePower();
		}

		/// <summary>
		/// Gives 0 until InitBattlePowerStat has run; the stat value is truncated to long.
		/// </summary>
		public long GetBattlePower()
		{
			if (_StatForBattlePower == null)
				return 0L;

			return (long)_StatForBattlePower.getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);
		}

		/// <summary>
		/// Reads the unit's live _stat rather than the separate battle-power stat.
		/// </summary>
		public long GetBattlePowerSync()
		{
			if (_stat == null)
				return 0L;

			return _stat.getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);
		}

		public void SetAllianceType(AllianceType type)
		{
			_allianceType = type;
		}

		public AllianceType GetAllianceType()
		{
			return _allianceType;
		}

        public LandType GetStandingLandType()
        {
            return _standingLandType;
        }

        public void SetStandingLandType(LandType landType)
        {
            _standingLandType = landType;
        }

        public AreaType GetStandingAreaType()
        {
            return _standingAreaType;
        }

        public void SetStandingAreaType(AreaType type)
        {
            _standingAreaType = type;
        }

        public PParamData_One.Data_Hero getHeroData()
		{
			return _hero_data;
		}

		public void setHeroData(PParamData_One.Data_Hero hero_data)
		{
			_hero_data = hero_data;
		}

		public void DetachWing()
		{
			if (_wingObj != null)
			{
				_wingObj.Destroy();
				_wingObj = null;
			}
		}

		public void ActiveWing(bool isShow)
		{
			if (_wingObj != null)
				_wingObj.ActiveWing(isShow);
		}

		public void SetWingViewOption(bool view)
		{
			_isWingView = view;
		}

		public bool IsWingView()
		{
			return _isWingView;
		}

		public WingObject GetWingObject()
		{
			return _wingObj;
		}

		/// <summary>
		/// The mount is parented at the root, and then the model is parented onto the mount's ride
		/// bone, so the model follows the mount. The Flying state is set before the message so the
		/// current state is the one that receives it.
		/// </summary>
		public void AttachFlying(RideObject rideobj)
		{
			_dragon_ride_object = rideobj;

			_SetRideTransform(_dragon_ride_object.GetRideGameObject(), _root);
			_SetRideTransform(_model, _dragon_ride_object.GetVehicleRideBone());

			// Flying setting
			setState(UnitState.Type.Flying, true);
			getCurrentState().message(UnitState.Message.Flying);
		}

		/// <summary>
		/// The model is moved back under the root before the mount is destroyed; while it is still
		/// parented to the mount, destroying the mount in Unity would destroy the model with it.
		/// </summary>
		public void DettachFlying()
		{
			// Model re-binding
			_SetRideTransform(_model, _root);
			if (_dragon_ride_object != null)
			{
				_dragon_ride_object.Destroy();
				_dragon_ride_object = null;
			}

			setState(UnitState.Type.Idle, true);
		}

		/// <summary>
		/// Any previous fairy is destroyed without an effect. The new fairy starts loading now only
		/// if the hero has finished loading; otherwise _modelLoadCompleted starts it.
		/// </summary>
		public void EquipFairy(FairyObject v_objFairy)
		{
			UnEquipFairy(false);

			_objFairy = v_objFairy;

			if (isLoadCompleted() && v_objFairy != null)
			{
				v_objFairy.StartModelLoading();
            }
		}

        /// <summary>
        /// The dismiss effect plays only when requested and when the fairy has a model to take a
        /// position from.
        /// </summary>
        public void UnEquipFairy(bool isPlayFx)
		{
			if (_objFairy != null)
			{
                if (isPlayFx && _objFairy.GetModel() != null)
                {
                    // 소환 해제 이펙트
                    FXHelper.startFX("FX_Event_Guardian_Fairy_Appear", _objFairy.GetModel().transform.position, new UnitRef(this));
                }
                _objFairy.Destroy();
				_objFairy = null;
			}
		}

		public void StartSkill(PParamData_One.Data_Skill skillData)
		{
			if (_objFairy != null)
				_objFairy.StartSkill(skillData);
		}

		/// <summary>
		/// Same parenting as AttachFlying. Ride mode is switched on before the state gets the Ride
		/// message, so customizing already knows the mode.
		/// </summary>
		public void AttachRide2(RideObject rideObj)
		{
			_objRide = rideObj;

			_SetRideTransform(rideObj.GetRideGameObject(), _root);
			_SetRideTransform(_model, rideObj.GetVehicleRideBone());

			SetRideMode(UnitState.RideMode.On);
			getCurrentState().message(UnitState.Message.Ride);
		}

		/// <summary>
		/// The model is re-parented to the root before the ride is destroyed, for the same reason
		/// as in DettachFlying.
		/// </summary>
		public void DettachRide()
		{
			// Model re-binding
			_SetRideTransform(_model, _root);
			if (_objRide != null)
			{
				_objRide.Destroy();
				_objRide = null;
			}

			SetRideMode(UnitState.RideMode.Off);
			getCurrentState().message(UnitState.Message.RideOff);
		}

		/// <summary>
		/// Copies the parent's world position and rotation but leaves scale as it was; a null child
		/// or parent makes the call do nothing.
		/// </summary>
		public void _SetRideTransform(GameObject child, GameObject parent)
		{
			if (child == null || parent == null)
				return;

			child.transform.parent = parent.transform;
			child.transform.position = parent.transform.position;
			child.transform.rotation = parent.transform.rotation;
		}

		public RideObject GetRideObject()
		{
			return _objRide;
		}

		public PParamData_One.Data_RideInfo GetEquippedRideInfo()
		{
			return _equippedRideInfo;
		}

		public void SetEquippedRideInfo(int pparamID)
		{
			_equippedRideInfo = PParam.Instance.GetData_RideInfo(pparamID);
		}

		public PParamData_One.Data_RideInfo GetDisplayRideInfo()
		{
			return _displayRideInfo;
		}

		public void SetDisplayRideInfo(int pparamID)
		{
			_displayRideInfo = PParam.Instance.GetData_RideInfo(pparamID);
		}

		public void SetDisplayWingID(int displayWingID)
		{
			_dispalyWingID = displayWingID;
		}

		public int GetDisplayWingID()
		{
			return _dispalyWingID;
		}

		public RideObject GetTransportObject()
		{
			return _dragon_ride_object;
		}

		/// <summary>
		/// Setting the same mode again does nothing. Without customizing the mode is only stored,
		/// and update hands it over when it builds customizing.
		/// </summary>
		public void SetRideMode(UnitState.RideMode rideMode)
		{
			if (rideMode == GetRideMode())
				return;

			_rideMode = rideMode;

			if (_customizing != null)
				_customizing.SetRideMode(rideMode);
		}

		public UnitState.RideMode GetRideMode()
		{
			return _rideMode;
		}

		public void setRenderTicket(RenderTicket ticket)
		{
			_render_ticket = ticket;
		}

		public void showElement(ElementType element_type)
		{
			_meshRender.ShowElement(element_type);
		}

		public void hideElement(ElementType element_type)
		{
			_meshRender.HideElement(element_type);
		}

		/// <summary>
		/// Maps a display slot to a model element. Neck and any unlisted slot return without a
		/// change, so the Head start value only survives when the slot really is Head.
		/// </summary>
		public void changeElement(DisplayEquipType equip_type, int elementID, string prefab_name, bool async, EquipElementLoadListner listner)
		{
			ElementType type = ElementType.Head;

			switch (equip_type)
			{
				case DisplayEquipType.Face:
					type = ElementType.Face;
					break;
				case DisplayEquipType.Chest:
					type = ElementType.Chest;
					break;
				case DisplayEquipType.Boots:
					type = ElementType.Boots;
					break;
				case DisplayEquipType.Gloves:
					type = ElementType.Gloves;
					break;
				case DisplayEquipType.Head:
					type = ElementType.Head;
					break;
				case DisplayEquipType.Neck:
					return; // 아직 만들어지지 않은 Element임
				default:
					return;
			}

			changeElement(type, elementID, prefab_name, async, listner);
		}

		/// <summary>
		/// Core element swap. An empty prefab name or HasForceElement drops the request. The load
		/// flag is cleared first so update keeps the model away until the part is merged. A later
		/// request for the same slot replaces an earlier one, whether it is reserved or already
		/// loading, so the last request wins.
		/// </summary>
		public void changeElement(ElementType element_type, int elementID, string prefab_name, bool async, EquipElementLoadListner listner)
		{
			if (string.IsNullOrEmpty(prefab_name))
				return;

			if (HasForceElement)
				return;

			// Cleared even for the hidden path, so the flag stays false until the reserved request
			// is replayed and merged.
			_load_completed_element = false;

			if (IsShow() == false)
			{
				if (_reserved_elements_by_hide.ContainsKey(element_type))
					_reserved_elements_by_hide.Remove(element_type);

				AssetLoadReserveInfo info = new AssetLoadReserveInfo();
				info.PrefabName = prefab_name;
				info.AsyncLoad = async;
				info.ElementID = elementID;
				info.Listner = listner;
				_reserved_elements_by_hide.Add(element_type, info);
				return;
			}

			AssetLoader loader = null;
			// Only the newest loader per slot survives; the old one is destroyed before its mesh
			// can be merged.
			if (_element_loaders.TryGetValue(element_type, out loader))
			{
				loader.Destroy();
				_element_loaders.Remove(element_type);
			}

			// 장비대장이 아닌 다른 기능으로 인해 장비가 변경할때 elementInfo에 정보가 없는 경우가 생겨서 체크
			if (element_type == ElementType.Chest
				|| element_type == ElementType.Head)
			{
				if (elementID > 0)
					AddElementInfoForVisible(element_type, elementID);
			}

			if (_model != null)
			{
				loader = new AssetLoader(prefab_name, "Items", async, elementId: elementID);
				_element_loaders[element_type] = loader;

				// The listener learns which slot to wait for and is added to _loadListnerList only
				// once, however many slots it covers.
				if (listner != null)
				{
					listner.AddElementType(element_type);

					if (_loadListnerList.Contains(listner) == false)
						_loadListnerList.Add(listner);
				}
			}
			else
			{
				if (_reserved_elements.ContainsKey(element_type))
					_reserved_elements.Remove(element_type);

				AssetLoadReserveInfo info = new AssetLoadReserveInfo();
				info.PrefabName = prefab_name;
				info.AsyncLoad = async;
				info.ElementID = elementID;
				info.Listner = listner;
				_reserved_elements.Add(element_type, info);
			}
		}

		/// <summary>
		/// Weapon counterpart of changeElement. When shown, the current weapon object for the hand
		/// is destroyed before the new loader is created. With no model, an empty prefab name
		/// reserves nothing and recomputes the flag from the reserve maps, so an unequip-only call
		/// does not keep the model waiting.
		/// </summary>
		public void equipWeaponObject(WeaponHandType hand_type, string prefab_name, bool async, EquipElementLoadListner listner)
		{
			_load_completed_weapon = false;

			if (IsShow() == false)
			{
				if (_reserved_weapons_by_hide.ContainsKey(hand_type))
					_reserved_weapons_by_hide.Remove(hand_type);

				_reserved_weapons_by_hide.Add(hand_type, new AssetLoadReserveInfo()
				{
					PrefabName = prefab_name,
					AsyncLoad = async,
					Listner = listner
				});
				return;
			}


			_unequipWeaponItem(hand_type);

			AssetLoader loader = null;
			if (_weapon_loaders.TryGetValue(hand_type, out loader))
			{
				loader.Destroy();
				_weapon_loaders.Remove(hand_type);
			}

			if (_model != null)
			{
				loader = new AssetLoader(prefab_name, "Items", async);
				_weapon_loaders.Add(hand_type, loader);

				if (listner != null)
				{
					listner.AddWeaponHandType(hand_type);

					if (_loadListnerList.Contains(listner) == false)
						_loadListnerList.Add(listner);
				}
			}
			else if (string.IsNullOrEmpty(prefab_name) == false)
			{
				if (_reserved_weapons.ContainsKey(hand_type))
					_reserved_weapons.Remove(hand_type);

				_reserved_weapons.Add(hand_type, new AssetLoadReserveInfo()
				{
					PrefabName = prefab_name,
					AsyncLoad = async,
					Listner = listner
				});
			}
			else
				_load_completed_weapon = _reserved_weapons.Count == 0 && _reserved_weapons_by_hide.Count == 0;
		}

		/// <summary>
		/// Also drops any deferred attach so it cannot fire later. While hidden the effects are
		/// destroyed immediately; while shown, FXHelper.destroy is used instead.
		/// </summary>
		public void DetachWeaponEnchantFX()
		{
			_reserveAttachWeaponEnchantFXCallback = null;

			if (this.IsShow() == false)
            {
				for (int i = 0; i < _listWeaponFx.Count; ++i)
				{
					if (_listWeaponFx[i] != null)
						_listWeaponFx[i].destroyImmediately();
				}
			}
			else
			{
				for (int i = 0; i < _listWeaponFx.Count; ++i)
				{
					if (_listWeaponFx[i] != null)
						_listWeaponFx[i].destroy();
				}
			}
			
			_listWeaponFx.Clear();
		}

		/// <summary>
		/// Returns early while a deferred attach is pending, so a second request cannot replace it.
		/// The enchant FX row must match the item's grade and FX type, the element's break count
		/// and this hero's ID. When no row matches, data is null and only the detach runs, leaving
		/// the weapons without enchant FX.
		/// </summary>
		public void AttachWeaponEnchantFX(PParamData_One.Data_Item itemData, EquipElementInfo equipElementInfo)
		{
			if (_reserveAttachWeaponEnchantFXCallback != null)
				return;

			var data = PParam.Instance.GetAllData_EnchantWeaponFxInfo().Find(x => {
				if (x.Value.Grade == itemData.Grade && x.Value.BreakCount == equipElementInfo.BreakCount && x.Value.HeroID == PParamID && x.Value.ItemFxType == itemData.ItemFxType)
					return true;
				return false;
			}).Value;

			if (data != null)
			{
				DetachWeaponEnchantFX();
				_AttachWeaponFX(data.FxName);
				return;
			}

			DetachWeaponEnchantFX();
		}

		public void AttachCostumeWeaponFX(string fxName)
		{
			DetachWeaponEnchantFX();
			_AttachWeaponFX(fxName);
		}

		/// <summary>
		/// Attaches one effect per weapon hand of the hero's class; for PParamID 132237 the
		/// Left_Sub hand is left out. When a hand's dummy lookup yields the root object, the attach
		/// is deferred into a callback and the method returns. Hands handled earlier in the loop
		/// already have their effect, and update runs the callback with freshly resolved bones once
		/// loading finishes.
		/// </summary>
		private void _AttachWeaponFX(string fxName)
		{
			List<WeaponHandType> listWeaponHandType = _GetWeaponHandTypeList((PParamData_One._ID_Hero)this.PParamID);
			if(this.PParamID == 132237)
			{
				listWeaponHandType.Remove(WeaponHandType.Left_Sub);
			}

			for (int i = 0; i < listWeaponHandType.Count; ++i)
			{
				var boneType = _GetWeaponHandTypeToBoneType(listWeaponHandType[i]);
				var bone = getDummy(boneType);
				if (bone == this.getRootGameObject() && _reserveAttachWeaponEnchantFXCallback == null)
				{
					_reserveAttachWeaponEnchantFXCallback = () =>
					{
						List<WeaponHandType> listWeaponHandType2 = _GetWeaponHandTypeList((PParamData_One._ID_Hero)this.PParamID);
						for (int j = 0; j < listWeaponHandType.Count; ++j)
						{
							var idx = j;
							var reserveBoneType = _GetWeaponHandTypeToBoneType(listWeaponHandType2[idx]);
							var reserveBone = getDummy(reserveBoneType);
							_LoadWeaponFX(fxName, reserveBone);
						}
					};
					return;
				}

				_LoadWeaponFX(fxName, bone);
			}
		}
		/// <summary>
		/// Skips the load when an effect with the same asset name already hangs on this bone, so
		/// repeated attaches do not stack. New effects take the hero's layer and start inactive
		/// while the hero is hidden; EnableRender turns parented ones back on.
		/// </summary>
		private void _LoadWeaponFX(string fxName, GameObject bone)
		{
			if (null == bone)
				return;

			for (int i = 0; i < _listWeaponFx.Count; ++i)
			{
				if (_listWeaponFx[i] != null
					&& _listWeaponFx[i].transform.parent == bone.transform
					&& _listWeaponFx[i].GetFXAsset() != null
					&& _listWeaponFx[i].GetFXAsset().name.Equals(fxName))
					return;
			}

			FXHelper.eFxLodLevel lod = FXHelper.GetLodLevel(new UnitRef(this), false);
			FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX(fxName, lod, true);

			if (null == fx)
				return;

			if (fx.GetFXAsset() != null)
			{
				foreach (var trans in fx.GetFXAsset().GetComponentsInChildren<Transform>())
					trans.gameObject.layer = getRootGameObject().layer;

				fx.setParent(bone);
				_listWeaponFx.Add(fx);

				if (!this.IsShow())
					fx.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Ignores ID 0 and a hidden hero. The stone effect is placed on each weapon bone of the
		/// class and turned -90 degrees around Y. These effects are not added to _listWeaponFx, so
		/// DetachWeaponEnchantFX does not remove them.
		/// </summary>
		public void AttachMagicStoneFX(int magicStonePParamID)
		{
			if (magicStonePParamID == 0)
				return;

            if (!IsShow())
                return;

			List<WeaponHandType> listWeaponHandType = _GetWeaponHandTypeList((PParamData_One._ID_Hero)PParamID);

			for (int i = 0; i < listWeaponHandType.Count; ++i)
			{
				string attachFXName = Singleton<Account>.Instance.ItemContainer.GetMagicStoneAttachFXName((int)HeroID, magicStonePParamID);
				DummyBone.DummyBoneType boneType = _GetWeaponHandTypeToBoneType(listWeaponHandType[i]);
				GameObject bone = getDummy(boneType);

				FXHelper.eFxLodLevel lod = FXHelper.GetLodLevel(new UnitRef(this), true);
				FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX(attachFXName, lod, false);
				if (fx != null)
				{
					fx.setParent(bone);
					fx.setRotation(Quaternion.Euler(0f, -90f, 0));
				}
			}
		}
		
		/// <summary>
		/// Keeps at most one entry per element type; a new ID replaces the older entry. IsDefalut
		/// is true when the ID is also a key in the hero table.
		/// </summary>
		public void AddElementInfoForVisible(ElementType elementType, int elementId)
		{
			if (elementId <= 0)
				return;

            if (_elementVisibleInfoList == null)
            {
                Logger.error("AddElementInfoForVisible::_elementVisibleInfoList_elementVisibleInfoList is null");
                return;
            }

            ElementVisibleInfo exist = _elementVisibleInfoList.Find(i => i != null && i.ElementType == elementType);
			if (exist != null)
				_elementVisibleInfoList.Remove(exist);

            ElementVisibleInfo info = new ElementVisibleInfo() { ElementType = elementType, ElementID = elementId };

            if (PParam.Instance != null && PParam.Instance.GetAllData_Hero() != null)
                info.IsDefalut = PParam.Instance.GetAllData_Hero().ContainsKey(elementId);
            else
                Logger.error("AddElementInfoForVisible::PParam.Instance.GetAllData_Hero() is null");

            if (_elementVisibleInfoList != null)
                _elementVisibleInfoList.Add(info);
		}

		/// <summary>
		/// Removes the first entry matching both type and ID.
		/// </summary>
		public void RemovePairElementForElementVisible(ElementVisibleInfo removeVisibleInfo)
		{

			var removeElementVisibleInfo = _elementVisibleInfoList.Find(i => i.ElementType == removeVisibleInfo.ElementType && i.ElementID == removeVisibleInfo.ElementID);
			_elementVisibleInfoList.Remove(removeElementVisibleInfo);
		}

		/// <summary>
		/// Classifies the stored entries and sets their hide flags. A Chest ID found in the item
		/// table counts as the normal chest; one found in the costume table counts as a costume; a
		/// default ID found in neither counts as a normal chest with both flags false. Any other
		/// non-chest slot with an item row becomes the etc entry, with a later one overwriting an
		/// earlier one. The result is ordered costume, etc, normal chest, and it holds the stored
		/// objects themselves, not copies.
		/// </summary>
		public List<ElementVisibleInfo> GetPairElementListForElementVisible()
		{
			ElementVisibleInfo costumeElementInfo = null;
			ElementVisibleInfo etcElementInfo = null;

			ElementVisibleInfo chestNormalElementInfo = null;

			foreach (ElementVisibleInfo element in _elementVisibleInfoList)
            {
				// Reset first, so an entry that was a costume before but is now an item does not
				// keep the flag.
				element.IsCostume = false;
                if (element.ElementType == ElementType.Chest)
                {
                    var item = PParam.Instance.GetData_Item(element.ElementID);
                    if (item != null)
                    {
						chestNormalElementInfo = element;
						chestNormalElementInfo.HideFace = item.HideFace == 1;
						chestNormalElementInfo.HideNeck = item.HideNeck == 1;
					}
                    else
                    {
						var costume = PParam.Instance.GetData_CostumeInfo(element.ElementID);
						if (costume != null)
						{
							costumeElementInfo = element;
							costumeElementInfo.HideFace = costume.HideFace == 1;
							costumeElementInfo.HideNeck = costume.HideNeck == 1;
							costumeElementInfo.IsCostume = true;
						}
						else
						{
							if (element.IsDefalut) //존재하지 않는 ID인 경우 기본품능데이터에서 HideFace, HideNeck 는 false로 한다.
							{
								chestNormalElementInfo = element;
								chestNormalElementInfo.HideFace = false;
								chestNormalElementInfo.HideNeck = false;
							}
							else
							{
                                Logger.error("타입을 확인 할 수 없는 Element : ElementType - {0}, ElementID - {1}", element.ElementType, element.ElementID);
                            }
						}
					}
                }
                else
                {
                    var item = PParam.Instance.GetData_Item(element.ElementID);
                    if (item != null)
                    {
                        etcElementInfo = element;
                        etcElementInfo.HideFace = item.HideFace == 1;
						etcElementInfo.HideNeck = item.HideNeck == 1;
					}
                }
			}

			List<ElementVisibleInfo> resultList = new List<ElementVisibleInfo>();

			if (costumeElementInfo != null)
				resultList.Add(costumeElementInfo);

			if (etcElementInfo != null)
				resultList.Add(etcElementInfo);

			if (chestNormalElementInfo != null)
				resultList.Add(chestNormalElementInfo);

			return resultList;
		}
		
		/// <summary>
		/// Moves the model 10000 units up in local space while its parts load; the flag makes a
		/// second call do nothing until returnFromAndromeda. Needs _model to exist.
		/// </summary>
		public void gotoAndromeda()
		{
			if (_andromeda_flag == false)
			{
				_andromeda_flag = true;
				_model.transform.localPosition = Vector3.up * 10000f;
			}
		}

		/// <summary>
		/// Puts the model back at the root origin and re-initializes its dynamic bones, so their
		/// simulated positions restart from the restored pose.
		/// </summary>
		public void returnFromAndromeda()
		{
			if (_andromeda_flag == false)
				return;

			_andromeda_flag = false;
			_model.transform.localPosition = Vector3.zero;
			_initDynamicBones(_model);
		}

		public void SetCustomizeHairID(int hairPparamID)
		{
			_customHairItemID = hairPparamID;
		}

		public int GetCustomHairItemID()
		{
			return _customHairItemID;
		}

		public void SetCustomizeFaceID(int facePparamID)
		{
			_customFaceItemID = facePparamID;
		}

		public int GetCustomFaceItemID()
		{
			return _customFaceItemID;
		}

		public void BeGrabbed()
		{
			getCurrentState().message(UnitState.Message.Grabbed);
		}

		public Customizing GetCustomizing()
		{
			return _customizing;
		}

		/// <summary>
		/// Does nothing until customizing has been built.
		/// </summary>
		public void ApplyDNADNADescription(bool is_hair_change = false)
		{
			if (_customizing != null)
			{
				_customizing.ApplyDNADescription(is_hair_change);
			}
		}

		/// <summary>
		/// Needs _customizing, which update builds just before calling this. The callback is
		/// invoked once and then cleared.
		/// </summary>
		public void ApplyReserveDNADescription()
		{
			_customizing.ApplyDNADescription(_reserveDNADescription);
			_reserveDNADescription = null;

            if (_applyDNADescriptionCallback != null)
            {
                _applyDNADescriptionCallback();

                _applyDNADescriptionCallback = null;
            }
        }

		/// <summary>
		/// Skin and hair colors reach the renderer at once; the rest of the description waits for
		/// update. A null description clears the reservation, and update then never applies the
		/// stored callback, because it only acts on a non-null description.
		/// </summary>
		public void ReservedDNADescription(DNADescription dna_desc, Action applyDNADescriptionCallback = null)
		{
			if (dna_desc != null)
			{
				_meshRender.SetSkinColor(CustomColor.CustomToColor(dna_desc.Skin_Color));
				_meshRender.SetHairColor(CustomColor.CustomToColor(dna_desc.Hair_Color));
			}

			_reserveDNADescription = dna_desc;

            _applyDNADescriptionCallback = applyDNADescriptionCallback;
        }

		protected override string _getModelPath()
		{
			return "Characters/PC/Prefabs";
		}
		
		/// <summary>
		/// Unloading destroys the whole root, along with every child of it, rather than individual
		/// assets.
		/// </summary>
		protected override void _unloadAsset(bool with_texture)
		{
			if (_root != null)
				GameObject.Destroy(_root);
		}

		protected override void _playAni(string name, bool loop, float speed = 1f, bool force = false, bool no_blend = false, Action ani_finished_callback = null, float time = 0f)
		{
			base._playAni(name, loop, speed, force, no_blend, ani_finished_callback, time);
		}

		/// <summary>
		/// With a model, the weapon object is removed from the bone collection before
		/// DestroyImmediate. Without a model, only the reserved request for that hand is dropped.
		/// </summary>
		private void _unequipWeaponItem(WeaponHandType hand_type)
		{
			if (_model != null)
			{
				GameObject weapon_object;
				if (_weapon_gameobjects.TryGetValue(hand_type, out weapon_object))
				{
					if (_bone_collection != null)
						_bone_collection.removeBone(weapon_object);
					GameObject.DestroyImmediate(weapon_object);
					_weapon_gameobjects.Remove(hand_type);
				}
			}
			else
			{
				_reserved_weapons.Remove(hand_type);
			}
		}

		/// <summary>
		/// Groups the bone under its part name and initializes any DynamicBone components beneath
		/// it.
		/// </summary>
		private void _addExtendedBone(string parts_name, GameObject bone_root)
		{
			List<GameObject> extended_bone = null;

			if (_extended_bones.TryGetValue(parts_name, out extended_bone))
			{
				extended_bone.Add(bone_root);
			}
			else
			{
				extended_bone = new List<GameObject>();
				extended_bone.Add(bone_root);
				_extended_bones.Add(parts_name, extended_bone);
			}

			_initDynamicBones(bone_root);
		}

		/// <summary>
		/// Destroys the bone groups marked by _clearMarkingExtendedBone; this runs once every
		/// element loader has finished.
		/// </summary>
		private void _clearExtendedBone()
		{
			for (int i = 0; i < _reserved_remove_extended_bones.Count; ++i)
			{
				GameObject.DestroyImmediate(_reserved_remove_extended_bones[i]);
			}
			_reserved_remove_extended_bones.Clear();
		}

		/// <summary>
		/// Blanks the names of the part's old bones and their children so the name matching in
		/// _checkAndChangeElement no longer finds them, then queues them for destruction at the end
		/// of the batch.
		/// </summary>
		private void _clearMarkingExtendedBone(string parts_name)
		{
			List<GameObject> extended_bone = null;

			if (_extended_bones.TryGetValue(parts_name, out extended_bone))
			{
				for (int i = 0; i < extended_bone.Count; ++i)
				{
					extended_bone[i].name = string.Empty;
					foreach (Transform trans in extended_bone[i].GetComponentsInChildren<Transform>())				
						trans.name = string.Empty;										
				}
				_reserved_remove_extended_bones.AddRange(extended_bone);
				_extended_bones.Remove(parts_name);
			}
		}

		private void _initDynamicBones(GameObject root)
		{
			List<DynamicBone> bones = new List<DynamicBone>();
			root.GetComponentsInChildren<DynamicBone>(bones);

			for (int i = 0; i < bones.Count; ++i)
			{
				bones[i].InitTransforms();
				bones[i].SetupParticles();
            }
		}

		/// <summary>
		/// Merges at most one loaded element per call: the foreach breaks right after a merge, and
		/// loader removal waits until after the loop so the dictionary is not changed during
		/// enumeration. Unfinished loaders get StartLoading again each frame. For example, with
		/// Head and Chest pending, Head may merge on one frame and Chest on the next; once the map
		/// is empty the batch is finalized. Returns true when a merge began on this call.
		/// </summary>
		private bool _checkAndChangeElement()
		{
			if (_model == null)
				return false;

			if (_element_loaders == null || _element_loaders.Count == 0)
				return false;

			bool merge_bones = false;
			List<Transform> bones = null;
			GameObject body = null;
			Transform[] body_bones = null;
            List<ElementType> completeds = null;

            foreach (KeyValuePair<ElementType, AssetLoader> pair in _element_loaders)
			{
				if (pair.Value != null)
				{
					if (!pair.Value.isLoadCompleted())
					{
						pair.Value.StartLoading();
					}
					else
					{
						SkinnedMeshRenderer smr_element = pair.Value.getSkinnedMeshRenderer();
						// A finished loader with no skinned mesh stays in the map and is checked
						// again on the next call.
						if (smr_element == null || smr_element.sharedMesh == null)
							continue;

						_clearMarkingExtendedBone(smr_element.name);

						Transform[] element_bones = smr_element.bones;
						if (element_bones != null)
						{
							for (int i = 0; i < element_bones.Length; ++i)
							{
								// Bones whose name contains "Auto_Root_" belong to the element
								// rather than the body. They are moved under the model bone that
								// has the same parent name, with their local pose kept, and
								// recorded as extended bones.
								if (element_bones[i].name.Contains("Auto_Root_") == true
									&& element_bones[i].parent != null)
								{
									Vector3 pos = element_bones[i].localPosition;
									Quaternion rot = element_bones[i].localRotation;
									Vector3 scale = element_bones[i].localScale;

									GameObject old_root_bone = Utility.findChild(_model, element_bones[i].parent.name);
									element_bones[i].parent = old_root_bone.transform;
									element_bones[i].localPosition = pos;
									element_bones[i].localRotation = rot;
									element_bones[i].localScale = scale;

									_addExtendedBone(smr_element.name, element_bones[i].gameObject);
								}
							}
							// The body bone list comes from the model's "Root" child and is
							// gathered once per call. If that child is missing, the loader is left
							// for a later frame.
							if (merge_bones == false)
							{
								bones = new List<Transform>();
								body = Utility.findChild(_model, "Root");
								if (body == null)
									continue;
								body_bones = body.GetComponentsInChildren<Transform>();
								completeds = new List<ElementType>();

                                merge_bones = true;
							}

							// The new part replaces the model renderer that has the same name as
							// the loaded one. Its bone array is rebuilt by matching each element
							// bone by name to the first body bone with that name, and element
							// bones with no match are left out.
							SkinnedMeshRenderer[] parts = _model.GetComponentsInChildren<SkinnedMeshRenderer>(true);
							for (int i = 0; i < parts.Length; ++i)
							{
								if (parts[i].name == smr_element.name)
								{
									for (int j = 0; j < element_bones.Length; ++j)
									{
										Transform element_bone = element_bones[j];
										if (element_bone == null)
											continue;

										for (int k = 0; k < body_bones.Length; ++k)
										{
											Transform body_bone = body_bones[k];
											if (body_bone == null)
												continue;

											if (body_bone.name == element_bone.name)
											{
												bones.Add(body_bone);
												break;
											}
										}
									}

									GameObject move_part = new GameObject();
									move_part.name = parts[i].name;
									move_part.transform.parent = _model.transform;
									move_part.transform.localPosition = Vector3.zero;
									move_part.transform.localRotation = Quaternion.identity;
									move_part.transform.localScale = Vector3.one;
									move_part.layer = _model.layer;

									SkinnedMeshRenderer move_smr = move_part.AddComponent<SkinnedMeshRenderer>();
									move_smr.sharedMesh = smr_element.sharedMesh;
									move_smr.sharedMesh.name = parts[i].name;
									move_smr.updateWhenOffscreen = true;
									move_smr.sharedMaterials = smr_element.sharedMaterials;
									move_smr.materials = smr_element.materials;
									move_smr.bones = bones.ToArray();
									move_smr.rootBone = parts[i].rootBone;
									bones.Clear();

									// The new part starts inactive; activating it is left to
									// _meshRender through ChangeParts.
									move_part.SetActive(false);

									if (_new_born_elements != null)
									{
										GameObject old_element;
										// An earlier unfinished part for the same slot is
										// destroyed so only one new part per slot remains in the
										// batch.
										if (_new_born_elements.TryGetValue(pair.Key, out old_element))
										{
											GameObject.DestroyImmediate(old_element);
											_new_born_elements.Remove(pair.Key);
										}

										_new_born_elements.Add(pair.Key, move_part);

										if (_removed_elements != null)
											_removed_elements.Add(parts[i].gameObject);

										if (_meshRender != null)
											_meshRender.ChangeParts(pair.Key, move_part, pair.Value._elementID);

										pair.Value.Callback();
										break;
									}
								}
							}

							// The loader is destroyed once its mesh has been copied into the new
							// renderer.
							pair.Value.Destroy();

							if (completeds == null)
								break;

							completeds.Add(pair.Key);
							break;
						}
					}
				}
			}

			if (completeds != null)
			{
				for (int i = 0; i < completeds.Count; ++i)
					_element_loaders.Remove(completeds[i]);
			}

			// Batch end: listeners are notified for each new part, old extended bones and replaced
			// parts are destroyed, and dynamic bones are collected again over the final hierarchy.
			if (_element_loaders.Count == 0)
			{
				_load_completed_element = true;

				foreach (KeyValuePair<ElementType, GameObject> p in _new_born_elements)
					if (null != p.Value)
						_AssetElementLoadDone(p.Key);
				_new_born_elements.Clear();

				_clearExtendedBone();

				_collectDynamicBones();

				for (int i = 0; i < _removed_elements.Count; ++i)
					GameObject.DestroyImmediate(_removed_elements[i]);
				_removed_elements.Clear();
			}

			return merge_bones;
		}
        /// <summary>
        /// After the base collection, chooses the dynamic bone value set from the game state:
        /// Type_2 in the World state, Type_1 otherwise. No set is applied when there is no
        /// GameStateManager instance.
        /// </summary>
        protected override void _collectDynamicBones()
		{
			base._collectDynamicBones();
			
			if( Singleton<GameStateManager>.Instance != null )
			{
				if(Singleton<GameStateManager>.Instance.current().getType() == GameState.Type.World)
				{
					setDynamicBoneValueByGametype( DynamicBone_ValueSetter.GameType.Type_2 );
				}
				else
				{
					setDynamicBoneValueByGametype( DynamicBone_ValueSetter.GameType.Type_1 );
				}
			}
		}

		/// <summary>
		/// Walks the loader map backwards by index with ElementAt, so removing an entry does not
		/// disturb the positions still to be visited. A finished loader is removed even when its
		/// asset is null. When any weapon was attached, all weapons are snapped to their dummy
		/// bones and dynamic bones are collected again.
		/// </summary>
		private bool _checkAndEquipWeapons()
		{
			if (_weapon_loaders.Count == 0)
				return false;

			bool ret = false;
			for (int i = _weapon_loaders.Count - 1; i >= 0; --i)
			{
				var pair = _weapon_loaders.ElementAt(i);
				WeaponHandType hand_type = pair.Key;
				AssetLoader loader = pair.Value;

				if (!loader.isLoadCompleted())
				{
					loader.StartLoading();
				}
				else
				{
					GameObject new_go = loader.getAsset();
					if (new_go != null)
					{
						WeaponLoadComplete(new_go, hand_type, pair.Value._elementID);
						ret = true;
					}

					_weapon_loaders.Remove(hand_type);
				}
			}

			if (ret == true)
			{
				_refreshWeaponPos();
				_collectDynamicBones();
			}

			if (_weapon_loaders.Count == 0)
				_load_completed_weapon = true;

			return ret;
		}

		/// <summary>
		/// Puts the new weapon and all its children on the model's layer, registers it with the
		/// renderer and notifies listeners; the bone collection picks it up when one exists.
		/// </summary>
		private void WeaponLoadComplete(GameObject new_go, WeaponHandType hand_type, int elementID)
		{
			_weapon_gameobjects[hand_type] = new_go;

			foreach (Transform trans in _weapon_gameobjects[hand_type].GetComponentsInChildren<Transform>())
				trans.gameObject.layer = _model.layer;

			_weapon_gameobjects[hand_type].layer = _model.layer;

			_meshRender.ChangeWeapon(hand_type, _weapon_gameobjects[hand_type], elementID);

			_AssetWeaponLoadDone(hand_type);

			if (_bone_collection != null)
				_bone_collection.collectWeapon(_weapon_gameobjects[hand_type], hand_type);
		}

		private void _refreshWeaponPos()
		{
			foreach (KeyValuePair<WeaponHandType, GameObject> pair in _weapon_gameobjects)
			{
				if (pair.Value == null)
					continue;
				_changeWeaponPos(pair.Key, pair.Value);
			}

			return;
		}

		/// <summary>
		/// Maps the hand to its dummy bone; None or an unlisted hand maps to DummyBoneType.None.
		/// With no dummy found the weapon stays where it is. Otherwise its local transform is reset
		/// to identity under the bone.
		/// </summary>
		private void _changeWeaponPos(WeaponHandType hand_type, GameObject weapon_object)
		{
			if (weapon_object == null)
				return;

			DummyBone.DummyBoneType bone_type = DummyBone.DummyBoneType.None;
			if (hand_type == WeaponHandType.Shield)
				bone_type = DummyBone.DummyBoneType.LeftShield;
			else if (hand_type == WeaponHandType.Right)
				bone_type = DummyBone.DummyBoneType.RightWeapon;
			else if (hand_type == WeaponHandType.Left)
				bone_type = DummyBone.DummyBoneType.LeftWeapon;
			else if (hand_type == WeaponHandType.Left_Sub)
				bone_type = DummyBone.DummyBoneType.LeftWeapon_Sub;
			else if (hand_type == WeaponHandType.Right_Sub)
				bone_type = DummyBone.DummyBoneType.RightWeapon_Sub;

			GameObject dummy_bone = getDummy(bone_type);
			if (dummy_bone == null)
				return;

			weapon_object.transform.parent = dummy_bone.transform;
			weapon_object.transform.localPosition = Vector3.zero;
			weapon_object.transform.localRotation = Quaternion.identity;
			weapon_object.transform.localScale = Vector3.one;
		}

		private void _extractElement()
		{
			foreach (ElementType value in System.Enum.GetValues(typeof(ElementType)))
			{
				string name = Utility.getHeroElementString(value);
				GameObject element = Utility.findChild(_model, name);
			}
		}
		/// <summary>
		/// Forwards the character animation to the wing and the ride so they move in step with the
		/// hero.
		/// </summary>
		protected override void _changeExtendMeshAni(string name, bool isLoop)
		{
			if (_wingObj != null)
				_wingObj.ChangeCharAni(name);

			if (_objRide != null)
				_objRide.SetAnimation(name, isLoop);
		}

		/// <summary>
		/// Does nothing when the root is gone. The model is sent far away right after InitModel, so
		/// parts load off-screen until update returns it. The reserved requests are replayed
		/// through changeElement and equipWeaponObject, which now see a model and create loaders,
		/// or park them by hide when the hero is hidden. Attached objects start loading here
		/// because the Equip methods defer loading until the hero has finished.
		/// </summary>
		protected override void _modelLoadCompleted(GameObject asset)
		{
			if (_root == null)
				return;

			InitModel(asset);
			gotoAndromeda();

			_model.name = "Model";

            if (_reserved_elements.Count > 0)
			{
				_changeElementsByReservedInfo(_reserved_elements);
				_reserved_elements.Clear();
			}

			if (_reserved_weapons.Count > 0)
			{
				_changeWeaponsByReservedInfo(_reserved_weapons);
				_reserved_weapons.Clear();
			}
			InitRenderManager( new UnitRef(this), _unityType, _isFieldUnit );
			// The same HelmetViewOptionInfo instance is shared with the renderer, so later edits
			// to HelmetViewInfo are visible to it.
			_meshRender.HelmetViewInfo = HelmetViewInfo;
			UpdateVisibleState();

			if (_wingObj != null)
				_wingObj.StartModelLoading();

			if (_objFairy != null)
				_objFairy.StartModelLoading();

			if (_objRide != null)
				_objRide.StartModelLoading();

			if(_cityFlightInfo != null)
            {
				var ride = new RideObject(new UnitRef(this), "Ride06_1", _cityFlightInfo);
                ride.StartModelLoading();
            }
        }

        RideObject.CityFlightInfo _cityFlightInfo = null;
        /// <summary>
        /// With the hero loaded, the "Ride06_1" ride starts loading at once. Otherwise only the
        /// flight info is stored, and _modelLoadCompleted creates the ride from it.
        /// </summary>
        public void ReserveCapitalFlight(int flightRoute, int _unitIdx)
        {
            if (isLoadCompleted())
            {
                CityFlight.GetPath(flightRoute);
                _cityFlightInfo = new RideObject.CityFlightInfo(flightRoute, _unitIdx);

                var ride = new RideObject(new UnitRef(this), "Ride06_1", _cityFlightInfo);
                ride.StartModelLoading();         
            }
            else
				_cityFlightInfo = new RideObject.CityFlightInfo(flightRoute, _unitIdx);

        }

        /// <summary>
        /// Builds a fresh Customizing on the root from a DNA created for HeroID, replacing any
        /// existing instance.
        /// </summary>
        public void BuildCustumizing()
		{
			_customizing = new Customizing();

			var dna = CustomizingDNA.CreateDNA(HeroID);
			_customizing.Build(new HeroRef(this), HeroID, _root, dna);
		}

		private void _loadCompletedCallback2()
		{
			if (_loadcompleted_callback != null)
				_loadcompleted_callback(new UnitRef(this));
		}

		/// <summary>
		/// Showing the hero replays requests made while it was hidden.
		/// </summary>
		protected override void _showProc()
		{
			base._showProc();

			_changeReservedElementsByHide();
		}

		private bool _hasReservedInfoByHide()
		{
			if (_reserved_elements_by_hide.Count > 0
				|| _reserved_weapons_by_hide.Count > 0)
				return true;

			return false;
		}

		/// <summary>
		/// A hero with no render ticket is never throttled; with a ticket, the ticket decides.
		/// </summary>
		private bool _tryLoaingTicketing()
		{
			if (_render_ticket == null)
				return true;

			if (_render_ticket.TryLoadingTicketing())
				return true;

			return false;
		}

		/// <summary>
		/// Returns without touching the maps when no ticket is granted, so lateUpdate retries on a
		/// later frame.
		/// </summary>
		private void _changeReservedElementsByHide()
		{
			if (_tryLoaingTicketing() == false)
				return;

			if (_reserved_elements_by_hide.Count > 0)
			{
				_changeElementsByReservedInfo(_reserved_elements_by_hide);
				_reserved_elements_by_hide.Clear();
			}

			if (_reserved_weapons_by_hide.Count > 0)
			{
				_changeWeaponsByReservedInfo(_reserved_weapons_by_hide);
				_reserved_weapons_by_hide.Clear();
			}
		}

		/// <summary>
		/// One listener is issued per replay batch and shared by every reserved entry that has no
		/// listener of its own.
		/// </summary>
		private void _changeElementsByReservedInfo(Dictionary<ElementType, AssetLoadReserveInfo> dictionary)
		{
			var listner = EquipElementLoadListner.IssueListner(new HeroRef(this));

			foreach (KeyValuePair<ElementType, AssetLoadReserveInfo> pair in dictionary)
            {
				if (pair.Value.Listner != null)
					changeElement(pair.Key, pair.Value.ElementID, pair.Value.PrefabName, pair.Value.AsyncLoad, pair.Value.Listner);
				else
					changeElement(pair.Key, pair.Value.ElementID, pair.Value.PrefabName, pair.Value.AsyncLoad, listner);
			}
		}
		private void _changeWeaponsByReservedInfo(Dictionary<WeaponHandType, AssetLoadReserveInfo> dictionary)
		{
			var listner = EquipElementLoadListner.IssueListner(new HeroRef(this));

			foreach (KeyValuePair<WeaponHandType, AssetLoadReserveInfo> pair in dictionary)
            {
				if (pair.Value.Listner != null)
					equipWeaponObject(pair.Key, pair.Value.PrefabName, pair.Value.AsyncLoad, pair.Value.Listner);
				else
					equipWeaponObject(pair.Key, pair.Value.PrefabName, pair.Value.AsyncLoad, listner);
			}
		}

		/// <summary>
		/// A listener counts as done for this slot only when it has no weapon hands left and
		/// LoadDoneElementType reports completion; done listeners are removed after the scan so the
		/// list is not changed while it is read.
		/// </summary>
		private void _AssetElementLoadDone(ElementType loadDoneType)
		{
			List<EquipElementLoadListner> doneListenerList = new List<EquipElementLoadListner>();

			for (int i = 0; i < _loadListnerList.Count; ++i)
			{
				if (_loadListnerList[i].HandTypeListCount <= 0
					&& _loadListnerList[i].LoadDoneElementType(loadDoneType))
				{
					doneListenerList.Add(_loadListnerList[i]);

				}
			}

			for (int i = 0; i < doneListenerList.Count; ++i)
				_loadListnerList.Remove(doneListenerList[i]);

			doneListenerList.Clear(); doneListenerList = null;
		}

		/// <summary>
		/// Switches on the hero's own PParamID: Warrior uses Right; Assassin uses Left and Right;
		/// Mage uses Left; Gunslinger uses Left, Right and Left_Sub. Any other hero gets an empty
		/// list, so no weapon FX are placed.
		/// </summary>
		private List<WeaponHandType> _GetWeaponHandTypeList(PParamData_One._ID_Hero heroID)
		{
			List<WeaponHandType> resultList = new List<WeaponHandType>();
			switch ((PParamData_One._ID_Hero)this.PParamID)
			{
				case PParamData_One._ID_Hero.H_Warrior:
					{
						resultList.Add(WeaponHandType.Right);
					}
					break;
				case PParamData_One._ID_Hero.H_Assassin:
					{
						resultList.Add(WeaponHandType.Left);
						resultList.Add(WeaponHandType.Right);
					}
					break;
				case PParamData_One._ID_Hero.H_Mage:
					{
						resultList.Add(WeaponHandType.Left);
					}
					break;
				case PParamData_One._ID_Hero.H_Gunslinger:
					{
						resultList.Add(WeaponHandType.Left);
						resultList.Add(WeaponHandType.Right);
						resultList.Add(WeaponHandType.Left_Sub);
					}
					break;
			}
			return resultList;
		}

		/// <summary>
		/// Same hand-to-dummy mapping as _changeWeaponPos, returned instead of applied.
		/// </summary>
		private DummyBone.DummyBoneType _GetWeaponHandTypeToBoneType(WeaponHandType hand_type)
		{
			DummyBone.DummyBoneType type = DummyBone.DummyBoneType.None;
			if (hand_type == WeaponHandType.Shield)
				type = DummyBone.DummyBoneType.LeftShield;
			else if (hand_type == WeaponHandType.Right)
				type = DummyBone.DummyBoneType.RightWeapon;
			else if (hand_type == WeaponHandType.Left)
				type = DummyBone.DummyBoneType.LeftWeapon;
			else if (hand_type == WeaponHandType.Left_Sub)
				type = DummyBone.DummyBoneType.LeftWeapon_Sub;
			else if (hand_type == WeaponHandType.Right_Sub)
				type = DummyBone.DummyBoneType.RightWeapon_Sub;

			return type;
		}

		/// <summary>
		/// Weapon mirror of _AssetElementLoadDone: a listener completes only when it has no element
		/// types left.
		/// </summary>
		private void _AssetWeaponLoadDone(WeaponHandType loadDoneType)
		{
			List<EquipElementLoadListner> listnerList = new List<EquipElementLoadListner>();

			for (int i = 0; i < _loadListnerList.Count; ++i)
			{
				if (_loadListnerList[i].ElementTypeListCount <= 0
					&& _loadListnerList[i].LoadDoneWeaponHandType(loadDoneType))
				{
					listnerList.Add(_loadListnerList[i]);

				}
			}

			for (int i = 0; i < listnerList.Count; ++i)
				_loadListnerList.Remove(listnerList[i]);

			listnerList.Clear(); listnerList = null;
		}

		/// <summary>
		/// Gives 1 until customizing exists.
		/// </summary>
		public float GetHeroLegHeightRatio()
		{
			if (_customizing == null)
				return 1f;
			else
				return _customizing.GetHeroLegHeightRatio();
		}

		/// <summary>
		/// Toggles every attached weapon object and every weapon effect together.
		/// </summary>
		public void SetVisibleWeapon(bool isShow)
		{
			foreach (var val in _weapon_gameobjects)
			{
				val.Value.SetActive(isShow);
			}
			for (int i = 0; i < _listWeaponFx.Count; ++i)
			{
				_listWeaponFx[i].gameObject.SetActive(isShow);
			}
		}
		/// <summary>
		/// Propagates the render switch to fairy, ride and wing; the ride is not given the
		/// immediately flag. Weapon effects are toggled only when they are parented to a bone.
		/// </summary>
		public override void EnableRender(bool bEnable, bool immediately = false)
		{
			base.EnableRender(bEnable, immediately);

			if (_objFairy != null)
			{
				_objFairy.SetEnableRenderer(bEnable, immediately); 
			}

			if (_objRide != null)
				_objRide.SetEnableRenderer(bEnable);

			if (_wingObj != null)
				_wingObj.SetEnableRenderer(bEnable, immediately);

			for (int i = 0; i < _listWeaponFx.Count; ++i)
			{
				if (_listWeaponFx[i] != null)
				{
					if (_listWeaponFx[i].transform.parent != null)
						_listWeaponFx[i].gameObject.SetActive(bEnable);
				}
			}
		}

		public void StartTalk()
		{
			if (_customizing != null)
			{
				_customizing.StartTalk();
			}
		}
		public void StopTalk()
		{
			if (_customizing != null)
			{
				_customizing.StopTalk();
			}
		}

		/// <summary>
		/// Destroys the old wing first. The new one starts loading now only if the hero has
		/// finished loading; otherwise _modelLoadCompleted starts it.
		/// </summary>
		public void EquipWing(WingObject equipWingObj)
		{
			DetachWing();

			_wingObj = equipWingObj;

			if (isLoadCompleted() && equipWingObj != null)
				equipWingObj.StartModelLoading();
		}
		
		/// <summary>
		/// Same deferral rule as EquipWing, applied to the ride.
		/// </summary>
		public void EquipRide(RideObject obj)
		{
			if (_objRide != null)
			{
				_objRide.Destroy();
				_objRide = null;
			}

			_objRide = obj;

			if (isLoadCompleted() && _objRide != null)
				_objRide.StartModelLoading();
		}

		/// <summary>
		/// A null wing is logged and ignored. A wing different from the stored one is logged and
		/// replaces it. Parenting to the wing dummy happens only when a bone collection exists. The
		/// wing is synced to the current animation and deactivated when wing viewing is off for
		/// this unit.
		/// </summary>
		public void AttachWing(WingObject v_wingObj)
		{
			if (v_wingObj == null)
			{
				Logger.error("Hero.cs AttachWing2 null attach");
				return;
			}

			if (_wingObj != v_wingObj)
			{
				Logger.error("Hero.cs AttachWing2 윙 attach 오류");
				DetachWing();
				_wingObj = v_wingObj;
			}

			if (_bone_collection != null)
			{
				_wingObj.SetParent(getDummy(DummyBone.DummyBoneType.WingObject));
			}

			if (v_wingObj != null)
				v_wingObj.ChangeCharAni(getCurrentAniName());

			if (PO.Logic.Wing.IsWingViewing(this.UnitIdx) == false)
			{
				ActiveWing(false);
			}
		}

        public void ChangeMaterial(MeshRender.eMeshType mesh_type, Material comp_material)
        {
			_meshRender.ChangeMaterial(mesh_type, comp_material);
        }

        public bool IsSameMaterial(MeshRender.eMeshType mesh_type, Material comp_material)
        {
			return _meshRender.IsSameMaterial(mesh_type, comp_material);
		}

		public FXHelper GetAllianceFX()
		{
			return _allianceFX;
		}

		public void SetAllianceFX(FXHelper allianceFX)
		{
			_allianceFX = allianceFX;
		}

		public void DestroyAllianceFX()
		{
			if (_allianceFX != null)
			{
				_allianceFX.destroyImmediately();
				_allianceFX = null;
			}
		}

		/// <summary>
		/// Holds at most one costume per type; adding a costume for a type that is already present
		/// overwrites it.
		/// </summary>
		private Dictionary<PParamData_One.CostumeType, CostumeData> _dicEquippedCostume = new Dictionary<PParamData_One.CostumeType, CostumeData>(Comparer.CostumeTypeComparer.Instance);

		public bool IsEquippedCostume(PParamData_One.CostumeType type)
		{
			return _dicEquippedCostume.ContainsKey(type);
		}

		public void AddEquippedCostume(PParamData_One.CostumeType type, CostumeData equippedCoustume)
		{
			_dicEquippedCostume[type] = equippedCoustume;
		}

		public void RemoveEquippedCostume(PParamData_One.CostumeType type)
		{
			_dicEquippedCostume.Remove(type);
		}

		/// <summary>
		/// Gives null when no costume of that type is equipped.
		/// </summary>
		public CostumeData GetEquippedCostumeData(PParamData_One.CostumeType type)
		{
			if (IsEquippedCostume(type))
				return _dicEquippedCostume[type];

			return null;
		}


		#region Chracter Customizing

		/// <summary>
		/// Parameters of a deferred element or weapon request; ElementID stays 0 for weapon
		/// requests.
		/// </summary>
		public class AssetLoadReserveInfo
		{
			public string PrefabName { get; set; }
			public bool AsyncLoad { get; set; }
			public int ElementID { get; set; }
			public EquipElementLoadListner Listner { get; set; }
		}

		/// <summary>
		/// One visibility entry per element slot. AddElementInfoForVisible fills type, ID and
		/// IsDefalut; GetPairElementListForElementVisible fills HideFace, HideNeck and IsCostume.
		/// </summary>
		public class ElementVisibleInfo
		{
			public ElementType ElementType { get; set; }
			public int ElementID { get; set; }
			public bool HideFace { get; set; }
			public bool HideNeck { get; set; }
			public bool IsCostume { get; set; }
			public bool IsDefalut { get; set; }
        }

		public class ReviveQuestionInfo
		{
			public int NormalReviveType { get; set; }
			public int ReviveCost { get; set; }
			public int ReviveAutoTime { get; set; }
			public int BeyondExpProtectCount { get; set; }
			public DecreasedBeyondExpType DecreasedBeyondExpType { get; set; }
			public int LossWarPoint { get; set; }
		}

        /// <summary>
        /// Shared by reference with the renderer once the model has loaded.
        /// </summary>
        public class HelmetViewOptionInfo
        {
			public bool IsView { get; set; }
			public bool IsViewCustomizingHair { get; set; }
			public PParamData_One._ID_Item PParamID { get; set; }
		}

		public class SecondClassDressViewOptionInfo
		{
			public bool IsView { get; set; }
			public List<ItemData> EquippedItems { get; set; }
			public PParamData_One._ID_CostumeInfo normalCostumePParamID { get; set; }
		}

		#endregion

		public class ReserveAttachRideInfo
        {
			public PParamData_One.Data_RideInfo pparmaData;
			public bool isPlayFX;
        }

		/// <summary>
		/// Neck exists here, but the DisplayEquipType overload of changeElement never maps any slot
		/// to it.
		/// </summary>
		public enum ElementType
		{
			Head = 0,
			Face = 1,
			Neck = 2,
			Chest = 3,
			Boots = 4,
			Gloves = 5,
		}

		/// <summary>
		/// None and any other value not listed in the hand-to-bone mappings resolve to
		/// DummyBoneType.None.
		/// </summary>
		public enum WeaponHandType
		{
			Right = 0,
			Left = 1,
			Right_Sub = 2,
			Left_Sub = 3,
			Shield = 4,
			None = 999,
		}
    }
}
