/*
 * Gimmick_Raid is the shared base for raid gimmicks. It tracks the pinned and current side, hit
 * points and handling state from server pushes, and changes side through the virtual _Set*State
 * hooks. Gimmick_RaidSkillPoint and Gimmick_RaidSpawnPoint are always ours. They show their effect
 * while hit points remain, offer their button while enabled, and start a looping sound when the
 * state changes into RESPONSE. Subclasses call base.Register so the casting bar and button widgets
 * exist before ArrivedGimmick or HitPointUpdate use them.
 */
using System.Collections.Generic;
using JsonFx.Json;
using UnityEngine;
using PParam3;
using PO.UI;
using Shared;

namespace PO
{
    public abstract class Gimmick_Raid : Gimmick
    {
        /// <summary>
        /// Whether the last StateUpdate came from the local player's faction. It is false until the
        /// first push, even where a subclass sets the side to Ours in Register.
        /// </summary>
        protected bool _isOurStateUnionType;

        /// <summary>
        /// Current side, changed through the _Set*State hooks; StateUpdate calls a hook only when
        /// the side actually differs.
        /// </summary>
        protected GimmickUnionType _stateUnionType;
        /// <summary>
        /// Fixed side of the gimmick; it stays Neutral unless a subclass assigns it.
        /// </summary>
        protected GimmickUnionType _pinnedUnionType = GimmickUnionType.Neutral;
        protected int _currentHitPoint;
        protected int _maxHitPoint;

        /// <summary>
        /// Handling state from the latest StateUpdate; the raid subclasses read it before calling
        /// the base, which lets them detect a change.
        /// </summary>
        protected Obj_Handing_State _handingState;
        protected bool _isMyHandling;

        /// <summary>
        /// Public flag written by SetGimmickState; the raid subclasses choose their button from it.
        /// </summary>
        public bool enabled;
        protected WigCastingBar _wigCastingBar;
        protected WigRaidInterationButton _wigStrategyButton;

        /// <summary>
        /// A null _pparam skips the widget lookup and leaves both widget fields null.
        /// </summary>
        public override void Register()
        {
            base.Register();

            if (_pparam == null)
                return;

            WorldMainUI worldMainUI = SingletonMB<World>.Instance.getMainUI();

            _wigCastingBar = worldMainUI.GetWidget<WigCastingBar>();
            _wigStrategyButton = worldMainUI.GetWidget<WigRaidInterationButton>();
        }

        public virtual void ArrivedGimmick()
        {

        }

        public virtual void HandleEvent(int unitIdx, Obj_Handing_Action actionType)
        {
        }

        /// <summary>
        /// Records the pushed state, then runs at most one side hook. The local faction is tested
        /// before FGT_None, so a match always means Ours; any other faction means Enemys. Example:
        /// a push with the player's faction while already Ours calls no hook.
        /// </summary>
        public virtual void StateUpdate(int unitIdx, PParamData_One.FactionGroupType factionType, Shared.Obj_Handing_State handingState, int remainSec)
        {
            _handingState = handingState;
            _isMyHandling = (unitIdx == Account.Instance.CurrentUnitIdx);
            _isOurStateUnionType = (factionType == Account.Instance.CurrentFactionType);

            if(_isOurStateUnionType == true)
            {
                if (_stateUnionType != GimmickUnionType.Ours)
                    _SetOursState();
            }
            else if(factionType == PParamData_One.FactionGroupType.FGT_None)
            {
                if (_stateUnionType != GimmickUnionType.Neutral)
                    _SetNeutralState();
            }
            else if(_stateUnionType != GimmickUnionType.Enemys)
            {
                _SetEnemysState();
            }
        }

        public virtual void HitPointUpdate(int unitIdx, int addHitPoint, int currHitPoint)
        {
            // The value is stored on every push. The casting bar is redrawn only for the local
            // unit's own update, and only while the bar shows two values against _maxHitPoint.
            _currentHitPoint = currHitPoint;

            if(Account.Instance.CurrentUnitIdx == unitIdx && _wigCastingBar.GetBarType() == WigCastingBar.BarType.ByTwoValue)
            {
                _wigCastingBar.SetSliderBar(currHitPoint, _maxHitPoint);
            }
        }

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
            return _pinnedUnionType == GimmickUnionType.Ours ? true : false;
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
        /// Keeps the public flag and the activation in step.
        /// </summary>
        public void SetGimmickState(bool enable)
        {
            enabled = enable;
            if(enabled)
            {
                activate();
            }
            else
            {
                deactivate();
            }
        }
    }

    public class Gimmick_RaidSkillPoint : Gimmick_Raid
    {
        public List<int> _tagId = new List<int>();
        public List<int> _compareList = new List<int>();

        private SoundHelper _responseSoundHelper;

        public override void Register()
        {
            base.Register();

            if (_pparam == null)
                return;

            // Skill points are fixed as ours and enabled from the start, and their effect shows
            // immediately.
            _pinnedUnionType = GimmickUnionType.Ours;
            _stateUnionType = GimmickUnionType.Ours;
            enabled = true;

            _baseFx = SingletonMB<ResourceManager>.Instance.Load("Fx/Prefabs/EventFX", _pparam.FxName) as GameObject;
            _baseFx.transform.parent = transform;
            _baseFx.transform.localPosition = Vector3.zero;
            _baseFx.transform.localRotation = Quaternion.identity;
            _baseFx.transform.localScale = Vector3.one;
            _baseFx.SetActive(true);

            GimmickManager.Instance.AddGimmick(this);
        }

        /// <summary>
        /// Offers SkillPoint while enabled and hides the button otherwise.
        /// </summary>
        public override void ArrivedGimmick()
        {
            if(enabled)
            {
                _wigStrategyButton.SetButtonState(WigRaidInterationButton.State.SkillPoint, this);
            }
            else
            {
                _wigStrategyButton.SetButtonState(WigRaidInterationButton.State.Hide, null);
            }
        }

        public override void HandleEvent(int unitIdx, Obj_Handing_Action factionType)
        {

        }

        /// <summary>
        /// The sound check runs before the base call, so _handingState still holds the previous
        /// state. The loop starts only on a change into RESPONSE with no loop playing, and any
        /// other push stops it, including a repeated RESPONSE. Example: another state then RESPONSE
        /// starts the loop, and the next RESPONSE push stops it.
        /// </summary>
        public override void StateUpdate(int unitIdx, PParamData_One.FactionGroupType allianceType, Shared.Obj_Handing_State handingState, int remainSec)
        {
            // 처음으로 반응했을 경우.
            if (_responseSoundHelper == null && _handingState != Obj_Handing_State.RESPONSE && handingState == Obj_Handing_State.RESPONSE)
            {
                _responseSoundHelper = SoundHelper.startSound("Snd_Gimmick_Ancient_Power_Start", null, getPosition());
                if (_responseSoundHelper != null)
                    _responseSoundHelper.setLoop();
            }
            else
            {
                _responsedSoundStop();
            }

            base.StateUpdate(unitIdx, allianceType, handingState, remainSec);
        }

        private void _responsedSoundStop()
        {
            if (_responseSoundHelper != null)
            {
                _responseSoundHelper.stop();
                _responseSoundHelper = null;
            }
        }

        public override void HitPointUpdate(int unitIdx, int nAddHit, int nCurHit)
        {
            // Hit points at zero or below stop the response loop and hide the effect; positive
            // ones show the effect.
            base.HitPointUpdate(unitIdx, nAddHit, nCurHit);

            if (_currentHitPoint > 0)
            {
                _baseFx.SetActive(true);
            }
            else
            {
                _responsedSoundStop();
                _baseFx.SetActive(false);
            }
        }
    }


    // 레이드 스폰 포인트 (3종류, 서퍼오크, 엄스켈, 원투리) 모두 동일 하기 때문에 이펙트 파일만 다름
    /// <summary>
    /// Raid Spawn Point Gimmick.
    /// </summary>
    public class Gimmick_RaidSpawnPoint : Gimmick_Raid
    {
        public List<int> _compareIntList = new List<int>();
        public List<int> _tagId = new List<int>();

        private SoundHelper _responseSoundHelper;

        public override void Register()
        {
            base.Register();

            if (_pparam == null)
                return;

            // Spawn points get the same fixed side, enabled flag and visible effect as skill
            // points.
            _pinnedUnionType = GimmickUnionType.Ours;
            _stateUnionType = GimmickUnionType.Ours;
            enabled = true;

            _baseFx = SingletonMB<ResourceManager>.Instance.Load("Fx/Prefabs/EventFX", _pparam.FxName) as GameObject;
            _baseFx.transform.parent = transform;
            _baseFx.transform.localPosition = Vector3.zero;
            _baseFx.transform.localRotation = Quaternion.identity;
            _baseFx.transform.localScale = Vector3.one;
            _baseFx.SetActive(true);

            GimmickManager.Instance.AddGimmick(this);
        }

        /// <summary>
        /// Offers RaidResponse while enabled and hides the button otherwise.
        /// </summary>
        public override void ArrivedGimmick()
        {
            if (enabled)
            {
                _wigStrategyButton.SetButtonState(WigRaidInterationButton.State.RaidResponse, this);
            }
            else
            {
                _wigStrategyButton.SetButtonState(WigRaidInterationButton.State.Hide, null);
            }
        }

        public override void HandleEvent(int unitIdx, Obj_Handing_Action factionType)
        {

        }

        /// <summary>
        /// Same change detection as the skill point; it relies on reading _handingState before the
        /// base overwrites it.
        /// </summary>
        public override void StateUpdate(int unitIdx, PParamData_One.FactionGroupType allianceType, Shared.Obj_Handing_State handingState, int remainSec)
        {
            // 처음으로 반응했을 경우.
            if (_responseSoundHelper == null && _handingState != Obj_Handing_State.RESPONSE && handingState == Obj_Handing_State.RESPONSE)
            {
                _responseSoundHelper = SoundHelper.startSound("Snd_Gimmick_Ancient_Power_Start", null, getPosition());
                if (_responseSoundHelper != null)
                    _responseSoundHelper.setLoop();
            }
            else
            {
                _responsedSoundStop();
            }

            base.StateUpdate(unitIdx, allianceType, handingState, remainSec);
        }

        private void _responsedSoundStop()
        {
            if (_responseSoundHelper != null)
            {
                _responseSoundHelper.stop();
                _responseSoundHelper = null;
            }
        }

        /// <summary>
        /// When hit points fall to zero or below, the effect is hidden and the loop stopped, as for
        /// the skill point.
        /// </summary>
        public override void HitPointUpdate(int unitIdx, int nAddHit, int nCurHit)
        {
            base.HitPointUpdate(unitIdx, nAddHit, nCurHit);

            if (_currentHitPoint > 0)
            {
                _baseFx.SetActive(true);
            }
            else
            {
                _responsedSoundStop();
                _baseFx.SetActive(false);
            }
        }
    }
}
