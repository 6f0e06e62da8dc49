/*
 * Casts the area instant-kill skill from the main hero when the event fires. It takes no
 * parameters and does nothing if the main hero reference fails Ref.check. Otherwise it builds a
 * casting info that faces the hero's direction and hands it to the skill executor, which runs it
 * immediately and processes the effect on the hero.
 */
using System;

namespace PO.Event
{
	/// <summary>
	/// "광역 즉사기" 스킬을 실행하는 액션
	/// </summary>
	sealed public class Action_AllKillMonster : Action
	{
		protected override void _SetupParameter()
		{
			// no parameters
		}

		public override void PostCreated()
		{
		}

		protected override void _Execute(Message message)
		{
			HeroRef main_hero = World.Instance.getMainHero();
			if (!Ref.check(main_hero))
				return;

			CastingInfo casting_info = CastingInfo.create(
				main_hero.asUnit(),
				main_hero.@get().getDirection(),
				casting_start_time: int.MaxValue,
				casting_end_time: int.MaxValue,
				always_success: false);

			PO.Skill.Executor.execute(
				main_hero.asUnit(),
				casting_info,
				PParam3.PParamData_One._ID_Skill.SKILL_AllKillMonster,
				simulate: true,
				execute_imediate: true,
				effect_process_type: PO.Skill.Object.EffectProcessType.Self);
		}
	}
}
