/*
 * Mirrors EnterArea for leaving an area: messages are matched on area name, the unit is checked
 * against the parameter 2 filter, and parameter 3 gives the once flag for _ExecuteAction.
 */
namespace PO.Event
{
	/********************************
	@ExitArea
	Parameter
	1: 충돌영역의 이름
	2: 각 조건을 검사할 충돌의 타입
	Usage: ExitArea, AreaName, Hero 
	********************************/
	public class Condition_ExitArea : Condition
	{
		private string _areaName = string.Empty;
		private UnitFilter _unitFilter;
		private bool _onceCheck;
	
		protected override void _SetupParameter()
		{
			Helper.ConvertToAreaName(_GetParameter(ParamIdx._1), ref _areaName);
			Helper.ConvertTo(_GetParameter(ParamIdx._2), ref _unitFilter);
			Helper.ConvertToOnceCheck(_GetParameter(ParamIdx._3), ref _onceCheck);
		}
	
		public override void PostCreated()
		{
			// Unlike EnterArea, this does not touch the area object, so CheckAllHero is not set on
			// polygon areas here.
			AreaName = _areaName;

			Singleton<MessageCenter>.Instance.Add<Message_ExitArea>(_OnTrigger, (sender, msg) =>
			{
				return _areaName == msg.AreaObjName;
			}, false);
		}
	
		private void _OnTrigger(object sender, Message_ExitArea msg)
		{
			// Messages whose unit reference fails Ref.check are dropped.
			if (!Ref.check(msg.TriggerUnit))
			{
				return;
			}

			// Filter values other than these four cases leave the message ignored.
			switch (_unitFilter)
			{
				case UnitFilter.MyHero:
					if (SingletonMB<World>.Instance.isMyHero(msg.TriggerUnit))
					{
						_ExecuteAction(msg, _onceCheck);
					}
					break;

				case UnitFilter.AllHero:
					if (msg.TriggerUnit.get().getType() == UnitType.Hero)
					{
						_ExecuteAction(msg, _onceCheck);
					}
					break;

				case UnitFilter.Monster:
					if (msg.TriggerUnit.get().getType() == UnitType.Monster)
					{
						_ExecuteAction(msg, _onceCheck);
					}
					break;

				case UnitFilter.Npc:
					if (msg.TriggerUnit.get().getType() == UnitType.Npc)
					{
						_ExecuteAction(msg, _onceCheck);
					}
					break;
			}
		}
	}
}
