/*
 * Builds per-skill runtime data from the PParam tables and serves it to the rest of the game.
 * Static caches map each skill ID to its animation list, its effect groups and its required level,
 * and each effect ID to one converted EffectPParamData. initSkillParams fills the caches,
 * initSkillEffectParams can fill the effect cache ahead of it, and clearAllInitData empties them
 * all. A Property is constructed from one skill row and looks up those caches by ID, so they must
 * be filled first. Each instance adds its own state: a cooldown countdown, level and bonus level,
 * stack counts, and a cursor for playing the animations in sequence.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// One playable animation step of a skill, built from one numbered animation column of the
    /// skill row. Only columns with a non-empty animation name produce an entry.
    /// </summary>
    public class AniData
    {
        public string AniName = string.Empty;
        public string AniMoveFileName = string.Empty;

        public bool NoBlend;
        public bool NoAniMoveCollision;
    }

    /// <summary>
    /// Converted form of one skill-effect row, with several integer columns turned into scaled
    /// floats. The object stored in the effect cache is shared by every skill that uses the effect.
    /// Each skill slot gets a shallow copy, so its lists and its HitSfxList still point at the
    /// cached object's collections.
    /// </summary>
    public class EffectPParamData
    {
        public PParam3.PParamData_One._ID_SkillEffect ID { get; set; }
        public PParam3.PParamData_One.SkillEffectApplyType ApplyType { get; set; }
        public PParam3.PParamData_One.SkillEffectApplyScope ApplyScope { get; set; }
        public int ApplyMaxCount { get; set; }
        public List<float> ApplyScopeParams = new List<float>();
        public PParam3.PParamData_One.SkillEffectType EffectType { get; set; }
        public List<float> EffectParams = new List<float>();
        public List<float> EffectAddParams = new List<float>();

        public List<int> EffectParams_INT = new List<int>();
        public List<int> EffectAddParams_INT = new List<int>();

        public string HitFX { get; set; }
        public PParam3.PParamData_One.FXPosType HitFXPosType { get; set; }
        public PParam3.PParamData_One.FXAttachType HitFXHasParent { get; set; }
        public float HitFXRandomMinAngle { get; set; }
        public float HitFXRandomMaxAngle { get; set; }
        public PParam3.PParamData_One._ID_Buff AmplifierBuffID { get; set; }
        public PParam3.PParamData_One.SkillDamageType AmplifierDamageType { get; set; }
        public float AmplifierValue { get; set; }
        public Dictionary<int, string> HitSfxList = new Dictionary<int, string>();
        public PParam3.PParamData_One._ID_Buff AdditionBuff_ConditionID { get; set; }
        public PParam3.PParamData_One._ID_Buff AdditionBuff_ApplyID { get; set; }
        public float NextEffectDelayTime { get; set; }
        public PParam3.PParamData_One._ID_SkillEffect NextEffectID { get; set; }
        public float Probability { get; set; }
    }

    /// <summary>
    /// Wraps one skill row. It combines the shared static caches, which are keyed by skill ID, with
    /// per-instance runtime state such as cooldown and the animation cursor.
    /// </summary>
    public class Property
    {
        /// <summary>
        /// Index into the skill's animation list: Shot is the second entry, the one the base
        /// finishInstant plays after the start animation, and Disappear the third.
        /// </summary>
        public enum ANIType
        {
            /// <summary>
            /// These values only match list positions when every earlier animation column is
            /// filled, because empty columns are skipped and later entries move down.
            /// </summary>
            Shot = 1,
            Disappear = 2,
        }

        /// <summary>
        /// Source row for most getters below; the integer flags in it are read as "non-zero means
        /// true".
        /// </summary>
        private PParam3.PParamData_One.Data_Skill _skill_data;
        private bool _isServerLock;
        /// <summary>
        /// Countdown in seconds advanced by update(). It is separate from _remainder_cooltime and
        /// from the stack cooldown, which nothing in this class changes on its own.
        /// </summary>
        private float _remain_cooltime;
        private int _bonusLevel = 0;
        /// <summary>
        /// Cursor for sequential playback. It is expected to stay in 0..AniCount-1; the read and
        /// advance methods reset it to 0 once it reaches AniCount.
        /// </summary>
        private int _ani_index = 0;
        /// <summary>
        /// Replaced in the constructor by the cached list for this skill, so instances with the
        /// same ID share one list object.
        /// </summary>
        private List<AniData> _ani_list = new List<AniData>();
        /// <summary>
        /// Up to three effect groups for this skill, in slot order with empty slots left out. Each
        /// group holds one or two effects.
        /// </summary>
        private List<List<EffectPParamData>> _effect_param_list;
        /// <summary>
        /// Filled by _initSkillData with one entry per skill row. Because it is filled with
        /// Dictionary.Add, a second initSkillParams without clearAllInitData throws on the first
        /// duplicate ID.
        /// </summary>
        private static Dictionary<PParam3.PParamData_One._ID_Skill, List<AniData>> _all_ani_data_list = new Dictionary<PParam3.PParamData_One._ID_Skill, List<AniData>>(Comparer.SkillIDComparer.Instance);
        private static Dictionary<PParam3.PParamData_One._ID_Skill, List<List<EffectPParamData>>> _all_effect_param_data_list_by_skill_id = new Dictionary<PParam3.PParamData_One._ID_Skill, List<List<EffectPParamData>>>(Comparer.SkillIDComparer.Instance);
        /// <summary>
        /// Keyed by the raw integer effect ID. Each effect is converted at most once until
        /// clearAllInitData runs.
        /// </summary>
        private static Dictionary<int, EffectPParamData> _all_effect_param_data_list = new Dictionary<int, EffectPParamData>();
        /// <summary>
        /// Required level per skill ID. It is 0 for skills with no owner hero, and for owned skills
        /// that have no learn-data row.
        /// </summary>
        private static Dictionary<PParam3.PParamData_One._ID_Skill, int> _all_required_level_list = new Dictionary<PParam3.PParamData_One._ID_Skill, int>((IEqualityComparer<PParam3.PParamData_One._ID_Skill>)Comparer.SkillIDComparer.Instance);
        private int _required_level;
        /// <summary>
        /// Set once in the constructor from the stochastic-skill table; later table changes are not
        /// seen.
        /// </summary>
        private bool _isStochasticSkill;
        public PParam3.PParamData_One._ID_Skill ID
        {
            get { return (PParam3.PParamData_One._ID_Skill)_skill_data.ID; }
        }

        public bool IsStochasticSkill
        {
            get { return _isStochasticSkill; }
        }

        public int AniCount { get { return _ani_list.Count; } }
        /// <summary>
        /// A skill is a normal attack only when AttackType equals that enum value exactly.
        /// </summary>
        public bool IsNormalAttack { get { return _skill_data.AttackType == (int)PParam3.PParamData_One.SkillAttackType.NormalAttack; } }
        public bool IsRangeSkill { get { return 0 != _skill_data.IsRangeSkill; } }
        public bool NoRotateToTarget { get { return _skill_data.NoStartRotateToTarget != 0; } }
        public bool NoImmediatelyRotate { get { return _skill_data.NoImmediatelyRotate != 0; } }
        /// <summary>
        /// The setter stores 1 or 0 into the wrapped skill row, so later reads through this
        /// instance return the new value.
        /// </summary>
        public bool AlwaysRotateToTarget { get { return 0 != _skill_data.AlwaysRotateToTarget; } set { _skill_data.AlwaysRotateToTarget = value ? 1 : 0; } }
        /// <summary>
        /// Durations and distances are stored as integers in the table and scaled by
        /// Constants.DIVIDE_VALUE when they are read; nothing is cached.
        /// </summary>
        public float Cooltime { get { return _skill_data.Cooltime * Constants.DIVIDE_VALUE; } }
        public bool StartCooltimeOnFinished { get { return 0 != _skill_data.StartCooltimeOnFinished; } }
        public bool IsNoBlendIdleOnFinished { get { return 0 != _skill_data.IsNoBlendIdleOnFinished; } }
        public bool Revocable { get { return 0 != _skill_data.Revocable; } }
        public bool DisarmWeapon { get { return 0 != _skill_data.DisarmWeapon; } }
        public float CastingTime { get { return _skill_data.CastingTime * Constants.DIVIDE_VALUE; } }
        public float ChannelingTime { get { return _skill_data.ChannelingTime * Constants.DIVIDE_VALUE; } }
        public float ChannelingInterval { get { return _skill_data.ChannelingInterval * Constants.DIVIDE_VALUE; } }
        public float MaxChargeTime { get { return _skill_data.MaxChargeTime * Constants.DIVIDE_VALUE; } }

        public bool EanbleDash { get { return 0 != _skill_data.Dash; } }
        public string DashAniName { get { return _skill_data.DashAniName; } }

        public float AttackMinDist { get { return _skill_data.AttackMinDist * Constants.DIVIDE_VALUE; } }
        public float AttackMaxDist { get { return _skill_data.AttackMaxDist * Constants.DIVIDE_VALUE; } }
        public float AutoAttackDist { get { return _skill_data.AutoAttackDist * Constants.DIVIDE_VALUE; } }

        /// <summary>
        /// True only for the single skill ID checked in the constructor.
        /// </summary>
        public bool IsEvadeImpossible { get; private set; }

        float _remainder_cooltime;
        float _remainder_stack_cooltime;

        /// <summary>
        /// 스킬의 남은 쿨타임
        /// </summary>
        public float Remainder_Cooltime
        {
            // Plain storage; whoever sets this value is responsible for counting it down.
            get { return _remainder_cooltime; }

            set { _remainder_cooltime = value; }
        }

        /// <summary>
        /// 스택을 체크하는 남은 쿨타임
        /// </summary>
        public float Remainder_Stack_Cooltime
        {
            get { return _remainder_stack_cooltime; }

            set { _remainder_stack_cooltime = value; }
        }

        int _remainStackCnt;
        int _maxStackCnt;

        /// <summary>
        /// 스킬의 남은 스택 카운트
        /// </summary>
        public int RemainStackCount
        {
            // Starts at 0 and is not refilled by this class. Only the maximum comes from the
            // table.
            get { return _remainStackCnt; }

            set { _remainStackCnt = value; }
        }

        /// <summary>
        /// 스킬의 최대 스택 카운트
        /// </summary>
        public int MaxStackCount
        {
            get { return _maxStackCnt; }

            set { _maxStackCnt = value; }
        }

        float _skill_Running_Time;
        /// <summary>
        /// Holds the last value computed by CalcTotalSkillAniLength, and 0 before that method has
        /// run.
        /// </summary>
        public float SkillRunningTime { get { return _skill_Running_Time; } }

        // 서버로부터 쿨타임 적용을 받아야 해서 잠굼
        public bool IsServerLock
        {
            get { return _isServerLock; }
            set { _isServerLock = value; }
        }

        /// <summary>
        /// Starts false on every new instance.
        /// </summary>
        public bool Activated { get; set; }

        /// <summary>
        /// Throws KeyNotFoundException if initSkillParams has not loaded this skill's ID, or if
        /// clearAllInitData ran after loading. All three lookups use the same ID.
        /// </summary>
        public Property(PParamData_One.Data_Skill skill_data)
        {
            _skill_data = skill_data;
            _ani_list = _all_ani_data_list[ID];
            _effect_param_list = _all_effect_param_data_list_by_skill_id[ID];
            _required_level = _all_required_level_list[ID];
            
            Activated = false;
            IsEvadeImpossible = skill_data.ID == (int)PParamData_One._ID_Skill.IABP_SC_Garray_Stage2_JumpAttack;

            // Only the existence of a matching stochastic entry matters here; the entry's contents
            // are not read.
            var stochasticData = PParam.FindData(PParam.Instance.GetAllData_StochasticSkill(), x => x.SkillID == skill_data.ID);
            if (null != stochasticData)
            {
                _isStochasticSkill = true;
            }

            // The stack maximum is copied from the row. RemainStackCount is left at 0.
            _maxStackCnt = skill_data.StackCnt;
        }

        /// <summary>
        /// 재사용대기시간 회복
        /// </summary>
        public void update(float elapsed_time)
        {
            // Counts down only while time remains and then clamps at zero. For example, 0.5 s left
            // with 0.8 s elapsed gives -0.3, which is stored as 0. A value that is already zero or
            // negative is not touched.
            if (0.0f < _remain_cooltime)
            {
                _remain_cooltime -= elapsed_time;
                if (_remain_cooltime < 0.0f)
                {
                    _remain_cooltime = 0.0f;
                }
            }
        }

        public PParam3.PParamData_One.Data_Skill getRawSkillData()
        {
            return _skill_data;
        }

        /// <summary>
        /// Does not depend on this instance; it looks up any effect row by ID.
        /// </summary>
        public PParam3.PParamData_One.Data_SkillEffect getRawSkillData(int skill_effect_id)
        {
            return PParam.Instance.GetData_SkillEffect(skill_effect_id);
        }

        public PParam3.PParamData_One.SkillType getSkillType()
        {
            return (PParam3.PParamData_One.SkillType)_skill_data.Type;
        }

        /// <summary>
        /// Defaults to 1. getLevel returns only this value; the bonus level is kept separately and
        /// is not added.
        /// </summary>
        int _level = 1;
        public void setLevel(int level)
        {
            _level = level;
        }

        public void SetBonusLevel(int bonusLevel)
        {
            _bonusLevel = bonusLevel;
        }

        public int getBonusLevel()
        {
            return _bonusLevel;
        }

        public int getLevel()
        {
            return _level;
        }

        /// <summary>
        /// Takes the value as given, without clamping. update() starts counting it down only when
        /// it is above zero.
        /// </summary>
        public void setRemainCooltime(float remain_cooltime)
        {
            _remain_cooltime = remain_cooltime;
        }

        public float getRemainCooltime()
        {
            return _remain_cooltime;
        }

        public void resetCooltime()
        {
            _remain_cooltime = 0.0f;
        }

        public int getRequiredLevel()
        {
            return _required_level;
        }

        /// <summary>
        /// UnityEngine.Random.Range with int arguments excludes the upper bound, so every index
        /// from 0 to AniCount-1 can be chosen. This does not move the sequential cursor.
        /// </summary>
        public AniData getRandomAniData()
        {
            if (0 < _ani_list.Count)
            {
                int random = UnityEngine.Random.Range(0, AniCount);
                return _ani_list[random];
            }
            return null;
        }

        /// <summary>
        /// Returns null when the index is at or past the end. A negative index is not checked and
        /// throws from the list.
        /// </summary>
        public AniData getAniData(int index)
        {
            if (index < _ani_list.Count)
            {
                return _ani_list[index];
            }
            return null;
        }

        /// <summary>
        /// Returns the entry under the cursor and then advances the cursor, wrapping to 0 at the
        /// end. With three animations, successive calls return indices 0, 1, 2, 0, 1, and so on.
        /// </summary>
        public AniData getSequentialAniData()
        {
            if (0 < _ani_list.Count)
            {
                AniData ani_data = _ani_list[_ani_index];
                ++_ani_index;
                if (_ani_index >= _ani_list.Count)
                {
                    _ani_index = 0;
                }
                return ani_data;
            }
            return null;
        }

        /// <summary>
        /// 애니메이션 리스트의 합을 구하는 함수
        /// </summary>
        public float CalcTotalSkillAniLength(UnitRef ownerUnit)
        {
            // If the owner is invalid the method returns 0 and leaves SkillRunningTime unchanged.
            if (Ref.check(ownerUnit) == false)
            {
                return 0.0f;
            }
            // The hero's dodge skill uses the configured special-move time instead of summing its
            // animations.
            if (ID == Logic.Heroes.GetHeroDodgeSkillID(ownerUnit))
            {
                _skill_Running_Time = Config.SpecialMoveCooltime;
            }
            else
            {
                _skill_Running_Time = 0;
                // Sums each clip length that the owner reports. For example, clips of 1.2 s and
                // 0.8 s give a running time of 2.0 s.
                for (int idx = 0; idx < _ani_list.Count; ++idx)
                {
                    string tempAnikey = _ani_list[idx].AniName;
                    if (string.IsNullOrEmpty(tempAnikey))
                    {
                        continue;
                    }
                    float tempAniTime = ownerUnit.get().getAniTime(tempAnikey);
                    _skill_Running_Time += tempAniTime;
                }
            }
            return _skill_Running_Time;
        }

        public int getSequentialAniIndex()
        {
            return _ani_index;
        }

        /// <summary>
        /// Not range-checked. A value at or past AniCount makes the next getSequentialAniData throw
        /// before the cursor can wrap.
        /// </summary>
        public void setSequentialAniIndex(int index)
        {
            _ani_index = index;
        }

        public void initSequentialAniIndex()
        {
            _ani_index = 0;
        }

        /// <summary>
        /// Returns true only on the call that wraps the cursor back to 0. For example, with
        /// AniCount 2 and the cursor at 1, the call resets the cursor to 0 and returns true.
        /// </summary>
        public bool setNextSequentialAniIndex()
        {
            ++_ani_index;
            if (_ani_index >= AniCount)
            {
                initSequentialAniIndex();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The index is the position in the compacted group list, not the slot number in the table.
        /// Null means there is no such group; a negative index throws.
        /// </summary>
        public List<EffectPParamData> getEffects(int index)
        {
            if (index < _effect_param_list.Count)
            {
                return _effect_param_list[index];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the shared cached list itself, so changes made through it affect every instance
        /// of this skill.
        /// </summary>
        public List<List<EffectPParamData>> getEffectList()
        {
            return _effect_param_list;
        }

        /// <summary>
        /// Empties all four caches. Constructing a Property after this throws until initSkillParams
        /// runs again.
        /// </summary>
        public static void clearAllInitData()
        {
            _all_effect_param_data_list_by_skill_id.Clear();
            _all_effect_param_data_list.Clear();
            _all_ani_data_list.Clear();
            _all_required_level_list.Clear();
        }

        /// <summary>
        /// Optional warm-up: _initSkillData converts effects on demand anyway. Running it again is
        /// harmless because cached IDs return early.
        /// </summary>
        public static void initSkillEffectParams()
        {
            //	이펙트 데이터 초기화
            foreach (var pair in PParam.Instance.GetAllData_SkillEffect())
            {
                convertEffectData(pair.Value);
            }

        }

        /// <summary>
        /// Must run before any Property is constructed, and must not run twice without
        /// clearAllInitData in between.
        /// </summary>
        public static void initSkillParams()
        {
            foreach (var pair in PParam.Instance.GetAllData_Skill())
            {
                _initSkillData(pair.Value);
            }
        }

        /// <summary>
        /// Static lookup that does not need an instance. It returns null for an unknown skill ID or
        /// for an index past the last group.
        /// </summary>
        public static List<EffectPParamData> getEffects(PParam3.PParamData_One._ID_Skill skill_id, int index)
        {
            List<List<EffectPParamData>> outvalue;
            if (_all_effect_param_data_list_by_skill_id.TryGetValue(skill_id, out outvalue) == false)
            {
                return null;
            }

            // Negative indexes are not checked and throw from the list.
            return index < outvalue.Count ? outvalue[index] : null;
        }

        /// <summary>
        /// Returns null when the ID resolves to no effect row, because the other overload returns
        /// null for a null row.
        /// </summary>
        public static EffectPParamData convertEffectData(int skill_effect_id)
        {
            return convertEffectData(PParam.Instance.GetData_SkillEffect(skill_effect_id));
        }

        /// <summary>
        /// Returns the cached object when this effect ID was converted before. Skills that use the
        /// same effect therefore share one instance, and _initSkillData copies it before writing
        /// each skill's Probability.
        /// </summary>
        public static EffectPParamData convertEffectData(PParamData_One.Data_SkillEffect effect_data)
        {
            if (effect_data == null)
            {
                return null;
            }

            EffectPParamData outvalue = null;

            // The cache hit returns the shared object, with no copy and no Probability change.
            if (_all_effect_param_data_list.TryGetValue(effect_data.ID, out outvalue))
            {
                return outvalue;
            }

            outvalue = new EffectPParamData();

            outvalue.ID = (PParam3.PParamData_One._ID_SkillEffect)effect_data.ID;
            outvalue.ApplyType = (PParamData_One.SkillEffectApplyType)effect_data.ApplyType;
            outvalue.ApplyScope = (PParamData_One.SkillEffectApplyScope)effect_data.ApplyScope;
            // A count of zero or less is stored as int.MaxValue, so it is effectively unlimited; a
            // count of 3 stays 3.
            outvalue.ApplyMaxCount = 0 < effect_data.ApplyMaxCount ? effect_data.ApplyMaxCount : int.MaxValue;

            // Five scope parameters, always in column order, so callers can index them 0..4.
            outvalue.ApplyScopeParams.Add(effect_data.ApplyScopeParam_1 / Constants.DIVIDE_VALUE_INT);
            outvalue.ApplyScopeParams.Add(effect_data.ApplyScopeParam_2 / Constants.DIVIDE_VALUE_INT);
            outvalue.ApplyScopeParams.Add(effect_data.ApplyScopeParam_3 / Constants.DIVIDE_VALUE_INT);
            outvalue.ApplyScopeParams.Add(effect_data.ApplyScopeParam_4 / Constants.DIVIDE_VALUE_INT);
            outvalue.ApplyScopeParams.Add(effect_data.ApplyScopeParam_5 / Constants.DIVIDE_VALUE_INT);

            outvalue.EffectType = (PParamData_One.SkillEffectType)effect_data.EffectType;

            // The first effect parameter is stored unscaled, while parameters 2 to 6 are divided
            // by Constants.DIVIDE_VALUE_INT.
            outvalue.EffectParams.Add(effect_data.EffectParam_1);
            outvalue.EffectParams.Add(effect_data.EffectParam_2 / Constants.DIVIDE_VALUE_INT);
            outvalue.EffectParams.Add(effect_data.EffectParam_3 / Constants.DIVIDE_VALUE_INT);
            outvalue.EffectParams.Add(effect_data.EffectParam_4 / Constants.DIVIDE_VALUE_INT);
            outvalue.EffectParams.Add(effect_data.EffectParam_5 / Constants.DIVIDE_VALUE_INT);
            outvalue.EffectParams.Add(effect_data.EffectParam_6 / Constants.DIVIDE_VALUE_INT);

            // The _INT lists keep all six raw integer values, so callers that need exact integers
            // can avoid the float lists.
            outvalue.EffectParams_INT.Add(effect_data.EffectParam_1);
            outvalue.EffectParams_INT.Add(effect_data.EffectParam_2);
            outvalue.EffectParams_INT.Add(effect_data.EffectParam_3);
            outvalue.EffectParams_INT.Add(effect_data.EffectParam_4);
            outvalue.EffectParams_INT.Add(effect_data.EffectParam_5);
            outvalue.EffectParams_INT.Add(effect_data.EffectParam_6);

            // Additional parameters follow the same rule as EffectParams: the first is raw and the
            // rest are scaled.
            outvalue.EffectAddParams.Add(effect_data.EffectAddParam_1);
            outvalue.EffectAddParams.Add(effect_data.EffectAddParam_2 / Constants.DIVIDE_VALUE_INT);
            outvalue.EffectAddParams.Add(effect_data.EffectAddParam_3 / Constants.DIVIDE_VALUE_INT);
            outvalue.EffectAddParams.Add(effect_data.EffectAddParam_4 / Constants.DIVIDE_VALUE_INT);
            outvalue.EffectAddParams.Add(effect_data.EffectAddParam_5 / Constants.DIVIDE_VALUE_INT);
            outvalue.EffectAddParams.Add(effect_data.EffectAddParam_6 / Constants.DIVIDE_VALUE_INT);

            outvalue.EffectAddParams_INT.Add(effect_data.EffectAddParam_1);
            outvalue.EffectAddParams_INT.Add(effect_data.EffectAddParam_2);
            outvalue.EffectAddParams_INT.Add(effect_data.EffectAddParam_3);
            outvalue.EffectAddParams_INT.Add(effect_data.EffectAddParam_4);
            outvalue.EffectAddParams_INT.Add(effect_data.EffectAddParam_5);
            outvalue.EffectAddParams_INT.Add(effect_data.EffectAddParam_6);

            outvalue.HitFX = effect_data.HitFX;
            outvalue.HitFXPosType = (PParamData_One.FXPosType)effect_data.HitFXPosType;
            outvalue.HitFXHasParent = (PParamData_One.FXAttachType)effect_data.HitFXHasParent;

            outvalue.HitFXRandomMinAngle = effect_data.HitFXRandomMinAngle / Constants.DIVIDE_VALUE_INT;
            outvalue.HitFXRandomMaxAngle = effect_data.HitFXRandomMaxAngle / Constants.DIVIDE_VALUE_INT;

            outvalue.AmplifierBuffID = (PParam3.PParamData_One._ID_Buff)effect_data.AmplifierBuffID;
            outvalue.AmplifierDamageType = (PParamData_One.SkillDamageType)effect_data.AmplifierDamageType;
            outvalue.AmplifierValue = effect_data.AmplifierValue / Constants.DIVIDE_VALUE_INT;

            // The sound is chosen by the hit target's surface type, and the enum value is used as
            // the key. Probability is not set here and stays 0 until _initSkillData writes a
            // copy's value.
            outvalue.HitSfxList.Add((int)PParamData_One.SFX_PositionType.PT_Normal, effect_data.HitSFX_GasSkin);
            outvalue.HitSfxList.Add((int)PParamData_One.SFX_PositionType.PT_Leather, effect_data.HitSFX_LeatherSkin);
            outvalue.HitSfxList.Add((int)PParamData_One.SFX_PositionType.PT_Metal, effect_data.HitSFX_MetalSkin);
            outvalue.HitSfxList.Add((int)PParamData_One.SFX_PositionType.PT_Stone, effect_data.HitSFX_RockSkin);
            outvalue.HitSfxList.Add((int)PParamData_One.SFX_PositionType.PT_Hero, effect_data.HitSFX_Hero);

            outvalue.AdditionBuff_ConditionID = (PParam3.PParamData_One._ID_Buff)effect_data.AdditionBuff_ConditionID;
            outvalue.AdditionBuff_ApplyID = (PParam3.PParamData_One._ID_Buff)effect_data.AdditionBuff_ApplyID;
            outvalue.NextEffectDelayTime = effect_data.NextEffectDelayTime / Constants.DIVIDE_VALUE_INT;
            outvalue.NextEffectID = (PParam3.PParamData_One._ID_SkillEffect)effect_data.NextEffectID;

            // This entry is added only after the object is fully filled, so a cache hit never sees
            // a partly filled object.
            _all_effect_param_data_list.Add(effect_data.ID, outvalue);

            return outvalue;
        }

        /// <summary>
        /// Shallow copy: scalar properties become independent, but the four lists and HitSfxList
        /// stay shared with the cached source. Changing one of those collections on a copy
        /// therefore changes every skill that uses the effect.
        /// </summary>
        private static EffectPParamData _copyEffectData(EffectPParamData src)
        {
            return new EffectPParamData()
            {
                ID = src.ID,
                ApplyType = src.ApplyType,
                ApplyScope = src.ApplyScope,
                ApplyMaxCount = src.ApplyMaxCount,
                ApplyScopeParams = src.ApplyScopeParams,
                EffectType = src.EffectType,
                EffectParams = src.EffectParams,
                EffectAddParams = src.EffectAddParams,
                EffectParams_INT = src.EffectParams_INT,
                EffectAddParams_INT = src.EffectAddParams_INT,
                HitFX = src.HitFX,
                HitFXPosType = src.HitFXPosType,
                HitFXHasParent = src.HitFXHasParent,
                HitFXRandomMinAngle = src.HitFXRandomMinAngle,
                HitFXRandomMaxAngle = src.HitFXRandomMaxAngle,
                AmplifierBuffID = src.AmplifierBuffID,
                AmplifierDamageType = src.AmplifierDamageType,
                AmplifierValue = src.AmplifierValue,
                HitSfxList = src.HitSfxList,
                AdditionBuff_ConditionID = src.AdditionBuff_ConditionID,
                AdditionBuff_ApplyID = src.AdditionBuff_ApplyID,
                NextEffectDelayTime = src.NextEffectDelayTime,
                NextEffectID = src.NextEffectID,
                Probability = src.Probability
            };
        }

        /// <summary>
        /// Fills all three per-skill caches for one row, with Dictionary.Add each time, so
        /// duplicate skill IDs throw.
        /// </summary>
        private static void _initSkillData(PParamData_One.Data_Skill skill_data)
        {
            var _ani_data_list = new List<AniData>();

            // Empty columns are skipped rather than kept as blanks. For example, if names 1 and 3
            // are filled and name 2 is empty, name 3 lands at index 1.
            if (string.IsNullOrEmpty(skill_data.AniName_1) == false)
            {
                _ani_data_list.Add(new AniData() { AniName = skill_data.AniName_1, NoBlend = 0 != skill_data.NoBlend_1, AniMoveFileName = skill_data.AniMoveFile_1, NoAniMoveCollision = 0 != skill_data.NoAniMoveCollision_1 });
            }

            if (string.IsNullOrEmpty(skill_data.AniName_2) == false)
            {
                _ani_data_list.Add(new AniData() { AniName = skill_data.AniName_2, NoBlend = 0 != skill_data.NoBlend_2, AniMoveFileName = skill_data.AniMoveFile_2, NoAniMoveCollision = 0 != skill_data.NoAniMoveCollision_2 });
            }

            if (string.IsNullOrEmpty(skill_data.AniName_3) == false)
            {
                _ani_data_list.Add(new AniData() { AniName = skill_data.AniName_3, NoBlend = 0 != skill_data.NoBlend_3, AniMoveFileName = skill_data.AniMoveFile_3, NoAniMoveCollision = 0 != skill_data.NoAniMoveCollision_3 });
            }

            if (string.IsNullOrEmpty(skill_data.AniName_4) == false)
            {
                _ani_data_list.Add(new AniData() { AniName = skill_data.AniName_4, NoBlend = 0 != skill_data.NoBlend_4, AniMoveFileName = skill_data.AniMoveFile_4, NoAniMoveCollision = 0 != skill_data.NoAniMoveCollision_4 });
            }

            if (string.IsNullOrEmpty(skill_data.AniName_5) == false)
            {
                _ani_data_list.Add(new AniData() { AniName = skill_data.AniName_5, NoBlend = 0 != skill_data.NoBlend_5, AniMoveFileName = skill_data.AniMoveFile_5, NoAniMoveCollision = 0 != skill_data.NoAniMoveCollision_5 });
            }

            _all_ani_data_list.Add((PParam3.PParamData_One._ID_Skill)skill_data.ID, _ani_data_list);

            // Slots are appended only when their first effect ID is non-zero, so groups shift down
            // too. If slot 1 is empty and slot 2 is filled, slot 2 becomes group 0.
            var _effect_param_list = new List<List<EffectPParamData>>();

            // The referenced effect ID is expected to resolve to an effect row, because the copy
            // reads from the converted result.
            if (skill_data.Effect_1_1 != 0)
            {
                var params_ = new List<EffectPParamData>();
                var data = _copyEffectData(convertEffectData(skill_data.Effect_1_1));
                // The raw probability is scaled, and any result of zero or less becomes 100. A raw
                // value of 0 therefore gives 100, which means the effect is always applied.
                data.Probability = skill_data.Effect_1_1_P * Constants.DIVIDE_VALUE;
                data.Probability = data.Probability <= 0.0f ? 100.0f : data.Probability;
                params_.Add(data);

                // A second effect is read only when the slot's first effect exists; a second ID
                // alone is ignored.
                if (skill_data.Effect_1_2 != 0)
                {
                    var data2 = _copyEffectData(convertEffectData(skill_data.Effect_1_2));
                    data2.Probability = skill_data.Effect_1_2_P * Constants.DIVIDE_VALUE;
                    data2.Probability = data2.Probability <= 0.0f ? 100.0f : data2.Probability;
                    params_.Add(data2);
                }

                _effect_param_list.Add(params_);
            }

            if (skill_data.Effect_2_1 != 0)
            {
                var params_ = new List<EffectPParamData>();
                var data = _copyEffectData(convertEffectData(skill_data.Effect_2_1));
                data.Probability = skill_data.Effect_2_1_P * Constants.DIVIDE_VALUE;
                data.Probability = data.Probability <= 0.0f ? 100.0f : data.Probability;
                params_.Add(data);

                if (skill_data.Effect_2_2 != 0)
                {
                    var data2 = _copyEffectData(convertEffectData(skill_data.Effect_2_2));
                    data2.Probability = skill_data.Effect_2_2_P * Constants.DIVIDE_VALUE;
                    data2.Probability = data2.Probability <= 0.0f ? 100.0f : data2.Probability;
                    params_.Add(data2);
                }

                _effect_param_list.Add(params_);
            }

            if (skill_data.Effect_3_1 != 0)
            {
                var params_ = new List<EffectPParamData>();
                var data = _copyEffectData(convertEffectData(skill_data.Effect_3_1));
                data.Probability = skill_data.Effect_3_1_P * Constants.DIVIDE_VALUE;
                data.Probability = data.Probability <= 0.0f ? 100.0f : data.Probability;
                params_.Add(data);

                if (skill_data.Effect_3_2 != 0)
                {
                    var data2 = _copyEffectData(convertEffectData(skill_data.Effect_3_2));
                    data2.Probability = skill_data.Effect_3_2_P * Constants.DIVIDE_VALUE;
                    data2.Probability = data2.Probability <= 0.0f ? 100.0f : data2.Probability;
                    params_.Add(data2);
                }

                _effect_param_list.Add(params_);
            }

            // Skills with no effects still get an entry holding an empty list, so later lookups
            // find the ID.
            _all_effect_param_data_list_by_skill_id.Add((PParam3.PParamData_One._ID_Skill)skill_data.ID, _effect_param_list);


            // Skills with no owner hero need no learning and are given level 0.
            if (skill_data.OwnerHero == 0)
            {
                _all_required_level_list.Add((PParam3.PParamData_One._ID_Skill)skill_data.ID, 0);
                return;
            }

            // Linear scan of the learn table for each skill. The first row whose SkillID matches
            // decides the level.
            foreach (var pair in PParam.Instance.GetAllData_SkillLearnData())
            {
                if (pair.Value.SkillID == skill_data.ID)
                {
                    _all_required_level_list.Add((PParam3.PParamData_One._ID_Skill)skill_data.ID, pair.Value.LearnLevel);
                    return;
                }
            }

            // An owned skill with no learn-data row falls back to level 0, the same as an unowned
            // skill.
            _all_required_level_list.Add((PParam3.PParamData_One._ID_Skill)skill_data.ID, 0);
        }
    }
}
