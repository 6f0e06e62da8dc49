/*
 * Drives a faction-owned stable in the occupation mode on top of the Gimmick_Strategy state
 * machine. Register loads three effects and two model variants under this object and hides them,
 * then shows a guide effect. It also fixes which side owns the stable from gimmickID and the
 * player's faction. Ownership changes reach _Set*State, which switch between the neutral base
 * visuals and the active model with our or the enemy's effect. Hit-point updates keep the gauge
 * and guide effect current, and ArrivedGimmick combines owner, holder, hit points and the player's
 * own action to choose repair, destroy or hidden for the interaction button.
 */
using UnityEngine;

namespace PO
{
    public sealed class Gimmick_Stable : Gimmick_Strategy
    {
        private GameObject _activeObj;
        private GameObject _gimmickGuidFx;

        private GameObject _ourFx;
        private GameObject _enemyFx;

        public override void Register()
        {
            base.Register();

            // base.Register has also returned early without fetching the UI widgets, so nothing
            // below may run without parameters.
            if (_pparam == null)
                return;

            _currentHitPoint = 0;
            // Hit points start at zero and count up toward this maximum.
            _maxHitPoint     = SharedConstants.RVR_OCCUPY_STABLE_MAX_DURATION;

            // Each loaded object is parented here with an identity local transform and kept
            // inactive, so only the _Set*State methods decide what shows.
            _baseFx = ResourceManager.Instance.Load("Fx/Prefabs/EventFX", _pparam.FxName) as GameObject;
            _baseFx.transform.parent = transform;
            _baseFx.transform.localPosition = Vector3.zero;
            _baseFx.transform.localRotation = Quaternion.identity;
            _baseFx.transform.localScale = Vector3.one;
            _baseFx.SetActive(false);

            _ourFx = ResourceManager.Instance.Load("Fx/Prefabs/EventFX", _pparam.CustomFxName1) as GameObject;
            _ourFx.transform.parent = transform;
            _ourFx.transform.localPosition = Vector3.zero;
            _ourFx.transform.localRotation = Quaternion.identity;
            _ourFx.transform.localScale = Vector3.one;
            _ourFx.SetActive(false);

            _enemyFx = ResourceManager.Instance.Load("Fx/Prefabs/EventFX", _pparam.CustomFxName2) as GameObject;
            _enemyFx.transform.parent = transform;
            _enemyFx.transform.localPosition = Vector3.zero;
            _enemyFx.transform.localRotation = Quaternion.identity;
            _enemyFx.transform.localScale = Vector3.one;
            _enemyFx.SetActive(false);

            _baseObj = ResourceManager.Instance.Load("Maps/Gimmick/Quest/Prefab", _pparam.PrefabName1) as GameObject;
            _baseObj.transform.parent = transform;
            _baseObj.transform.localPosition = Vector3.zero;
            _baseObj.transform.localRotation = Quaternion.identity;
            _baseObj.transform.localScale = Vector3.one;
            _baseObj.SetActive(false);

            _activeObj = ResourceManager.Instance.Load("Maps/Gimmick/Quest/Prefab", _pparam.PrefabName2) as GameObject;
            _activeObj.transform.parent = transform;
            _activeObj.transform.localPosition = Vector3.zero;
            _activeObj.transform.localRotation = Quaternion.identity;
            _activeObj.transform.localScale = Vector3.one;
            _activeObj.SetActive(false);

            // The guide effect is the only object left visible after registration; HitPointUpdate
            // toggles it afterwards.
            _gimmickGuidFx = ResourceManager.Instance.Load("Fx/Prefabs/EventFX", "FX_Event_RVR02_S_Statue") as GameObject;
            _gimmickGuidFx.transform.parent = transform;
            _gimmickGuidFx.transform.localPosition = Vector3.zero;
            _gimmickGuidFx.transform.localRotation = Quaternion.identity;
            _gimmickGuidFx.transform.localScale = Vector3.one;
            _gimmickGuidFx.SetActive(true);

            // Arkand stables belong to the player when their faction is FGT_PC_1, and Belzabue
            // stables when it is FGT_PC_2. The stable is pinned as the enemy's otherwise.
            if (gimmickID == PParam3.PParamData_One._ID_Gimmick.GM_RVR_2_Stable_Arkand
                || gimmickID == PParam3.PParamData_One._ID_Gimmick.GM_RVRFIELD_01_Stable_Arkand)
            {
                if (Account.Instance.CurrentFactionType == PParam3.PParamData_One.FactionGroupType.FGT_PC_1)
                    _pinnedUnionType = GimmickUnionType.Ours;
                else
                    _pinnedUnionType = GimmickUnionType.Enemys;
            }
            else if (gimmickID == PParam3.PParamData_One._ID_Gimmick.GM_RVR_2_Stable_Belzabue
                || gimmickID == PParam3.PParamData_One._ID_Gimmick.GM_RVRFIELD_01_Stable_Belzabue)
            {
                if (Account.Instance.CurrentFactionType == PParam3.PParamData_One.FactionGroupType.FGT_PC_2)
                    _pinnedUnionType = GimmickUnionType.Ours;
                else
                    _pinnedUnionType = GimmickUnionType.Enemys;
            }
            else
            {
                // For an unrecognised gimmickID the pinned owner is left as it was, which is
                // Neutral from the field initializer.
                Logger.error("기믹 마구간의 알 수 없는 pparamId 가 들어옴, {0}", gimmickID);
            }

            GimmickManager.Instance.AddGimmick(this);
        }

        public override void ArrivedGimmick()
        {
            // During the tutorial, non-target stables stay non-interactive; outside the tutorial
            // the check always passes.
            if (!IsTutorialTargetGimmick())
            {
                _wigStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Hide);
                return;
            }

            // A running cast timer is left alone. Otherwise a durability gauge is shown, colored
            // by the stable's owner.
            if (_wigCastingBar.GetBarType() != UI.WigCastingBar.BarType.CastingTime)
            {
                var msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_CASTING_DURABILITY);

                if(_pinnedUnionType == GimmickUnionType.Ours)
                {
                    _wigCastingBar.Enable(msg, "gauge_bar_1");
                    _wigCastingBar.SetSliderBar(_currentHitPoint, _maxHitPoint);
                }
                else
                {
                    _wigCastingBar.Enable(msg, "gauge_bar_2");
                    _wigCastingBar.SetSliderBar(_currentHitPoint, _maxHitPoint);
                }
            }

            // While the local player is repairing or destroying the stable, the button is hidden
            // so the action cannot be started twice.
            if (_isMyHandling && (_handingState == Shared.Obj_Handing_State.REPAIR || _handingState == Shared.Obj_Handing_State.DESTRUCTION))
            {
                _wigStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Hide);
                return;
            }

            // At zero hit points only the owning side gets Repair. There is nothing to destroy on
            // an empty enemy stable, so the button hides.
            if (_currentHitPoint == 0)
            {
                if (_pinnedUnionType == GimmickUnionType.Ours)
                {
                    _wigStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Repair, this);
                }
                else
                {
                    _wigStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Hide);
                }
            }
            else if (_currentHitPoint >= _maxHitPoint)
            {
                if (_pinnedUnionType == GimmickUnionType.Ours)
                {
                    _wigStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Hide);
                }
                else
                {
                    if (_stateUnionType == GimmickUnionType.Enemys)
                    {
                        _wigStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Destroy, this);
                    }
                    else
                    {
                        _wigStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Hide);
                    }
                }
            }
            else
            {
                if (_pinnedUnionType == GimmickUnionType.Ours)
                {
                    _wigStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Repair, this);
                }
                else
                {
                    if (_stateUnionType == GimmickUnionType.Enemys)
                    {
                        _wigStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Destroy, this);
                    }
                    else
                    {
                        _wigStrategyButton.SetButtonState(UI.WigRVRStrategyButton.State.Hide);
                    }
                }
            }
        }

        public override void HandleEvent(int unitIdx, Shared.Obj_Handing_Action actionType)
        {
        }

        public override void StateUpdate(int unitIdx, PParam3.PParamData_One.FactionGroupType allianceType, Shared.Obj_Handing_State handingState, int remainSec)
        {
            // The base call runs first so that _isOurStateUnionType reflects this update before
            // riding is allowed or blocked.
            base.StateUpdate(unitIdx, allianceType, handingState, remainSec);

            if (_pinnedUnionType == GimmickUnionType.Ours)
            {
                // Stable riding is allowed only while our faction holds our own stable.
                Logic.Ride.EnableRide(_isOurStateUnionType, Logic.Ride.RideLimitFlag.Stable);
            }
        }

        /// <summary>
        /// Replaces the base method rather than calling it; it passes an extra true flag to
        /// SetSliderBar.
        /// </summary>
        public override void HitPointUpdate(int unitIdx, int addHitPoint, int currHitPoint)
        {
            _currentHitPoint = currHitPoint;

            if (Account.Instance.CurrentUnitIdx == unitIdx)
            {
                if (_wigCastingBar.GetBarType() == UI.WigCastingBar.BarType.ByTwoValue)
                    _wigCastingBar.SetSliderBar(currHitPoint, _maxHitPoint, true);
            }

            if (_pinnedUnionType == GimmickUnionType.Ours)
            {
                // The guide effect shows on our stable until it is fully repaired, and never shows
                // on the enemy's.
                if (_currentHitPoint >= _maxHitPoint)
                    _gimmickGuidFx.SetActive(false);
                else
                    _gimmickGuidFx.SetActive(true);
            }
            else
            {
                _gimmickGuidFx.SetActive(false);
            }

            // _handingState comes from the last StateUpdate, so the damage effect plays only while
            // that state is DESTRUCTION.
            if (_handingState == Shared.Obj_Handing_State.DESTRUCTION)
            {
                FXHelper.startFX("FX_Event_RVR02_Stable_Damage", transform.position);
            }
        }

        protected override void _SetNeutralState()
        {
            base._SetNeutralState();

            // Neutral shows the base model and effect with the active model hidden, then plays a
            // burst effect on this object.
            _baseFx.SetActive(true);
            _ourFx.SetActive(false);
            _enemyFx.SetActive(false);
            _baseObj.SetActive(true);
            _activeObj.SetActive(false);

            FXHelper.startFX("FX_Event_RVR02_ST_Boom", gameObject, Vector3.zero, FXHelper.eFxLodLevel.High);
        }

        protected override void _SetOursState()
        {
            base._SetOursState();

            _baseFx.SetActive(false);
            _ourFx.SetActive(true);
            _enemyFx.SetActive(false);
            _baseObj.SetActive(false);
            _activeObj.SetActive(true);

            // Sends a fixed system message id when our side takes the stable; the enemy branch
            // sends a different id.
            World.Instance.SystemMsgDeliverer.PushMessage(109283);
        }

        protected override void _SetEnemysState()
        {
            base._SetEnemysState();

            _baseFx.SetActive(false);
            _ourFx.SetActive(false);
            _enemyFx.SetActive(true);
            _baseObj.SetActive(false);
            _activeObj.SetActive(true);

            World.Instance.SystemMsgDeliverer.PushMessage(109284);
        }
    }
}
