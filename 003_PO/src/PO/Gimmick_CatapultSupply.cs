/*
 * Runs a supply pickup point for the catapult objective. Register loads an always-on base effect
 * and a guide effect, then pins the point to our side or the enemy's from its id and the player's
 * faction. The guide is shown only on our side. ArrivedGimmick offers Transport to players on our
 * side who are not already carrying and lack the supply buff, while state pushes are only
 * forwarded to the base.
 */
using JsonFx.Json;
using UnityEngine;
using PO.Logic;
using PO.UI;
using PParam3;
using Shared;

namespace PO
{
    public sealed class Gimmick_CatapultSupply : Gimmick_Strategy
    {
        private GameObject _gimmickGuidFx;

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
            _baseFx.SetActive(true); // 활주로 fx는 항상 활성화 상태로 유지됨.

            _gimmickGuidFx = SingletonMB<ResourceManager>.Instance.Load("Fx/Prefabs/EventFX", "FX_Event_RVR02_S_Supply") as GameObject;
            _gimmickGuidFx.transform.parent = transform;
            _gimmickGuidFx.transform.localPosition = Vector3.zero;
            _gimmickGuidFx.transform.localRotation = Quaternion.identity;
            _gimmickGuidFx.transform.localScale = Vector3.one;
            // The guide starts hidden and is switched on below once the pinned side is known.
            _gimmickGuidFx.SetActive(false);

            // id 별 나를 기준으로 유니온
            if (gimmickID == PParamData_One._ID_Gimmick.GM_RVR_2_CatapultSupply_Arkand ||
                gimmickID == PParamData_One._ID_Gimmick.GM_RVRFIELD_01_CatapultSupply_Arkand)
            {
                // Same pinning rule as the catapult: Arkand ids match FGT_PC_1 and Belzabue ids
                // match FGT_PC_2. An unknown id only logs, keeping the earlier pinned side, which
                // then also decides the guide effect.
                if (Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
                {
                    _pinnedUnionType = GimmickUnionType.Ours;
                }
                else
                {
                    _pinnedUnionType = GimmickUnionType.Enemys;
                }
            }
            else if (gimmickID == PParamData_One._ID_Gimmick.GM_RVR_2_CatapultSupply_Belzabue ||
                     gimmickID == PParamData_One._ID_Gimmick.GM_RVRFIELD_01_CatapultSupply_Belzabue)
            {
                if (Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_2)
                {
                    _pinnedUnionType = GimmickUnionType.Ours;
                }
                else
                {
                    _pinnedUnionType = GimmickUnionType.Enemys;
                }
            }
            else
            {
                // 예외 처리
                Logger.error("기믹 보급품에 알 수 없는 pparamId 가 들어옴, {0}", gimmickID);
            }

            if (_pinnedUnionType == GimmickUnionType.Ours)
            {
                _gimmickGuidFx.SetActive(true);
            }
            else
            {
                _gimmickGuidFx.SetActive(false);
            }

            GimmickManager.Instance.AddGimmick(this);
        }

        /// <summary>
        /// The checks run in order and the first one that hides wins: not the tutorial target, the
        /// local unit already carrying, or the main hero already holding the supply buff.
        /// </summary>
        public override void ArrivedGimmick()
        {
            if (IsTutorialTargetGimmick() == false)
            {
                _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                return;
            }

            if (_isMyHandling == true && (_handingState == Obj_Handing_State.CARRY))
            {
                _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                return;
            }

            // 보급 버프가 있을때
            if (SingletonMB<World>.Instance.getMainHero().get().getBuffManager().HasBuff(PParamData_One._ID_Buff.BUFF_RVR_Occupy_Supply))
            {
                _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
                return;
            }

            // 내 유니온에서
            if (_pinnedUnionType == GimmickUnionType.Ours)
            {
                // 버프가 없을때.
                _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Transport, this);
            }
            else // 적군
            {
                _wigStrategyButton.SetButtonState(WigRVRStrategyButton.State.Hide, null);
            }
        }

        /// <summary>
        /// No handling events are acted on for a supply point.
        /// </summary>
        public override void HandleEvent(int unitIdx, Obj_Handing_Action actionType)
        {
        }

        public override void StateUpdate(int unitIdx, PParamData_One.FactionGroupType allianceType, Shared.Obj_Handing_State handingState, int remainSec)
        {
            base.StateUpdate(unitIdx, allianceType, handingState, remainSec);
        }
    }
}
