/*
 * Runs one in-game character as a Unity root object with two capsule colliders and a kinematic
 * rigidbody, plus a model that loads synchronously or asynchronously. Helpers for movement, state,
 * skills, buffs, animation, timelines and mesh rendering hang off that root. Callers create the
 * unit, call appear to build the root and start the model load, drive fixedUpdate, update and
 * lateUpdate every frame, and call disappear to tear it down. InitModel runs when the model
 * arrives and wires the animator, bone collection, timelines and dynamic bones. Until then, bone
 * and dummy queries fall back to the root or its position. Render hiding, search exclusion and
 * unit-tag hiding are each kept as sets of keys, so several callers can hide or exclude the unit
 * independently.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Timeline;
using PO.Buff;
using PO.UI;
using PO.Network.Synchronizer;
using PParam3;
using PO.Logic;
using PO.AI;
using PO.GameMode;

namespace PO
{
    public class Unit
    {
        /// <summary>
        /// Minus one marks a unit that has no tag index yet. GenerateUnitTagIDX replaces it on the
        /// first call, and disappear passes it to the tag manager to delete the unit's tag.
        /// </summary>
        protected int UnitTagIdx = -1;
        /// <summary>
        /// Takes an index from the shared static counter only on the first call and returns the
        /// cached value after that. The first unit to ask gets Int32.MinValue and the next gets
        /// Int32.MinValue + 1, so indexes stay distinct across units.
        /// </summary>
        public int GenerateUnitTagIDX()
        {
            if(UnitTagIdx == -1)
            {
                UnitTagIdx = _unit_tag_idx_counter++;
            }

            return UnitTagIdx;
        }

        /// <summary>
        /// One pending extra-object load queued by attachExtraObject. id is the handle returned to
        /// the caller, bone and bone2 are the primary and fallback attach points, and boneHash is
        /// the primary name's GetHashCode, which is used for the first bone lookup.
        /// </summary>
        public class AssetLoaderInfo
        {
            public int id;
            public AssetLoader loader;
            public string bone = string.Empty;
            public string bone2 = string.Empty;
            public int boneHash;
        }

        public delegate void ModelLoadCompleteCallback(UnitRef loaded_unit);

        /// <summary>
        /// Called from startedSkill with the skill id for every skill that is not an item skill.
        /// SetSkillExecuteCallback fills it only when it is empty.
        /// </summary>
        private Action<PParamData_One._ID_Skill> _skillExecuteCallback;

        protected UnitType _unityType;
        /// <summary>
        /// Set once by the constructor and only read back through getHandle.
        /// </summary>
        protected int _handle;
        /// <summary>
        /// Set by disappear and never cleared in this class, so isDisappeared stays true
        /// afterwards.
        /// </summary>
        protected bool _disappeared;
        protected bool _is_fake_disappeared;
        protected UnitDescription _description;
        /// <summary>
        /// HP, max HP, level, defence and both speed getters read this directly, so setStat (or
        /// appear_fairy_dummy) must run before any of them.
        /// </summary>
        protected UnitStat _stat;
        /// <summary>
        /// Kept in step with _stat only for level, in setLevel. While it is null it is skipped.
        /// </summary>
        protected UnitStat _StatForBattlePower;
        protected GameObject _root;
        protected GameObject _model;
        /// <summary>
        /// Turn rate in degrees per second, used by _updateRotate. Zero or less makes every turn
        /// instant.
        /// </summary>
        protected float _rotate_speed;
        /// <summary>
        /// When true, fixedUpdate, lateUpdate and most of update return early. Extra-object loaders
        /// are still polled in update because that check comes before the stop test.
        /// </summary>
        protected bool _stop_update;
        /// <summary>
        /// Passed as the distance-LOD switch to InitRenderManager when the model finishes loading.
        /// SetFieldUnit must therefore be called before the load completes to have any effect.
        /// </summary>
        protected bool _isFieldUnit;
        
        protected AnimatorAgent _animatorAgent;

        protected MoveAgent _move_agent;
        /// <summary>
        /// Main hit capsule, sized from the description radius and rescaled in InitModel.
        /// _collider_small is a thin 0.05-radius capsule on the same root, and enableCollider and
        /// disableCollider always switch both together.
        /// </summary>
        protected CapsuleCollider _collider;
        protected CapsuleCollider _collider_small;
        protected Timeline.System _timeline;
        protected Timeline.System _costume_timeline;

        protected TimelineEventHandler _timeline_event_handler;
        protected TimelineEventHandler _costume_timeline_event_handler;


        /// <summary>
        /// Root-motion data used only when aniMove runs without a move agent. update adds
        /// _relatiValue to the root from it each frame and clears it once the data reports
        /// finished.
        /// </summary>
        protected AniMoveData _current_move_data;

        protected DummyBoneCollection _bone_collection;
        protected UnitBoneEffector _bone_effector;
        protected GameObject _blobShadow;
        /// <summary>
        /// Seconds since the current AniMoveData started. lateUpdate advances it and update resets
        /// it to zero when the move finishes.
        /// </summary>
        protected float _elapsedAniMoveTime;

        protected PParamData_One.FactionGroupType _faction;
        protected BattleStance _battle_stance;
        /// <summary>
        /// Seconds spent in Battle stance. It grows in fixedUpdate and drops to zero whenever
        /// Battle is set, even if the unit is already in Battle.
        /// </summary>
        protected float _battle_stance_timer;

        protected Buff.Manager _buff_manager;
        protected Skill.Object _current_skill;

        /// <summary>
        /// Target chosen with force. While it is alive, calls to setMainTargetUnit without force
        /// are ignored.
        /// </summary>
        protected UnitRef _pinnedTarget;
        /// <summary>
        /// Whether the current main target came from a forced call. A change in this flag alone
        /// also fires the target-changed callback.
        /// </summary>
        protected bool _isForceTarget;

        protected UnitStateHolder _state_holder;

        protected EncircleFormation _encircle_formation;

        protected bool _is_corpse;
        protected bool _is_hp_animation_cleared;
        protected bool _isWaiting;

        protected int _attach_extra_object_index;

        protected Network.Synchronizer.Object _synchronizer;

        /// <summary>
        /// Records that base dynamic bones were switched off, so InitModel disables the bones of a
        /// model that loads later.
        /// </summary>
        protected bool _disabled_base_dynamic_bones;
        protected bool _disabled_all_dynamic_bones;

        /// <summary>
        /// Cached root transform. appear sets it before the load starts, and appear_fairy_dummy
        /// borrows the owner hero's, which is why most transform methods go through it rather than
        /// through _root.
        /// </summary>
        protected Transform _root_transform;

        protected Vector3 _temp_pos = Vector3.zero;
        protected Quaternion _temp_qua = Quaternion.identity;

        /// <summary>
        /// Heading the unit turns toward. setDirection writes it flattened and normalized, and
        /// _updateRotate moves _direction toward it over time.
        /// </summary>
        protected Vector3 _target_direction = Vector3.forward;

        /// <summary>
        /// When false, update skips _updateRotate, so _direction and the root rotation stay fixed
        /// until turnOnRotate.
        /// </summary>
        protected bool _rotate = true;

        /// <summary>
        /// Minus one means no layer has been chosen yet, so InitModel adopts the model prefab's
        /// layer. Any other value is forced onto both the root and the model.
        /// </summary>
        protected int _layer = -1;

        protected bool _playSpecialIdleAni = true;
        
        protected ModelLoadCompleteCallback _loadcompleted_callback;
        /// <summary>
        /// The prefab's own local scale, captured in InitModel. setScale multiplies this value, so
        /// scale 1 restores the prefab size.
        /// </summary>
        protected Vector3 _origin_scale = Vector3.one;

        protected ManagedFXController _managedFXController;
        protected ManagedFXController _costume_managedFXController;
        
        /// <summary>
        /// Multicast delegate. AddTargetChanged appends a subscriber and ClearTargetChangeCallback
        /// drops them all.
        /// </summary>
        protected Action<UnitRef> _onTargetChanged;

        /// <summary>
        /// Per-frame root-motion offset computed in lateUpdate and added to the position in the
        /// next update.
        /// </summary>
        protected Vector3 _relatiValue = Vector3.zero;
        
        /// <summary>
        /// Bit set of reasons the unit is hidden. The unit counts as shown only when every bit is
        /// clear.
        /// </summary>
        protected UnitVisibleKey _hiddenRenderKey;
        protected List<Skill.Object> _skill_list = new List<Skill.Object>();
        /// <summary>
        /// Keys are UnitExcludeKey values and buff ids, both cast to int into one key space. The
        /// bool says whether that exclusion also removes targeting. Any entry at all excludes the
        /// unit from searching.
        /// </summary>
        protected Dictionary<int, bool> _excludedSearching_table = new Dictionary<int, bool>();

        // Priority to determine number of units to be displayed.
        private bool _showPriorityFlag = false;
        private float _showPriority = 0f;

        /// <summary>
        /// One-shot callbacks that fire and are cleared the next time the unit turns visible.
        /// </summary>
        protected Action _onVisible;
        protected ItemFXType _currentItemFxType = ItemFXType.None;

        public bool _alwaysAnimate = false;

        /// <summary>
        /// Loaded extra objects keyed by the id attachExtraObject returned. An entry appears only
        /// after _checkAssetLoaders sees its load finish.
        /// </summary>
        protected Dictionary<int, GameObject> _attached_extra_objects = new Dictionary<int, GameObject>();
        protected List<AssetLoaderInfo> _extra_object_asset_loaders = new List<AssetLoaderInfo>();

        /// <summary>
        /// Filled from the model's dynamic bones in InitModel and switched by
        /// enable/disableBaseDynamicBones. _all_dynamic_bones is filled by _collectDynamicBones and
        /// is the list lateUpdate ticks and the render switch toggles.
        /// </summary>
        protected List<DynamicBone> _base_dynamic_bones = new List<DynamicBone>();
        protected List<DynamicBone> _all_dynamic_bones = new List<DynamicBone>();

        /// <summary>
        /// Current facing, eased toward _target_direction in _updateRotate and used as the
        /// direction for root motion.
        /// </summary>
        protected Vector3 _direction = Constants.MODEL_FORWARD;

        protected UnitRef _main_target_unit = UnitRef.Null;

        protected bool _andromeda_flag = false;
        /// <summary>
        /// Reasons the unit tag is hidden. A reason is added only once, and the tag shows only when
        /// the list is empty.
        /// </summary>
        protected List<UnitTagVisibleKey> _hiddenUnitTagKeyList = new List<UnitTagVisibleKey>();  
        public MeshRender _meshRender = new MeshRender();
        /// <summary>
        /// Death knockback distance still to travel. _updateDeadProcess moves the unit while this
        /// is above zero.
        /// </summary>
        private float _remain_dist;
        private float _move_speed;
        private Vector3 _move_direction = Vector3.zero;
        /// <summary>
        /// Ground height captured when knockback starts, so the height curve is added to it rather
        /// than to an already lifted position. Zero means not captured.
        /// </summary>
        private float _base_y;
        private GlobalFxSettingData.DeadKnockbackSettingData m_deadKnockbackSettingData;

        public string Name { get; protected set; }
        public int UnitIdx { get; protected set; }
        public int PParamID { get; protected set; }
        public string PParamStringID { get; protected set; }

        public bool ExplicitDisappear { get; set; }

        public int TempSpeed { get; set; }

        public GameObject Model
        {
            get { return _model; }
        }

        public bool IsInAndromeda
        {
            get { return _andromeda_flag; }
        }

        /// <summary>
        /// Shared by every unit. It starts at the smallest int, so handed-out indexes count upward
        /// from there.
        /// </summary>
        private static int _unit_tag_idx_counter = Int32.MinValue;

        /// <summary>
        /// The state holder and buff manager each get a reference back to this unit. The root,
        /// colliders and model do not exist until appear runs.
        /// </summary>
        public Unit(int handle, UnitType type)
        {
            _handle = handle; //기본 handle
            _unityType = type;
            _rotate_speed = Config.UnitDefaultRotateSpeed;
            _state_holder = new UnitStateHolder(new UnitRef(this));
            _buff_manager = new Buff.Manager(new UnitRef(this));
            _animatorAgent = new AnimatorAgent();
        }

        public void ChangeLodDistance(float v_lowlevelDistance, float v_visibleDistance)
        {
            if (_meshRender != null)
                _meshRender.ChangeLodDistance(v_lowlevelDistance, v_visibleDistance);
        }
        
        public void EnableDistanceLod(bool v)
        {
            if (_meshRender != null)
                _meshRender.EnableDistanceLod(v);
        }
        
        /// <summary>
        /// Runs at fixed step. It drops the main target when its reference no longer checks or the
        /// target is a corpse, otherwise it hands the target to Targeting for a distance check.
        /// After that it advances the battle-stance timer.
        /// </summary>
        public virtual void fixedUpdate(float elapsed_time)
        {
            if (_stop_update == true)
                return;

            if (Ref.check(_main_target_unit) == false || _main_target_unit.get().isCorpse())
            {
                setMainTargetUnit(null, false, false);
            }
            else
            {
                Targeting.CheckTargetNullByDistance(this, _main_target_unit);
            }

            _updateBattleStanceTimer(elapsed_time);
        }
        
        /// <summary>
        /// Per-frame driver. State updates before movement, the move agent's position is copied
        /// onto the root, animation advances before buffs and skills, and finished skills leave the
        /// list before the timelines and mesh rendering update. Units in the Flying state skip both
        /// move-agent and root-motion positioning.
        /// </summary>
        virtual public void update(float elapsed_time)
        {
            bool can_animate = (_model != null);
            // Attaching extra objects needs the model's bones, so loaders are polled only once the
            // model exists.
            if (can_animate == true)
                _checkAssetLoaders();

            if (_stop_update == true)
                return;

            if (this._synchronizer != null)
                this._synchronizer.update(elapsed_time);

            _state_holder.update(elapsed_time);

            if (_rotate == true)
                _updateRotate(elapsed_time);

            if (_state_holder.getCurrent().ThisType != UnitState.Type.Flying)
            {
                if (_move_agent != null)
                {
                    _move_agent.update(elapsed_time);
                    _move_agent.setAniMoveDirection(getDirection());
                    // The agent owns the position, and the root transform is made to follow it
                    // every frame.
                    _setPosition(_move_agent.getPosition());
                }

                if (_current_move_data != null)
                {
                    _current_move_data.setDirection(getDirection());
                    // _relatiValue was computed in the previous lateUpdate. When the data
                    // finishes, the move agent (if any) is stopped and the offset and time are
                    // zeroed.
                    _setPosition(getPosition() + _relatiValue);
                    if (_current_move_data.isFinished() == true)
                    {
                        clearAniMove();
                        _elapsedAniMoveTime = 0.0f;
                        _relatiValue = Vector3.zero;
                    }
                }
            }

            if(can_animate == true)
            {
               // The animator agent is ticked only after the model exists, since InitModel is what
               // hands it an Animator.
               _animatorAgent.Update(elapsed_time);
            }
                

            _buff_manager.update(elapsed_time);

            // The current-skill slot clears when the skill's motion or whole run ends. The unit
            // returns to Idle only if it is still in the Skill state, using the skill's no-blend
            // setting, so a state changed elsewhere is left alone.
            if (_current_skill != null && 
                (_current_skill.isMotionFinished() || _current_skill.isFinished()))
            {
                if (getStateType() == UnitState.Type.Skill)
                {
                    setState(UnitState.Type.Idle, false, new UnitStateData_Idle { NoBlend = _current_skill.Property.IsNoBlendIdleOnFinished });
                }

                _current_skill = null;
            }

            // Walks backwards so removing a finished skill does not skip the next entry.
            // finishProc runs once, just before the skill is removed.
            for (int i = _skill_list.Count - 1; 0 <= i; --i)
            {
                Skill.Object skill = _skill_list[i];
                if (skill.isFinished() == true)
                {
                    skill.finishProc();
                    _skill_list.Remove(skill);
                }
                else
                {
                    skill.update(elapsed_time);
                }
            }

            if(_timeline != null)
            {
                _timeline.update();  
            }
            
            if(_costume_timeline != null)
            {
                _costume_timeline.update();
            }

            if (_meshRender != null)
            {
                _meshRender.Update(elapsed_time);
            }

            // Death knockback runs last, after the move agent and root motion have already set
            // this frame's position.
            _updateDeadProcess(elapsed_time);
        }

        public int GetUnitTagIdx()
        {
            return UnitTagIdx;
        }

        //독자적으로 위치, 회전값이 변경되는 객체들을 위한 함수
        //캐릭터 본 피격 이펙트, 타임라인의 MoveTrack
        virtual public void lateUpdate(float elapsed_time)
        {
            // Unlike update, this loop goes forward and leaves finished skills in the list; update
            // removes them.
            if (_stop_update == true)
                return;

            if (_skill_list.Count > 0)
            {

                for (int i = 0; i < _skill_list.Count; i++)
                {
                    PO.Skill.Object skill = _skill_list[i];
                    if (skill.isFinished() == false)
                        skill.lateUpdate(elapsed_time);
                }
            }

            if (_move_agent != null)
                _move_agent.lateUpdate(elapsed_time);

            if (_current_move_data != null)
            {
                // Offset for this frame's elapsed time along the current facing. update applies it
                // on the next frame, and both counters reset there when the move finishes.
                _relatiValue = _current_move_data.CalcRelative(_elapsedAniMoveTime, elapsed_time, _direction);
                _elapsedAniMoveTime += elapsed_time;
            }

            if (_model != null)
            {
                if (_bone_effector != null)
                    _bone_effector.lateUpdate(elapsed_time);

                // Dynamic bones are ticked here by hand, update then lateUpdate, after the bone
                // effector has run. Null or disabled entries are skipped.
                for (int i = 0; i < _all_dynamic_bones.Count; i++)
                {
                    if (_all_dynamic_bones[i] != null && _all_dynamic_bones[i].enabled == true)
                    {
                        _all_dynamic_bones[i].update(elapsed_time);
                        _all_dynamic_bones[i].lateUpdate(elapsed_time);
                    }
                }
            }
        }

        public string getModelFileName()
        {
            return _description.ModelFileName;
        }

        /// <summary>
        /// The rigidbody is kinematic and ignores gravity, so physics never moves the unit.
        /// Position comes only from the move agent or from the set-position methods.
        /// UnitColliderData on the root holds a reference back to this unit.
        /// </summary>
        virtual public void appear(UnitDescription desc, bool async, ModelLoadCompleteCallback callback)
        {
            _root = new GameObject();
            _collider = _root.AddComponent<CapsuleCollider>();
            _collider.height = Config.DefaultColliderHeight;
            _collider.radius = desc.Radius;
            _collider.center = new Vector3(0.0f, Config.DefaultColliderCenterHeight, 0.0f);
            _collider_small = _root.AddComponent<CapsuleCollider>();
            _collider_small.height = Config.DefaultColliderHeight;
            _collider_small.radius = 0.05f;
            _collider_small.center = new Vector3(0.0f, Config.DefaultColliderCenterHeight, 0.0f);

            Rigidbody rigidbody = _root.AddComponent<Rigidbody>();
            rigidbody.useGravity = false;
            rigidbody.isKinematic = true;

            UnitColliderData colliderData = _root.AddComponent<UnitColliderData>();
            colliderData.OwnerUnit = new UnitRef(this);
            
            
            // Index and table id are read from the description before the load, so they are valid
            // even while the model is still loading.
            UnitIdx = desc.InstantIdx;
            PParamID = desc.PParamID;

            _loadcompleted_callback = callback;

            _description = desc;

            // Assigned before _buildModel, because a synchronous load runs InitModel and
            // InitRenderManager inside it.
            _root_transform = _root.transform;

            // With async true the model arrives later through _modelLoadCompleted. With async
            // false it arrives, and the load callback fires, before appear returns.
            _buildModel(_description.ModelFileName, async);
        }
        
        /// <summary>
        /// Buffs and the current skill end while the root still exists. Next the game mode, unit
        /// tag manager and target manager are told, and the move agent is cleared. Then FX and
        /// sound helpers under the root, including inactive ones, are told their parent is going
        /// away before assets unload.
        /// </summary>
        virtual public void disappear(bool with_texture = false)
        {
            finishAllBuff();
            finishSkill();

            if (SingletonMB<World>.Instance != null)
            {
                GameMode.Base game_mode = SingletonMB<World>.Instance.getGameMode();
                if (game_mode != null)
                    game_mode.unitDisappear(new UnitRef(this));

                if (Singleton<UnitTagManager>.Instance != null)
                    Singleton<UnitTagManager>.Instance.DeleteUnitTag(UnitTagIdx);

                if (SingletonMB<World>.Instance.TargetUnitManager != null)
                {
                    SingletonMB<World>.Instance.TargetUnitManager.CheckDisappearUnit(new UnitRef(this));
                }
            }

            _disappeared = true;

            if (_move_agent != null)
            {
                _move_agent.clear();
                _move_agent = null;
            }

            if (_root != null)
            {
                FXHelper[] fxhelpers = _root.GetComponentsInChildren<FXHelper>(true);
                foreach(FXHelper fx in fxhelpers)
                {
                    fx.destroyedParent();
                }

                SoundHelper[] sdhelpers = _root.GetComponentsInChildren<SoundHelper>(true);
                foreach(SoundHelper sd in sdhelpers)
                {
                    sd.destroyedParent();
                }

                _unloadAsset(with_texture);
                _meshRender.OnDestroy();

                // Clearing the root also makes a still-pending async model load destroy its asset
                // when it arrives.
                _root = null;
            }

            // Runs even when the root was already gone, so the mesh render is switched off either
            // way.
            _meshRender.Disable();
        }

        /// <summary>
        /// Builds a lightweight unit on top of an owner hero, with no root, collider or model of
        /// its own. It uses the owner's root transform, so its position and rotation are the
        /// owner's. It holds the owner's skill list object itself, so skills added through either
        /// unit appear in both.
        /// </summary>
        public void appear_fairy_dummy(int unit_idx, UnitRef ownerHero)
        {
            UnitIdx = unit_idx;
            _root_transform = ownerHero.get().getRootTransform();
            _stat = ownerHero.get().getStat();
            _faction = ownerHero.get().getFaction();
            _buff_manager = ownerHero.get().getBuffManager();
            _skill_list = ownerHero.get().GetSkillList();
            Name = "Fairy";
        }

        public bool isDisappeared()
        {
            return _disappeared;
        }

        public bool isFakeDisappeared()
        {
            return _is_fake_disappeared;
        }

        virtual public void stopUpdate(bool flag)
        {
            _stop_update = flag;
        }

        public UnitType getType()
        {
            return _unityType;
        }

        public int getHandle()
        {
            return _handle;
        }

        public void setChild(GameObject child, bool world_position_stays = false)
        {
            child.transform.SetParent(_root_transform, world_position_stays);
        }

        public UnityEngine.GameObject getRootGameObject()
        {
            return _root;
        }

        public Transform getNameTagTrans()
        {
            return getDummy(DummyBone.DummyBoneType.NameTag).transform;
        }

        public UnityEngine.GameObject getModelGameObject()
        {
            return _model;
        }

        /// <summary>
        /// The name is resolved with LayerMask.NameToLayer. An unknown name gives -1, which resets
        /// the cached layer to its not-chosen value.
        /// </summary>
        public void setLayer(string layer)
        {
            setLayer(LayerMask.NameToLayer(layer));
        }

        /// <summary>
        /// Before the model loads, only the cached value changes and InitModel applies it. After
        /// the load, the model's parent, which InitModel made the root, is switched too.
        /// </summary>
        public void setLayer(int layer)
        {
            if (_model != null)
            {
                _model.layer = layer;
                _model.transform.parent.gameObject.layer = layer;
            }

            _layer = layer;
        }

        public int getLayer()
        {
            return _layer;
        }

        public void setParent(UnityEngine.GameObject parent, bool world_position_stays = false)
        {
            if (_root_transform != null)
            {
                if (parent == null)
                {
                    _root_transform.SetParent(null, world_position_stays);
                }
                else
                {
                    _root_transform.SetParent(parent.transform, world_position_stays);
                }
            }
        }

        public UnitDescription getDescription()
        {
            return _description;
        }

        public void setSynchronizer(Network.Synchronizer.Object synchronizer)
        {
            _synchronizer = synchronizer;
        }

        public Network.Synchronizer.Object getSynchronizer()
        {
            return _synchronizer;
        }

        /// <summary>
        /// Returns the default value (null) when no synchronizer is set or it is of another type.
        /// </summary>
        public T getSynchronizer<T>() where T : Network.Synchronizer.Object
        {
            if (_synchronizer is T)
                return (T)_synchronizer;

            return default(T);
        }

        public void setFaction(PParamData_One.FactionGroupType faction)
        {
            _faction = faction;
        }

        public PParamData_One.FactionGroupType getFaction()
        {
            return _faction;
        }

        /// <summary>
        /// Returns true and notifies the current state only when the stance actually changes or
        /// force is set. Entering Battle always zeroes the timer, so each hit through beHit starts
        /// the count again.
        /// </summary>
        virtual public bool setBattleStance(BattleStance stance, bool force = false)
        {
            bool ret = false;
            if (force == true || _battle_stance != stance)
            {
                _battle_stance = stance;
                getCurrentState().message(UnitState.Message.ChangedStance, new object[] { _battle_stance });
                ret = true;
            }

            if (_battle_stance == BattleStance.Battle)
                _battle_stance_timer = 0f;

            return ret;
        }

        public BattleStance getBattleStance()
        {
            return _battle_stance;
        }

        public float getBattleStanceTimer()
        {
            return _battle_stance_timer;
        }

        public void attachEncircleFormation()
        {
            _encircle_formation = new EncircleFormation(new UnitRef(this));
        }

        public EncircleFormation getEncircleFormation()
        {
            return _encircle_formation;
        }

		public UnitStat getStat()
        {
			return _stat;
		}

        public void setStat(UnitStat stat)
        {
            _stat = stat;
        }

        public void resetHP()
        {
            this.setHP(this.getMaxHP());
        }

        public Int64 getHP()
        {
            return _stat.getStat(PParamData_One._ID_StatInfo.STAT_HP);
        }

        public Int64 getMaxHP()
        {
            return _stat.getStat(PParamData_One._ID_StatInfo.STAT_MaxHP);
        }

        /// <summary>
        /// Stats are stored as integers and scaled by Constants.DIVIDE_VALUE to produce the float
        /// values.
        /// </summary>
        public float getMoveSpeed()
        {
            return _stat.getStat(PParamData_One._ID_StatInfo.STAT_MoveSpeed) * Constants.DIVIDE_VALUE;
        }

        public float getBaseMoveSpeed()
        {
            return _stat.getStat(PParamData_One._ID_StatInfo.STAT_MoveSpeedBase) * Constants.DIVIDE_VALUE;
        }

        /// <summary>
        /// Current move speed over base move speed. Both are scaled by the same factor, so it
        /// cancels. A base of zero gives a float infinity or NaN rather than an exception.
        /// </summary>
        public float getMoveSpeedRatio()
        {
            float base_move_speed = this.getStat().getStat(PParamData_One._ID_StatInfo.STAT_MoveSpeedBase) * Constants.DIVIDE_VALUE;
            return this.getMoveSpeed() / base_move_speed;
        }

        public float getAttackSpeed()
        {
            return _stat.getStat(PParamData_One._ID_StatInfo.STAT_AttackSpeed) * Constants.DIVIDE_VALUE;
        }

        public void setHP(Int64 hp)
        {
            _stat.setStat(PParamData_One._ID_StatInfo.STAT_HP, hp);
        }

        /// <summary>
        /// Clamps at max HP. With hp 80, max 100 and value 30 the sum is 110, so 100 is stored.
        /// </summary>
        public void increaseHP(Int64 value)
        {
            Int64 hp = getHP();
            Int64 max_hp = getMaxHP();
            hp += value;
            if (hp > max_hp) hp = max_hp;
            setHP(hp);
        }

        /// <summary>
        /// Floors at zero. With hp 20 and value 50 the result is -30, so 0 is stored. makeCorpse
        /// relies on this by subtracting the full max HP.
        /// </summary>
        public void decreaseHP(Int64 value)
        {
            Int64 hp = getHP();
            hp -= value;
            if (hp < 0) hp = 0;
            setHP(hp);
        }
       
        virtual public int getLevel()
        {
            return (int)_stat.getStat(PParamData_One._ID_StatInfo.STAT_Level);
        }

        /// <summary>
        /// With calc true the level goes through setStatAndCalculate so derived stats follow it.
        /// With calc false it is only stored. The battle-power copy, when present, gets the same
        /// treatment.
        /// </summary>
        virtual public void setLevel(int level, bool calc = true)
        {
            if (calc)
            {
                _stat.setStatAndCalculate(PParamData_One._ID_StatInfo.STAT_Level, level);
                if (_StatForBattlePower != null)
                    _StatForBattlePower.setStatAndCalculate(PParamData_One._ID_StatInfo.STAT_Level, level);
                    
            }
            else
            {
                _stat.setStat(PParamData_One._ID_StatInfo.STAT_Level, level);
                if (_StatForBattlePower != null)
                    _StatForBattlePower.setStat(PParamData_One._ID_StatInfo.STAT_Level, level);
            }
                
        }

        public int getDefence()
        {
            return (int)_stat.getStat(PParamData_One._ID_StatInfo.STAT_Defence);
        }


        /// <summary>
        /// Forces nothing: if the unit is already Idle, the state change is skipped and only HP is
        /// refilled.
        /// </summary>
        public void initUnitState()
        {
            setState(UnitState.Type.Idle, false);
            setHP(getMaxHP());
        }

        public void ClearHpAnimation()
        {
            _is_hp_animation_cleared = true;
        }

        public bool IsHpAnimationCleared()
        {
            return _is_hp_animation_cleared;
        }

        /// <summary>
        /// The isCorpse guard makes repeat calls do nothing until Revive clears the flag. Movement
        /// and any special move stop before the state becomes Corpse. Colliders switch off, and the
        /// corpse flag is set before buffs and skills end and the game mode hears of the death.
        /// </summary>
        public virtual void makeCorpse(UnitStateData_Corpse corpse_data = null)
        {
            if (isCorpse())
                return;

            // Subtracting the full max HP always lands on zero, because decreaseHP floors the
            // result.
            decreaseHP(getMaxHP());

            if (_move_agent != null)
            {
                _move_agent.stop();
                _move_agent.disable();
            }

            SpecialMove special_move = _move_agent != null ? _move_agent.getSpecialMove() : null;
            if (special_move != null)
            {
                special_move.stop();
            }

            setState(UnitState.Type.Corpse, false, corpse_data);
            disableCollider();
            if (_synchronizer != null)
            {
                _synchronizer.dead();
            }

            if (_managedFXController != null)
            {
                _managedFXController.Check(ManagedFXController.CheckType.UnitDeath);
            }

            if (_costume_managedFXController != null)
            {
                _costume_managedFXController.Check(ManagedFXController.CheckType.UnitDeath);
            }

            _is_corpse = true;

            finishAllBuffBySituation(DeactivateStuation.Corpsed);
            finishSkill();

            if (SingletonMB<World>.Instance != null)
            {
                GameMode.Base game_mode = SingletonMB<World>.Instance.getGameMode();
                if (game_mode != null)
                    game_mode.unitDead(new UnitRef(this));
            }
        }

        public bool isCorpse()
        {
            return _is_corpse;
        }

        /// <summary>
        /// Waiting stops the agent and forces Idle. Passing true only clears the waiting flag and
        /// leaves movement to other code.
        /// </summary>
        public void MoveOrWait(bool isMove)
        {
            _isWaiting = !isMove;
            if (!isMove)
            {
                _move_agent.stop();
                setState(UnitState.Type.Idle, true);
            }
        }

        public bool IsWaiting()
        {
            return _isWaiting;
        }

        /// <summary>
        /// Undoes the corpse flags, collider and agent disabling, then reruns the timeline's Setup
        /// track. It sets the Normal stance but leaves HP and the current state unchanged, so
        /// callers restore those themselves.
        /// </summary>
        public void Revive()
        {
            setBattleStance(BattleStance.Normal);
            
            _is_corpse = false;
            _is_hp_animation_cleared = false;

            enableCollider();

            if(_move_agent != null){
                _move_agent.enable();
            }
            
            _timeline.ExecuteTrack("Setup");
        }

        public Timeline.System getTimeline()
        {
            return _timeline;
        }

        public Timeline.System getCostumeTimeline()
        {
            return _costume_timeline;
        }

        public TimelineEventHandler getTimelineEventHandler()
        {
            return _timeline_event_handler;
        }

        public float getRadius()
        {
            return _description.Radius;
        }

        /// <summary>
        /// Turning the shadow on twice keeps the first one. Its projector size is Config.HeroRadius
        /// for every unit type, not the unit's own radius.
        /// </summary>
        public void setBlobShadow(bool flag)
        {
            if (flag == true)
            {
                if (_blobShadow != null) return;

                _blobShadow = SingletonMB<ResourceManager>.Instance.Load("Prefabs/BlobShadow") as GameObject;
                _blobShadow.transform.SetParent(_root_transform);
                _blobShadow.transform.localPosition = Vector3.zero;
                Projector projector = _blobShadow.GetComponent<Projector>();
                if (projector != null)
                    projector.orthographicSize = Config.HeroRadius;
            }
            else
            {
                UnityEngine.Object.Destroy(_blobShadow);
                _blobShadow = null;
            }
        }

        /// <summary>
        /// With a move agent, the agent is warped and the root catches up on the next update unless
        /// immediatlyUpdate is set. Without an agent the root moves at once.
        /// </summary>
        public void setPosition(Vector3 position, bool immediatlyUpdate = false)
        {
            if (_move_agent != null)
            {
                _move_agent.warp(position);

                if(immediatlyUpdate == true)
                    _setPosition(position);
            }
            else
            {
                _setPosition(position);
            }
        }
        /// <summary>
        /// Writes the root directly and bypasses the move agent, matching update, which skips agent
        /// positioning while the unit is Flying.
        /// </summary>
        public void setFlyingPosition(Vector3 position)
        {
            _setPosition(position);
        }

        /// <summary>
        /// Prefers the move agent's position, which can differ from the root until the next update
        /// copies it across.
        /// </summary>
        public virtual Vector3 getPosition()
        {
            if (_move_agent != null)
            {
                return _move_agent.getPosition();
            }
            else
            {
                return _root_transform.position;
            }
        }
        public Vector3 getFlyingPosition()
        {
            return _root_transform.position;
        }

        public Vector3 getPosition2D()
        {
            Vector3 position = getPosition();
            position.y = 0.0f;
            return position;
        }

        /// <summary>
        /// These model-transform helpers assume the model has loaded. resetModelPosition also sets
        /// the local scale to one rather than back to the original prefab scale.
        /// </summary>
        public void setModelPosition(Vector3 position)
        {
            _model.transform.position = position;
        }

        public void setModelRotation(Quaternion rot)
        {
            _model.transform.rotation = rot;
        }

        public void resetModelPosition()
        {
            _model.transform.localPosition = Vector3.zero;
            _model.transform.localRotation = Quaternion.identity;
            _model.transform.localScale = Vector3.one;
        }

        public Vector3 getModelPosition()
        {
            return _model.transform.position;
        }

        /// <summary>
        /// InGame 진입시에 게임에 맞는 바람세기로 설정해준다.
        /// </summary>
        public void setDynamicBoneValueByGametype(DynamicBone_ValueSetter.GameType gametype)
        {
            for (int i = 0; i < _all_dynamic_bones.Count; i++)
            {
                if (_all_dynamic_bones[i].isActiveAndEnabled == false)
                    continue;
                DynamicBone_ValueSetter[] setters = _all_dynamic_bones[i].gameObject.GetComponents<DynamicBone_ValueSetter>();
                if (setters.Length == 0)
                    continue;

                for (int j = 0; j < setters.Length; j++)
                {
                    if (setters[j].gameType == gametype)
                        setters[j].ApplyValue();
                }
            }
        }

        /// <summary>
        /// Re-initialises transforms and particles of every bone in the all-bones list without
        /// changing whether each bone is enabled.
        /// </summary>
        virtual public void resetDynamicBones()
        {
            for (int i = 0; i < _all_dynamic_bones.Count; i++)
            {
                _all_dynamic_bones[i].InitTransforms();
                _all_dynamic_bones[i].SetupParticles();
            }
        }

        /// <summary>
        /// Without a bone collection (before load, or on a fairy dummy) the position falls back to
        /// half a unit above the unit's position.
        /// </summary>
        public Vector3 getDummyPosition(DummyBone.DummyBoneType bone_type)
        {
            if (_bone_collection != null)
            {
                return _bone_collection.getDummyPosition(bone_type);
            }
            else
            {
                return this.getPosition() + Vector3.up * 0.5f;
            }
        }

        /// <summary>
        /// Before load this returns the root object in place of the dummy, which is what makes
        /// getCenter and attachExtraObject work on an unloaded unit.
        /// </summary>
        public UnityEngine.GameObject getDummy(DummyBone.DummyBoneType bone_type)
        {
            if (_bone_collection != null)
            {
                return _bone_collection.getDummy(bone_type);
            }
            else
            {
                return this.getRootGameObject();
            }
        }

        public UnityEngine.GameObject getBone(string bone_name)
        {
            if (_bone_collection != null)
            {
                return _bone_collection.getBone(bone_name);
            }
            else
            {
                return this.getRootGameObject();
            }
        }

        public UnityEngine.GameObject getBone(int bone_name)
        {
            if (_bone_collection != null)
            {
                return _bone_collection.getBone(bone_name);
            }
            else
            {
                return this.getRootGameObject();
            }
        }
        
        /// <summary>
        /// Only FX, ChangeFXByItem and ManagedFX events carry a bone. A nonzero hashed name is
        /// preferred; otherwise the lookup is by name string.
        /// </summary>
        public UnityEngine.GameObject getBone(Timeline.Event evt)
        {
            TimelineEventType type = (TimelineEventType)evt.Type;
            string boneName = string.Empty;
            int boneNameHash = 0;

            switch (type)
            {
                case TimelineEventType.FX:
                    {
                        PO.FX fx = (PO.FX)evt;
                        boneName = fx.BoneName;
                        boneNameHash = fx.Hash_BoneName;
                    }
                    break;
                case TimelineEventType.ChangeFXByItem:
                    {
                        PO.ChangeFXByItem changefx = (PO.ChangeFXByItem)evt;
                        boneName = changefx.BoneName;
                        boneNameHash = changefx.Hash_BoneName;
                    }
                    break;
                case TimelineEventType.ManagedFX:
                    {
                        PO.ManagedFX managedfx = (PO.ManagedFX)evt;
                        boneName = managedfx.BoneName;
                        boneNameHash = managedfx.Hash_BoneName;
                    }
                    break;
            }

            if (_bone_collection != null)
            {
                return boneNameHash != 0 ? _bone_collection.getBone(boneNameHash) : _bone_collection.getBone(boneName);
            }
            return this.getRootGameObject();
        }

        public UnityEngine.GameObject getCachedBone(string bone_name)
        {
            if (_bone_collection != null)
            {
                return _bone_collection.getCachedBone(bone_name);
            }
            else
            {
                return this.getRootGameObject();
            }
        }

        public Vector3 getBonePosition(string bone_name)
        {
            if (_bone_collection != null)
            {
                return _bone_collection.getBonePosition(bone_name);
            }
            else
            {
                return this.getPosition() + Vector3.up * 0.5f;
            }
        }
        public Vector3 getCachedBonePosition(string bone_name)
        {
            if (_bone_collection != null)
            {
                return _bone_collection.getCachedBonePosition(bone_name);
            }
            else
            {
                return this.getPosition() + Vector3.up * 0.5f;
            }
        }

        /// <summary>
        /// Has no effect before the model loads, because there is no bone collection to cache into.
        /// </summary>
        public void cachingBone(params string[] bone_names)
        {
            if (_bone_collection != null)
            {
                _bone_collection.cachingBone(bone_names);
            }
        }

        /// <summary>
        /// Before load getDummy returns the root, so this gives the root position itself. The
        /// raised fallback is used only when the lookup yields null, as on a fairy dummy.
        /// </summary>
        public Vector3 getCenter()
        {
            UnityEngine.GameObject dummy = this.getDummy(DummyBone.DummyBoneType.Center);
            if (dummy != null)
            {
                return dummy.transform.position;
            }
            else
            {
                return this.getPosition() + Vector3.up * 0.5f;
            }
        }

        public Vector3 getDirection()
        {
            return _direction;
        }

        public Vector3 getTargetDirection()
        {
            return _target_direction;
        }

        /// <summary>
        /// Turns a local offset into world space using the root's rotation. Facing +X, the offset
        /// (0,0,1) becomes (1,0,0).
        /// </summary>
        public Vector3 rotateOffset(Vector3 offset)
        {
            return _root_transform.rotation * offset;
        }

        public void setRotation(Quaternion rotation)
        {
            _root_transform.rotation = rotation;
        }
        public void setLocalRotation(Quaternion rotation)
        {
            _root_transform.localRotation = rotation;
        }

        public Transform getRootTransform()
        {
            return _root_transform;
        }

        public Quaternion getRotation()
        {
            return _root_transform.rotation;
        }

        /// <summary>
        /// Before the model loads only the description changes, and InitModel applies it later.
        /// After load, the prefab's original scale is multiplied, so 2 doubles the prefab size. The
        /// collider radius is not rescaled here.
        /// </summary>
        public void setScale(float scale)
        {
            if (_model != null)
            {
                _model.transform.localScale = _origin_scale * scale;
            }

            _description.Scale = scale;
        }

        public float getScale()
        {
            return _description.Scale;
        }

        /// <summary>
        /// Reads only the x axis of the model's local scale, which already includes the prefab's
        /// original scale.
        /// </summary>
        public float getActuallyScale()
        {
            if (_model != null)
            {
                return _model.transform.localScale.x;
            }
            else
            {
                return getScale();
            }
        }

        public void setRotateSpeed(float rotate_speed)
        {

            _rotate_speed = rotate_speed;
        }

        public void turnOffRotate()
        {
            _rotate = false;
        }
        public void turnOnRotate()
        {
            _rotate = true;
        }


        /// <summary>
        /// A zero vector is ignored. The target is flattened onto the ground plane and normalized,
        /// so (3, 5, 4) becomes (0.6, 0, 0.8). Without immediate, the unit turns toward it over
        /// later updates at the rotate speed.
        /// </summary>
        public void setDirection(Vector3 direction, bool immediate = false)
        {
            if (direction.sqrMagnitude <= 0.0f)
                return;

            _target_direction = direction;
            _target_direction.y = 0.0f;
            _target_direction.Normalize();

            if (immediate == true)
            {
                _direction = _target_direction; 
                _root_transform.rotation = Quaternion.LookRotation(_direction);
            }
        }

        /// <summary>
        /// Crossing up with the facing gives the right-hand side in Unity's left-handed axes.
        /// Facing (0,0,1) gives (1,0,0).
        /// </summary>
        public Vector3 getRight()
        {
            return Vector3.Cross(Vector3.up, _direction);
        }

        public UnitState.Type getStateType()
        {
            return _state_holder.getCurrent().ThisType;
        }

        public CapsuleCollider getCollider()
        {
            return _collider;
        }

        public void enableCollider()
        {
            _collider.enabled = true;
            _collider_small.enabled = true;
        }

        public void disableCollider()
        {
            _collider.enabled = false;
            _collider_small.enabled = false;
        }

        /// <summary>
        /// The agent is warped to the unit's current position before it is stored, so it starts
        /// where the root is, and its radius comes from the description.
        /// </summary>
        public void setMoveAgent(MoveAgent agent)
        {
            agent.warp(getPosition());
            _move_agent = agent;
            if (_move_agent != null)
            {
                _move_agent.SetRadius(_description.Radius);
            }
        }

        public MoveAgent getMoveAgent()
        {
            return _move_agent;
        }

        /// <summary>
        /// Unknown data names are ignored with no motion started.
        /// </summary>
        public void aniMove(string data_name, float speed, bool with_collision = true)
        {
            AniMoveData move_data = HideSingletonMB<AniMoveDataHolder>.Instance.get(data_name);
            if (move_data == null)
            {
                return;
            }

            aniMove(move_data, speed, with_collision);
        }

        /// <summary>
        /// With a move agent, the agent drives the motion. Otherwise update and lateUpdate apply it
        /// to the root. Either way the data is reset and restarted from the current target
        /// direction.
        /// </summary>
        public void aniMove(AniMoveData move_data, float speed, bool with_collision = true)
        {
            if (_move_agent != null)
            {
                _move_agent.moveAniData(move_data, with_collision);
            }
            else
            {
                _current_move_data = move_data;
            }

            move_data.reset();
            move_data.start(speed, _target_direction);
        }

        public void clearAniMove()
        {
            if (_move_agent != null)
            {
                _move_agent.stop();
            }

            if (_current_move_data != null)
            {
                _current_move_data.reset();
                _current_move_data = null;
            }
        }

        /// <summary>
        /// Re-entering the current state is skipped unless force is set.
        /// </summary>
        virtual public void setState(UnitState.Type state, bool force = false, UnitStateData state_data = null)
        {
            if (getStateType() == state && force == false)
                return;

            _state_holder.changeState(state, state_data);
        }

        public UnitState getCurrentState()
        {
            return _state_holder.getCurrent();
        }

        /// <summary>
        /// Returns null when the current state is not of type T.
        /// </summary>
        public T getCurrentState<T>() where T : UnitState
        {
            UnitState state = _state_holder.getCurrent();
            if (state is T)
                return (T)state;

            return null;
        }

        /// <summary>
        /// Only skills with an animation take the current slot and push the Skill state, after the
        /// previous current skill's motion is force-finished. Every skill joins the list that
        /// update ticks. Item skills do not fire the execute callback.
        /// </summary>
        virtual public void startedSkill(Skill.Object skill)
        {
            
			if (skill.hasAni() == true)
            {
                if( _current_skill != null){
                    _current_skill.forceFinishMotion();
                }

                _current_skill = skill;
                setState(UnitState.Type.Skill, false);
            }
            
            _skill_list.Add(skill);

            if (skill.Property.getSkillType() != PParamData_One.SkillType.ST_Item && _skillExecuteCallback != null)
            {
                _skillExecuteCallback(skill.getID());
            }
        }

        /// <summary>
        /// The first registration wins. Later ones are ignored until ResetSkillExecuteCallback
        /// clears it.
        /// </summary>
        public void SetSkillExecuteCallback(Action<PParamData_One._ID_Skill> skillExecuteCallback)
        {
            if (_skillExecuteCallback != null) return;

            _skillExecuteCallback = skillExecuteCallback;
        }

        public void ResetSkillExecuteCallback()
        {
            _skillExecuteCallback = null;
        }

        /// <summary>
        /// Affects only the current animated skill, and other list entries keep running. The time
        /// scale is reset only when a current skill existed.
        /// </summary>
        public void finishSkill()
        {
            if (_current_skill != null)
            {
                _current_skill.forceFinish();
                _current_skill = null;

                if (getStateType() == UnitState.Type.Skill)
                {
                    setState(UnitState.Type.Idle, false);
                }

                if( SingletonMB<TimeScaleManager>.Instance != null )
                    SingletonMB<TimeScaleManager>.Instance.ResetTimeScale();
            }
        }

        /// <summary>
        /// Force-finishes every listed skill. They leave the list on the next update, once they
        /// report finished.
        /// </summary>
        public void finishAllSkill()
        {
            for (int i = 0; i < _skill_list.Count; ++i)
            {
                _skill_list[i].forceFinish();
            }
            finishSkill();
        }

        public void finishAllBuff()
        {
            if (_buff_manager != null)
            {
                _buff_manager.deactivateAll();
            }
        }

        public void finishAllBuffBySituation(DeactivateStuation situation)
        {
            if (_buff_manager != null)
            {
                _buff_manager.deactivateAllBySituation(situation);
            }
        }

        public Skill.Object getCurrentSkill()
        {
            return _current_skill;
        }

        public List<Skill.Object> GetSkillList()
        {
            return _skill_list;
        }

        public Buff.Manager getBuffManager()
        {
            return _buff_manager;
        }

        /// <summary>
        /// Only heroes, monsters and NPCs can be targets. A forced call pins an enemy monster or
        /// hero; a forced non-enemy still becomes the main target but is not pinned. A call without
        /// force is dropped while a living pin exists. The callback fires only when the target or
        /// the force flag changes.
        /// </summary>
        public void setMainTargetUnit(UnitRef main_target_unit, bool force = false, bool isFocused = true)
        {
            if (Ref.check(main_target_unit))
            {
                UnitType type_ = main_target_unit.get().getType();
                if (type_ != UnitType.Hero && type_ != UnitType.Monster && type_ != UnitType.Npc)
                    return;
                
                if (force)
                {
                    if((main_target_unit.Is<Monster>() || main_target_unit.Is<Hero>()) &&
                       Target.checkRelation(new UnitRef(this), main_target_unit) == PParamData_One.FactionRelationType.FRT_Enemy)
                    {
                        _pinnedTarget = main_target_unit;
                    }
                }
                else
                {
                    if (Ref.check(_pinnedTarget) && _pinnedTarget.get().isCorpse() == false)
                        return;
                }

                if (_main_target_unit != main_target_unit || _isForceTarget != force)
                {
                    _isForceTarget = force;
                    _main_target_unit = main_target_unit;

                    if(_onTargetChanged != null)
                    {
                        _onTargetChanged(_main_target_unit);
                    }
                }
            }
            else
            {
                // A null or invalid argument clears both the target and the pin, and notifies
                // subscribers only if either was set.
                if (Ref.check(_main_target_unit) || Ref.check(_pinnedTarget))
                {
                    _isForceTarget = false;
                    _main_target_unit = _pinnedTarget = null;

                    if(_onTargetChanged != null)
                    {
                        _onTargetChanged(_main_target_unit);
                    }
                }
            }
        }

        public UnitRef getMainTargetUnit()
        {
            return _main_target_unit;
        }

        public UnitRef GetPinnedTarget()
        {
            return _pinnedTarget;
        }

        /// <summary>
        /// Leaves the main target in place and fires no callback. Only the pin and the force flag
        /// are cleared.
        /// </summary>
        public void ClearPinnedTarget()
        {
            _isForceTarget = false;
            _pinnedTarget = null;
        }

        public ManagedFXController GetManagedFXController()
        {
            return _managedFXController;
        }

        public ManagedFXController GetCostumeManagedFXController()
        {
            return _costume_managedFXController;
        }

        public void ClearTargetChangeCallback()
        {
            if (_onTargetChanged != null)
            {
                _onTargetChanged = null;
            }
        }

        public void AddTargetChanged(Action<UnitRef> onTargetChanged)
        {
            _onTargetChanged += onTargetChanged;
        }

        /// <summary>
        /// Enters Battle, which restarts the stance timer, passes whether the hit was critical to
        /// the current state, and starts the hit material effect.
        /// </summary>
        virtual public void beHit(bool critical)
        {
            setBattleStance(BattleStance.Battle, false);
            getCurrentState().message(UnitState.Message.Hit, new object[] { critical });

            if (_meshRender != null)
                _meshRender.StartMaterialFx(MeshRender.eMaterialEffectType.Hit);
        }

        public bool isExistAni(string name)
        {
            return _animatorAgent.IsExistAni(name);
        }

        public float getAniTime(string name)
        {
            return _animatorAgent.GetAniTime(name);
        }

        public float getRemaindAniTime()
        {
            return _animatorAgent.GetRemainAniTime();
        }

        public RuntimeAnimatorController getOriginalAnimationController()
        {
            return _animatorAgent.OriginalController;
        }

        /// <summary>
        /// nextAni keeps the animations queued by nextAni to play after this one instead of
        /// dropping them. fix plays the clip fixed on the unit even where a plain call is ignored:
        /// on a corpse or over the same clip.
        /// </summary>
        virtual public void playAni(string name, bool loop = false, float speed = 1.0f, bool force = false, bool isBlending = false, Action action = null, float time = 0f, bool isLooping = false, bool nextAni = false, bool fix = false)
        {            
            // loop and isLooping are merged, and so are force and fix, before the agent is asked
            // to play. Whether the unit is a corpse is passed along inside _playAni.
            _playAni(name, loop || isLooping, speed, force || fix, isBlending, action, time);
            if (!nextAni)
                _animatorAgent.ClearReservedNextAni();

            // Managed FX controllers re-check their effects on every animation change, for both
            // the base and the costume timeline.
            if (_managedFXController != null)
            {
                _managedFXController.Check(ManagedFXController.CheckType.AnimationChanged);
            }

            if (_costume_managedFXController != null)
            {
                _costume_managedFXController.Check(ManagedFXController.CheckType.AnimationChanged);
            }
        }

        //최초 play후에 호출할 애니메이션을 예약해둔다.
        virtual public void nextAni(string name, bool loop = false, float speed = 1.0f, bool force = false, bool isBlending = false, Action action = null)
        {
            _animatorAgent.NextAni(name, loop, speed, force, isBlending, action);
        }

        //애니메이션 반복을 중지함 다음 애니메이션이 있다면 플레이
        public void stopAni(string next_ani = "", bool loop = false)
        {
            _animatorAgent.StopAni(next_ani, loop);
        }

        public void setCurAniSpeed(float ratio)    
        {
            _animatorAgent.SetAniSpeed(ratio);
        }

        public void setGlobalAniSpeed(float ratio)
        {
            _animatorAgent.SetGlobalAniSpeed(ratio);
        }

        public void resetGlobalAniSpeed()
        {
            setGlobalAniSpeed(1.0f);
        }

        /// <summary>
        /// The first add for a key wins. A later add with a different removeTargeting flag is
        /// ignored until the key is removed.
        /// </summary>
        public void excludeSearching(UnitExcludeKey excludeKey, bool removeTargeting = false)
        {
            int key = (int)excludeKey;
            if (_excludedSearching_table.ContainsKey(key) == false)
            {
                _excludedSearching_table.Add(key, removeTargeting);
            }
        }
        public void excludeSearching(PParamData_One._ID_Buff buffId, bool removeTargeting)
        {
            int key = (int)buffId;
            if(_excludedSearching_table.ContainsKey(key) == false)
            {
                _excludedSearching_table.Add(key, removeTargeting);
            }
        }
        public void includeSearching(UnitExcludeKey excludedKey)
        {
            if(_excludedSearching_table.ContainsKey((int)excludedKey) == true)
            {
                _excludedSearching_table.Remove((int)excludedKey);
            }
        }

        public void includeSearching(PParamData_One._ID_Buff buffId)
        {
            if (_excludedSearching_table.ContainsKey((int)buffId) == true)
            {
                _excludedSearching_table.Remove((int)buffId);
            }
        }

        /// <summary>
        /// True while any exclusion key of either kind is present.
        /// </summary>
        public bool isExcludedSearching()
        {
            return _excludedSearching_table.Count > 0;
        }

        /// <summary>
        /// ExistsData receives a predicate that returns each stored removeTargeting flag unchanged.
        /// </summary>
        public bool isRemovedTargeting()
        {
            return PParam.ExistsData<int, bool>(_excludedSearching_table, (bool v) => { return v; });
        }

        protected void UpdateVisibleState()
        {
            // Before the model loads there is no mesh to switch, so the call does nothing.
            if (isLoadCompleted() == false)
                return;

            if (IsShow())
            {
                EnableRender(true, false);
            }
            else
            {
                EnableRender(false, false);
            }
        }

        /// <summary>
        /// Clears the key's bits. The show hook and the render switch run only on a real change
        /// from hidden to shown. Hidden by A and B, showing A leaves B set, so nothing visible
        /// happens.
        /// </summary>
        virtual public void show(UnitVisibleKey key)
        {
            bool prev_show = IsShow();
            _hiddenRenderKey &= ~key;
            bool next_show = IsShow();
            if (prev_show == next_show)
                return;

            if (IsShow())
            {
                _OnShow();
            }
            else
            {
                _OnHide();
            }

            UpdateVisibleState();        
        }
        
        /// <summary>
        /// Sets the key's bits. The hook and the render switch run only when the unit was fully
        /// shown just before.
        /// </summary>
        virtual public void hide(UnitVisibleKey key)
        {
            bool prev_show = IsShow();
            _hiddenRenderKey |= key;
            bool next_show = IsShow();
            if (prev_show == next_show)
                return;

            if(IsShow())
            {
                _OnShow();
            }
            else{
                _OnHide();
            }
            UpdateVisibleState();
        }

        protected virtual void _OnShow()
        {
            // Any _onVisible callbacks run once here and are then dropped, so each registration
            // fires at most once.
            _meshRender.SetVisible(true);
            
            if (_onVisible != null)
            {
                _onVisible();
                _onVisible = null;
            }
        }

        protected virtual void _OnHide()
        {
            _meshRender.SetVisible(false);
        }

        /// <summary>
        /// With only false, the result is true if any bit of key is set. With only true, it is true
        /// when no bit outside key is set: hidden by A alone with key A gives true, hidden by A and
        /// B gives false, and nothing hidden also gives true.
        /// </summary>
        public bool HasUnitVisibleKey(UnitVisibleKey key, bool only = false)
        {
            if (only == true)
                return (_hiddenRenderKey & ~key) == UnitVisibleKey.None;

            return (_hiddenRenderKey & key) != UnitVisibleKey.None;
        }

        public void AddVisibleCallback(Action callback)
        {
            _onVisible += callback;
        }

        public bool IsShow()
        {
            return _hiddenRenderKey == UnitVisibleKey.None;
        }

        public virtual bool IsForceHidden()
        {
            return false;
        }
        /// <summary>
        /// Zero in Battle. Outside Battle, an integer from 1 to 99 is drawn once (Random.Range
        /// excludes the int maximum) and kept until Battle resets it, so the value stays stable
        /// across calls.
        /// </summary>
        public float GetShowPriority()
        {
            if (getBattleStance() == BattleStance.Battle)
            {
                _showPriorityFlag = false;
                _showPriority = 0f;
            }
            else
            {
                if (_showPriorityFlag == false)
                {
                    _showPriorityFlag = true;
                    _showPriority = UnityEngine.Random.Range(1, 100);
                }
            }

            return _showPriority;
        }

        /// <summary>
        /// Removes one hiding reason. The tag is re-enabled only when no reasons remain and the
        /// model has loaded.
        /// </summary>
        public void showUnitTag(UnitTagVisibleKey key)
        {
            _hiddenUnitTagKeyList.Remove(key);

            if (_hiddenUnitTagKeyList.Count > 0)
                return;

            if (isLoadCompleted())
            {
                var unittag_base = Singleton<UnitTagManager>.Instance.GetUnitTagBase(UnitTagIdx);
                if (unittag_base != null)
                    unittag_base.SetUnitTagEnable(true);
            }
        }

        /// <summary>
        /// Records the reason once and disables the tag at once if loaded. Before load, InitModel
        /// replays the list.
        /// </summary>
        public void hideUnitTag(UnitTagVisibleKey key)
        {
            if (_hiddenUnitTagKeyList.Exists(v => { return v == key; }) == false)
            {
                _hiddenUnitTagKeyList.Add(key);
            }
            
            if(isLoadCompleted())
            {
                UnitTag unittag_base = Singleton<UnitTagManager>.Instance.GetUnitTagBase(UnitTagIdx);
                if (unittag_base != null)
                    unittag_base.SetUnitTagEnable(false);
            }
        }

        public bool IsShowUnitTag()
        {
            return _hiddenUnitTagKeyList.Count == 0;
        }

        public bool isAnimationFinished()
        {
            return this._animatorAgent.IsAnimationFinished();
        }

        public bool isAnimationFinished(string ani_name)
        {
            return _animatorAgent.IsAnimationFinished(ani_name);
        }

        public string getCurrentAniName()
        {
            return _animatorAgent.GetCurrentAniName();
        }

        public void enableAlwaysAnimate()
        {
            _animatorAgent.EnableAlwaysAnimate();
        }

        public void disableAlwaysAnimate()
        {
            _animatorAgent.DisableAlwaysAnimate();
        }
       
        public void ChangeAnimatorController(RuntimeAnimatorController controller = null)
        {
            _animatorAgent.ChangeAnimatorController(controller);
        }

        /// <summary>
        /// Each toggle re-initialises transforms and particles. The flag is remembered so a model
        /// that loads later starts in the same state.
        /// </summary>
        public void enableBaseDynamicBones()
        {
            for (int i = 0; i < _base_dynamic_bones.Count; ++i)
            {
                _base_dynamic_bones[i].enabled = true;
                _base_dynamic_bones[i].InitTransforms();
                _base_dynamic_bones[i].SetupParticles();
            }
            _disabled_base_dynamic_bones = false;
        }

        public void disableBaseDynamicBones()
        {
            for (int i = 0; i < _base_dynamic_bones.Count; ++i)
            {
                _base_dynamic_bones[i].enabled = false;
                _base_dynamic_bones[i].InitTransforms();
                _base_dynamic_bones[i].SetupParticles();
            }
            _disabled_base_dynamic_bones = true;
        }

        /// <summary>
        /// Skips bones that are in the base list, which stay under enable/disableBaseDynamicBones.
        /// DisableAllDynamicBones switches every bone, base ones included, so after a hide and show
        /// the base bones stay off until enableBaseDynamicBones.
        /// </summary>
        public void EnableAllDynamicBones()
        {
            for (int i = 0; i < _all_dynamic_bones.Count; i++)
            {
                if (_base_dynamic_bones.Contains(_all_dynamic_bones[i]) == false)
                {
                    _all_dynamic_bones[i].enabled = true;
                    _all_dynamic_bones[i].InitTransforms();
                    _all_dynamic_bones[i].SetupParticles();
                }
            }
            _disabled_all_dynamic_bones = false;
        }

        public void DisableAllDynamicBones()
        {
            for (int i = 0; i < _all_dynamic_bones.Count; i++)
            {
                _all_dynamic_bones[i].enabled = false;
                _all_dynamic_bones[i].InitTransforms();
                _all_dynamic_bones[i].SetupParticles();
            }
            _disabled_all_dynamic_bones = true;
        }

        public bool IsDisabledAllDynamicBones()
        {
            return _disabled_all_dynamic_bones;
        }

        /// <summary>
        /// Dummy bones are resolved to their object names. Before load getDummy returns the root,
        /// so the root's name is used as the bone name.
        /// </summary>
        public int attachExtraObject(string prefab_name, DummyBone.DummyBoneType boneType, DummyBone.DummyBoneType secondBoneType = DummyBone.DummyBoneType.None)
        {
            if(secondBoneType == DummyBone.DummyBoneType.None)
                return attachExtraObject(prefab_name, getDummy(boneType).name, string.Empty);
            
            return attachExtraObject(prefab_name, getDummy(boneType).name, getDummy(secondBoneType).name);
        }

        /// <summary>
        /// Queues a load and returns its id immediately. Ids start at 1, and 0 means nothing was
        /// queued. The object is attached later by _checkAssetLoaders once the model exists.
        /// </summary>
        public int attachExtraObject(string prefab_name, string bone_name, string second_bone_name)
        {
            if (string.IsNullOrEmpty (prefab_name) == true)
                return 0;

            _attach_extra_object_index++;
            AssetLoaderInfo info = new AssetLoaderInfo();
            info.bone = bone_name;
            info.bone2 = second_bone_name;
            info.id = _attach_extra_object_index;
            info.loader = new AssetLoader(prefab_name, "Items");
            info.boneHash = bone_name.GetHashCode();

            _extra_object_asset_loaders.Add(info);

            return _attach_extra_object_index;
        }

        /// <summary>
        /// An id whose load has not finished is not in the dictionary yet, so the call does nothing
        /// and the pending load stays queued.
        /// </summary>
        public void detachExtraObject(int id)
        {
            GameObject extra_object;
            if (_attached_extra_objects.TryGetValue(id, out extra_object) == true)
            {
                UnityEngine.Object.Destroy(extra_object);
                _attached_extra_objects.Remove(id);
            }
        }

        public GameObject getAttachedExtraObject(int id)
        {
            GameObject extra_object;
            if (_attached_extra_objects.TryGetValue(id, out extra_object) == true)
            {
                return extra_object;
            }

            return null;
        }

        public void showAttachedExtraObject(int id, bool isShow)
        {
            GameObject extra_object;
            if (_attached_extra_objects.TryGetValue(id, out extra_object) == true)
            {
                extra_object.SetActive(isShow);
            }
        }

        /// <summary>
        /// Acts on the first attached object with a matching name only. Dictionary enumeration
        /// order decides which one that is.
        /// </summary>
        public void showAttachedExtraObject(string objName, bool isShow)
        {
            var ator = _attached_extra_objects.GetEnumerator();
            while (ator.MoveNext())
            {
                var value = ator.Current.Value;
                if (value.name.Equals(objName))
                {
                    value.SetActive(isShow);
                    return;
                }
            }
        }

        /// <summary>
        /// Replaces any earlier effector. If the model has not loaded, InitModel resets the new one
        /// when it arrives.
        /// </summary>
        public UnitBoneEffector attachBoneEffector()
        {
            _bone_effector = new UnitBoneEffector();
            if (this.isLoadCompleted())
                _bone_effector.reset(new UnitRef(this));

            return _bone_effector;
        }

        public UnitBoneEffector getBoneEffector()
        {
            return _bone_effector;
        }

        /// <summary>
        /// Loaded means the model object exists. disappear does not clear it.
        /// </summary>
        public bool isLoadCompleted()
        {
            return _model != null;
        }

        public void SetItemFxType(ItemFXType itemFxType)
        {
            _currentItemFxType = itemFxType;
        }

        public ItemFXType GetItemFxType()
        {
            return _currentItemFxType;
        }

        public void ChangeTimelineTrack(string aniName)
        {
            if (_timeline != null)
            {
                _timeline.changedTrack(aniName);
            }

            if (_costume_timeline != null)
            {
                _costume_timeline.changedTrack(aniName);
            }
        }

        protected void _setPosition(Vector3 position)
        {
            _root_transform.position = position;
        }

        virtual protected void _playAni(string name, bool loop, float speed = 1.0f, bool force = false, bool no_blend = false, Action ani_finished_callback = null, float time = 0f)
        {
            _animatorAgent.PlayAni(name, loop, isCorpse(), speed, force, no_blend, time, ani_finished_callback);
        }

        virtual  protected void _changeExtendMeshAni(string name, bool isLoop)
        {

        }

        private void _clearReservedNextAni()
        {
            _animatorAgent.ClearReservedNextAni();
        }

        /// <summary>
        /// Rotate speed is degrees per second, converted to radians for RotateTowards. A speed of
        /// 360 with 0.5 s elapsed gives π radians, at most a half turn in one frame. Zero or less
        /// snaps straight to the target, and the root rotation is written only when the facing
        /// changed.
        /// </summary>
        protected void _updateRotate(float elapsed_time)
        {
            if (_rotate_speed <= 0)
            {
                _root_transform.rotation = Quaternion.LookRotation(_target_direction, Vector3.up);
                _direction = _target_direction;
                return;
            }

            float degreeSpeed = _rotate_speed * elapsed_time * Mathf.PI / 180;
            Vector3 new_direction = Vector3.RotateTowards(_direction, _target_direction, degreeSpeed, 0f);
            if (new_direction != _direction)
            {
                new_direction.Normalize();
                _root_transform.rotation = Quaternion.LookRotation(new_direction, Vector3.up);
            }

            _direction = new_direction;
        }

        protected void _updateBattleStanceTimer(float elapsed_time)
        {
            // Only counts while in Battle. Leaving Battle keeps the last value until Battle is
            // entered again.
            if (getBattleStance() == BattleStance.Battle)
            {
                _battle_stance_timer += elapsed_time;
            }
        }

        /// <summary>
        /// An empty model name skips loading entirely, so the model, timeline and load callback
        /// never arrive. Derived classes supply the folder by overriding _getModelPath.
        /// </summary>
        protected virtual void _buildModel(string model_name, bool async)
        {
            if (model_name == string.Empty)
                return;

            string model_path = _getModelPath();
            if (async == true)
            {
                SingletonMB<ResourceManager>.Instance.LoadAsync(model_path, model_name, _modelLoadCompleted);
            }
            else
            {
                var data = SingletonMB<ResourceManager>.Instance.Load(model_path, model_name) as GameObject;
                _modelLoadCompleted(data);
            }
        }

        protected virtual void _unloadAsset(bool with_texture)
        {
        }

        protected virtual string _getModelPath()
        {
            return string.Empty;
        }

        private void _modelLoadCompleted(UnityEngine.Object o)
        {
            _modelLoadCompleted(o as GameObject);
        }

        /// <summary>
        /// The cached layer wins over the prefab's. The collider radius is multiplied by scale
        /// here. A Scale of 0 keeps the prefab size and the unscaled radius. A capsule on
        /// the model sets the height and is then disabled so it does not collide twice.
        /// </summary>
        protected void InitModel(GameObject asset)
        {
            _model = asset;

            // A layer chosen through setLayer before the load is applied to the model. Otherwise
            // the prefab's layer becomes the unit's.
            if (_layer == -1)
            {
                _root.layer = _model.layer;
                _layer = _model.layer;
            }
            else
            {
                _root.layer = _layer;
                _model.layer = _layer;
            }

            _origin_scale = _model.transform.localScale;
            _model.transform.parent = _root.transform;
            _model.transform.localPosition = Vector3.zero;
            _model.transform.localRotation = Quaternion.identity;

            // With Radius 0.5 and Scale 2 the radius becomes 1 and the height 3. If the model
            // carries its own capsule of height 1.8, the height becomes 3.6 instead.
            float scale = (_description.Scale != 0.0f) ? _description.Scale : 1.0f;
            if (_description.Scale != 0.0f)
            {
                _model.transform.localScale = _origin_scale * _description.Scale;
            }

            // The scaled radius is written back into the description, so a second call would scale
            // it again.
            _description.Radius = _description.Radius * scale;
            _collider.radius = _description.Radius;
            _collider.height = _description.Radius * 3.0f;

            CapsuleCollider capsuleCollider = _model.GetComponent<CapsuleCollider>();
            if (capsuleCollider != null)
            {
                _collider.height = capsuleCollider.height * scale;
                capsuleCollider.enabled = false;
            }

            if (_move_agent != null)
            {
                _move_agent.SetRadius(_description.Radius);
            }

            // Without an Animator the load stops here: no bones, timeline, animation hooks,
            // dynamic bones or load callback.
            Animator animator = _model.GetComponent<Animator>();
            if (animator == null)
                return;

            _bone_collection = _model.GetComponent<DummyBoneCollection>();
            _bone_collection.ParentUnitName = _description.ModelFileName;
            _bone_collection.collect(_model);

            if (string.IsNullOrEmpty(_description.TimelineFileName) == false)
            {
                _managedFXController = new ManagedFXController();
                _timeline = new Timeline.System();
                _timeline_event_handler = new TimelineEventHandler_Unit(new UnitRef(this), _managedFXController);
                Dictionary<string, Track> tracks = TimeLineContainer.GetTimeline(_description.TimelineFileName);
                _timeline.initializeFromTrackData(tracks, _timeline_event_handler.callback, animator);
                // The Setup track runs once at load, and Revive runs it again.
                _timeline.ExecuteTrack("Setup");
            }

            _animatorAgent.Init(animator);

            // Every animation track change drives both timelines and the extend-mesh hook with the
            // same name and loop flag.
            _animatorAgent.OnChangedTrack = (aniName, loop) => 
            {
                if (_timeline != null)
                {
                    _timeline.changedTrack(aniName, loop);
                }

                if (_costume_timeline != null)
                {
                    _costume_timeline.changedTrack(aniName, loop);
                }

                _changeExtendMeshAni(aniName, loop);
            };
            _animatorAgent.OnPlayAniException = (aniName) => 
            {
            };

            // Plays an animation requested before the agent had an Animator, if one was reserved.
            _animatorAgent.PlayReservedAni();

            // Both branches enable always-animate first, and the else branch then disables it
            // again.
            if (_animatorAgent.Always_animate)
            {
                _animatorAgent.EnableAlwaysAnimate();
            }
            else
            {
                _animatorAgent.EnableAlwaysAnimate();
                _animatorAgent.DisableAlwaysAnimate();
            }

            DynamicBone[] dynamic_bones = _model.GetComponentsInChildren<DynamicBone>();
            _base_dynamic_bones.AddRange(dynamic_bones);

            if (_disabled_base_dynamic_bones == true)
            {
                for (int i = 0; i < _base_dynamic_bones.Count; ++i)
                {
                    _base_dynamic_bones[i].enabled = false;
                }
            }


            if (_bone_effector != null)
                _bone_effector.reset(new UnitRef(this));

            // The load callback runs after the animator, timeline and bones are ready, but before
            // hidden unit-tag reasons are replayed.
            _loadCompletedCallback();

            // hideUnitTag skipped the tag manager before the load, so the recorded reasons are
            // applied now. Each reason is already in the list, so no duplicates are added.
            if(IsShowUnitTag() == false)
            {
                for(int i = 0; i < _hiddenUnitTagKeyList.Count; ++i)
                {
                    hideUnitTag(_hiddenUnitTagKeyList[i]);
                }
            }
        }

        virtual protected void _modelLoadCompleted(GameObject asset)
        {
            // The root is null after disappear, so a model arriving late is destroyed instead of
            // adopted.
            if (_root == null)
            {
                if (asset != null)
                {
                    GameObject.Destroy(asset);
                }

                return;
            }

            InitModel(asset);
            // Render setup needs _model and _root_transform, so it runs after InitModel.
            // _isFieldUnit is passed as the distance-LOD switch.
            InitRenderManager(new UnitRef(this), _unityType, _isFieldUnit, true);
        }

        virtual protected void _loadCompletedCallback()
        {
            if (_loadcompleted_callback != null)
                _loadcompleted_callback(new UnitRef(this));
        }

        virtual protected void _checkAssetLoaders()
        {
            // Walks backwards so RemoveAt keeps the remaining indexes valid. A finished load takes
            // the unit's current visibility, then attaches to the primary bone by hash or else to
            // the fallback name, with a zero local transform. If neither bone is found, the object
            // stays where the loader left it. Unfinished loaders get StartLoading on each pass.
            for (int i = _extra_object_asset_loaders.Count - 1; 0 <= i; --i)
            {
                AssetLoaderInfo info = _extra_object_asset_loaders[i];
                if (info.loader.isLoadCompleted() == true)
                {
                    if (IsShow())
                        info.loader.Show();
                    else
                        info.loader.Hide();

                    GameObject extra_object = info.loader.getAsset();
                    if (string.IsNullOrEmpty (info.bone) == false)
                    {
                        GameObject dummy = getBone(info.boneHash);
                        if (dummy == null)
                            dummy = getBone(info.bone2);

                        if (dummy != null)
                        {
                            extra_object.transform.parent = dummy.transform;
                            extra_object.transform.localPosition = Vector3.zero;
                            extra_object.transform.localRotation = Quaternion.identity;
                            extra_object.transform.localScale = Vector3.one;
                        }
                    }
                    _attached_extra_objects.Add(info.id, extra_object);
                    _extra_object_asset_loaders.RemoveAt(i);
                }
                else
                {
                    info.loader.StartLoading();                    
                }
            }
        }

        virtual protected void _showProc()
        {
        }

        virtual protected void _collectDynamicBones()
        {
             // Rebuilds the all-bones list from the model, leaving out any bone that sits under a
             // WingObject dummy.
             _all_dynamic_bones.Clear();
             DynamicBone[] all_dynamic_bones = _model.GetComponentsInChildren<DynamicBone>();
             for (int i = 0; i < all_dynamic_bones.Length; i++)
             {
                 DummyBone dummy_bone = all_dynamic_bones[i].GetComponentInParent<DummyBone>();
                 if (dummy_bone != null && dummy_bone.Type == DummyBone.DummyBoneType.WingObject)
                     continue;
                 
                 _all_dynamic_bones.Add(all_dynamic_bones[i]);
             }
        }

        /// <summary>
        /// Showing switches on the mesh, the non-base dynamic bones, the show hook and the blob
        /// shadow. Hiding switches all of them off, base bones included.
        /// </summary>
        public virtual void EnableRender(bool bEnable, bool immediately = false)
        {
            if (bEnable)
            {
                _meshRender.ShowMesh(true, immediately);
                EnableAllDynamicBones();
                _showProc();

                if (_blobShadow != null && !_blobShadow.activeSelf)
                    _blobShadow.SetActive(true);

            }
            else
            {
                _meshRender.ShowMesh(false, immediately);
                DisableAllDynamicBones();

                if (_blobShadow != null && _blobShadow.activeSelf)
                    _blobShadow.SetActive(false);
            }
        }

        public void EnableSpciealIdleAni()
        {
            _playSpecialIdleAni = true;
        }

        public void DisableSpciealIdleAni()
        {
            _playSpecialIdleAni = false;
        }

        public bool IsEnabledSpeicalIdleAni()
        {
            return _playSpecialIdleAni;
        }

        /// <summary>
        /// Exactly one of QLV_0, QLV_1 and QLV_2 ends up enabled. Levels 2 and 1 pick their own
        /// keyword; any other level, negatives included, selects QLV_0.
        /// </summary>
        private static void ChangeMaterialLod(Material v_material, int v_level)
        {
            if (v_material == null)
                return;
            if (v_level == 2)
            {
                v_material.EnableKeyword("QLV_2");
                v_material.DisableKeyword("QLV_0");
                v_material.DisableKeyword("QLV_1");
            }
            else if (v_level == 1)
            {
                v_material.EnableKeyword("QLV_1");
                v_material.DisableKeyword("QLV_0");
                v_material.DisableKeyword("QLV_2");
            }
            else
            {
                v_material.EnableKeyword("QLV_0");
                v_material.DisableKeyword("QLV_1");
                v_material.DisableKeyword("QLV_2");
            }
        }

        public bool IsShow_LodState()
        {
            return (_meshRender != null && _meshRender.IsShow());
        }

        public MeshRender getRenderManager()
        {
            return _meshRender;
        }

        public void ToStatueMode(bool isStatue, float changeTime)
        {
            if (_meshRender != null)
                _meshRender.ToStatueMode(isStatue, changeTime);            
        }

        public void toDissolveMode(float start_time, GlobalFxSettingData.DissolveSettingData dissolveSettingData)
        {
            if (_meshRender != null)
                _meshRender.StartMaterialFx(MeshRender.eMaterialEffectType.Dissolve,
                                            start_time,
                                            dissolveSettingData);

        }
        public void ResetOriginalValue()
        {
            if (_meshRender != null)
            {
                _meshRender.ResetOriginalMaterial();
            }
        }

        /// <summary>
        /// The manager is initialised before the mesh data is read from the model and root, then
        /// the LOD switch and the shader level are applied.
        /// </summary>
        public void InitRenderManager(UnitRef v_unit, UnitType v_unityType, bool v_enableDistancelod = true, bool v_initMeshData = true)
        {
            _meshRender.InitManager();
            _meshRender.InitMeshData(_model, _root_transform, v_initMeshData, v_unit);
            
            _meshRender.EnableDistanceLod(v_enableDistancelod);

            ApplyUnitShaderOption();
        }

        /// <summary>
        /// Only heroes get a shader level: the player's own hero uses MyCharacterShaderLevel and
        /// other heroes OtherCharacterShaderLevel. Other unit types keep whatever the render
        /// manager set.
        /// </summary>
        public void ApplyUnitShaderOption()
        {
            if( _meshRender == null )
                return;
            if (_unityType == UnitType.Hero && SingletonMB<World>.Instance != null)
            {
                if (SingletonMB<World>.Instance.isMyHero(new UnitRef(this)))
                {
                    _meshRender.ChangeUnitShaderLevel(Options.MyCharacterShaderLevel);
                }
                else
                {
                    _meshRender.ChangeUnitShaderLevel(Options.OtherCharacterShaderLevel);
                }
            }
        }


        public void SetFieldUnit(bool v)
        {
            _isFieldUnit = v;
        }

        /// <summary>
        /// Needs a loaded model with an Animator. An empty name leaves the current costume timeline
        /// as it is. A new name replaces the old timeline and clears its FX. Missing track data
        /// leaves the new timeline uninitialised and without a Setup run. With bFX false, effects
        /// spawned by Setup are cleared right away.
        /// </summary>
        public void setCostumeTimeline(string timelineName, bool bFX)
        {
            Animator animator = _model.GetComponent<Animator>();
            if (animator == null)
                return;

            if (string.IsNullOrEmpty(timelineName) == false)
            {
                removeCostumeTimeline();

                _costume_managedFXController = new ManagedFXController();
                _costume_timeline = new Timeline.System();
                _costume_timeline_event_handler = new TimelineEventHandler_Unit(new UnitRef(this), _costume_managedFXController);
                Dictionary<string, Track> tracks = TimeLineContainer.GetTimeline(timelineName);
                if (tracks != null)
                {
                    _costume_timeline.initializeFromTrackData(tracks, _costume_timeline_event_handler.callback, animator);
                    _costume_timeline.ExecuteTrack("Setup");
                }

                if (bFX == false)
                {
                    if (_costume_managedFXController != null)
                    {
                        _costume_managedFXController.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the costume FX and drops the timeline and handler. update then skips the costume
        /// timeline because it is null.
        /// </summary>
        public void removeCostumeTimeline()
        {
            if (_costume_managedFXController != null)
            {
                _costume_managedFXController.Clear();
            }

            _costume_timeline = null;
            _costume_timeline_event_handler = null;
        }

        public void ChangeCostumeTimelineTrack(string aniName)
        {
            _costume_timeline.changedTrack(aniName);
        }

        public void ChangeCurrentAniSpeed(float speed)
        {
            if (_animatorAgent != null)
            {
                _animatorAgent.SetAniSpeed(speed);
            }
        }

        /// <summary>
        /// Stores the death knockback parameters. _updateDeadProcess applies them on each update
        /// until the remaining distance reaches zero.
        /// </summary>
        public void SetDeadProcess(GlobalFxSettingData.DeadKnockbackSettingData settingData, float remain_dist,
                                    float move_speed, Vector3 move_direction , int elementIdx = 0)
        {
            m_deadKnockbackSettingData = settingData;
            _remain_dist = remain_dist;
            _move_speed = move_speed;
            _move_direction = move_direction;
        }

        public GlobalFxSettingData.DeadKnockbackSettingData GetCurrentDeadKnockbackSettingData()
        {
            return m_deadKnockbackSettingData;
        }

        private void _updateDeadProcess(float elapsed_time)
        {
            // 경직된 값 이동시켜준다.
            if (_remain_dist > 0f)
            {
                // Progress is the share of the knockback distance already covered. With a distance
                // of 4 and 3 remaining, the ratio is (4 - 3) / 4 = 0.25, clamped to the range 0 to
                // 1.
                float progressDistRatio = Mathf.Clamp((m_deadKnockbackSettingData.GetKnockbackDist() - _remain_dist) / m_deadKnockbackSettingData.GetKnockbackDist(), 0f, 1f);
                if (_base_y == 0f)
                {
                    _base_y = getPosition().y;
                }

                // The step is move speed times the knockback curve at the current progress, scaled
                // by 0.1. It does not depend on the frame time.
                float moveAmount = _move_speed * m_deadKnockbackSettingData.GetKnockbackValue(progressDistRatio) * 0.1f;
                
                _remain_dist -= moveAmount;

                // The last step is trimmed to what remained. With 0.2 left and a step of 0.5, the
                // remainder becomes -0.3 and the step 0.5 - 0.3 = 0.2.
                if (_remain_dist < 0f)
                {
                    moveAmount += _remain_dist;
                }

                Vector3 currentPos = getPosition();
                // Height comes from the height curve added to the captured ground height, and the
                // horizontal push goes through the move agent.
                currentPos.y = _base_y + m_deadKnockbackSettingData.GetHeightCurveValue(progressDistRatio);
                setPosition(currentPos);
                _move_agent.moveAlways(_move_direction * moveAmount);
            }
            else
            {
                // Once the knockback ends, the ground height is cleared so the next knockback
                // captures a fresh one.
                _base_y = 0;
            }
        }
    }
}
