/*
 * Keeps the unit the main hero has targeted, together with two markers: a ground decal chosen from
 * four pre-made coloured decals, and an indicator effect placed above the unit at its tag height.
 * SetTargetUnit reports the choice to the battle controller and the target info widget, then
 * either clears the target or moves the markers to the new one. update, called repeatedly, drops a
 * target that has become a corpse and keeps the overhead offset current. Init creates the decals,
 * and the selection step calls it again when they are missing, so Clear can release them at any
 * time.
 */
using UnityEngine;

namespace PO
{
    public class TargetUnitManager
    {
        /// <summary>
        /// One value picks both the ground decal and the name of the overhead effect.
        /// </summary>
        private enum IndicatorColor
        {
            Blue = 0,   // 아군
            Red,        // 적
            White,      // 일반
            Yellow,     // 괜찮은 npc
        }

        UnitRef _target_unit;

        /// <summary>
        /// Points at one of the four decals below and never owns a decal of its own; Clear releases
        /// those four.
        /// </summary>
        Decal _current_targetBottomFx = null;
        Decal _targetBottomFx_enemy = null;
        Decal _targetBottomFx_friendly = null;
        Decal _targetBottomFx_white = null;
        Decal _targetBottomFx_yellow = null;

        /// <summary>
        /// Created for each new target and destroyed when the target changes.
        /// </summary>
        private FXHelper _targetTopFx = null;
        /// <summary>
        /// True when this manager added the unit's tag for the overhead effect, so _targetOff knows
        /// to remove it.
        /// </summary>
        private bool _deleteTag = false;

        /// <summary>
        /// The battle controller is told of every call, a null target included. If the target info
        /// widget exists but there is no valid main hero, the target is dropped; without the widget
        /// the method carries on. A null, invalid or dead target clears everything, and the target
        /// already held returns without touching the markers.
        /// </summary>
        public void SetTargetUnit(UnitRef target)
        {
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();

            if (Ref.check(hero))
            {
                PO.UI.WigBattleController battleController = SingletonMB<World>.Instance.getMainUI().WigBattleController;
                if (battleController != null)
                {
                    // 누른 타겟에 대한 정보를 전달한다.
                    battleController.SetTargetLock(hero, target);
                }
            }

            PO.UI.WigTargetInfo target_info = SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigTargetInfo>();
            if (target_info != null)
            {
                if (Ref.check(hero))
                {
                    target_info.SetTarget(hero, target);
                }
                else
                {
                    //  지금 필드에서 타겟팅 불가능한 상황(OOO 옥에 갇혀있음.)
                    _targetOff();
                    return;
                }
            }

            if (!Ref.check(target) || target.get().isCorpse())
            {
                _targetOff();
                return;
            }
            else
            {
                //  현재 타겟과 같은 타겟인 경우는 넘어간다.
                if (Ref.check(_target_unit) && _target_unit.Equals(target))
                {
                    return;
                }

                //  타겟 리셋 자원할당
                _targetOff();
                _target_unit = target;            // _targetOff(); 에서 초기화 때문에 생성 타겟 설정 전에 위치해야함.
                _setTargetFX(target);         //  현재 타겟에 대한 FX
            }
        }

        public void Destroy()
        {
            Clear();
        }

        /// <summary>
        /// Returns all four decals to DecalManager and destroys the overhead effect, but the target
        /// reference stays. Later selection recreates the decals through Init.
        /// </summary>
        public void Clear()
        {
            if (_targetBottomFx_enemy != null)
            {
                Singleton<DecalManager>.Instance.Remove(_targetBottomFx_enemy);
                _targetBottomFx_enemy = null;
            }
            if (_targetBottomFx_friendly != null)
            {
                Singleton<DecalManager>.Instance.Remove(_targetBottomFx_friendly);
                _targetBottomFx_friendly = null;
            }
            if (_targetBottomFx_white != null)
            {
                Singleton<DecalManager>.Instance.Remove(_targetBottomFx_white);
                _targetBottomFx_white = null;
            }
            if (_targetBottomFx_yellow != null)
            {
                Singleton<DecalManager>.Instance.Remove(_targetBottomFx_yellow);
                _targetBottomFx_yellow = null;
            }
            _current_targetBottomFx = null;

            if (_targetTopFx != null)
            {
                _targetTopFx.destroyImmediately();
                _targetTopFx = null;
            }
        }

        /// <summary>
        /// After _targetOff the overhead effect is gone, so RefreshTargetTopFX returns before it
        /// would read the cleared target.
        /// </summary>
        public void update()
        {
            if (Ref.check(_target_unit))
            {
                if (_target_unit.get().isCorpse())
                {
                    _targetOff();
                }

                RefreshTargetTopFX();
            }
        }

        public UnitRef GetTarget()
        {
            return _target_unit;
        }

        /// <summary>
        /// Only the selected decal and the overhead effect are toggled; the other decals stay
        /// hidden.
        /// </summary>
        public void Show()
        {
            if (_current_targetBottomFx != null)
            {
                _current_targetBottomFx.gameObject.SetActive(true);
            }
            if (_targetTopFx != null)
            {
                _targetTopFx.gameObject.SetActive(true);
            }
        }
        public void Hide()
        {
            if (_current_targetBottomFx != null)
            {
                _current_targetBottomFx.gameObject.SetActive(false);
            }
            if (_targetTopFx != null)
            {
                _targetTopFx.gameObject.SetActive(false);
            }
        }

        // 씬 전환 후에 타겟 초기화
        public void Init()
        {
            // Creates each missing decal hidden and keeps existing ones, so repeated calls add
            // nothing.
            if (_targetBottomFx_enemy == null)
            {
                _targetBottomFx_enemy = _create("FX_DC_Target_ENEMY", 1.0f);
                _targetBottomFx_enemy.gameObject.SetActive(false);
            }

            if (_targetBottomFx_friendly == null)
            {
                _targetBottomFx_friendly = _create("FX_DC_Target_FRIENDLY", 1.0f);
                _targetBottomFx_friendly.gameObject.SetActive(false);
            }

            if (_targetBottomFx_white == null)
            {
                _targetBottomFx_white = _create("FX_DC_Target_WHITE", 1.0f);
                _targetBottomFx_white.gameObject.SetActive(false);
            }

            if (_targetBottomFx_yellow == null)
            {
                _targetBottomFx_yellow = _create("FX_DC_Target_YELLOW", 1.0f);
                _targetBottomFx_yellow.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Units are matched by UnitIdx. Clearing goes through SetTargetUnit, so the UI is also
        /// told of the null target.
        /// </summary>
        public void CheckDisappearUnit(UnitRef unit)
        {
            if (!Ref.check(_target_unit) || !Ref.check(unit))
                return;

            if (_target_unit.get().UnitIdx != unit.get().UnitIdx)
                return;

            SetTargetUnit(null);        // 타겟 없데이트 함수 호출
        }

        /// <summary>
        /// Each decal starts at size 1 at the origin; _SetTargetBottomFX resizes and re-parents it
        /// for each target.
        /// </summary>
        private Decal _create(string fx_name, float radius)
        {
            Decal fx = Singleton<DecalManager>.Instance.Create(fx_name);       //  Decal 준비 동시에 Show
            fx.SetSize(radius);                                                 //  반경 수정
            fx.SetLifeTime(-1f);
            fx.SetLocalPosition(Vector3.zero);                                  //  위치 수정

            return fx;
        }

        /// <summary>
        /// The decal is hidden and detached from the old unit but kept for reuse. A tag this
        /// manager added is deleted only if SimpleTargetManager no longer holds that unit, so a tag
        /// still shown for another target list survives.
        /// </summary>
        private void _targetOff()
        {
            Hide();

            if (_current_targetBottomFx != null)
            {
                _current_targetBottomFx.SetParent(null);
                _current_targetBottomFx = null;
            }

            if (_deleteTag && !Singleton<PO.UI.Manager>.Instance.SimpleTargetManager.HasTarget(_target_unit.get().UnitIdx))
            {
                Singleton<PO.UI.UnitTagManager>.Instance.DeleteUnitTag(_target_unit.get().GetUnitTagIdx());
            }
            _deleteTag = false;

            if (_targetTopFx != null)
            {
                _targetTopFx.destroyImmediately();
                _targetTopFx = null;
            }

            _target_unit = null;
        }

        /// <summary>
        /// Colour and radius come first, then the ground decal and the overhead effect; the final
        /// refresh sets the effect height from the unit's tag.
        /// </summary>
        private void _setTargetFX(UnitRef target)
        {
            IndicatorColor color;
            float radius;
            _GetColorAndRadius(target, out color, out radius);
            
            _SetTargetBottomFX(target, color, radius);
            _SetTargetTopFX(target, color);
            RefreshTargetTopFX();
        }

        /// <summary>
        /// Unit types not handled here keep Blue with radius 0. A monster's radius multiplies its
        /// data radius by its scale, each times Constants.DIVIDE_VALUE (d), so radius 150 and scale
        /// 2 give 300·d². Monsters are Yellow only when marked as NPC and IsOurNPC holds. NPCs are
        /// Red for relation 2 or when they don't interact. Heroes are Red if the relation is enemy,
        /// White outside the party, otherwise Blue.
        /// </summary>
        private void _GetColorAndRadius(UnitRef target, out IndicatorColor color, out float radius)
        {
            radius = 0.0f;
            color = IndicatorColor.Blue;
            if (target.get().getType() == UnitType.Monster)
            {
                MonsterRef mon = target.asMonster();

                float target_radius = mon.get().getMonsterData().Radius * Constants.DIVIDE_VALUE;
                float target_scale = mon.get().getMonsterData().Scale * Constants.DIVIDE_VALUE;

                radius = target_radius * target_scale;
                if (mon.get().getMonsterData().IsNpc == 1 && mon.get().IsOurNPC(mon.asUnit()))
                {
                    color = IndicatorColor.Yellow;
                }
                else
                {
                    color = IndicatorColor.Red;
                }

            }
            else if (target.get().getType() == UnitType.Npc)
            {
                NpcRef npc = target.asNpc();

                PParam3.PParamData_One.Data_Npc npc_data = PParam.Instance.GetData_Npc((int)npc.get().GetPParamID());

                // 어둠 상인같은 NPC는 FriendlyIndicator가 아닌 EnemyIndicator를 띄워줌
                bool exception = !npc.get().IsInteractionNpc();
                if (npc_data.Relation == 2 || exception)
                {
                    color = IndicatorColor.Red;
                }
                else
                {
                    color = IndicatorColor.Yellow;
                }

                radius = npc_data.Radius * Constants.DIVIDE_VALUE;
            }
            else if (target.get().getType() == UnitType.Hero)
            {
                HeroRef con = target.asHero();

                if (Target.checkRelation(SingletonMB<World>.Instance.getMainHero(), con) == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
                {
                    color = IndicatorColor.Red;
                }
                else if (!Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(con.get().HeroIdx))
                {
                    color = IndicatorColor.White;
                }
                else
                {
                    color = IndicatorColor.Blue;
                }

                radius = Config.HeroRadius;
            }
        }

        /// <summary>
        /// If no decal was selected, as after Clear or before the first Init, the decals are
        /// created and the choice repeated. The decal is drawn 25% larger than the unit radius, so
        /// radius 2 gives 2.5, and it follows the unit's root transform.
        /// </summary>
        private void _SetTargetBottomFX(UnitRef target, IndicatorColor color, float radius)
        {
            _SetTargetBottomFX(color);
            if (_current_targetBottomFx == null)
            {
                Init();

                _SetTargetBottomFX(color);
            }

            if (_current_targetBottomFx != null)
            {
                _current_targetBottomFx.SetParent(target.get().getRootTransform());
                _current_targetBottomFx.SetSize(radius * 1.25f);                                                 //  반경 수정
                _current_targetBottomFx.SetLocalPosition(Vector3.zero);                                  //  위치 수정
                _current_targetBottomFx.gameObject.SetActive(true);
            }
            else
            {
                Logger.error("타겟FX를 찾을 수 없음 - _SetTargetBottomFX");
            }
        }

        private void _SetTargetBottomFX(IndicatorColor color)
        {
            switch (color)
            {
                case IndicatorColor.Blue:
                    _current_targetBottomFx = _targetBottomFx_friendly;
                    break;

                case IndicatorColor.Red:
                    _current_targetBottomFx = _targetBottomFx_enemy;
                    break;

                case IndicatorColor.White:
                    _current_targetBottomFx = _targetBottomFx_white;
                    break;

                case IndicatorColor.Yellow:
                    _current_targetBottomFx = _targetBottomFx_yellow;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Monsters of type MT_MC or MT_PC get no overhead effect and no tag handling. The effect
        /// is lifted by the tag's OffsetY; if the unit has no tag, one is added and marked for
        /// deletion when the target is dropped.
        /// </summary>
        private void _SetTargetTopFX(UnitRef target, IndicatorColor color)
        {
            if (!Ref.check(target))
                return;

            // 캐릭, 몬스터별 다른 색상 효과 적용

            Unit src = target.get();

            if (src.getType() == UnitType.Monster)
            {
                PParam3.PParamData_One.MonsterType type = (PParam3.PParamData_One.MonsterType)target.asMonster().get().getMonsterData().Type;
                if (type == PParam3.PParamData_One.MonsterType.MT_MC || type == PParam3.PParamData_One.MonsterType.MT_PC)
                {
                    return;
                }
            }

            // 공격 타겟에 대한 FX
            string fx_name = "";
            switch (color)
            {
                case IndicatorColor.Blue:
                    fx_name = "FX_CM_Indicator_Blue";
                    break;

                case IndicatorColor.Red:
                    fx_name = "FX_CM_Indicator_Red";
                    break;

                case IndicatorColor.White:
                    fx_name = "FX_CM_Indicator_White";
                    break;

                case IndicatorColor.Yellow:
                    fx_name = "FX_CM_Indicator_Yellow";
                    break;

                default:
                    break;
            }

            _targetTopFx = HideSingletonMB<FXContainer>.Instance.getFX(fx_name, FXHelper.eFxLodLevel.High, true);
            if (_targetTopFx != null)
            {
                _targetTopFx.setParent(src.getRootGameObject());
            }

            int tagKey = src.GetUnitTagIdx();
            PO.UI.UnitTag tagBase = Singleton<PO.UI.UnitTagManager>.Instance.GetUnitTagBase(tagKey);

            if (tagBase == null)
            {
                tagBase = Singleton<PO.UI.UnitTagManager>.Instance.AddUnitTag(target);
                _deleteTag = true;
            }
            else
            {
                _deleteTag = false;
            }

            _targetTopFx.setOffset(Vector3.up * tagBase.OffsetY);
        }

        /// <summary>
        /// Re-reads the tag height on each update so the effect follows changes to OffsetY; with no
        /// tag, the last offset stays.
        /// </summary>
        public void RefreshTargetTopFX()
        {
            if (_targetTopFx == null)
                return;

            int tagKey = _target_unit.get().GetUnitTagIdx();
            PO.UI.UnitTag tagBase = Singleton<PO.UI.UnitTagManager>.Instance.GetUnitTagBase(tagKey);

            if (tagBase == null)
            {
                return;
            }

            _targetTopFx.setOffset(Vector3.up * tagBase.OffsetY);
        }
    }
}
