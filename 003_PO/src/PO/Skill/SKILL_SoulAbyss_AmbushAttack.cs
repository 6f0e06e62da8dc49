/*
 * Teleports the caster in two halves separated by a sync message. First the disappear animation
 * plays, then the caster is hidden, excluded from search and left waiting. A step 1 sync message
 * places the caster, shows it, includes it in search again and plays the appear animation.
 * _currentStep drives _updateCustom, and the skill finishes once the appear animation ends and all
 * queued effects have started.
 */
using System;
using UnityEngine;

namespace PO.Skill
{
	/// <summary>
	/// 어쌔신 : 매복 공격
	/// </summary>
	public sealed class SKILL_SoulAbyss_AmbushAttack : Object
	{
		Step				_currentStep;
		string				_teleportFX = "FX_PC_Mg_Teleport";
		
		
		public SKILL_SoulAbyss_AmbushAttack(UnitRef caster, CastingInfo casting_info, Property skill_property)
			: base(caster, casting_info, skill_property)
		{}
		
		public override void startCustom()
		{
			base.startCustom();
			
			_currentStep = Step.DISAPPEAR;
			_cur_ani_name = _playAni(0, _getAniName(0), false, 1.0f);
		}

		public override void receivedSyncData(SyncDataType data_type, params object[] args)
		{
			base.receivedSyncData(data_type, args);

			// args[0] is the step number; for step 1, args[1] and args[2] must be the position and
			// direction Vector3 values, and other steps are ignored.
			int step = (int)args[0];

			switch(step)
			{
			case 1: {
				Vector3 pos = (Vector3)args[1];
				Vector3 dir = (Vector3)args[2];

				_caster.get().setPosition(pos);
				_caster.get().setDirection(dir);
				_caster.get().show(UnitVisibleKey.SKILL_SoulAbyss_AmbushAttack);
				_caster.get().includeSearching(UnitExcludeKey.SKILL_SoulAbyss_AmbushAttack);
				
				_currentStep = Step.APPEAR;

				// 텔레포트 이펙트
				FXHelper teleportFX = _GetFX(_teleportFX);
				if (teleportFX != null)
				{
					teleportFX.setPosition(_caster.get().getCenter());
				}
				
				// 등장 애니메이션
				string appearAnimationName = _getAniName(1);
				_cur_ani_name = _playAni(1, appearAnimationName, false, 1.0f);
			} break;
			}
		}

		public override bool isFinished()
		{
			// 이펙트가 전부 실행되지 않았다면 false
			if (_next_effect_data_list.Count > 0)
				return false;

			if (_currentStep != Step.DONE)
				return false;

			return base.isFinished();
		}
		
		public override void finishProc()
		{
			// Only a skill that ends while hidden needs visibility and searching restored; step 1
			// already restored them before APPEAR.
			if (_currentStep == Step.HIDE)
			{
				_caster.get().show(UnitVisibleKey.SKILL_SoulAbyss_AmbushAttack);
				_caster.get().includeSearching(UnitExcludeKey.SKILL_SoulAbyss_AmbushAttack);
			}
			base.finishProc();
		}
		
		protected override void _updateCustom(float daltaTime)
		{
			if (_currentStep == Step.DISAPPEAR)
			{
				if (_caster.get().isAnimationFinished(_cur_ani_name))
				{
					_currentStep = Step.HIDE;
					FXHelper teleportFX = _GetFX(_teleportFX);
					if (teleportFX != null)
					{
						teleportFX.setPosition(_caster.get().getCenter());
					}
					
					_caster.get().excludeSearching(UnitExcludeKey.SKILL_SoulAbyss_AmbushAttack);
					_caster.get().hide(UnitVisibleKey.SKILL_SoulAbyss_AmbushAttack);
				}
			}
			else if (_currentStep == Step.HIDE)
			{
				// The caster stays hidden until receivedSyncData delivers step 1.
				return;
			}
			else if (_currentStep == Step.APPEAR)
			{
				// When the appear animation is done, the step becomes DONE, which isFinished
				// requires.
				if (_caster.get().isAnimationFinished(_cur_ani_name))
				{
					_state = State.Instant_End;

					_currentStep = Step.DONE;
				}
			}
		}
		
		private enum Step
		{
			NONE,
			DISAPPEAR,
			HIDE,
			APPEAR,
			DONE
		};
	}
}
