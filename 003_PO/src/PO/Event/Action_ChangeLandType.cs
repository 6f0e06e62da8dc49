using System;

namespace PO.Event
{
	/// <summary>
	/// 디폴트 범위를 벗어나면 지형 타입을 원하는 타입으로 변경시킬 것이다.
	/// </summary>
	sealed public class Action_ChangeLandType : Action
	{
		LandType _landType;

		/// <summary>
		/// "default" is matched case-insensitively and resolved once, at setup. A later change to
		/// the world's default land type is not picked up.
		/// </summary>
		protected override void _SetupParameter()
		{
			string _ = _GetParameter(ParamIdx._1);
			if (_.ToLower().Equals("default"))
				_landType = World.Instance.DefaultLandType;
			else
				Helper.ConvertTo(_, ref _landType);
		}

		public override void PostCreated()
		{
		}

		protected override void _Execute(Message message)
		{
			if( message is Message_TriggerArea == false)
				Logger.error("액션:{0} 타입은 EnterArea, ExitArea 조건안에서 호출되어야 한다.", Type);

			Message_TriggerArea msg = message as Message_TriggerArea;

			// 프리뷰 에디터라면 메인히어로가 Ref.none 이다. Ref.none은 check에 통과하지 못한다. 이는 의도된 동작이다.
			if (!Ref.check(msg.TriggerUnit))
				return;

			// Only heroes get a standing land type. Other triggering units are ignored.
			if(msg.TriggerUnit.Is<Hero>())
			{
				msg.TriggerUnit.asHero().@get().SetStandingLandType(_landType);
			}
		}
	}
}
