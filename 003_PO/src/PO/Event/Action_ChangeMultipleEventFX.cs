using System;

namespace PO.Event
{
	/// <summary>
	/// <para> 맵 스크립트에서 FX 오브젝트에 부착되어 있는 EventFX_MultiPlay 컴포넌트의 함수를 실행시킨다. </para>
	/// <para> ex) Action_ChangeMultipleEventFX(FXObjectName, Fx_Object_Idx, State) </para>
	/// <para> State : Play, Pause, Resume, Clear </para>
	/// </summary>
	sealed public class Action_ChangeMultipleEventFX : Action
	{
		private string _fxObjectName = string.Empty;
		/// <summary>
		/// -1 until the second parameter sets which effect inside the multi-play object to drive.
		/// </summary>
		private int _fxIdx = -1;
		private EventFXState _state;

		protected override void _SetupParameter()
		{
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _fxObjectName);
			Helper.ConvertTo(_GetParameter(ParamIdx._2), ref _fxIdx);
			Helper.ConvertTo(_GetParameter(ParamIdx._3), ref _state);
		}

		public override void PostCreated()
		{
		}

		protected override void _Execute(Message message)
		{
			// The named object must be an EventFX_Multiple. For any other type the as cast gives
			// null.
			var fx = Singleton<EventFXManager>.Instance.GetEvnetFX(_fxObjectName) as EventFX_Multiple;
			switch(_state)
			{
				case EventFXState.Play:
					fx.Play(_fxIdx);
					break;

				case EventFXState.Clear:
					fx.Clear(_fxIdx);
					break;

				case EventFXState.Pause:
					fx.Pause(_fxIdx);
					break;

				case EventFXState.Resume:
					fx.Resume(_fxIdx);
					break;

				// Any state other than Play, Clear, Pause or Resume is only logged.
				default:
					Logger.error("잘못된 타입의 EventFXState가 들어왔다. - {0}", _state);
					break;

			}
		}
	}
}
