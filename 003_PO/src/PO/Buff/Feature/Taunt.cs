/*
 * Forces a taunted unit to fight its caster. For the local player's hero, enable turns off the
 * manual controls, switches to battle stance, remembers whether auto battle was on, turns it on
 * and sends Message_StartTaunt with the caster. disable restores the controls, sends
 * Message_FinishTaunt, and turns auto battle off only if it was off before. For a Self-processed
 * monster, enable retargets it to the caster and disable sets its AI state to Engage. enable
 * returns early when the caster fails Ref.check.
 */
using System.Collections.Generic;

using UnityEngine;

using static PO.Skill.Object;

namespace PO.Buff.Feature
{
public sealed class Taunt : Base
{
    /// <summary>
    /// Holds the auto-battle state captured in enable, so disable turns battle off again only if
    /// the player had it off.
    /// </summary>
    bool prevAutoBattle = false;
    /// <summary>
    /// Set only when enable takes the hero path, so disable restores controls and auto state only
    /// after such an enable.
    /// </summary>
    bool _isTaunted = false;

    public Taunt(PParam3.PParamData_One._ID_Buff owner_buff_id, float duration,
                     UnitRef owner, UnitRef caster, EffectProcessType effect_process_type) :
    base(PParam3.PParamData_One.BuffFeature.BF_Taunt, owner_buff_id, duration, owner, caster, effect_process_type)
	{
	}

	public override void update(float elapsed_time)
	{
	}

	public override void enable()
	{
		if (!Ref.check(_caster))
		{
			return;
		}

		if (World.Instance.isMyHero(_owner))
		{
			_isTaunted = true;

			var ui = World.Instance.getMainUI().WigMainController;

			if (ui != null)
			{
				ui.SetEnableJoypad(false);
				ui.SetEnableBattleController(false);
				ui.SetActiveAutoButton(false);
				ui.SetEnableSpecialMoveButton(false);
				ui.SetEnableJumpButton(false);
			}

            _owner.get().setBattleStance(BattleStance.Battle, false);

			prevAutoBattle = World.Instance.AutoPlayManager.IsActiveBattleButton;
			World.Instance.AutoPlayManager.EnableBattle();

			var auto = World.Instance.AutoPlayManager.GetAutoPlay();

			if (auto != null)
			{
				auto.message(new Auto.Message_StartTaunt(_caster));
			}
		}
		else
		{
			if (!Ref.check(_owner))
			{
				return;
			}

            if (_owner.get().getType() == UnitType.Monster && _effect_process_type == EffectProcessType.Self)
			{
				PO.Logic.WorldSync.receivedMonsterTargetChanged(_owner.get().UnitIdx, _caster.get().UnitIdx);
			}
		}
	}

	public override void enable(Vector3 position, List<float> values)
	{
		enable();
	}

	public override void disable()
	{
		if (World.Instance.isMyHero(_owner))
		{
			if (!_isTaunted)
			{
				return;
			}

			_isTaunted = false;

			var ui = World.Instance.getMainUI().WigMainController;

			if (ui != null)
			{
				ui.SetEnableJoypad(true);
				ui.SetEnableBattleController(true);
				ui.SetActiveAutoButton(true);
				ui.SetEnableSpecialMoveButton(true);
				ui.SetEnableJumpButton(true);
			}

			var auto = World.Instance.AutoPlayManager.GetAutoPlay();
			if (auto != null)
			{
				auto.message(new Auto.Message_FinishTaunt());
			}

			if (prevAutoBattle == false)
			{
				World.Instance.AutoPlayManager.DisableBattle();
			}
		}
		else
		{
			if (!Ref.check(_owner))
			{
				return;
			}

            if (_owner.get().getType() == UnitType.Monster && _effect_process_type == EffectProcessType.Self)
			{
				PO.Logic.WorldSync.receivedMonsterStateChanged(_owner.get().UnitIdx, (int)Shared.UnitAIState.Engage);
			}
		}

		PO.Logic.Combat.finishedMez(_owner);
	}

	public override void message(Message msg, params object[] values)
	{
	}
}
}
