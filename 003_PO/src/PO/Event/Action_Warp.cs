/*
 * Warp action tied to a named trigger portal: PostCreated builds a WarpInfo, registers it with
 * World and activates the portal area, and _Execute later starts the warp through Map.PrepareWarp
 * when the local hero triggers the area.
 */
using System;

namespace PO.Event
{
	/********************************
	@Warp
	Parameter
	1: 워프할 충돌영역의 이름
	2: 워프 목적지의 영역이름 (Area_Portal)
	3: 워프 시간
	Usage: Warp, Area_Name_1, Area_Name_2, Warp_time
	********************************/
	public sealed class Action_Warp : Action
	{
		private string _areaName = string.Empty;
		private string _linkedAreaName = string.Empty;

		private WarpInfo _warpInfo;
		private float _warpTime;

		protected override void _SetupParameter()
		{
			Helper.ConvertToAreaName(_GetParameter(ParamIdx._1), ref _areaName);
			Helper.ConvertToAreaName(_GetParameter(ParamIdx._2), ref _linkedAreaName);
			Helper.ConvertTo(_GetParameter(ParamIdx._3), ref _warpTime);
		}

		public override void PostCreated()
		{
			// Runs when the chapter loads, so the area named by parameter 1 must already exist as
			// an Area_TriggerPortal at that point.
			var area = Singleton<AreaManager>.Instance.getArea<Area_TriggerPortal>(_areaName);

			_warpInfo = new WarpInfo();
			_warpInfo.AreaName = area.GetAreaName();
			_warpInfo.StartPosition = area.getPosition();
			_warpInfo.PortalID = area.PortalID;
			_warpInfo.LinkedAreaName = _linkedAreaName;
			_warpInfo.WarpTime = _warpTime;

			SingletonMB<World>.Instance.AddWarpInfo(_warpInfo);

			area.activate();
		}

		protected override void _Execute(Message message)
		{
			// Only area-trigger messages carry the unit checked below; any other message is logged
			// and ignored.
			if (!(message is Message_TriggerArea))
			{
				Logger.error("액션:{0} 타입은 EnterArea, ExitArea 조건안에서 호출되어야 한다.", Type);
				return;
			}

			var msg = message as Message_TriggerArea;
			if (!Ref.check(msg.TriggerUnit))
			{
				return;
			}

			if (!SingletonMB<World>.Instance.isMyHero(msg.TriggerUnit))
			{
				Logger.error("내 히어로도 아닌데 왜 포탈메세지를 보냈는가?");
				return;
			}

			// The same WarpInfo built in PostCreated is reused for every warp this action starts.
			PO.Logic.Map.PrepareWarp(_warpInfo);
		}
	}
}
