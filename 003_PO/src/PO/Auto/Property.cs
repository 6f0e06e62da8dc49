/*
 * Holds the shared settings and live state of one automation object. That covers its category,
 * battle type and owner, the tuning values read from the AutoPlay table, the start position, the
 * current target and its lock, the allowed skills, and the hero controller to drive. The
 * automation classes read it each update and change it through the Set, Lock and Unlock methods.
 * Target changes go through the owner unit, so its pinned target takes precedence.
 */
using PO.Skill;
using UnityEngine;

namespace PO.Auto
{
    public class Property
    {
        /// <summary>
        /// 스킬 사용 가능 여부
        /// </summary>
        [System.Flags]
        public enum SkillTypeFlag
        {
            /// <summary>
            /// Flags combine by bits; for example, SKILL_NORMAL | SKILL_2 is 1 + 4 = 5.
            /// </summary>
            NONE         = 0,
            SKILL_NORMAL = 1 << 0,
            SKILL_1      = 1 << 1,
            SKILL_2      = 1 << 2,

            /// <summary>
            /// Every bit is set, so any flag tests as present. SetSkillTypeFlag(ALL) is how every
            /// skill is restored after a taunt.
            /// </summary>
            ALL = int.MaxValue,
        }

        /// <summary>
        /// 타겟 고정
        /// </summary>
        [System.Flags]
        public enum TargetLockType
        {
            NONE   = 0,
            Taunt  = 1 << 0,
        }

        // 카테고리
        public readonly Category Category;
        // 타입( Battle 일경우만 사용, 그외는 NONE 이여야 함 )
        public readonly BattleType BattleType;
        // 키는 유닛
        public readonly UnitRef Owner;

        public NavPointInfo NavPointInfo { get; private set; } = null;
        public SimpleQuestInfo SimpleQuestInfo { get; private set; }

        // 스킬 정보
        public PropertyContainer SkillContainer { get; private set; }

        // 시작 위치
        public Vector3 StartPos { get; private set; }
        // 타겟 유닛
        public UnitRef TargetUnit { get; private set; }
        // 타겟 위치
        public Vector3 TargetPos { get; private set; }
        // 타겟 센터 위치
        public Vector3 TargetCenterPos { get; private set; }

        // 공격 재시도 랜덤 범위( 최소/최대 )
        public readonly float AttackTryRepeat;
        // 공격 범위
        public readonly float EngageMaxDist;
        // 공격 시작 거리
        public readonly float EngageMinDist;

        // 검색 주기( 최소/최대 )
        public readonly float SearchingRepeat;
        // 검색 거리( x축 z축만 적용 )
        public readonly float SearchingDist_Y;
        // 이동 성공 거리
        public readonly float PatrolDist;
        // 배회 주기( 최소/최대 )
        public readonly float PatrolRepeat;

        // 활성/비활성
        public bool IsEnabled { get; private set; }
        // 타겟 유닛 고정 여부
        public bool IsTargetUnitLocked { get; private set; }
        /// <summary>
        /// Bit set of the active locks. IsTargetUnitLocked stays true while any bit is set.
        /// </summary>
        private TargetLockType _targetLockType;

        public SkillTypeFlag SkillType { get; private set; }
        public float SearchingDist { get; private set; }
        public HeroController Controller { get; private set; }

        public Property(Category category, BattleType battleType, UnitRef owner)
        {
            Category    = category;
            BattleType  = battleType;
            Owner       = owner;

            // StartPos begins at the owner's position until an automation object records a new
            // one.
            StartPos            = owner.get().getPosition();
            TargetUnit          = UnitRef.Null;
            TargetPos           = Vector3.zero;
            TargetCenterPos     = Vector2.zero;
            IsEnabled           = false;

            SkillType           = SkillTypeFlag.ALL;
            // Defaults to the shared HeroController; ChangeHeroController replaces it.
            Controller          = Singleton<HeroController>.Instance;

            // BattleType.None skips the table lookup, leaving the readonly tuning values and
            // SearchingDist at 0.
            if (BattleType == BattleType.None)
                return;

            // Picks the AutoPlay row for the current hero ID and this battle type. The three
            // repeat values are divided by Constants.DIVIDE_VALUE_INT, and the distances are
            // copied unchanged.
            var autoData = PParam.FindData<int, PParam3.PParamData_One.Data_AutoPlay>(PParam.Instance.GetAllData_AutoPlay(), delegate (PParam3.PParamData_One.Data_AutoPlay v) {
                return v.HeroID == (int)Singleton<Account>.Instance.CurrentHeroID && v.AutoBattleType == (int)battleType; });
            if (autoData != null)
            {
                AttackTryRepeat     = autoData.AttackTryRepeat / Constants.DIVIDE_VALUE_INT;
                EngageMaxDist       = autoData.EngageMaxDist;
                EngageMinDist       = autoData.EngageMinDist;
                SearchingDist       = autoData.SearchingDist;
                SearchingDist_Y     = autoData.SearchingDist_Y;
                SearchingRepeat     = autoData.SearchingRepeat / Constants.DIVIDE_VALUE_INT;
                PatrolDist          = autoData.PatrolDist;
                PatrolRepeat        = autoData.PatrolRepeat / Constants.DIVIDE_VALUE_INT;
            }
            else
            {
                // With no matching row, the error is logged and every tuning value stays 0.
                Logger.error("AutoPlay 자동진행 데이타를 찾을 수 없다, {0}/{1}", category, battleType);
            }
        }

        public void SetSkillPropertyContainer(PropertyContainer container)
        {
            this.SkillContainer = container;
        }

        public void SetSimpleQuestInfo(SimpleQuestInfo info)
        {
            this.SimpleQuestInfo = info;
        }

        public void SetDestination(NavPointInfo info)
        {
            this.NavPointInfo = info;
        }

        public void ClearDestination()
        {
            this.NavPointInfo = null;
        }

        public void SetEnable(bool enable)
        {
            this.IsEnabled = enable;
        }

        /// <summary>
        /// Does nothing while any lock is held, not even a clear to null. With no live owner, the
        /// target is cleared. Otherwise the owner gets the new main target and the targeting
        /// callback fires. TargetUnit then becomes the owner's pinned target if that is alive, or
        /// the owner's main target if not, so it can differ from the argument.
        /// </summary>
        public void SetTargetUnit(UnitRef target, bool force = false)
        {
            if (IsTargetUnitLocked == true)
                return;

            if (Owner.check() == false || Owner.get().isCorpse() == true)
            {
                TargetUnit = null;
                return;
            }

            var unit = Owner.get();
            unit.setMainTargetUnit(target, force, true);

            if (PO.Logic.Targeting.TargetedCallback != null)
                PO.Logic.Targeting.TargetedCallback();

            var pinnedTarget = unit.GetPinnedTarget();
            if (pinnedTarget.check() == false || pinnedTarget.get().isCorpse() == true)
                TargetUnit = unit.getMainTargetUnit();
            else
                TargetUnit = pinnedTarget;

            // The distance check runs only when the new target is valid.
            if (target.check() == true)
                PO.Logic.Targeting.CheckTargetNullByDistance(unit, target);
        }

        public void AddSkillTypeFlag(SkillTypeFlag flag)
        {
            // Adds a flag with OR, while SetSkillTypeFlag replaces the whole set.
            SkillType |= flag;
        }

        public void SetSkillTypeFlag(SkillTypeFlag flag)
        {
            SkillType = flag;
        }

        public void SetTargetPos(Vector3 targetPos, Vector3 targetCenterPos)
        {
            TargetPos = targetPos;
            TargetCenterPos = targetCenterPos;
        }

        public void SetStartPos(Vector3 startPos)
        {
            StartPos = startPos;
        }

        /// <summary>
        /// NONE is ignored. Any other type is ORed into the lock bits and locks the target.
        /// </summary>
        public void LockTargetUnit(TargetLockType type)
        {
            if (type == TargetLockType.NONE)
                return ;

            _targetLockType |= type;
            IsTargetUnitLocked = true;
        }

        /// <summary>
        /// Returns early when none of the given bits are held; otherwise XOR removes them. For
        /// example, Taunt held (1) ^ Taunt (1) gives 0, which unlocks the target. A second unlock
        /// finds (0 &amp; 1) == 0 and returns.
        /// </summary>
        public void UnlockTargetUnit(TargetLockType type)
        {
            if ((_targetLockType & type) == 0)
                return;

            _targetLockType = _targetLockType ^ type;
            if (_targetLockType == TargetLockType.NONE)
                IsTargetUnitLocked = false;
        }

        public void ChangeHeroController(HeroController destController)
        {
            Controller = destController;
        }
    }
}
