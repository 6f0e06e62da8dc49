using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PO;
using PO.Network;
using PParam3;
using PParamDTO;
using Nettention.Proud;
using Shared;
using SharedWeb;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;
using FriendState = PO.FriendState;
using ItemData = Shared.ItemData;
using static Tests.GameSetup;

namespace Tests
{
    // The offline jobs (Main.PlayWithoutServer): the game's offline senders answer as a server would, through the
    // game's own receivers, on the stand-in engine's frame loop.
    public class OfflineJobTests
    {
        static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                EngineLoop.Step(1f / 30f);
        }

        // The boot object, as the start creates it (once: the engine keeps it), run for two frames.
        internal static void Boot()
        {
            if (UnityEngine.Object.FindObjectOfType<Main>() == null)
                new GameObject("Main").AddComponent<Main>();
            Frames(2);
        }

        // The game's start, offline: game data, the offline network, and the singletons GameState_Prepare._prepare
        // creates (and the loading screen and sound it creates after the download).
        static void StartOffline(params TableDTO[] tables)
        {
            Boot();

            LoadGameData(tables);

            // A world object an earlier test left half made would stop the world state's leave.
            SingletonMB<World>._destroySingleton();
            Main.PlayWithoutServer = true;
            Interface.setup();
            Singleton<Account>._destroySingleton();
            Singleton<Account>._createSingleton();
            Singleton<ZENMERO.ContentsVersionController>._createSingleton();
            Singleton<UnitManager>._createSingleton();
            Singleton<AreaManager>._createSingleton();
            Loading._createSingleton();
            Loading.Instance.Init();
            SoundManager._createSingleton();
            SoundManager.Instance.initialize();
        }

        const int Warrior = (int)PParamData_One._ID_Hero.H_Warrior, Mage = (int)PParamData_One._ID_Hero.H_Mage;

        // What the character-select state does on "enter": the chosen hero, the world state, and (once the state
        // before it has left) the account's containers.
        static void EnterWorld(HeroSimpleData2 hero)
        {
            Account account = Account.Instance;
            account.ConnectedHeroIdx = hero.HIDX;
            account.LastZonePParamID = hero.LastZonePParamID;
            Singleton<GameStateManager>.Instance.changeState(GameState.Type.World);
            Frames(1);
            account.prepareInitialServerDataFlags();
            account.prepareResettableServerDataFlags();
            account.prepareContainers(false);
            Frames(4);
        }

        // A message box as its prefab holds it (a child object for each of its widget fields), made known to the
        // message box manager as MessageBoxManager.Initial does from the prefab.
        static void Prototype(PO.UI.eMessageBox type, Type box, params string[] widgets)
        {
            var proto = new GameObject(box.Name);
            proto.SetActive(false);
            proto.AddComponent<UIPanel>();
            var component = (PO.UI.MessageBox)proto.AddComponent(box);
            component.objectWindow = new GameObject("PopupWindow");
            component.objectDesc = new GameObject("Desc");
            component.objectWindow.transform.parent = component.objectDesc.transform.parent = proto.transform;
            foreach (string widget in widgets)
            {
                var child = new GameObject(widget);
                child.transform.parent = proto.transform;
                SetField(component, widget, child.AddComponent(box.GetField(widget, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FieldType));
            }
            var prototypes = (System.Collections.IDictionary)typeof(PO.UI.MessageBoxManager).GetField("_prefabMsgBoxDict", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(PO.UI.MessageBoxManager.Instance);
            prototypes[type] = proto;
        }

        // The world state's part for jobs inside the world: the account's containers and the world and UI singletons.
        static void EnterWorldState()
        {
            Account.Instance.prepareInitialServerDataFlags();
            Account.Instance.prepareResettableServerDataFlags();
            Account.Instance.prepareContainers(false);
            LoadingCircle();
            SetField(PO.UI.Manager.Instance, "_backShieldObj", new GameObject("UIBackShield"));
            PO.UI.MessageBoxManager._createSingleton();
            SingletonMB<World>._createSingleton();
            SetField(World.Instance, "_goodItemRecommander", new PO.UI.GoodItemRecommander());
            var mainUI = new GameObject("WorldMainUI");
            mainUI.SetActive(false);
            World.Instance.setMainUI(mainUI.AddComponent<PO.UI.WorldMainUI>());
        }

        [Fact]
        public void HeroesAreCreatedDeletedAndTheEnteredOneLoads()
        {
            // The Arkand hero starts in zone 1478, which the game data has; the Belzabue hero's zone is not in it.
            StartOffline(Table("Hero", new[] { "ID" }, Warrior, Mage), Table("Map", new[] { "ID" }, 1478));
            Account account = Account.Instance;
            account.CurrentHeroList = new List<HeroSimpleData2>();
            IContentsSender contents = Interface.sender<IContentsSender>();

            var created = new List<ResHeroCreate>();
            contents.ReqCreateHero("player", 1, 0, Warrior, "First", AllianceType.Arkand, 100, new HeroShapeData(), created.Add);
            contents.ReqCreateHero("player", 1, 0, Mage, "Second", AllianceType.Belzabue, 100, new HeroShapeData(), created.Add);
            Frames(2);
            created.ForEach(res => account.CurrentHeroList.Add(res.HeroData.converter()));
            Assert.Equal(new[] { "First", "Second" }, account.CurrentHeroList.ConvertAll(h => h.HeroName));

            EnterWorld(account.CurrentHeroList[1]);
            Assert.Null(account.CurrentHeroData);

            ResDeleteHero deleted = null;
            contents.ReqDeleteHero("player", 1, 0, created[1].HeroData.HIDX, AllianceType.Belzabue, res => deleted = res);
            Frames(2);
            Assert.Equal(SharedWeb.Error_ContetntsServer.SUCCESS, deleted.ErrorResult);
            EnterWorld(Assert.Single(account.CurrentHeroList));

            Assert.Equal(("First", 1478), (account.CurrentHeroData.HeroName, account.CurrentHeroData.LastZonePParamID));
            Assert.Equal(PParamData_One._ID_Hero.H_Warrior, account.CurrentHeroID);
        }

        [Fact]
        public void FriendListSearchAndPushedRequestLandInTheirLists()
        {
            StartOffline();
            EnterWorldState();
            PO.Logic.Friend.prepare();
            FriendContainer friends = Account.Instance.FriendContainer;

            bool listed = false;
            Interface.sender<IGameSender>().ReqGetFriendInfo(() => listed = true);
            Frames(2);
            Assert.True(listed);
            Assert.Equal(10, friends.GetFriendInfoList(FriendState.Friend).Count);

            // A name may not start with a digit: no search is sent.
            PO.Logic.Friend.ReqSearch("1abc");
            Frames(3);
            Assert.Empty(friends.GetFriendInfoList(FriendState.Search));
            PO.Logic.Friend.ReqSearch("Seeker");
            Frames(3);
            Assert.Equal(10, Assert.Single(friends.GetFriendInfoList(FriendState.Search)).HeroIdx);

            // A request another player sends, pushed by the server to the game's receiver.
            new GameReceiver().Send_NewFriendInfo(HostID.HostID_Server, RmiContext.ReliableSend, new FriendData
            {
                HeroDisplayData = new HeroDisplayData { HIDX = 42, HeroName = "Asker" }, FriendState = Shared.FriendState.Requested,
            });
            Assert.Equal(new[] { "Asker" }, friends.GetFriendInfoList(FriendState.Request).ConvertAll(f => f.Name));
            Assert.Equal(10, friends.GetFriendInfoList(FriendState.Friend).Count);
        }

        [Fact]
        public void TheServersSkillGaugeReachesTheOwnHeroAndASingleDungeonResetsIt()
        {
            // The hero's rows as the game data holds them: its normal attack (attack type 1), its dodge skill (type 0) and a
            // secondary skill that needs 30 charges; a mage's infinity tower skill.
            const int Slash = 7001, Second = 7002, Tower = 7003;
            StartOffline(Table("Skill", new[] { "ID", "OwnerHero", "AttackType" },
                Slash, Warrior, 1, (int)PParamData_One._ID_Skill.SKILL_ImmuneDodge1, Warrior, 0, Second, Warrior, 0, Tower, Mage, 0),
                Table("SkillLearnData", new[] { "ID", "SkillID", "Type", "RequireChargeCount" }, 1, Second, (int)PParamData_One.SkillLearnType.SLT_Secondary, 30));
            EnterWorldState();
            // What World.Prepare creates before the map's game mode prepares: the message center, the learn data and the own
            // hero's skills.
            Singleton<MessageCenter>._createSingleton();
            PO.Skill.Property.clearAllInitData();
            PO.Skill.Property.initSkillEffectParams();
            PO.Skill.Property.initSkillParams();
            SkillLearnData.setup(0, true);
            var skills = PO.Skill.PropertyContainer.Create(PParamData_One._ID_Hero.H_Warrior, new List<Shared.SkillData> { new Shared.SkillData { PParamID = Second, Level = 1 } }, new List<int>());
            SetField(World.Instance, "_main_skill_property_container", skills);
            Assert.Equal(new[] { Slash }, skills.getNormalAttackList().ConvertAll(p => (int)p.ID));
            // A skill the hero does not hold leaves its quick slot as it was.
            skills.UpdateQuickSlot(PO.UI.QuickslotID._1, (PParamData_One._ID_Skill)7999);
            // The max charge counts the slotted secondary skill, not a slotted tower skill, which has no learn entry;
            // the tower skill leaves its slot with the tower, and a cleared secondary slot leaves the max.
            skills.UpdateQuickSlot(PO.UI.QuickslotID._10, (PParamData_One._ID_Skill)Second);
            skills.Set_InfinityTower_Skills(PParamData_One._ID_Hero.H_Mage, new List<PParamData_One._ID_Skill> { (PParamData_One._ID_Skill)Tower });
            skills.UpdateQuickSlot(PO.UI.QuickslotID._10, (PParamData_One._ID_Skill)Second);
            Assert.Equal(30, skills.GetMaxChargeCount());
            skills.ClearInfinitySkill();
            Assert.Null(skills.getProperty(PO.UI.QuickslotID._24));
            skills.ClearQuickSlot(PO.UI.QuickslotID._10);
            Assert.Equal(0, skills.GetMaxChargeCount());

            PO.Logic.Heroes.Receive_SecondSkillGaugeRatio(50f, true, 2);
            Assert.True(skills.UseableSecondarySkill());
            var dungeon = PO.GameMode.Factory.create(PO.GameMode.Type.Dungeon_Single);
            dungeon.prepare();
            Assert.False(skills.UseableSecondarySkill());
            PO.Logic.Heroes.Receive_SecondSkillGaugeRatio(50f, true, 2);
            dungeon.clear();
            Assert.False(skills.UseableSecondarySkill());
        }

        // The world's initial server data: each answer is stored before the request's callback reads it.
        [Fact]
        public void TitlesCostumesRidesAndCollaboEventsAreStoredBeforeTheirCallbacksRun()
        {
            const int Costume = 61, Horse = 71, Essence = 81;
            StartOffline(Table("TitleData", new[] { "ID" }, 1, 2), Table("EventCollabo", new[] { "Index" }, 5), Table("Costume", new[] { "ID" }, Costume),
                Table("RideInfo", new[] { "ID", "RideStar", "StartEssenceID1", "StartEssenceID2", "StartEssenceID3" }, Horse, 1, Essence, Essence, Essence),
                Table("RideEssence", new[] { "ID" }, Essence));
            EnterWorldState();
            IGameSender sender = Interface.sender<IGameSender>();
            List<bool> titles = null;
            List<int> events = null;
            sender.ReqGetHeroTitleList(() => titles = Account.Instance.TitleContainer.GetTitleList().ConvertAll(t => t.IsAcquired));
            sender.Req_CollaboEvents(() => events = Account.Instance.CollaboEventContainer.GetCollaboEventList().ConvertAll(e => e.EventIdx));
            Frames(2);
            Assert.Equal(new[] { true, true }, titles);
            Assert.Equal(new[] { 5 }, events);

            int costumes = -1;
            GameReceiver.ResGetCostumeListCallback = () => costumes = Account.Instance.CostumeContainer.GetHaveCostumeList().Count;
            new GameReceiver().ResGetCostumeList(HostID.HostID_Server, RmiContext.ReliableSend, new List<Shared.CostumeData> { new Shared.CostumeData { CostumeIdx = 1, PParamID = Costume } });
            Assert.Equal(1, costumes);

            PO.Logic.Ride.prepare();
            RideData ride = null;
            GameReceiver.ResGetRideListCallback = () => ride = Account.Instance.RideContainer.RideInfos[0].rideData;
            new GameReceiver().ResRideList(HostID.HostID_Server, RmiContext.ReliableSend, new List<RideData> { new RideData { PParamID = Horse, RideEssencePParamIDs = new List<int>() } });
            Assert.Equal(Horse, ride.PParamID);
        }

        // The bags: a box of items asks for room in the full inventory, not the jewel box; a talisman taken off
        // (the talisman window's move answer) leaves the equipped list for the stored one.
        [Fact]
        public void AnItemBoxNeedsInventoryRoomAndAnUnequippedTalismanMovesList()
        {
            StartOffline();
            EnterWorldState();
            Account account = Account.Instance;
            account.CurrencyContainer.SetCurrency(CurrencyType.InventorySize, 0);
            account.CurrencyContainer.SetCurrency(CurrencyType.JewelBoxSize, 5);
            bool full;
            string message;
            PO.Logic.Items.CheckBoxOpenData(new PParamData_One.Data_Item { BoxOpenCheck = (int)PParamData_One.MailItemBoxOpenCheckType.Item }, out full, out message);
            Assert.True(full);

            account.TalismanContainer.AddData(TalismanStorageType.Equip, new TalismanData { ItemIdx = 5, StorageType = TalismanStorageType.Equip });
            account.TalismanContainer.ChangeData(new TalismanData { ItemIdx = 5, StorageType = TalismanStorageType.Inven });
            Assert.Empty(account.TalismanContainer.GetEquipList());
            Assert.Equal(5, Assert.Single(account.TalismanContainer.GetInvenList()).ItemIdx);
        }

        // The screens the jobs open: a window with an open tween is shown, then grows back to its size; the guild
        // activity window shows each tab as the game data turns its content on or off.
        [Fact]
        public void AWindowThatOpensWithATweenShowsAndFinishesOpeningAndAGuildActivityTabFollowsItsContent()
        {
            Boot();
            // The engine's part: the UI root's back shield, and the window prefab, loaded active and put away hidden as
            // WindowManager prepares it.
            LoadingCircle();
            SetField(PO.UI.Manager.Instance, "_backShieldObj", new GameObject("UIBackShield"));
            var go = new GameObject("WinGuildRaidBoss");
            go.SetActive(false);
            go.AddComponent<UIPanel>();
            go.AddComponent<TweenScale>();
            var window = go.AddComponent<PO.UI.WinGuildRaidBoss>();
            SetField(window, "reuseGrid", new GameObject("Grid").AddComponent<PO.UI.UIReuseGrid>());
            go.SetActive(true);
            go.SetActive(false);

            try
            {
                window.Open();
                Frames(10);

                Assert.True(go.activeSelf);
                Assert.Equal(Vector3.one, go.transform.localScale);
            }
            finally
            {
                PO.UI.Manager.Instance?.OnShieldHelperDisappear(window);
                UnityEngine.Object.Destroy(go);
            }

            LoadGameData(Table("ContentHide", new[] { "ID", "ContentName", "ContentOnOff" },
                1, (int)PParamData_One.ContentName.CN_GuildDungeon, (int)ContentHideOption.ON, 2, (int)PParamData_One.ContentName.CN_GuildQuest, (int)ContentHideOption.OFF));
            Singleton<ContentsHideInfo>._destroySingleton();
            Singleton<ContentsHideInfo>._createSingleton();
            Singleton<ContentsHideInfo>.Instance.SetDicContentHideInfo();
            var guild = new GameObject("WinGuildActive");
            guild.SetActive(false);
            var activity = (PO.UI.WindowBase)guild.AddComponent(typeof(PO.UI.WindowBase).Assembly.GetType("PO.UI.WinGuildActive"));
            var tabs = new List<GameObject> { new GameObject("GuildWar"), new GameObject("Quest"), new GameObject("Tribute") };
            SetField(activity, "_listTabButton", tabs);
            activity.update(0f);
            Assert.Equal(new[] { true, false, true }, tabs.ConvertAll(tab => tab.activeSelf));
        }

        // The world's pop-ups: a buff's tooltip, where a wide title widens the description and the background fits the
        // description as it wraps then; an alert whose popup prefab did not load is dropped and its lane goes on; a
        // result screen's step callback added in time order runs when its step's clip event ends it.
        [Fact]
        public void PopupsFitTheirTextDropAnAlertWithoutItsPopupAndRunAResultStepCallback()
        {
            var tooltip = new GameObject("BuffTooltip").AddComponent<PO.UI.BuffTooltipUI>();
            var title = new GameObject("Title").AddComponent<UILabel>();
            title.overflowMethod = UILabel.Overflow.ResizeFreely;
            var desc = new GameObject("Desc").AddComponent<UILabel>();
            desc.overflowMethod = UILabel.Overflow.ResizeHeight;
            desc.width = 230;
            SetField(tooltip, "_title", title);
            SetField(tooltip, "_desc", desc);
            SetField(tooltip, "_time", new GameObject("Time").AddComponent<UILabel>());
            var back = new GameObject("Back").AddComponent<UISprite>();
            SetField(tooltip, "_back", back);

            tooltip.SetInfo(new string('T', 40), new string('d', 60), "10s");
            Assert.Equal(320, desc.width);
            Assert.Equal(desc.height + 80, back.height);

            var alarms = new GameObject("AlarmPopupManager").AddComponent<PO.UI.AlarmPopupManager>();
            alarms.AddEnemyAreaAlert(AllianceType.Belzabue);
            alarms.update(0.1f);
            // The lane is back to waiting: the next update reads no popup that was never shown.
            alarms.update(0.1f);

            var animation = new GameObject("Result").AddComponent<Animation>();
            animation.AddClip(new AnimationClip { length = 2f }, "Clear");
            var result = animation.gameObject.AddComponent<DungeonResult_AnimationController>();
            result.InitAniData(animation);
            bool stepEnded = false;
            result.AddAniStepEndCallback(action: () => stepEnded = true);
            result.CallbackAniStepEnd();
            Assert.True(stepEnded);
        }

        // The main controls, as their prefab holds them: a duel started beside an NPC shows the battle set, and its end
        // gives back the NPC's set; the field's top bar, destroyed with its field, no longer takes the escape key.
        [Fact]
        public void TheMainControlsGoBackToTheNpcSetAfterADuelAndALeftFieldsTopBarLetsGoOfTheEscapeKey()
        {
            var holder = new GameObject("WigMainController");
            holder.SetActive(false);
            var controls = holder.AddComponent<PO.UI.WigMainController>();
            var npcJob = new GameObject("WigNpcJobController").AddComponent<PO.UI.WigNpcJobController>();
            SetField(controls, "_wig_battleController", new GameObject("WigBattleController").AddComponent<PO.UI.WigBattleController>());
            SetField(controls, "_wig_npcJobController", npcJob);
            SetField(controls, "_wig_townControlPad", new GameObject("WigTownControlPad").AddComponent<PO.UI.WigTownControlPad>());
            SetField(controls, "_btnTalk", new GameObject("Talk"));
            SetField(controls, "_talkButton", new GameObject("Talk").AddComponent<PO.UI.ButtonHandler>());

            controls.EnterNpc();
            controls.EnterDuelMode();
            Assert.False(npcJob.IsEnabled());
            controls.ExitDuelMode();
            Assert.True(npcJob.IsEnabled());

            StartOffline();
            EnterWorldState();
            var escape = new EscapeListenerManager();
            typeof(World).GetProperty("EscapeManager").SetValue(World.Instance, escape);
            var bar = new GameObject("WigRightTopField");
            bar.SetActive(false);
            var topField = bar.AddComponent<PO.UI.WigRightTopField>();
            var badge = new GameObject("Badge").AddComponent<PO.UI.BadgeItem>();
            SetField(badge, "_newBadge", new GameObject("New"));
            SetField(topField, "_badgeMainMenu", badge);
            SetField(topField, "_buttonContentsView", new GameObject("ContentsView"));
            bar.SetActive(true);
            UnityEngine.Object.Destroy(bar);
            Frames(1);
            Assert.Empty((System.Collections.IList)typeof(EscapeListenerManager).GetField("_listnerGroupList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(escape));
        }

        [Fact]
        public void DayAchievementsAreRewardedAndPurchasesEnchantsAndWarehouseExpansionsArePaid()
        {
            const int Done = 701, Going = 702, OtherAlliance = 703, Oneday = (int)PParamData_One.AchievementCategory.AG_Oneday;
            const int Potion = 9001, Tab = 31, Goods = 41, Sword = 9002, Stone = (int)PParamData_One._ID_Item.EnchantStone_Wea_Grade2;
            StartOffline(
                Table("OneDayAchievement", new[] { "ID", "Group", "MinLv", "MaxLv" }, 1, 1, 1, 99),
                Table("Achievement", new[] { "ID", "Group", "Category", "ConditionAmount", "AllianceType" },
                    Done, 1, Oneday, 5, 0,
                    Going, 1, Oneday, 3, 0,
                    OtherAlliance, 1, Oneday, 5, (int)AllianceType.Belzabue),
                Table("Item", new[] { "ID", "MaxStack", "MiddleCategory", "Grade" },
                    Potion, 99, 0, 0, Sword, 1, (int)PParamData_One.ItemMiddleCategory.IC_Middle_Weapon, (int)PParamData_One.ItemGrade.Star_2, Stone, 99, 0, 0),
                Table("ItemEnchantInfo", new[] { "Enchant_Level", "CostType_S2", "CostValue_S2" }, 1, (int)PParamData_One.ItemMiddleCategory.IC_Middle_EnchantStone_Grade2, 3),
                Table("ShopTab", new[] { "ID", "TabType" }, Tab, 0),
                Table("ShopGoods", new[] { "ID", "GoodsImage" }, Goods, 0));
            EnterWorldState();
            Account account = Account.Instance;
            account.CurrentHeroData = new Shared.HeroData { Level = 10 };
            account.CurrentAlliance = AllianceType.Arkand;
            PO.Logic.Achievement.prepare();

            bool listed = false;
            PO.Logic.Achievement.Req_GetAchievementList_OneDay(() => listed = true);
            Frames(2);
            Assert.True(listed);
            Assert.Equal(new[] { (Done, AchievementState.Completed, 5), (Going, AchievementState.Proceeding, 0) },
                account.AchievementContainer.GetList().ConvertAll(a => (a.PParamID, a.State, a.ProgressCount)).OrderBy(a => a.PParamID));

            bool rewarded = false;
            PO.Logic.Achievement.Req_AchievementReward(Done, false, () => rewarded = true);
            Frames(2);
            Assert.True(rewarded);
            Assert.Equal(AchievementState.Received, account.AchievementContainer.GetAchievementInfo(Done).State);

            // Five potions for 300 gold, onto a stack of two.
            account.CurrencyContainer.SetCurrency(CurrencyType.Gold, 1000);
            account.ItemContainer.UpdateItems(new List<ItemData> { new ItemData { ItemIdx = 77, PParamID = Potion, ItemStack = 2, ItemState = ItemState.Inven } });
            Prototype(PO.UI.eMessageBox.ShopPurchaseComplete, typeof(PO.UI.MessageBoxShopPurchaseComplete), "_goodsIcon", "_goodsInfoLabel", "_goodsName");
            PO.Logic.Shop.prepare();
            PO.Logic.Shop.ReqPurchasShopGoods(new ShopGoods
            {
                Index = Goods, TabIndex = Tab,
                GoodsInfo = new CostSet { Type = (byte)PParamData_One.CostType.CT_Item, Param = Potion, Amount = 5 },
                PriceInfo = new CostSet { Type = (byte)PParamData_One.CostType.CT_Gold, Amount = 300 },
            }, 0);
            Frames(2);
            Assert.Equal(700, account.getCurrency(CurrencyType.Gold));
            Assert.Equal(7, account.ItemContainer.GetItemByPParam(Potion).ItemStack);

            // An enchant of the grade-2 sword takes CostValue_S2 stones of the twelve held.
            account.ItemContainer.UpdateItems(new List<ItemData> { new ItemData { ItemIdx = 78, PParamID = Sword, EnchantLevel = 1, ItemStack = 1, ItemState = ItemState.Inven },
                new ItemData { ItemIdx = 79, PParamID = Stone, ItemStack = 12, ItemState = ItemState.Inven } });
            Interface.sender<IGameSender>().ReqEnchnatItem(78, 1, (results, items, costs) => PO.Logic.Items.updateItems(items, false));
            Frames(2);
            Assert.Equal(9, account.ItemContainer.GetItemTotalCount(Stone));

            // A warehouse expansion grows the warehouse by five.
            int warehouse = account.getCurrency(CurrencyType.WarehouseSize);
            Prototype(PO.UI.eMessageBox.OK, typeof(PO.UI.MessageBox));
            SetField(PO.UI.Manager.Instance, "_curr_ui_base", World.Instance.getMainUI());
            SetField(World.Instance.getMainUI(), "_winManager", new GameObject("WindowManager").AddComponent<PO.UI.WindowManager>());
            PO.Logic.WareHouse.prepare();
            PO.Logic.WareHouse.RequestExtandItemStorage(ItemState.Warehouse, 1);
            Assert.Equal(warehouse + 5, account.getCurrency(CurrencyType.WarehouseSize));
        }
    }
}
