/*
 * Controls a crown gimmick whose effect is visible only while it has hit points. Register loads
 * that effect hidden and HitPointUpdate switches it. ArrivedGimmick offers the ArenaResponse
 * button when hit points remain and the main hero is not a corpse.
 */
using JsonFx.Json;
using UnityEngine;
using PO.Logic;
using PO.UI;
using PParam3;
using Shared;

namespace PO
{
    public sealed class Gimmick_Crown : Gimmick_Strategy
    {
        public override void Register()
        {
            base.Register();

            if (_pparam == null)
                return;

            // fx load
            _baseFx = SingletonMB<ResourceManager>.Instance.Load("Fx/Prefabs/EventFX", _pparam.FxName) as GameObject;
            _baseFx.transform.parent = transform;
            _baseFx.transform.localPosition = Vector3.zero;
            _baseFx.transform.localRotation = Quaternion.identity;
            _baseFx.transform.localScale = Vector3.one;
            _baseFx.SetActive(false);

            GimmickManager.Instance.AddGimmick(this);
        }

        public override void ArrivedGimmick()
        {
            // Zero hit points hide the button; otherwise a dead main hero also sees nothing.
            if (_currentHitPoint == 0)
            {
                _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
            }
            else
            {
                if (World.Instance.getMainHero().get().isCorpse())
                {
                    _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                    return;
                }

                _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.ArenaResponse, this);
            }
        }

        /// <summary>
        /// No handling events are acted on for the crown.
        /// </summary>
        public override void HandleEvent(int unitIdx, Obj_Handing_Action actionType)
        {

        }

        public override void StateUpdate(int unitIdx, PParamData_One.FactionGroupType factionType, Shared.Obj_Handing_State handingState, int remainSec)
        {
            base.StateUpdate(unitIdx, factionType, handingState, remainSec);
        }

        public override void HitPointUpdate(int unitIdx, int nAddHit, int nCurHit)
        {
            // The base stores the new hit points first, so the check below sees the updated value:
            // above zero shows the effect, zero or below hides it.
            base.HitPointUpdate(unitIdx, nAddHit, nCurHit);

            if (_currentHitPoint > 0)
            {
                _baseFx.SetActive(true);
            }
            else
            {
                _baseFx.SetActive(false);
            }

        }
    }
}
