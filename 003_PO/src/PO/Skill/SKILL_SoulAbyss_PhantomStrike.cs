/*
 * Performs four teleport strikes. Each strike is a cycle of disappear animation, a hidden wait, a
 * synced reappearance at a given position and direction, and an attack animation. The caster is
 * excluded from search at the start and stays excluded across cycles until the last strike or
 * finishProc. _phantomAniIndex picks the attack animation slot and counts strikes, while
 * _nextFrameShow delays showing the caster by one update after it is moved.
 */
using System;
using UnityEngine;

namespace PO.Skill
{
	/// <summary>
	/// 어쌔신 : 환영 찌르기
	/// </summary>

	public sealed class SKILL_SoulAbyss_PhantomStrike : Object
	{
		Step				_currentStep;
		/// <summary>
		/// Starts at 0, so attack slots 0, 1, 2 and 3 are used before the skill ends.
		/// </summary>
		int					_phantomAniIndex;
		bool				_nextFrameShow;
		
		string				_DisappearAniName = "Teleport_Start";
		string				_AppearAniName = "Teleport_End";

		string				_teleportFX = "FX_PC_Mg_Teleport";
		
		
		public SKILL_SoulAbyss_PhantomStrike(UnitRef caster, CastingInfo casting_info, Property skill_property)
			: base(caster, casting_info, skill_property)
		{}
		
		public override void startCustom()
		{
			_Disappear();
			_caster.get().excludeSearching(UnitExcludeKey.SKILL_SoulAbyss_PhantomStrike);
		}

		public override void receivedSyncData(SyncDataType data_type, params object[] args)
		{
			base.receivedSyncData(data_type, args);
			
			// args[0] is the step number; step 1 carries the position and direction, and other
			// steps are ignored.
			int step = (int)args[0];

			switch(step)
			{
			case 1: {
				Vector3 pos = (Vector3)args[1];
				Vector3 dir = (Vector3)args[2];

				_Appear(pos, dir);
			} break;
			}
		}

		public override bool isFinished()
		{
			// 이펙트가 전부 실행되지 않았다면 false
			if (_next_effect_data_list.Count > 0)
				return false;

			if (_currentStep == Step.DONE)
				return true;

			return false;
		}
		
		public override void finishProc()
		{
			// Restores both without any condition, so ending at any step leaves the caster visible
			// and searchable.
			_caster.get().show(UnitVisibleKey.SKILL_SoulAbyss_PhantomStrike);
			_caster.get().includeSearching(UnitExcludeKey.SKILL_SoulAbyss_PhantomStrike);
			base.finishProc();
		}

		protected override void _updateCustom(float deltaTime)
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
					_caster.get().hide(UnitVisibleKey.SKILL_SoulAbyss_PhantomStrike);
				}
			}
			else if (_currentStep == Step.HIDE)
			{
				// Waits for the next step 1 sync message.
				return;
			}
			else if (_currentStep == Step.APPEAR)
			{
				if (_caster.get().isAnimationFinished(_cur_ani_name))
				{
					_currentStep = Step.ATTACK;

					string animationName = _getAniName(_phantomAniIndex);
					_cur_ani_name = _playAni(_phantomAniIndex, animationName, false, 1.0f);
				}

				// This runs on the update after _Appear, when the new position is already applied.
				if (_nextFrameShow)
				{
					// 한 프레임 늦게 보이게 하여 순간이동 모습이 나오지 않게 한다.
					_caster.get().show(UnitVisibleKey.SKILL_SoulAbyss_PhantomStrike);
					_nextFrameShow = false;
				}
			}
			else if (_currentStep == Step.ATTACK)
			{
				if (_caster.get().isAnimationFinished(_cur_ani_name))
				{
					_phantomAniIndex++;

					// The skill ends after the fourth attack, when the index becomes 4; otherwise
					// another disappear cycle begins.
					if (_phantomAniIndex >= 4)
					{
						_state = State.Instant_End;
						_currentStep = Step.DONE;
					    
						_caster.get().includeSearching(UnitExcludeKey.SKILL_SoulAbyss_PhantomStrike);
					}
					else
					{
						_Disappear();
					}

				}
			}
			
		}
		
		private void _Disappear()
		{
			_currentStep = Step.DISAPPEAR;
			// The disappear and appear animations both play through slot 0 with fixed names.
			_cur_ani_name = _playAni(0, _DisappearAniName, false, 1.0f);
		}

		private void _Appear(Vector3 pos, Vector3 dir)
		{
			_currentStep = Step.APPEAR;

			_caster.get().setPosition(pos);
			_caster.get().setDirection(dir);

			_cur_ani_name = _playAni(0, _AppearAniName, false, 1.0f); 

			// Showing the caster is deferred to _updateCustom instead of happening here.
			_nextFrameShow = true;

			// 텔레포트 이펙트
			FXHelper teleportFX = _GetFX(_teleportFX);
			if (teleportFX != null)
			{
				teleportFX.setPosition(pos);
			}
		}
		
		private enum Step
		{
			NONE,
			DISAPPEAR, // 사라지기
			HIDE, // 숨은 상태
			APPEAR, // 순간이동
			ATTACK, // 이동 후 스킬 사용
			DONE
		};
	}
}
