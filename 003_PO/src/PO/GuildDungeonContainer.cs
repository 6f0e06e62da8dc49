using PParam3;
using Shared;

namespace PO
{
    /// <summary>
    /// Holds the guild dungeon state as last set from outside; the values are stored as given and
    /// never counted down here.
    /// </summary>
    public class GuildDungeonContainer
    {
        public const int GUILD_DUNGEON_REWARD_MAX = 2;                  // 길드 던전 보상 최대 수령 횟수
        public const int GUILD_DUNGEON_ENTERABLE_LEVEL = 11;            // 길드 던전 입장 가능 레벨
	   

        private int _openedGuildDungeonID;
        public int OpenedGuildDungeonID { get { return _openedGuildDungeonID; } }

        private int _remainTime; // 길드 던전 종료 남은 시간
        public int RemainTime { get { return _remainTime; } } // 길드 던전에 남은 시간

        private int _guildTributePoint; // 길드 투자 포인트
        public int GuildTributePoint { get { return _guildTributePoint; } }

        private int _rewardCount; // 길드 던전 보상 횟수
        public int RewardCount { get { return _rewardCount; } }

        private int _enterCount; // 길드 던전 입장 횟수
        public int EnterCount { get { return _enterCount; } }

        private bool _isOpen; // 길드 던전 개방 여부
        public bool IsOpen { get { return _isOpen; } }

        public GuildDungeonContainer()
        {
        }
        
        /// <summary>
        /// 길드 던전 정보 저장
        /// </summary>
        /// <param name="dungeonID">개방된 길드 던전 ID (던전1~15:10101~10115)</param>
        /// <param name="remainTime">남은 개방 시간</param>
        /// <param name="tributePoint">기여도 포인트</param>
        /// <param name="rewardCount">보상 횟수</param>
        /// <param name="enterCount">입장 횟수</param>
        public void SetGuildDungeonInfo(int dungeonID, int remainTime, int tributePoint, int rewardCount, int enterCount)
        {
            // All five values are replaced together; the open flag is set separately through
            // SetGuildDungeonState.
            _openedGuildDungeonID = dungeonID;
            _remainTime = remainTime;
            _guildTributePoint = tributePoint;
            _rewardCount = rewardCount;
            _enterCount = enterCount;
        }

        /// <summary>
        /// 길드 던전 개방 여부 설정
        /// </summary>
        /// <param name="openState">개방=true, 미개방=false</param>
        public void SetGuildDungeonState(bool openState)
        {
            _isOpen = openState;
        }


        /// <summary>
        /// 현재 개방된 길드 던전ID와 id가 같은지 확인
        /// </summary>
        /// <param name="dungeonID">확인하고자 하는 던전 id</param>
        /// <returns>같으면 true, 다르면 false</returns>
        public bool IsOpenedGuildDungeon(int dungeonID)
        {
            bool result = false;
            if(_openedGuildDungeonID == dungeonID)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 현재 개방된 길드 던전이 있는지 확인
        /// </summary>
        /// <returns>열려 있으면 true, 닫혀 있으면 false</returns>
        public bool AreThereAnyGuildDungeonOpen()
        {
            // An ID of 0 means no dungeon is open; this check does not read IsOpen.
            if (_openedGuildDungeonID != 0)
            {
                return true;
            }
            return false;
        }
    }

   
}
