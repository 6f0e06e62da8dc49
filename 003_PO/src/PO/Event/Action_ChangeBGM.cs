/*
 * Changes the background music when the event fires. If the name parameter is the literal
 * PParamDefault it uses the current map's own BGM, otherwise the given name. Either way it passes
 * the map's restart seconds and the configured fade time.
 */
using System;

namespace PO.Event
{
	/// <summary>
	/// BGM을 "newBGMname"으로 변경한다.
	/// m_once는 true일 경우 한번만 처리하도록 한다.
	/// 만약 "PParamDefault"라고 적혀 있다면, 기본 BGM으로 변경된다.
	/// ex) Action_ChangeBGM(newBGMname, m_once)
	/// </summary>
	sealed public class Action_ChangeBGM : Action
	{
		private string _bgm_name = string.Empty;
		private bool _once_check = false;
		private float _fade_time = 0.0f;

		protected override void _SetupParameter()
		{
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _bgm_name);
			Helper.ConvertToOnceCheck(_GetParameter(ParamIdx._2), ref _once_check);
			Helper.ConvertTo(_GetParameter(ParamIdx._3), ref _fade_time);
		}

		public override void PostCreated()
		{
		}

		protected override void _Execute(Message message)
		{
			// The once flag inverts into the loop flag: once=true plays a single time and
			// once=false loops.
			bool loop = _once_check == false;

			if (_bgm_name.Equals("PParamDefault"))
			{
				Singleton<SoundManager>.Instance.changeBGM(
					World.Instance.CurrentMapInfo.BGM, loop, World.Instance.CurrentMapInfo.BGMRestartSec, fade_time: _fade_time);
			}
			else
			{
				Singleton<SoundManager>.Instance.changeBGM(
					_bgm_name, loop, World.Instance.CurrentMapInfo.BGMRestartSec, fade_time: _fade_time);
			}
		}
	}
}
