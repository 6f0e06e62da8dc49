/*
 * Closes the door named by the first parameter through the door manager, but only when that door
 * reports itself open; an already closed door is left as it is.
 */
using System;

namespace PO.Event
{
	/// <summary>
	/// 열려 있는 문을 닫아준다.
	/// </summary>
	sealed public class Action_CloseDoor : Action
	{
		private string _doorName = string.Empty;

		protected override void _SetupParameter()
		{
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _doorName);
		}

		public override void PostCreated()
		{
		}

		protected override void _Execute(Message message)
		{
			Door door = Singleton<DoorManager>.Instance.GetDoor(_doorName);
			if (door.IsOpenDoor())
			{
				door.Close();
			}
		}
	}
}
