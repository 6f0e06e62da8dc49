/*
 * Runs automatic play toward a touched NPC. _setup builds three high states with push/add/pop,
 * giving Idle, Move, Talk and JobOpen low states to Interaction only, and starts in Interaction.
 * Each update runs the base update, then checks in turn that the owner and target exist and are
 * alive, that the joypad has not just taken over, that the mode is enabled, that the hero
 * controller is on and not in manual battle, and that no research is under way. Any failed check
 * asks the AutoPlayManager to turn touch-NPC mode off. Touch messages switch the mode on or off
 * depending on what was touched.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PO.Auto
{
	/*
	 자동 전투 NPC 터치
	*/
	public sealed class TouchNpc : PO.Auto.Object
	{
		private bool _usingJoypad = false;

		public TouchNpc(Property property) : base(property)
		{

		}

		protected override void _setup()
		{
			//=======================================
			// High State
			// Corpse
			_PushHighState(new HighState_Coprse());
			// Corpse gets no low states, so it only clears targets when entered.
			_PopHighState();

			//=======================================
			// High State
			// Nothing
			_PushHighState(new HighState_Nothing());
			{
				_AddLowState(new LowState_Idle());
			}
			_PopHighState();

			//=======================================
			// High State
			// Interaction
			_PushHighState(new HighState_Interaction());
			{
				_AddLowState(new LowState_Idle());
				_AddLowState(new LowState_Move());
				_AddLowState(new LowState_Talk());
				_AddLowState(new LowState_JobOpen());
			}
			_PopHighState();

			// initial state
			changeState(HighState.Type.Interaction, true);
		}

		public override void update(float elapsed_time)
		{
			base.update(elapsed_time);

			if (!_property.Owner.check())
			{
				SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();
				return;
			}

			Unit owner = _property.Owner.get();
			// 오너 유닛 주체가 죽였을때(Check)
			if (owner.isCorpse() == true)
			{
				SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();
				return;
			}

			if (!_property.TargetUnit.check())
			{
				SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();
				return;
			}

			if (_property.TargetUnit.get().isCorpse() == true)
			{
				SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();
				return;
			}

			// 조이패드 상태
			if (_property.IsEnabled)
			{
				// _IsUsingJoypad reports true only on the update where movement control first
				// becomes manual, so continued joypad use does not trigger this again.
				if (_IsUsingJoypad())
				{
					SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();
					return;
				}
			}

			if (!_property.IsEnabled)
			{
				SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();
				return;
			}

			if (!Singleton<HeroController>.Instance.isEnabled())
			{
				SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();
				return;
			}

			if (Singleton<HeroController>.Instance.GetBattleController() == HeroController.Controller.Manual)
			{
				SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();
				return;
			}

			if (owner.getStateType() == UnitState.Type.Research || Singleton<HeroController>.Instance.PrepareResearching)
			{
				SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();
				return;
			}
		}

		/// <summary>
		/// _usingJoypad is shared with _ChangeController, and whichever sees the switch first
		/// records it. The other then sees no change and does not report the same switch.
		/// </summary>
		private bool _IsUsingJoypad()
		{
			bool useJoypad = (Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual);
			if (_usingJoypad != useJoypad)
			{
				_usingJoypad = useJoypad;
				if (useJoypad)
					return true;
			}
			return false;
		}

		public override void Enable()
		{
			if (!_property.IsEnabled)
				_property.SetEnable(true);
		}

		/// <summary>
		/// Both Enable and Disable act only on a real change, so repeated Disable calls do not
		/// switch to Nothing or stop the hero again.
		/// </summary>
		public override void Disable()
		{
			if (_property.IsEnabled)
			{
				_property.SetEnable(false);
				changeState(HighState.Type.Nothing, false);
				Singleton<HeroController>.Instance.stop();
			}
		}

		public override void message(Message msg_data)
		{
			switch (msg_data.ThisType)
			{
				case Message.Type.TouchTarget:
					_TouchTarget(msg_data as Message_TouchTarget);
					break;

				case Message.Type.ChangeController:
					_ChangeController(msg_data as Message_ChangeController);
					break;
			}
		}

		private void _TouchTarget(Message_TouchTarget msg)
		{
			if (!IsEnabled())
				return;

			if (!msg.Target.check())
				return;

			// 기존 타겟은 다시 저장하지 않음
			if (!_property.TargetUnit.check() || !_property.TargetUnit.Equals(msg.Target))
			{
				// This runs only for a new target, so touching the current target again does
				// nothing. Monsters and heroes end touch mode, NPCs start it only if they are
				// interaction NPCs, and any other target is ignored.
				if (msg.Target.Is<PO.Monster>() || msg.Target.Is<PO.Hero>())
					SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();
				else if (msg.Target.Is<PO.Npc>())
				{
					if (msg.Target.asNpc().get().IsInteractionNpc())
						SingletonMB<World>.Instance.AutoPlayManager.EnableTouchNpc(msg.Target);
				}
			}
		}

		private void _ChangeController(Message_ChangeController msg)
		{
			bool useJoypad = Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual ? true : false;
			if (_usingJoypad != useJoypad)
			{
				_usingJoypad = useJoypad;
				if (useJoypad)
					SingletonMB<World>.Instance.AutoPlayManager.DisableTouchNpc();
			}
		}
	}
}
