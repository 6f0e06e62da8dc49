/*
 * Shows a system message when the player's guild is not yet ready for a guild raid stage. Setup
 * reads a required stage step and a required guild level, and the two getters expose both values.
 */
namespace PO.Event
{
    public sealed class Action_GuildRaidDoorNoty : Action
    {
        //진입 단계 수
        private int _stageStep;

        //진입 길드 레밸
        private int _guildLevel;
        
        protected override void _SetupParameter()
        {
            // 진입 단계 수
            Helper.ConvertTo<int>(_GetParameter(ParamIdx._1), ref _stageStep);

            // 진압 길드 레밸
            Helper.ConvertTo<int>(_GetParameter(ParamIdx._2), ref _guildLevel);
        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            GuildTerritoryContainer container = Account.Instance.GuildTerritoryContainer;
            // The level check comes first. A guild below the required level gets only the level
            // message, which carries the required level, and the stage check is skipped.
            if (container.GuildRaidInfo.GuildLevel < _guildLevel)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)Msg_Id.guild_territory_14, _guildLevel);
                return;
            }
            else if (container.GuildRaidInfo.CurrentStage < _stageStep)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)Msg_Id.guild_territory_13);
            }
        }

        public int GetStageStep()
        {
            return _stageStep;
        }

        public int GetGuildLevel()
        {
            return _guildLevel;
        }
    }
}
