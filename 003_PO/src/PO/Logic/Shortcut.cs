/*
 * Routes a shortcut request to a shop tab or a dungeon window, based on a target type and a single
 * boxed parameter. IsLinkedTarget queries the same tables Execute reads, so a caller can test a
 * target before running it. Execute resolves items through the item-shortcut table and then the
 * shortcut table to a shop base and tab ID. It resolves currencies through their cost-type info to
 * a shop base and a one-based tab position, and dungeons by dungeon type to the story or daily
 * window. _shopLink turns the tab into a zero-based index, finds a shop group that lists the shop
 * base in one of its eight link slots, and opens the shop. When data is missing, the private steps
 * log an error and return without opening anything.
 */
namespace PO.Logic
{
    using PO.UI;
    using PParamDTO;
    using PParam3;

    public static class Shortcut
    {
        /// <summary>
        /// Each member expects one value in parms, of the type named in its comment; parms[0] is
        /// unboxed with a cast, so a boxed value of another type throws InvalidCastException.
        /// </summary>
        public enum TargetType
        {
            Item,           // ItemID
            Currency,       // CurrencyType
            Dungeon         // DungeonID
        }

        /// <summary>
        /// Returns true only when the target resolves: an item with a row in the item-shortcut
        /// table, a currency whose cost-type info has a non-zero ShopBase, or a dungeon present in
        /// the dungeon table. A parms count other than one gives false. For items only the
        /// item-shortcut row is checked, not the shortcut row that Execute reads next.
        /// </summary>
        public static bool IsLinkedTarget(TargetType type, params object[] parms)
        {
            switch (type)
            {
                case TargetType.Item:
                    if (parms.Length == 1 && PParam.FindData(PParam.Instance.GetAllData_ItemShortcutInfo(), x => x.TargetItemID == (int)parms[0]) != null)
                    {
                        return true;
                    }
                    break;
                case TargetType.Currency:
                    if (parms.Length == 1)
                    {
                        var costTypeInfo = CurrencyContainer.GetCostTypeInfo((CurrencyType)parms[0]);
                        // A ShopBase of zero means the currency has no shop to open; Execute tests
                        // the same condition before linking.
                        if (costTypeInfo != null && costTypeInfo.ShopBase != 0)
                        {
                            return true;
                        }
                    }
                    break;
                case TargetType.Dungeon:
                    if (parms.Length == 1 && PParam.Instance.GetData_DungeonInfo((int)parms[0]) != null)
                    {
                        return true;
                    }
                    break;
                default:
                    // Unhandled types are logged and fall through to false.
                    Logger.error("구현되지 않은 타입이 등록되어 있는지 검사요청을 했다. Type : {0}", type);
                    break;
            }

            return false;
        }

        /// <summary>
        /// Returns nothing; missing data ends each path quietly or with a logged error, so callers
        /// that need to know whether anything opened should ask IsLinkedTarget first.
        /// </summary>
        public static void Execute(TargetType type, params object[] parms)
        {
            switch (type)
            {
                case TargetType.Item:
                    if (parms.Length != 1)
                    {
                        Logger.error("숏컷 실행 오류 Item타입이어서 상점 연결을 하려는데 파라미터가 2개가 아니고 {0}개 이다.", parms.Length);
                        return;
                    }
                    // Item lookup chain: the ItemShortcutInfo row matched by TargetItemID, then
                    // the ShortcutInfo row by its ShortcutID. That row's Param_1 is the shop base
                    // and its Param_2 is a tab ID, which _shopLink searches for in the shop's tab
                    // list.
                    var itemShortcutData = PParam.FindData(PParam.Instance.GetAllData_ItemShortcutInfo(), x => x.TargetItemID == (int)parms[0]);
                    if (itemShortcutData != null)
                    {
                        var itemShortcut = PParam.Instance.GetData_ShortcutInfo(itemShortcutData.ShortcutID);
                        if (itemShortcut != null)
                        {
                            _shopLink(itemShortcut.Param_1, itemShortcut.Param_2, true);
                        }
                    }
                    break;
                case TargetType.Currency:
                    {
                        var costTypeInfo = CurrencyContainer.GetCostTypeInfo((CurrencyType)parms[0]);
                        if (costTypeInfo != null && costTypeInfo.ShopBase != 0)
                        {
                            // Passing false makes TabNum a one-based tab position rather than a
                            // tab ID to search for.
                            _shopLink(costTypeInfo.ShopBase, costTypeInfo.TabNum, false);
                        }
                    }
                    break;
                case TargetType.Dungeon:
                    if (parms.Length != 1)
                    {
                        Logger.error("숏컷 실행 오류 Dungeon타입이어서 던전오픈을 하려는데 파라미터가 1개가 아니고 {0}개 이다.", parms.Length);
                        return;
                    }
                    // No table check here; _dungeonLink looks the dungeon up and logs an error if
                    // it is absent.
                    _dungeonLink((int)parms[0]);
                    break;
                default:
                    Logger.error("구현되지 않는 타입의 숏컷이 실행됨. Type : {0}", type);
                    break;
            }
        }

        /// <summary>
        /// tabIndex is a tab ID when checkTabID is true, otherwise a one-based tab position.
        /// </summary>
        private static void _shopLink(int shopbaseID, int tabIndex, bool checkTabID = true)
        {
            var shopBase = PParam.Instance.GetData_ShopBase(shopbaseID);
            if (shopBase == null)
            {
                Logger.error("상점 숏컷연결을 하려는데 ShopBaseID : {0}는 샵 데이터에 없다.", (PParamData_One._ID_ShopBase)shopbaseID);
                return;
            }

            // With checkTabID false tabIndex is used directly as the one-based position. After
            // subtracting one, it becomes the zero-based tab index.
            int checkTabIdx = tabIndex;
            if (checkTabID)
            {
                checkTabIdx = 0;
                // Example: TabIDs "3,7,9" with tabIndex 7 matches at i = 1, so checkTabIdx becomes
                // 2 and the shop opens on zero-based tab 1. Matches are stored one-based so that 0
                // can mean no match.
                var tabIDs = shopBase.TabIDs.Split(',');
                for (int i = 0; i < tabIDs.Length; ++i)
                {
                    if (Utility.IntParse(tabIDs[i]) == tabIndex)
                    {
                        checkTabIdx = (i + 1);
                        break;
                    }
                }

                if (checkTabIdx == 0)
                {
                    Logger.error("상점 숏컷연결을 하려는데 ShopBaseID : {0}에는 해당 하는 데이터에는 tabIndex : {1}가 포함되어 있지 않다.",
                        (PParamData_One._ID_ShopBase)shopbaseID, tabIndex);
                    return;
                }
            }

            // A group matches when any of its eight link slots holds this shop base; its Index is
            // handed to the shop as the group.
            var shopGroup = PParam.FindData(PParam.Instance.GetAllData_ShopGroup(), x =>
                    x.Link_1 == shopbaseID || x.Link_2 == shopbaseID || x.Link_3 == shopbaseID || x.Link_4 == shopbaseID
                ||  x.Link_5 == shopbaseID || x.Link_6 == shopbaseID || x.Link_7 == shopbaseID || x.Link_8 == shopbaseID);

            if (shopGroup == null)
            {
                Logger.error("상점 숏컷연결을 하려는데 ShopBaseID : {0}에 해당하는 ShopGroup을 찾을 수 없다.", (PParamData_One._ID_ShopBase)shopbaseID);
                return;
            }

            // Subtracting one turns the one-based position into the zero-based tab index the shop
            // expects.
            PO.Logic.Shop.InitRelayShopAndOpenShop(shopbaseID, checkTabIdx - 1, shopGroup.Index, false);
        }

        private static void _dungeonLink(int dungeonID)
        {
            var dungeonInfo = PParam.Instance.GetData_DungeonInfo(dungeonID);
            if (dungeonInfo == null)
            {
                Logger.error("던전 숏컷의 에 등록된 파라미터에 해당하는 던전이 테이블에 없다. DungeonID : {0}", (PParamData_One._ID_DungeonInfo)dungeonID);
                return;
            }

            // Only Story and Daily dungeons are routed; every other type is logged and nothing
            // opens.
            switch ((PParamData_One.DungeonType)dungeonInfo.Type)
            {
                case PParamData_One.DungeonType.Story: // 스토리 모드
                    _storyDungeon(dungeonID);
                    break;
                case PParamData_One.DungeonType.Daily: // 일일 던전
                    _dailyDungeon(dungeonID);
                    break;
                default:
                    Logger.error("던전 숏컷에 미구현된 던전이다(홍길동에게 문의). - Type : {0}", (PParamData_One.DungeonType)dungeonInfo.Type);
                    break;
            }
        }

        private static void _storyDungeon(int dungeonID)
        {
            var mainUI = SingletonMB<World>.Instance.getMainUI();
            if (mainUI == null)
            {
                return;
            }

            // The window opens even when dungeonID is 0 or has no story list row; only the preset
            // jump to that dungeon is skipped.
            WinStory winStory = mainUI.GetWindow<WinStory>(WinID.Story);
            if (winStory != null)
            {
                if (dungeonID != 0)
                {
                    // A story dungeon needs its story list row's Index together with the dungeon
                    // ID to preset the window.
                    var openInfo = PParam.GetStoryDungeonListByDungeonInfoID(dungeonID);
                    if (openInfo != null)
                    {
                        winStory.InitGotoWidow(openInfo.Index, dungeonID);
                    }
                }

                winStory.Open(WinID.DungeonSelectAdventure);
            }
        }

        private static void _dailyDungeon(int dungeonID)
        {
            var mainUI = SingletonMB<World>.Instance.getMainUI();
            if (mainUI == null)
            {
                return;
            }

            var winDaily = mainUI.GetWindow<WinDaily>(WinID.Daily);
            if (winDaily != null)
            {
                if (dungeonID != 0)
                {
                    // The daily window is preset from the dungeon ID alone.
                    winDaily.InitGotoWidow(dungeonID);
                }

                winDaily.Open(WinID.DungeonSelectAdventure);
            }
        }
    }
}
