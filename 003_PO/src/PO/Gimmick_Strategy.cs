/*
 * Serves as the shared base for occupation-mode gimmicks. Register caches the casting-bar and
 * strategy-button widgets that subclasses use. StateUpdate receives ownership and handling state
 * from outside and calls the matching _Set*State hook only when the holding side actually changes,
 * so subclass visual effects fire once per transition. HitPointUpdate stores hit points and
 * refreshes the gauge only for the unit doing the action. Read-only getters expose holder, pinned
 * owner and hit points to other code.
 */
using UnityEngine;

namespace PO
{
    /// <summary>
    /// RVROccupy 에 등장하는 기믹 객체들의 부모
    /// </summary>
    public abstract class Gimmick_Strategy : Gimmick
    {
        /// <summary>
        /// Whether the current holder is the local player's faction, recalculated on every
        /// StateUpdate.
        /// </summary>
        protected bool _isOurStateUnionType = false;
        /// <summary>
        /// Side currently holding the gimmick. It changes only through the _Set*State methods.
        /// </summary>
        protected GimmickUnionType _stateUnionType = GimmickUnionType.Neutral;
        /// <summary>
        /// Side the gimmick belongs to; Neutral here, and assigned by subclasses such as
        /// Gimmick_Stable.
        /// </summary>
        protected GimmickUnionType _pinnedUnionType = GimmickUnionType.Neutral;

        protected int _currentHitPoint = 0;
        protected int _maxHitPoint = 0;

        /// <summary>
        /// Latest handling action reported by StateUpdate. Subclasses read it to hide buttons and
        /// play effects.
        /// </summary>
        protected Shared.Obj_Handing_State _handingState = Shared.Obj_Handing_State.NONE;
        protected bool _isMyHandling = false;

        protected UI.WigCastingBar _wigCastingBar = null;
        protected UI.WigRVRStrategyButton _wigStrategyButton = null;

        public override void Register()
        {
            base.Register();

            // Widgets stay null when there are no parameters, so later calls that use them need
            // Register to have found parameters.
            if (_pparam == null)
                return;

            UI.WorldMainUI worldMainUi = World.Instance.getMainUI();
            _wigCastingBar = worldMainUi.GetWidget<UI.WigCastingBar>();
            _wigStrategyButton = worldMainUi.GetWidget<UI.WigRVRStrategyButton>();
        }

        /// <summary>
        /// 내 캐릭터와 상호작용 가능한 거리에 들어왔습니다.
        /// </summary>
        public virtual void ArrivedGimmick()
        {
        }

        /// <summary>
        /// 상호작용 버튼을 눌렀을 때 결과 값
        /// </summary>
        public virtual void HandleEvent(int unitIdx, Shared.Obj_Handing_Action actionType)
        {

        }

        public virtual void StateUpdate(int unitIdx, PParam3.PParamData_One.FactionGroupType factionType, Shared.Obj_Handing_State handingState, int remainSec)
        {
            _handingState = handingState;
            _isMyHandling = (unitIdx == Account.Instance.CurrentUnitIdx);
            // Checking our faction before the zero test means a match with our own faction wins,
            // even if both values are zero.
            _isOurStateUnionType = (factionType == Account.Instance.CurrentFactionType);

            if (_isOurStateUnionType)
            {
                // Each branch calls its hook only on a change of side. A repeated update for the
                // same holder only refreshes the handling fields.
                if (_stateUnionType != GimmickUnionType.Ours)
                    _SetOursState();
            }
            else if ((int)factionType == 0)
            {
                if (_stateUnionType != GimmickUnionType.Neutral)
                    _SetNeutralState();
            }
            else
            {
                if (_stateUnionType != GimmickUnionType.Enemys)
                    _SetEnemysState();
            }
        }

        public virtual void HitPointUpdate(int unitIdx, int addHitPoint, int currHitPoint)
        {
            _currentHitPoint = currHitPoint;

            // Only the unit that caused the change updates its own casting bar, and only when that
            // bar shows the two-value gauge.
            if (Account.Instance.CurrentUnitIdx == unitIdx)
            {
                if (_wigCastingBar.GetBarType() == UI.WigCastingBar.BarType.ByTwoValue)
                    _wigCastingBar.SetSliderBar(currHitPoint, _maxHitPoint);
            }
        }

        //===============================================================
        // Private & Protected Methods
        //===============================================================
        protected virtual void _SetNeutralState()
        {
            _stateUnionType = GimmickUnionType.Neutral;
        }

        protected virtual void _SetOursState()
        {
            _stateUnionType = GimmickUnionType.Ours;
        }

        protected virtual void _SetEnemysState()
        {
            _stateUnionType = GimmickUnionType.Enemys;
        }


        public bool IsOurStateUnionType()
        {
            return _isOurStateUnionType;
        }

        public bool IsOurPinnedUnionType()
        {
            return (_pinnedUnionType == GimmickUnionType.Ours);
        }

        public GimmickUnionType GetStateUnionType()
        {
            return _stateUnionType;
        }

        public GimmickUnionType GetPinnedUnionType()
        {
            return _pinnedUnionType;
        }

        public int GetHitPoint()
        {
            return _currentHitPoint;
        }

        /// <summary>
        /// 현재를 튜토리얼 이고, 타겟 기믹이 아니면 false
        /// 그 외의 상황은 true
        /// </summary>
        protected bool IsTutorialTargetGimmick()
        {
            var rvrTutorialGameMode = World.Instance.getGameMode<GameMode.RVROccupyTutorial>();
            if (rvrTutorialGameMode == null)
                return true;

            if (rvrTutorialGameMode.IsTutorialGimmick(_gimmickType))
                return true;

            return false;
        }
    }
}
