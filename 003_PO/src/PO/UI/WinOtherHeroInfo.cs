/*
 * Window that shows another hero's model, base info, battle power, stats and equipment. Awake
 * finds the child widgets by name. One SetOtherHero overload takes HeroSimpleData2 directly; the
 * other first copies RemoteData into a new HeroSimpleData2 for the model viewer and then fills the
 * same widgets. Each overload can register a slot touch callback that opens the detail view for
 * the equipped item whose PParamID matches the touched slot.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Shared;
using PParam3;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WinOtherHeroInfo : WindowBase
    {
        /// <summary>
        /// These four references are found by child name in Awake; only _labelBattlePower is
        /// assigned through serialization.
        /// </summary>
        private WigEquipItemArea wig_equipItemArea;
        private WigHeroDetailInfo wig_heroDetailInfo;
        private WigInvenHeroViewer wig_otherHeroViewer;

        private UILabel _labelTitle;
        [SerializeField]
        private UILabel _labelBattlePower;

        public WinOtherHeroInfo()
            : base(WinID.OtherHeroInfo)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            wig_equipItemArea = Utility.findChildComponent<WigEquipItemArea>(gameObject, "WigEquipItemArea");
            wig_heroDetailInfo = Utility.findChildComponent<WigHeroDetailInfo>(gameObject, "WigOtherHeroDetailInfo");
            wig_otherHeroViewer = Utility.findChildComponent<WigInvenHeroViewer>(gameObject, "WigOtherHeroViewer");

            _labelTitle = Utility.findChildComponent<UILabel>(gameObject, "LabelTitle");
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();
        }

        public void SetWindowTitle(string title)
        {
            // The given title is passed as an argument to the T_WIDGET_CHARACTER_INFO text.
            _labelTitle.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WIDGET_CHARACTER_INFO, title);
        }

        /// <summary>
        /// 창을 열기 전에 호출해주어야함.
        /// </summary>
        /// <param name="battlePower"></param>
        public void InitBattlePower(int battlePower)
        {
            // Formats with thousands grouping in the client culture, so 1234567 shows as 1,234,567
            // under comma grouping and 0 shows as 0.
            _labelBattlePower.text = battlePower.ToString("#,##0", Utility.GetCultureInfo());
        }

        public void SetOtherHero(HeroSimpleData2 simpleData, List<Item> equipedItemList, UnitStat herostat, string designation, string guildName, bool showHelmet)
        {
            wig_otherHeroViewer.Init(simpleData, showHelmet);

            string classname = Logic.Heroes.GetHeroClassName((_ID_Hero)simpleData.PParamID, simpleData.SecondClassID);

            // The shown level is Level plus BeyondLevel, so 80 and 5 give 85.
            wig_heroDetailInfo.SetHeroBaseInfo(simpleData.Level + simpleData.BeyondLevel, simpleData.HeroName, designation, guildName, classname);
            wig_heroDetailInfo.SetAlliance((AllianceType)simpleData.AllianceType);

            // When the shown hero is the account's current hero, battle power and stats come from
            // the live main hero instead of the passed data.
            if (simpleData.HIDX == Singleton<Account>.Instance.CurrentHeroData.HIDX)
            {
                var totalbattlepower = SingletonMB<World>.Instance.getMainHero().get().GetBattlePower();

                wig_heroDetailInfo.setBattlePower(totalbattlepower);
                wig_heroDetailInfo.SetStats(SingletonMB<World>.Instance.getMainHero().get().getStat());
            }
            else
            {
                wig_heroDetailInfo.setBattlePower(simpleData.BattlePower);
                wig_heroDetailInfo.SetStats(herostat);
            }

            // Slots are emptied and refilled only when no costume is equipped; otherwise they keep
            // whatever they held before this call.
            if (simpleData.EquippedCostumeList.Count <= 0)
            {
                wig_equipItemArea.EmptyAllSlot();
                for (int i = 0; i < equipedItemList.Count; ++i)
                {
                    wig_equipItemArea.EquipItem(equipedItemList[i]);
                }

                if (simpleData.EquippedWingData != null &&
                    simpleData.EquippedWingData.PParamID > 0 &&
                    simpleData.EquippedWingData.IsEquipped == true)
                {
                    PParam.Instance.GetData_WingInfo(simpleData.EquippedWingData.PParamID);
                }
            }

            if (wig_equipItemArea != null)
            {
                wig_equipItemArea.SetEquipSlotTouchCallback((touchSlot) =>
                {
                    // Find returns the first item with the slot's PParamID, so when two items
                    // share a PParamID the first one is shown. No match does nothing.
                    Item equipedItem = equipedItemList.Find((v) =>
                    {
                        return v.PParamID == touchSlot.GetItemID();
                    });

                    if (equipedItem == null)
                    {
                        return;
                    }

                    ItemHelper.ShowItemDetailView(equipedItem, equipedItemList,
                        WinID.NONE,
                        (int)_ID_TextTable.T_WINDOW_COMMENT_BTN_11008, null);
                });
            }
        }

        public void SetOtherHero(RemoteData remoteData, List<Item> equipedItemList, UnitStat herostat, string titleName)
        {
            // Only a value of 1 turns helmet or wing display on; any other value hides them.
            bool showHelmet = (remoteData.HeroVisibleData.ShowHelmet == 1);
            bool showWing = (remoteData.HeroVisibleData.ShowWing == 1);

            // The copy carries items, wing ID, costume IDs, battle power, shape, second class and
            // the second-class dress flag; other HeroSimpleData2 fields keep their defaults.
            HeroSimpleData2 tempSimpleData = new HeroSimpleData2();
            tempSimpleData.PParamID = remoteData.PParamID;
            tempSimpleData.HeroName = remoteData.HeroName;
            tempSimpleData.EquippedItemList = new List<ItemData>();
            for (int i = 0; i < remoteData.EquippedItems.Count; ++i)
            {
                ItemData idata = new ItemData();
                idata.PParamID = remoteData.EquippedItems[i].PParamID;
                idata.EnchantLevel = remoteData.EquippedItems[i].EnchantLevel;
                idata.BreakCount = remoteData.EquippedItems[i].BreakCount;
                idata.RemainTime = remoteData.EquippedItems[i].RemainTime;
                idata.BelongingType = remoteData.EquippedItems[i].BelongingType;
                idata.itemOptionDataList = remoteData.EquippedItems[i].Options;
                idata.UniqueOptionDataList = remoteData.EquippedItems[i].UniqueOptionDataList;
                idata.OptionSkillDataList = remoteData.EquippedItems[i].OptionSkillDataList;
                idata.SubGrade = remoteData.EquippedItems[i].SubGrade;
                idata.AcquireType = remoteData.EquippedItems[i].AcquireType;
                idata.ExtraLevel = remoteData.EquippedItems[i].ExtraLevel;

                tempSimpleData.EquippedItemList.Add(idata);
            }

            // EquippedWingData is always created, so its PParamID stays at its default when the
            // remote data has no wing.
            tempSimpleData.EquippedWingData = new Shared.WingData();
            if (remoteData.EquippedWing != null)
                tempSimpleData.EquippedWingData.PParamID = remoteData.EquippedWing.First;

            // Only each costume's PParamID, taken from First, is copied into its CostumeData.
            tempSimpleData.EquippedCostumeList = new List<CostumeData>();
            for (int i = 0; i < remoteData.EquippedCostumes.Count; ++i)
            {
                CostumeData cData = new CostumeData();
                cData.PParamID = remoteData.EquippedCostumes[i].First;
                tempSimpleData.EquippedCostumeList.Add(cData);
            }

            tempSimpleData.BattlePower = remoteData.BattlePower;
            tempSimpleData.HeroShapeData = remoteData.HeroShapeData;
            tempSimpleData.SecondClassID = remoteData.SecondClassID;

            tempSimpleData.HeroVisibleData = new HeroVisibleData();
            tempSimpleData.HeroVisibleData.ShowSecondClassDress =
                remoteData.HeroVisibleData.ShowSecondClassDress;

            wig_otherHeroViewer.Init(tempSimpleData, showHelmet);

            string classname = Logic.Heroes.GetHeroClassName((_ID_Hero)remoteData.PParamID, remoteData.SecondClassID);

            // Unlike the other overload, the level here is HeroLevel alone. Battle power and stats
            // always come from the remote data and herostat.
            wig_heroDetailInfo.SetHeroBaseInfo(remoteData.HeroLevel, remoteData.HeroName, titleName, remoteData.GuildName, classname);
            wig_heroDetailInfo.SetAlliance((AllianceType)remoteData.AllianceType);

            wig_heroDetailInfo.setBattlePower(remoteData.BattlePower);
            wig_heroDetailInfo.SetStats(herostat);

            // Slots are always emptied here. Items and the touch callback are added only when the
            // list is non-empty.
            wig_equipItemArea.EmptyAllSlot();
            if (equipedItemList.Count > 0)
            {
                for (int i = 0; i < equipedItemList.Count; ++i)
                {
                    wig_equipItemArea.EquipItem(equipedItemList[i]);
                }

                if (wig_equipItemArea != null)
                {
                    wig_equipItemArea.SetEquipSlotTouchCallback((touchSlot) =>
                    {
                        Item equipedItem = equipedItemList.Find((v) =>
                        {
                            return v.PParamID == touchSlot.GetItemID();
                        });

                        if (equipedItem == null)
                        {
                            return;
                        }

                        // This overload marks the item's period info ForTooltip before opening the
                        // detail view.
                        ItemPeriodInfo periodInfo = equipedItem.GetPeridoInfo();
                        if (periodInfo != null)
                        {
                            periodInfo.ForTooltip = true;
                        }
                        ItemHelper.ShowItemDetailView(equipedItem, equipedItemList,
                            WinID.NONE,
                            (int)_ID_TextTable.T_WINDOW_COMMENT_BTN_11008, null);
                    });
                }
            }

            //날개 설치
            if (showWing && remoteData.EquippedWing != null && remoteData.EquippedWing.First > 0)
            {
                PParam.Instance.GetData_WingInfo(remoteData.EquippedWing.First);

                // The wing object is attached to the hero returned by the viewer after its Init
                // above, using both the equipped and the display wing IDs. This branch runs only
                // when wing display is on and the wing ID is above 0.
                var hero = wig_otherHeroViewer.GetHero();

                Logic.Wing.EquipWingObject(hero, (_ID_WingInfo)remoteData.EquippedWing.First,
                    (_ID_WingInfo)remoteData.EquippedDisplayWing.First, "RTT_Hero", null);
            }
        }


		protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
		{
			// The back shield sits at the same depth as this window's panel and is not drawn with
			// zero alpha.
			UIPanel panel = this.GetComponent<UIPanel>();
			return new UIBackShield.DisplayInfo()
			{
				Depth = panel.depth,
				AlphaZero = false
			};
		}
    }
}
