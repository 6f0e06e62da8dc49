/*
 * Plays the caster's animation named in the step data and, when one is given, queues a follow-up
 * animation. The step finishes as soon as start runs. The sequence object's current animation name
 * is set to the first name, and the callback passed to playAni switches it to the follow-up.
 */
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public sealed class Action_Animation :ActionObject<ActionData_Animation>
	{	private bool _loop = false;
		private bool _next_ani_loop = false;
		private string _ani_name = string.Empty;
		private string _next_ani_name = string.Empty;


		public Action_Animation(UnitRef actor_unit, ActionData data) : base(actor_unit, data) {
			_ani_name = _data.Animation[0];
			// bool.TryParse accepts "true" or "false" in any letter case; any other text leaves
			// _loop false.
			bool.TryParse(_data.Animation[1].ToString(), out _loop);
			// The follow-up is used only when NextAnimation has exactly two entries, the name and
			// then the loop flag.
			if (_data.NextAnimation.Count == 2)
			{	_next_ani_name = _data.NextAnimation[0];
				if (string.IsNullOrEmpty(_next_ani_name) == false ) bool.TryParse(_data.NextAnimation[1].ToString(), out _next_ani_loop);
			}
		}

		public override void update(float elapsed_time) {
		}
		public override void start(SequenceObject sequence_object, Positions position_data, Targets target_data) {
			this.IsStarted = true;
			this.IsFinished = true;
			sequence_object.setCurrentAniName(_ani_name);
			_actor_unit.get().playAni(
											_ani_name
										 ,	_loop
										 ,  1.0f
										 ,	true
										 ,	false
										 ,	()=>	{
															if (string.IsNullOrEmpty(_next_ani_name) == false ) sequence_object.setCurrentAniName(_next_ani_name);
													}
										 ,	0.0f
										);

			if (string.IsNullOrEmpty(_next_ani_name) == false ) _actor_unit.get().nextAni(_next_ani_name, _next_ani_loop, 1.0f, false, false, null);
		}
		public override void finishProc(bool force) {
		}
	}
}
