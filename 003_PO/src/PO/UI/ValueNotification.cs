/*
 * Provides a static publish/subscribe hub for value changes, keyed either by a Type member or by
 * an item id. Register adds a callback under its key, skipping one that is already present.
 * Unregister removes it, and Notification calls every callback for that key with the final value.
 * Callbacks run from a snapshot of the list, so registering or unregistering during a notification
 * takes effect from the next one. The dictionaries are static, so subscriptions persist across
 * screens until they are unregistered or Clear is called.
 */
using System;
using System.Collections.Generic;

namespace PO.UI
{
    public class ValueNotification
    {
        /// <summary>
        /// Members carry explicit numbers, and those numbers identify each key.
        /// </summary>
        public enum Type
        {
            None = 0,
            Dia = 513,
            Ruby = 514,
            Gold = 768,
            FriendPoint = 1281,
            FirstSkillPoint = 1794, // 첫 번째 스킬 포인트
            PassiveSkillPoint = 1793, // 액티브 스킬과 구분되는 패시브 스킬 포인트
            GuildCoin = 1282,
            AllianceCoin = 1283,
            InventorySize = 1538,        // client only
            WarehouseSize = 1539,        // client only
            FriendMember = 1537, // client only
            BloodWing = 1025,   // 혈맹 가입시 획득
            ChallengeTicket = 1029, // 도전의탑 도전권
            GoldTicket = 1026,  // 골드 던전 도전권
            ExpTicket = 1027,   // 경험치 던전 도전권
            GolemTicket = 1028, // 골렘 던전 도전권
            DeathMatchAITicket = 1032, // 데스매치 AI 상대 도전권
            DeathMatchPVPTicket = 1033, // 데스매치 결투 상대 도전권
            EliteTickets = 1030,    // 엘리트 던전 도전권
            Ether = 1284,           // 이더
            FieldBossCoin = 1285,    // 필드보스 코인
            Mileage = 3328, // 마일리지
            RaidTicket = 1031,  // 레이드 도전권
            EventTicket = 1036, // 미니게임 도전권
            OutLawPoint = 1286,

            // 인첸트
            EnchantLV = 1287,        // 인첸트 레벨
            BaseStat1 = 1288,        // 공격력 변화치
            BaseStat2 = 1289,        // 효과1의 종류 및 변화치
            BaseStat3 = 1290,        // 효과2의 종류 및 변화치
            BaseStat4 = 1291,        // 효과3의 종류 및 변화치
            RandomStat1 = 1292,
            RandomStat2 = 1293,
            RandomStat3 = 1294,
            RandomStat4 = 1295,
            RandomStat5 = 1296,

            DungeonEnterCount = 1297,    // 금일 던전 도전 가능횟수
            DungeonClearRank = 1298,    // 금일 던전 달성된 최대 랭크
            DungeonRemainTime = 1299,    // 아직 게임이 끝나지 않은 던전의 남은 시간

            ChallengeTowerClear = 1300,  // 도전의 탑 던전 클리어시 진행 변화
            UnionCommonCounter = 1301,
            Max = 1302,
        }

        /// <summary>
        /// Type keys are compared through ValueNotificationTypeComparer. Item ids use the default
        /// int comparison.
        /// </summary>
        private static Dictionary<Type, List<Action<int>>> _notiCurrncyDict = new Dictionary<Type, List<Action<int>>>(Comparer.ValueNotificationTypeComparer.Instance);
        private static Dictionary<int, List<Action<int>>> _notiItemDict = new Dictionary<int, List<Action<int>>>();

        #region Currency
        public static void Register(Type destType, Action<int> callbackAction)
        {
            List<Action<int>> actions;
            if (_notiCurrncyDict.TryGetValue(destType, out actions))
            {
                // Delegate equality compares method and target, so registering the same method of
                // the same object twice adds it only once.
                if (!actions.Contains(callbackAction))
                {
                    actions.Add(callbackAction);
                }
            }
            else
            {
                // The first registration for a key creates that key's list.
                _notiCurrncyDict.Add(destType, new List<Action<int>>());
                _notiCurrncyDict[destType].Add(callbackAction);
            }
        }

        public static void Register(int itemID, Action<int> callbackAction)
        {
            List<Action<int>> actions;
            if (_notiItemDict.TryGetValue(itemID, out actions))
            {
                if (!actions.Contains(callbackAction))
                {
                    actions.Add(callbackAction);
                }
            }
            else
            {
                _notiItemDict.Add(itemID, new List<Action<int>>());
                _notiItemDict[itemID].Add(callbackAction);
            }
        }

        public static void Unregister(Type destType, Action<int> callbackAction)
        {
            List<Action<int>> actions;
            if (_notiCurrncyDict.TryGetValue(destType, out actions))
            {
                // Removing a callback that was never registered does nothing. An emptied list
                // stays in the dictionary.
                actions.Remove(callbackAction);
            }
        }

        public static void Unregister(int itemID, Action<int> callbackAction)
        {
            List<Action<int>> actions;
            if (_notiItemDict.TryGetValue(itemID, out actions))
            {
                actions.Remove(callbackAction);
            }
        }

        public static void Notification(Type destType, int finalValue)
        {
            List<Action<int>> actions;
            if (_notiCurrncyDict.TryGetValue(destType, out actions))
            {
                // The snapshot keeps the loop stable if a callback changes the registrations.
                List<Action<int>> actionCopy = new List<Action<int>>(actions);
                for (int i = 0; i < actionCopy.Count; ++i)
                {
                    // An exception thrown by a callback propagates out of this call and skips the
                    // callbacks after it.
                    actionCopy[i](finalValue);
                }
            }
        }

        public static void Notification(int itemID, int finalValue)
        {
            List<Action<int>> actions;
            if (_notiItemDict.TryGetValue(itemID, out actions))
            {
                List<Action<int>> actionCopy = new List<Action<int>>(actions);
                for (int i = 0; i < actionCopy.Count; ++i)
                {
                    actionCopy[i](finalValue);
                }
            }
        }

        public static void Clear()
        {
            foreach (var item in _notiCurrncyDict)
            {
                // Each list is emptied before the dictionary is cleared. Snapshots already taken
                // by a running Notification are unaffected.
                item.Value.Clear();
            }
            _notiCurrncyDict.Clear();

            foreach (var item in _notiItemDict)
            {
                item.Value.Clear();
            }
            _notiItemDict.Clear();
        }
        #endregion
    }
}
