/*
 * Turns a trigger portal area into a dungeon entrance. PostCreated records a gate entry for the
 * area and the dungeon group with the World. It also subscribes _CheckPortalOpen to hero level-up,
 * main quest change and guild level messages, so the portal area is switched on or off as those
 * values change. When the hero walks into the area, _Execute checks entry again through
 * _GetEnterable; on failure it shows one message per fail reason, otherwise it opens the window
 * that matches the group's type and, for most types, stops auto play. Every entry check uses the
 * group's first dungeon ID to stand for the whole group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PO.UI;
using static PParam3.PParamData_One;

namespace PO.Event
{
    public sealed class Action_SelectDungeon : Action
    {
        private string _areaName = string.Empty;
        private DungeonType _dungeonType;
        private int _target_dungeon_representIndex = 0;
        /// <summary>
        /// Cached in PostCreated from the dungeon info that shares the group's scene name; it
        /// selects the event and guild-level special cases in _CheckPortalOpen and the event case
        /// in _Execute.
        /// </summary>
        private ContentsOpenType _contentsOpenType;

        /// <summary>
        /// Parameters in order are area name, dungeon type and dungeon group (represent) index.
        /// </summary>
        protected override void _SetupParameter()
        {
            Helper.ConvertToAreaName(_GetParameter(ParamIdx._1), ref _areaName);
            Helper.ConvertTo<DungeonType>(_GetParameter(ParamIdx._2), ref _dungeonType);
            Helper.ConvertTo<int>(_GetParameter(ParamIdx._3), ref _target_dungeon_representIndex);
        }

        public override void PostCreated()
        {
            var spawnArea = Singleton<AreaManager>.Instance.getArea<Area_TriggerPortal>(_areaName);
            var data_dungeonRepresent = PParam.Instance.GetData_DungeonRepresent(_target_dungeon_representIndex);

            _contentsOpenType = _GetContentsOpenType(data_dungeonRepresent);

            // The gate entry's DungeonIdList is built from the same represent data that the entry
            // checks use.
            var dungeonGate = new DungeonGateInfo()
            {
                AreaName = spawnArea.GetAreaName(),
                GatePosition = spawnArea.getPosition(),
                DungeonType = this._dungeonType,
                DungeonRepresentIndex = this._target_dungeon_representIndex,
                DungeonIdList = DungeonHelper.GetDungeonIDList(data_dungeonRepresent)
            };

            SingletonMB<World>.Instance.AddDungeonGateInfo(dungeonGate);

            // One handler serves all three messages, because each can change whether the first
            // dungeon is enterable; the handler ignores the message contents.
            Singleton<MessageCenter>.Instance.Add<Message_HeroLevelUp>(this._CheckPortalOpen);
            Singleton<MessageCenter>.Instance.Add<Message_MainQuestChanged>(this._CheckPortalOpen);
            Singleton<MessageCenter>.Instance.Add<Message_CheckGuildLevel>(this._CheckPortalOpen);
        }

        protected override void _Execute(Message message)
        {
            if (!(message is Message_TriggerArea))
            {
                Logger.error("액션:{0} 타입은 EnterArea, ExitArea 조건안에서 호출되어야 한다.", Type);
            }

            var triggerMessage = (Message_TriggerArea)message;
            // Stops quietly when the trigger unit reference no longer holds a unit.
            if (Ref.check(triggerMessage.TriggerUnit) == false)
                return;

            // Only the local player's hero may open dungeon windows; any other unit logs an error
            // and stops.
            if (!SingletonMB<World>.Instance.isMyHero(triggerMessage.TriggerUnit))
            {
                Logger.error("내 히어로도 아닌데 왜 포탈메세지를 보냈는가?");
                return;
            }

            // Outside the player's own alliance map, a system message by ID is shown instead of
            // any window.
            if (!Logic.Map.IsOurAllianceMap())
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(109596);
                return;
            }

            int heroLevel = triggerMessage.TriggerUnit.get().getLevel();

            Data_DungeonRepresent representData = PParam.Instance.GetData_DungeonRepresent(_target_dungeon_representIndex);
            var dungeonIDList = DungeonHelper.GetDungeonIDList(representData);
            // The requirements shown below are read from this first dungeon's info, the same
            // dungeon that _GetEnterable checks.
            var firstDungeonInfoID = dungeonIDList[0];

            // _GetEnterable fills this list, so each unmet requirement gets its own message; for
            // example, a hero who is both under level and missing the quest sees the level message
            // and then the quest message.
            var failReasonList = new List<DungeonManager.EnterableFailReason>();
            var enterableCheck = this._GetEnterable(heroLevel, failReasonList);

            if (!enterableCheck)
            {
                var data_firstDungeonInfo = PParam.Instance.GetData_DungeonInfo((int)firstDungeonInfoID);

                for (int i = 0; i < failReasonList.Count; ++i)
                {
                    if (failReasonList[i] == DungeonManager.EnterableFailReason.Level)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(204612, data_firstDungeonInfo.OpenHeroLevel);
                    }
                    else if (failReasonList[i] == DungeonManager.EnterableFailReason.Quest)
                    {
                        int questID = 0;
                        // The required quest depends on the account's alliance: Arkand uses
                        // OpenQuestID_Arkand, and every other alliance uses OpenQuestID_Belzebue.
                        if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
                        {
                            questID = data_firstDungeonInfo.OpenQuestID_Arkand;
                        }
                        else
                        {
                            questID = data_firstDungeonInfo.OpenQuestID_Belzebue;
                        }
                        Logic.Quest.ShowUncompletedQuestMessage(questID);
                    }
                    else if (failReasonList[i] == DungeonManager.EnterableFailReason.NotClearPreDungeon)
                    {
                        // PreClearDungeon is the dungeon that must be cleared first; its display
                        // name comes from the string table for the message.
                        var dungeonInfoData = PParam.Instance.GetData_DungeonInfo(data_firstDungeonInfo.PreClearDungeon);
                        string dungeonName = StringTable.GetString(dungeonInfoData.Name);
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(298538, dungeonName);
                    }
                }

                return;
            }

            // The window is chosen by the Type in the represent data, not by the _dungeonType
            // parameter; a type with no case opens nothing.
            switch ((DungeonType)representData.Type)
            {
                case DungeonType.Story:
                {
                    // An event-type story portal goes to the event dungeon window when any event
                    // dungeon is open, and otherwise shows the no-event text.
                    if (this._contentsOpenType == ContentsOpenType.COT_Event)
                    {
                        if (Logic.EventDungeon.IsExistsOpenEventDungeon())
                        {
                            var manager = Singleton<UI.Manager>.Instance;
                            manager.GoToWindow(WinID.EventDungeon, WinID.NONE);
                        }
                        else
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(_ID_TextTable.T_WINDOW_EVENT_NO_EVENT), "", true);
                        }
                    }
                    else
                    {
                        var story_firstDungeonInfoID = (int)firstDungeonInfoID;
                        // Looks up the story dungeon list entry that holds the first dungeon; its
                        // Index and the dungeon ID are passed to the Story window.
                        var data = PParam.GetStoryDungeonListByDungeonInfoID(story_firstDungeonInfoID);
                        Singleton<UI.Manager>.Instance.GoToWindow(WinID.Story, WinID.DungeonSelectAdventure, data.Index, story_firstDungeonInfoID);
                    }
                    // Auto play is stopped after either branch, even when only the no-event
                    // message was shown.
                    SingletonMB<World>.Instance.AutoPlayManager.StopAll();
                }
                break;
                case DungeonType.ChallengeTower:
                {
                    PO.Logic.ChallengeTower.OpenChallengeTowerWindow(representData);
                    SingletonMB<World>.Instance.AutoPlayManager.StopAll();
                }
                break;
                case DungeonType.GoldMine:
                {
                    var winGoldMine = SingletonMB<World>.Instance.getMainUI().GetWindow<WinGoldMine>(WinID.GoldMine);
                    //골드 던전 열릴때 이전창이 달라야한다.
                    winGoldMine.Open(WinID.DungeonSelectAdventure);
                    SingletonMB<World>.Instance.AutoPlayManager.StopAll();
                }
                break;
                case DungeonType.Daily:
                {
                    var winDaily = SingletonMB<World>.Instance.getMainUI().GetWindow<WinDaily>(WinID.Daily);
                    winDaily.Open(WinID.DungeonSelectAdventure);
                    SingletonMB<World>.Instance.AutoPlayManager.StopAll();
                }
                break;
                case DungeonType.OrdealCave:
                {
                    var winOrdealCave = SingletonMB<World>.Instance.getMainUI().GetWindow<WinOrdealCave>(WinID.OrdealCave);
                    winOrdealCave.Open(WinID.DungeonSelectAdventure);
                    SingletonMB<World>.Instance.AutoPlayManager.StopAll();
                }
                break;
                // The guild dungeon case is the only one that leaves auto play running.
                case DungeonType.GuildDungeon:
                {
                    var winGuildDungeon = SingletonMB<World>.Instance.getMainUI().GetWindow<WinGuildDungeon>(WinID.GuildDungeon);
                    winGuildDungeon.Open(WinID.DungeonSelectAdventure);
                }
                break;
            }
        }

        /// <summary>
        /// Sets the portal area's active state. It starts from the normal entry check at the main
        /// hero's level, then replaces that result for event and guild-level portals.
        /// </summary>
        private void _CheckPortalOpen(object sender, Message msg)
        {
            var area = Singleton<AreaManager>.Instance.getArea(_areaName);
            var checkEnterable = this._GetEnterable(SingletonMB<World>.Instance.getMainHero().get().getLevel());

            if (_contentsOpenType == ContentsOpenType.COT_Event)
            {
                // An event portal is open only while an event dungeon is open, whatever the hero's
                // level or quests.
                checkEnterable = Logic.EventDungeon.IsExistsOpenEventDungeon();
            }
            else if (_contentsOpenType == ContentsOpenType.COT_GuildLevel)
            {
                // 길드에 가입했을 경우에만.
                if (Singleton<Account>.Instance.GuildContainer.MyGuildData != null && Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildLevel >= 11)
                {
                    // A guild-level portal needs a guild of level 11 or higher; when that holds
                    // and the guild window is showing, activation is put off.
                    var winGuild = SingletonMB<World>.Instance.getMainUI().GetWindow<WinGuild>(WinID.Guild);
                    // While the guild window is open, activation is handed to a callback on that
                    // window and the method returns without changing the area, so the area keeps
                    // its current state until the callback runs.
                    if (winGuild.IsActive() == true)
                    {
                        // 길드 window가 열려 있을때는 포탈 활성화를 안시키고 길드창 닫기 또는 게임 나갔다 들어왔을때만 활성화.
                        winGuild.SetGuildDungeonOpenCallback(() =>
                        {
                            area.activate();
                        });
                        return;
                    }
                    else
                    {
                        checkEnterable = true;
                    }
                }
                else
                {
                    // With no guild, or a guild below the required level, the portal is switched
                    // off.
                    checkEnterable = false;
                }
            }

            if (checkEnterable)
                area.activate();
            else
                area.deactivate();
        }

        /// <summary>
        /// Finds the first dungeon info whose SceneName equals the group's SceneName and returns
        /// its ContentsOpenType; when nothing matches, the Value of the default result is null and
        /// COT_None is returned.
        /// </summary>
        private ContentsOpenType _GetContentsOpenType(Data_DungeonRepresent representData)
        {
            var contentsOpenType = ContentsOpenType.COT_None;
            var dungeonInfoData = PParam.Instance.GetAllData_DungeonInfo().Find(x => x.Value.SceneName.Equals(representData.SceneName)).Value;
            if (dungeonInfoData != null)
            {
                contentsOpenType = (ContentsOpenType)dungeonInfoData.ContentsOpenType;
            }

            return contentsOpenType;
        }

        /// <summary>
        /// Asks the account's DungeonManager whether the group's first dungeon can be entered at
        /// the given level. failReasonList is optional: _Execute passes a list to collect the
        /// reasons, while _CheckPortalOpen passes none.
        /// </summary>
        private bool _GetEnterable(int level, List<DungeonManager.EnterableFailReason> failReasonList = null)
        {
            var data_dungeonRepresent = PParam.Instance.GetData_DungeonRepresent(_target_dungeon_representIndex);
            var dungeonIDList = DungeonHelper.GetDungeonIDList(data_dungeonRepresent);
            var firstDungeonInfoID = dungeonIDList[0];

            var enterableCheck = Singleton<Account>.Instance.DungeonManager.EnterableDungeonPortalCheck(firstDungeonInfoID, level, failReasonList);
            return enterableCheck;
        }
    }
}
