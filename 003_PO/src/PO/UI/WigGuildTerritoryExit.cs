/*
 * Handles the exit button for guild territory. When the main hero is in battle stance, it pushes a
 * system message and stops. Otherwise it builds the escape skill's property, validates it and
 * registers a completion callback that requests leaving the territory. It then runs the skill
 * locally and sends its start through WorldSync.
 */
using PO.Buff;
using PO.Skill;
using UnityEngine;

namespace PO.UI
{
    public class WigGuildTerritoryExit : Widget
    {
        [SerializeField] private GameObject _btnExit;
        public WigGuildTerritoryExit() : base(UpdateType.None) {}
        protected override void Start()
        {
            base.Start();
            ButtonHandler.Click(_btnExit, delegate(ButtonHandler buttonHandler)
            {
                UnitRef mainUnit = SingletonMB<World>.Instance.getMainHero().asUnit();
                // Battle stance blocks the exit entirely: only the system message is shown, and no
                // skill is prepared.
                if(mainUnit.get().getBattleStance() == PO.BattleStance.Battle)
                {
                    int SystemMessageParam = 738298;
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(SystemMessageParam);
                    return;
                }
                //탈출 후 사용할 스킬 프레임워크 처리 (지연데이터 제외)
                var skillProp = new PO.Skill.Property(PParam.Instance.GetData_Skill(96128));
                // The animation length is computed for this hero before the property is validated
                // and executed.
                skillProp.CalcTotalSkillAniLength(mainUnit);
                if (PO.Skill.Executor.checkValidate(mainUnit, skillProp) != PO.Skill.Executor.CheckResult.Success)
                {
                    // The finish callback is static, so it is cleared on a failed check to keep a
                    // callback from an earlier press from requesting an escape.
                    PO.Skill.SKILL_InvasionPortal.FinishedCallback = null;
                    return;
                }

                //탈출 스킬 발동
                PO.Skill.SKILL_InvasionPortal.FinishedCallback = () => { PO.Logic.GuildTerritory.ReqEscapeGuildTerritory(); };
                // The hero is both caster and forced target.
                var castingInfo = CastingInfo.createForceTarget(mainUnit, mainUnit);
                PO.Skill.Executor.execute(mainUnit, castingInfo, skillProp, true,true,Skill.Object.EffectProcessType.Self);
                PO.Logic.WorldSync.sendHeroSkillStart(castingInfo.ClosestEnemy, skillProp.ID, 0, mainUnit.get().getPosition(), mainUnit.get().getDirection());
            });
        }
    }
}
