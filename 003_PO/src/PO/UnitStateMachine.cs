/*
 * Base for unit behaviour states: each state holds a weak UnitRef to its owner and a Type tag, is
 * entered with the previous state's type and data, updated each frame, sent Message values with
 * arguments, and left.
 */
using System;

namespace PO
{
	public class UnitStateData
	{
	}

	public abstract class UnitState
	{
		public UnitState(UnitRef owner, Type type)
		{
			_owner = owner;
			ThisType = type;
		}

		public Type ThisType { get; private set; }

		public abstract void update(float elapsed_time);

		public abstract void enter(Type prev_state_type, UnitStateData state_data, params object[] prev_state_data);

		public abstract void leave();

		public abstract void message(Message msg, params object[] args);

		public abstract object[] getExtraData();

		protected UnitRef _owner;

        public enum Message
        {
            Hit,
            ChangedStance,
            Approach_ConvertDash,
            Grabbed,
            ResearchComplted,   //조사 완료
            Ride,
            RideOff,
            Flying,
            Dev_CostumeAniPlay,
            PlaySound,
            ResearchCancel
        };
        public enum ResearchType
        {
            None,
            Collection,
            RVRPoint,
        };
        public enum Type
        {
            /// <summary>
            /// None is -1, outside the 0 to 13 range of real states, so it can mark no state
            /// without clashing.
            /// </summary>
            None = -1,
            Spawn = 0,
            Idle = 1,
            Move = 2,
            Jump = 3,
            Skill = 4,
            Abnormal = 5,
            Corpse = 6,
            Approach = 7,
            SpecialMove = 8,
            Research = 9,
            FinishFighting = 10,
            Flying = 11,
            CutScene = 12,
            Emotion = 13
        };
        public enum RideMode
        {
            On,
            Off,
            flying
        };
    }
}
