/*
 * Static helpers for item data: localized labels for collections, grades and categories,
 * equip-model loading onto heroes, stat changes from equipment and armor sets, enchant,
 * limit-break, promotion and unique-craft eligibility checks, battle-power estimates, and item
 * detail popups. Most methods look rows up in the PParam tables by item ID and compare them with
 * items and currency held in the account's containers. The equip overloads each issue one load
 * listener per call, register callbacks on it, and hand every element to a shared private routine
 * that picks the weapon or body-part path. The set-item lookups read two static dictionaries
 * filled once by BuildSetItemDictionary, which must run before GetSetItemList or GetSetId.
 */
using System;
using System.Collections.Generic;
using Shared;
using PO.UI;
using static PParam3.PParamData_One;
using PParamData_One = PParam3.PParamData_One;
using UnityEngine;

namespace PO
{
    public class ItemHelper
    {
        /// <summary>
        /// Local grade enum whose single member reuses the numeric value of the table's Unique item
        /// grade, so code comparing against Grade.Set matches items stored with that grade.
        /// </summary>
        public enum Grade
        {
            Set = PParamData_One.ItemGrade.Unique,
        }

        /// <summary>
        /// Filled by BuildSetItemDictionary: maps a bound hero to the keys of every set-info row
        /// bound to that hero, in table enumeration order. Null until the build runs, so
        /// GetSetItemList fails if called first.
        /// </summary>
        private static Dictionary<_ID_Hero, List<int>> setItemDictForHero;
        /// <summary>
        /// Filled by BuildSetItemDictionary: per hero, maps each boots, chest, glove and head item
        /// ID to the key of the set row that lists it. GetSetId reads it and falls back to zero
        /// when either level of the lookup misses.
        /// </summary>
        private static Dictionary<_ID_Hero, Dictionary<_ID_Item, int>> setItemDictForItem;

        /// <summary>
        /// Casts the raw integer to CollectionType and returns the matching localized title; values
        /// outside the four handled types fall through to the literal "None", which is not
        /// localized.
        /// </summary>
        public static string GetStringCollectionTitle(int collection_type_value)
        {
            switch ((CollectionType)collection_type_value)
            {
                case CollectionType.CollectionType_Equip:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_TITLE_EQUIP);

                case CollectionType.CollectionType_Material:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_TITLE_MATERIAL);

                case CollectionType.CollectionType_Adventure:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_TITLE_ADVENTURE);

                case CollectionType.CollectionType_ShortTerm:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_TITLE_SHORTTERM);
            }
            return "None";
        }

        /// <summary>
        /// Same pattern as the collection title: the integer is cast to SubCategoryType and looked
        /// up in the string table, with the literal "None" returned for any subcategory not listed
        /// in the switch.
        /// </summary>
        public static string GetStringCollectionCategory(int subcategory_value)
        {
            switch ((SubCategoryType)subcategory_value)
            {
                case SubCategoryType.SubCategoryType_Wea:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_WEA);

                case SubCategoryType.SubCategoryType_Arm:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_ARM);

                case SubCategoryType.SubCategoryType_Acc:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_ACC);

                case SubCategoryType.SubCategoryType_Field_Essence:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_FIELD_ESSENCE);

                case SubCategoryType.SubCategoryType_Boss_Essence:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_BOSS_ESSENCE);

                case SubCategoryType.SubCategoryType_Enchant_Stone:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_ENCHANT_STONE);

                case SubCategoryType.SubCategoryType_Limit_Grade_Stone:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_LIMIT_GRADE_STONE);

                case SubCategoryType.SubCategoryType_Limitbreaker:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_LIMITBREAKER);

                case SubCategoryType.SubCategoryType_Ride_Element:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_RIDE_ELEMENT);

                case SubCategoryType.SubCategoryType_Fairy_Element:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_FAIRY_ELEMENT);

                case SubCategoryType.SubCategoryType_Costume_Element:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_COSTUME_ELEMENT);

                case SubCategoryType.SubCategoryType_Jewel:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_JEWEL);

                case SubCategoryType.SubCategoryType_DragonBlood:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_DRAGONBLOOD);

                case SubCategoryType.SubCategoryType_SpellPatternStone:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_SPELLPATTERNSTONE);

                case SubCategoryType.SubCategoryType_Skill_Enchant_Scroll_1:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_SKILL_ENCHANT_SCROLL_1);

                case SubCategoryType.SubCategoryType_Succession_Stone:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_SUCCESSION_STONE);

                case SubCategoryType.SubCategoryType_Consume:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_CONSUME);

                case SubCategoryType.SubCategoryType_Potion:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_POTION);

                case SubCategoryType.SubCategoryType_PowerStone:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_POWERSTONE);

                case SubCategoryType.SubCategoryType_Scroll:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_SCROLL);

                case SubCategoryType.SubCategoryType_BuffScroll:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_BUFFSCROLL);

                case SubCategoryType.SubCategoryType_EnchantScroll:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_ENCHANTSCROLL);

                case SubCategoryType.SubCategoryType_PunitiveTicket:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_PUNTIVETICKET);

                case SubCategoryType.SubCategoryType_RidePiece:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_RIDEPIECE);

                case SubCategoryType.SubCategoryType_FairyPiece:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_FAIRYPIECE);

                case SubCategoryType.SubCategoryType_CostumePiece:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_COSTUMEPIECE);

                case SubCategoryType.SubCategoryType_jewellery:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_JEWELLERY);

                case SubCategoryType.SubCategoryType_BloodStone:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_BLOODSTONE);
                case SubCategoryType.SubCategoryType_Essence:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_ESSENCE);
                case SubCategoryType.SubCategoryType_ETC:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_ETC);
                case SubCategoryType.SubCategoryType_Talisman:
                    return StringTable.GetString(_ID_TextTable.T_COLLECTION_SUBCATEGORY_TALISMAN);
            }
            return "None";
        }

        /// <summary>
        /// True when at least one collection row names the item in any of its three demand slots;
        /// the null comparison treats a missing match from FindData as "not a collection item".
        /// Each call scans the collection table.
        /// </summary>
        public static bool IsCollectionItem(int pparam_id)
        {
            return PParam.FindData<int, Data_CollectionInfo>
            (
                PParam.Instance.GetAllData_CollectionInfo(),
                t => t.Demand_ItemID.Equals(pparam_id) || t.Demand_ItemID_02.Equals(pparam_id) || t.Demand_ItemID_03.Equals(pparam_id)
            ) != null;
        }

        /// <summary>
        /// Returns collection rows that demand the item in any of the three slots and whose
        /// GroupType is 1 or 2; rows of other group types are excluded even when they demand the
        /// item.
        /// </summary>
        public static List<Data_CollectionInfo> GetCollectionSingleOrSubIndexList(int pparam_id)
        {
            return PParam.FindDataList<int, Data_CollectionInfo>
            (
                PParam.Instance.GetAllData_CollectionInfo(),
                t => (t.Demand_ItemID.Equals(pparam_id) || t.Demand_ItemID_02.Equals(pparam_id) || t.Demand_ItemID_03.Equals(pparam_id)) && (t.GroupType == 2 || t.GroupType == 1)
            );
        }

        /// <summary>
        /// Gives the Index of the first row, in FindDataList order, whose GroupIndex matches. The
        /// group must have at least one row, because the first list element is read directly with
        /// no emptiness check.
        /// </summary>
        public static int GetCollectionGroupFirstIndex(int groupIndex)
        {
            return PParam.FindDataList<int, Data_CollectionInfo>
            (
                PParam.Instance.GetAllData_CollectionInfo(),
                t => t.GroupIndex == groupIndex
            )[0].Index;
        }

        /// <summary>
        /// Reads Name straight off the table row, so the ID must exist in the item table; no
        /// fallback string is produced for a missing row.
        /// </summary>
        public static string GetItemNameByPParamID(int pparam_id)
        {
            return PParam.Instance.GetData_Item(pparam_id).Name;
        }

        /// <summary>
        /// Equips ready-made element infos on a hero. An empty list returns before a listener is
        /// issued, so callbackEquipDone is neither registered nor invoked. Both callbacks are
        /// attached before any element is loaded, so they are in place by the time loads start; the
        /// portrait capture is added only when the world exists and the hero is the local player's.
        /// Hero validity is left to the shared equip routine.
        /// </summary>
        public static void equipItems(
            HeroRef hero,
            List<EquipElementInfo> item_element_list,
            bool async,
            Action callbackEquipDone = null)
        {
            if (item_element_list.Count == 0)
                return;

            var listner = EquipElementLoadListner.IssueListner(hero);
            listner.AddCallback(callbackEquipDone);
            if (World.Instance != null && World.Instance.isMyHero(hero))
                listner.AddCallback(_CaptureHeroPortrait);

            for (int i = 0; i < item_element_list.Count; ++i)
                _EquipEquipmentItem(hero, item_element_list[i], async, listner);
        }

        /// <summary>
        /// Equips a hero from server item records. Unlike the element-info overload it checks the
        /// hero first; a null or empty list also returns before a listener exists, so the callback
        /// is not called in that case.
        /// </summary>
        public static void equipItems(
            HeroRef hero,
            List<Shared.ItemData> item_list,
            bool async,
            Action callbackEquipDone = null)
        {
            if (hero.check() == false)
                return;

            if (item_list == null || item_list.Count == 0)
                return;

            var listner = EquipElementLoadListner.IssueListner(hero);
            listner.AddCallback(callbackEquipDone);
            if (World.Instance != null && World.Instance.isMyHero(hero))
                listner.AddCallback(_CaptureHeroPortrait);

            // Items are filtered one by one: nulls and items missing from the table are logged and
            // skipped, unequipped items are silently skipped, and accessories and flying marbles
            // are skipped because they have no displayed model here. The rest become element infos
            // carrying the record's BreakCount and the hero's helmet-view flag.
            for (int i = 0; i < item_list.Count; ++i)
            {
                var itemData = item_list[i];
                if (itemData == null)
                {
                    Logger.error("equipItems skipped null item. index:{0}", i);
                    continue;
                }

                if (!itemData.IsEquipped)
                    continue;

                //-- 아이템 데이터 조회
                var pparamData = PParam.Instance.GetData_Item(itemData.PParamID);
                if (pparamData == null)
                {
                    Logger.error("equipItems skipped missing itemData. ItemIdx:{0}, PParamID:{1}, HeroPParamID:{2}", itemData.ItemIdx, itemData.PParamID, hero.get().PParamID);
                    continue;
                }

                //-- 악세서리는 무시한다.
                if (pparamData.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_Accessory)
                    continue;

                // Flying marbles are filtered only in this server-record overload; the Data_Item
                // overload below lets them through to the shared routine.
                if (pparamData.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_FlyingMarble)
                    continue;

                //-- 아이템 장착
                var elementInfo = new EquipElementInfo(pparamData);
                // BreakCount comes from the server record rather than the table row, so the
                // per-instance limit-break state reaches the element info and from there the
                // weapon enchant effect.
                elementInfo.BreakCount = itemData.BreakCount;
                // The helmet-view flag is looked up by the hero's UnitIdx for every item; the
                // shared routine uses it only for head items to decide whether the helmet model is
                // swapped in.
                elementInfo.ViewHeadItem = Logic.Items.IsHelmetViewing(hero.get().UnitIdx);
                _EquipEquipmentItem(hero, elementInfo, async, listner);
            }
        }

        /// <summary>
        /// Equips from table rows directly, for previews where no owned item instance exists. No
        /// BreakCount is copied, accessories are skipped, and null rows are skipped without
        /// logging.
        /// </summary>
        public static void equipItems(
            HeroRef hero,
            List<Data_Item> item_list,
            bool async,
            Action callbackEquipDone = null)
        {
            if (hero.check() == false)
                return;

            if (item_list == null || item_list.Count == 0)
                return;

            var listner = EquipElementLoadListner.IssueListner(hero);
            listner.AddCallback(callbackEquipDone);
            if (World.Instance != null && World.Instance.isMyHero(hero))
                listner.AddCallback(_CaptureHeroPortrait);

            for (int i = 0; i < item_list.Count; ++i)
            {
                var itemData = item_list[i];
                if (itemData == null)
                        continue;

                //-- 악세서리는 무시한다.
                if (itemData.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_Accessory)
                    continue;

                //-- 아이템 장착
                var elementInfo = new EquipElementInfo(itemData);                
                elementInfo.ViewHeadItem = Logic.Items.IsHelmetViewing(hero.get().UnitIdx);
                _EquipEquipmentItem(hero, elementInfo, async, listner);
            }
        }
        
        /// <summary>
        /// Equips a single item by table ID. The hero and the table row are checked before a
        /// listener is issued, so on either failure the callback is never registered or called;
        /// async defaults to false here.
        /// </summary>
        public static void equipItem(
            HeroRef hero,
            _ID_Item itemid,
            bool async = false,
            Action callbackEquipDone = null)
        {
            if (hero.check() == false)
                return;

            var itemData = PParam.Instance.GetData_Item((int)itemid);
            if (itemData == null)
                return;

            var listner = EquipElementLoadListner.IssueListner(hero);
            listner.AddCallback(callbackEquipDone);
            if (World.Instance != null && World.Instance.isMyHero(hero))
                listner.AddCallback(_CaptureHeroPortrait);

            var elementInfo = new EquipElementInfo(itemData);
            elementInfo.ViewHeadItem = Logic.Items.IsHelmetViewing(hero.get().UnitIdx);
            _EquipEquipmentItem(hero, elementInfo, async, listner);
        }

        /// <summary>
        /// Single-item version of the server-record overload. Unlike the ID overload, the listener
        /// and callbacks are set up before the table lookup, so a missing table row is logged after
        /// the callbacks were already registered on the issued listener.
        /// </summary>
        public static void equipItem(
            HeroRef hero,
            Shared.ItemData item_data,
            bool async,
            Action callbackEquipDone = null)
        {
            if (hero.check() == false || item_data == null)
                return;
            
            var listner = EquipElementLoadListner.IssueListner(hero);
            listner.AddCallback(callbackEquipDone);
            if (World.Instance != null && World.Instance.isMyHero(hero))
                listner.AddCallback(_CaptureHeroPortrait);

            var itemData = PParam.Instance.GetData_Item(item_data.PParamID);
            if (itemData == null)
            {
                Logger.error("equipItem skipped missing itemData. ItemIdx:{0}, PParamID:{1}, HeroPParamID:{2}", item_data.ItemIdx, item_data.PParamID, hero.get().PParamID);
                return;
            }

            var elementInfo = new EquipElementInfo(itemData);
            // Carries the instance's limit-break count into the element info, as the list overload
            // does.
            elementInfo.BreakCount = item_data.BreakCount;
            elementInfo.ViewHeadItem = Logic.Items.IsHelmetViewing(hero.get().UnitIdx);
            _EquipEquipmentItem(hero, elementInfo, async, listner);
        }

        /// <summary>
        /// Thin wrapper for callers that already built an element info: it issues the listener and
        /// registers callbacks but performs no null or hero check itself, leaving both to the
        /// shared routine.
        /// </summary>
        public static void equipItem(HeroRef hero, EquipElementInfo elementInfo, bool async, Action callbackEquipDone = null)
        {
            var listner = EquipElementLoadListner.IssueListner(hero);
            listner.AddCallback(callbackEquipDone);
            if (World.Instance != null && World.Instance.isMyHero(hero))
                listner.AddCallback(_CaptureHeroPortrait);

            _EquipEquipmentItem(hero, elementInfo, async, listner);
        }

        /// <summary>
        /// Registered as a load-completion callback for the local hero; the world check is repeated
        /// at call time, so a capture requested before the world goes away is skipped rather than
        /// run against a missing world.
        /// </summary>
        static void _CaptureHeroPortrait()
        {
            if(World.Instance != null)
                HeroPortraitStudio.Instance.shotMyHero(true);
        }

        /// <summary>
        /// 히어로에게 장비 아이템을 장착합니다.
        /// </summary>
        static void _EquipEquipmentItem(
            HeroRef destHero,
            EquipElementInfo elementInfo,
            bool async,
            EquipElementLoadListner equipListner = null)
        {
            // Guard order matters: a null element is logged; accessory and None types return
            // silently because they have no model; an element with all three prefab names empty is
            // logged; and only then is the hero checked. Skipping the prefab check would pass
            // empty names to the hero's loaders.
            if (elementInfo == null)
            {
                Logger.error("ItemHelper::EquipEquipmentItem, elementInfo 가 NULL 이다");
                return;
            }

            if (elementInfo.equipType == DisplayEquipType.Accessory || elementInfo.equipType == DisplayEquipType.None)
                return;

            if (string.IsNullOrEmpty(elementInfo.prefabName)
                && string.IsNullOrEmpty(elementInfo.prefabNameEX)
                && string.IsNullOrEmpty(elementInfo.prefabNameEX2))
            {
                Logger.error("ItemHelper::EquipEquipmentItem, prefabName(EX,EX2)이 Empty 이다");
                return;
            }

            if (destHero.check() == false)
            {
                Logger.error("ItemHelper::EquipEquipmentItem, 장비를 장착할 Hero가 NULL이다");
                return;
            }

            // Weapons can fill three hands: prefabName goes to the right hand, prefabNameEX to the
            // left and prefabNameEX2 to the left sub slot, each loaded only when its name is
            // non-empty, so one-handed weapons leave the other slots untouched.
            if (elementInfo.equipType == DisplayEquipType.Weapon)
            {
                if (!string.IsNullOrEmpty(elementInfo.prefabName))
                    destHero.get().equipWeaponObject(Hero.WeaponHandType.Right, elementInfo.prefabName, async, equipListner);
                if (!string.IsNullOrEmpty(elementInfo.prefabNameEX))
                    destHero.get().equipWeaponObject(Hero.WeaponHandType.Left, elementInfo.prefabNameEX, async, equipListner);
                if (!string.IsNullOrEmpty(elementInfo.prefabNameEX2))
                    destHero.get().equipWeaponObject(Hero.WeaponHandType.Left_Sub, elementInfo.prefabNameEX2, async, equipListner);

                //-- 무기 강화 이펙트
                if (elementInfo.isDefaultItem)
                {
                    // Default weapons reset the effect type to Type_01 and remove any attached
                    // enchant effect, so unequipping a glowing weapon does not leave its effect on
                    // the bare model.
                    destHero.get().SetItemFxType(ItemFXType.Type_01);
                    destHero.get().DetachWeaponEnchantFX();
                }
                else if (elementInfo.isCostume)
                {
                    // Costume weapons take their effect type from the costume row: ItemFxType 0
                    // maps to Type_01 and any other value to Type_02. No enchant effect is
                    // attached on this path, and a missing costume row leaves the current effect
                    // type unchanged.
                    var costumeData = PParam.Instance.GetData_CostumeInfo(elementInfo.elementID);
                    if (costumeData != null)
                    {
                        ItemFXType fxType = ItemFXType.Type_01;
                        if (costumeData.ItemFxType == 0)
                            fxType = ItemFXType.Type_01;
                        else
                            fxType = ItemFXType.Type_02;

                        destHero.get().SetItemFxType(fxType);
                    }
                }
                else
                {
                    // Regular weapons cast the row's ItemFxType directly to the enum and attach
                    // the enchant effect, which receives the element info and so its BreakCount; a
                    // missing row only logs, leaving the weapon model loaded but the effect state
                    // as before.
                    var itemData = PParam.Instance.GetData_Item(elementInfo.elementID);
                    if (itemData != null)
                    {
                        destHero.get().SetItemFxType((ItemFXType)itemData.ItemFxType);
                        destHero.get().AttachWeaponEnchantFX(itemData, elementInfo);
                    }
                    else
                    {
                        Logger.error("ItemHelper._EquipEquipmentItem : 히어로 : {0}가 무기 교체를 했는데 무기아이템ID {1}을 피파람데이터에서 찾을 수 없다", destHero.get().Name, elementInfo.elementID);
                    }
                }
            }
            else
            {
                // Head handling runs only while the world exists: the customizing-hair flag
                // follows whether the default (hair) element is being equipped, and the helmet ID
                // is recorded only for real items, so a default element keeps the last helmet ID.
                if (World.Instance != null)
                {
                    if (elementInfo.equipType == DisplayEquipType.Head)
                    {
                        destHero.get().HelmetViewInfo.IsViewCustomizingHair = elementInfo.isDefaultItem;

                        if (!elementInfo.isDefaultItem)
                            destHero.get().HelmetViewInfo.PParamID = (_ID_Item)elementInfo.elementID;

                        // When the helmet is hidden, returning here keeps the hair model on screen
                        // while the helmet info above still records the item; other body parts and
                        // the no-world case fall through to changeElement.
                        if (!elementInfo.ViewHeadItem)
                            return;
                    }
                }

                // Non-weapon parts are swapped through one call keyed by equip type, passing only
                // prefabName; the EX names are used for weapons alone.
                destHero.get().changeElement(elementInfo.equipType, elementInfo.elementID, elementInfo.prefabName, async, equipListner);
            }
        }

        /// <summary>
        /// 아이템을 착용 또는 착용해제 시켰을 때 캐릭터의 스탯을 갱신(해당 스탯을 증가/감소)합니다.
        /// </summary>        
        public static void ChangeStatByEquipment(HeroRef destHero, Item equipmentItem)
        {
            // Adds or removes every stat of the item, choosing the direction from the item's
            // current equipped flag, so it must be called after that flag has been updated. The
            // battle-power stat copy is adjusted in step only for the local player's hero.
            if (destHero.check() == false)
                return;

            var unitStat = destHero.get().getStat();
            UnitStat bpStat = null;
            // Other heroes get no battle-power stat update because bpStat stays null; the check
            // reads World.Instance without a null test, so this path expects the world to exist.
            if (World.Instance.isMyHero(destHero))
                bpStat = destHero.get().GetStatForBattlePower();

            bool isEquip = equipmentItem.IsEquipped();
            List<ItemStatInfo> statList = equipmentItem.GetAllStatInfoList();
            for (int i = 0; i < statList.Count; i++)
            {
                var statType = statList[i]._type;
                var statValue = statList[i]._value;

                if (isEquip)
                {
                    unitStat.increase(statType, statValue);
                }
                else
                {
                    unitStat.decrease(statType, statValue);
                }

                if (bpStat != null)
                {
                    if (isEquip)
                    {
                        bpStat.increase(statType, statValue);
                    }
                    else
                    {
                        bpStat.decrease(statType, statValue);
                    }
                }
            }
        }

        /// <summary>
        /// 아이템을 착용 또는 착용해제 시켰을 때 캐릭터의 스탯을 갱신(해당 스탯을 증가/감소)합니다.
        /// </summary>        
        public static void ChangeStatByEquipment(HeroRef destHero, Item equipmentItem, bool statAdd)
        {
            // Same stat walk as the overload above, but the caller states the direction, so it can
            // run before or after the equipped flag changes; statAdd true increases and false
            // decreases both the live and battle-power stats.
            if (destHero.check() == false)
                return;

            var unitStat = destHero.get().getStat();
            UnitStat bpStat = null;
            if (World.Instance.isMyHero(destHero))
                bpStat = destHero.get().GetStatForBattlePower();

            List<ItemStatInfo> statList = equipmentItem.GetAllStatInfoList();
            for (int i = 0; i < statList.Count; i++)
            {
                var statType = statList[i]._type;
                var statValue = statList[i]._value;

                if (statAdd)
                {
                    unitStat.increase(statType, statValue);
                }
                else
                {
                    unitStat.decrease(statType, statValue);
                }

                if (bpStat != null)
                {
                    if (statAdd)
                        bpStat.increase(statType, statValue);
                    else
                        bpStat.decrease(statType, statValue);
                }
            }
        }

        /// <summary>
        /// Applies armor-set bonuses. For each completed set with two or more pieces, it gathers
        /// one bonus per piece count from 2 up to the equipped count, so bonuses accumulate: a
        /// 4-piece set applies the 2-, 3- and 4-piece rows. Each bonus value is taken from the star
        /// column matching the set's average grade. Calling with statAdd false reverses exactly
        /// what a true call added, provided the item list and grades are the same.
        /// </summary>
        public static void ChangeStatBySetItem(UnitStat destHeroStat, UnitStat destHeroBPStat, List<Item> equipedItemList, bool statAdd = true)
        {
            // The list already excludes sets with fewer than two pieces, so the count check inside
            // the loop repeats that filter.
            List<CompleteSetItemInfo> completeSetItemInfoList = CheckSetItemInfo(equipedItemList);

            if (completeSetItemInfoList.Count > 0)
            {
                // 세트 옵션을 누적시키는 스탯 (지금은 만약이 몇개가 되든 누적되는 구조)
                var unitStat = destHeroStat;

                for (var i = 0; i < completeSetItemInfoList.Count; ++i)
                {

                    var setGroupID = completeSetItemInfoList[i].CompleteOptionGroup;
                    var equippedSetItemCount = completeSetItemInfoList[i].CompleteCount;

                    if (equippedSetItemCount < 2)
                        continue;

                    // 장착 아이템이 2개 이상일 때 추가 스탯을 가진다. 3개가 되든 4개가 되든 누적 된다.
                    var setItemOptionDataList = PParam.FindDataList<int, Data_ItemSetOptionInfo>(PParam.Instance.GetAllData_ItemSetOptionInfo(), v => v.SetOptionGroup == setGroupID);
                    var statTypeList = new List<_ID_StatInfo>();
                    var statValueList = new List<int>();
                    // Example: CompleteCount 3 and AverageGrade 5 look up the rows with
                    // SetItemCount 2 and 3 and take BonusStatValue_Star_5 from each, producing two
                    // entries in the parallel type and value lists.
                    for (int checkSetCount = 2; checkSetCount <= equippedSetItemCount; checkSetCount++)
                    {
                        // Every count from 2 up to the equipped count must have a matching option
                        // row in this set group; the result of Find is used without a null check.
                        var setItemOption = setItemOptionDataList.Find(v => v.SetItemCount == checkSetCount);
                        statTypeList.Add((_ID_StatInfo)setItemOption.BonusStatType);

                        // Index 0 holds a zero placeholder so the one-based star grades index
                        // their own column directly: grade 1 reads Star_1, grade 8 reads Star_8.
                        // An average grade outside 0 to 8 would index past the list.
                        var statValues = new List<int>()
                        {
                            0,setItemOption.BonusStatValue_Star_1 ,setItemOption.BonusStatValue_Star_2 ,
                            setItemOption.BonusStatValue_Star_3 ,setItemOption.BonusStatValue_Star_4 ,setItemOption.BonusStatValue_Star_5 ,
                            setItemOption.BonusStatValue_Star_6 ,setItemOption.BonusStatValue_Star_7 ,setItemOption.BonusStatValue_Star_8 };//위에 데이터의 평균을 Int형 Index로 넣어야 한다.

                        var currentStatValue = statValues[(int)completeSetItemInfoList[i].AverageGrade];
                        statValueList.Add(currentStatValue);
                    }

                    // The two lists are filled in step, so the same index pairs a bonus stat type
                    // with its value; rows whose bonus type is 0 carry no stat and are skipped for
                    // both the live and battle-power stats.
                    for (int statIdx = 0; statIdx < statTypeList.Count; ++statIdx)
                    {
                        // 리스트니까 타입 검사 필수
                        if ((int)(statTypeList[statIdx]) != 0)
                        {
                            if (statAdd)
                            {
                                unitStat.increase(statTypeList[statIdx], statValueList[statIdx]);
                            }
                            else
                            {
                                unitStat.decrease(statTypeList[statIdx], statValueList[statIdx]);
                            }

                            if (destHeroBPStat != null)
                            {
                                if (statAdd == true)
                                    destHeroBPStat.increase(statTypeList[statIdx], statValueList[statIdx]);
                                else
                                    destHeroBPStat.decrease(statTypeList[statIdx], statValueList[statIdx]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the literal "NULL" when the ID is not in the table, which differs from the
        /// "None" the grade overload returns for an unknown grade.
        /// </summary>
        public static string GetStringGrade(_ID_Item itemPparamID)
        {
            Data_Item itemData = PParam.Instance.GetData_Item((int)itemPparamID);
            if(itemData == null)
                return "NULL";

            return GetStringGrade((ItemGrade)itemData.Grade);
        }

        /// <summary>
        /// Maps star grades 1 to 8 to their localized names; any other grade returns the literal
        /// "None".
        /// </summary>
        public static string GetStringGrade(ItemGrade gradeValue)
        {
            switch (gradeValue)
            {
                case ItemGrade.Star_1:
                    return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_GRADE1);

                case ItemGrade.Star_2:
                    return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_GRADE2);

                case ItemGrade.Star_3:
                    return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_GRADE3);

                case ItemGrade.Star_4:
                    return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_GRADE4);

                case ItemGrade.Star_5:
                    return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_GRADE5);

                case ItemGrade.Star_6:
                    return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_GRADE6);

                case ItemGrade.Star_7:
                    return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_GRADE7);

                case ItemGrade.Star_8:
                    return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_GRADE8);
            }
            return "None";
        }

        /// <summary>
        /// Only equipment, use items, materials and three consumable middle categories have labels;
        /// other consumables break out of the switch and, like unknown main categories, return
        /// "None".
        /// </summary>
        public static string GetStringItemType(Data_Item itemData)
        {
            ItemMainCategory mainCategory = (ItemMainCategory)itemData.MainCategory;
            switch (mainCategory)
            {
                case ItemMainCategory.IC_Main_Equipment:
                    {
                        return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_CATEGORY1);
                    }
                case ItemMainCategory.IC_Main_UseItem:
                    {
                        return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_CATEGORY2);
                    }
                case ItemMainCategory.IC_Main_Material:
                    {
                        return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_CATEGORY3);
                    }
                case ItemMainCategory.IC_Main_Consume:
                    {
                        ItemMiddleCategory midCategory = (ItemMiddleCategory)itemData.MiddleCategory;
                        if (midCategory == ItemMiddleCategory.IC_Middle_PackageBox)
                        {
                            return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_CATEGORY4);
                        }
                        else if (midCategory == ItemMiddleCategory.IC_Middle_PunitiveTicket)
                        {
                            return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_CATEGORY5);
                        }
                        else if (midCategory == ItemMiddleCategory.IC_Middle_RandomizeBox)
                        {
                            return StringTable.GetString(_ID_TextTable.T_COMMON_ITEM_CATEGORY6);
                        }
                    }
                    break;
            }
            return "None";
        }

        /// <summary>
        /// Reads the display name from the category-info row keyed by the subcategory value; a
        /// missing row returns the uppercase literal "NONE", unlike the other label helpers.
        /// </summary>
        public static string GetStringItemSubCategory(ItemSubCategory sub)
        {
            var info = PParam.Instance.GetData_ItemCategoryInfo((int)sub);
            if (info != null)
            {
                return StringTable.GetString(info.Name);
            }

            return "NONE";
        }

        /// <summary>
        /// Use items can be equipped by anyone. Accessories whose EquipHero falls outside the range
        /// from Hero_ElfMaleArcher to Hero_HumanMaleTemplar, and is not Hero_HellMaleDoubleSword,
        /// are treated as shared by all heroes. Every other item needs EquipHero equal to the given
        /// hero. The item row must exist, since its fields are read without a null check.
        /// </summary>
        public static bool IsEnableEquip(_ID_Item pparamID, _ID_Hero hero_id)
        {
            Data_Item itemData = PParam.Instance.GetData_Item((int)pparamID);
            if (itemData.MainCategory == (int)ItemMainCategory.IC_Main_UseItem)
                return true;

            if (itemData.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_Accessory)
            {
                int equipHeroId = itemData.EquipHero;
				// Example: an accessory whose EquipHero value lies inside the range, or equals the
				// double-sword hero, is restricted to that hero; a value outside the range, such
				// as 0, makes the accessory equippable by any hero.
				if ((equipHeroId < (int)_ID_Hero.Hero_ElfMaleArcher ||
					 equipHeroId > (int)_ID_Hero.Hero_HumanMaleTemplar) &&
					 equipHeroId != (int)_ID_Hero.Hero_HellMaleDoubleSword)
					return true;
				else
					return itemData.EquipHero == (int)hero_id;				               
            }

            return itemData.EquipHero == (int)hero_id;
        }

        /// <summary>
        /// Converts the relic's OpenHour to seconds; a missing relic row logs and yields 0, so the
        /// result is 0 rather than an exception.
        /// </summary>
        public static int GetRelicNeedTimeSeconds(int itemID)
        {
            int remainTime = 0;
            Data_RelicOpenInfo data = PParam.Instance.GetData_RelicOpenInfo(itemID);
            if (data != null)
            {
                remainTime = data.OpenHour;
            }
            else
            {
                Logger.error("아이템 툴팁->초시간 구하는 함수에서 유물 데이터 찾으려는데 아이템 아이디 : {0} 의 데이터가 없다. 테이블을 확인하라.", itemID);
            }

            // Example: OpenHour 4 gives 4 × 3600 = 14400 seconds.
            return remainTime * 3600;
        }

        /// <summary>
        /// Same lookup as the seconds version, returning OpenHour unchanged, or 0 with a logged
        /// error when the relic row is missing.
        /// </summary>
        public static int GetRelicNeedTimeHour(int itemID)
        {
            int remainTime = 0;
            Data_RelicOpenInfo data = PParam.Instance.GetData_RelicOpenInfo(itemID);
            if (data != null)
            {
                remainTime = data.OpenHour;
            }
            else
            {
                Logger.error("아이템 툴팁->초시간 구하는 함수에서 유물 데이터 찾으려는데 아이템 아이디 : {0} 의 데이터가 없다. 테이블을 확인하라.", itemID);
            }
            return remainTime;
        }

        /// <summary>
        /// Returns the relic's full OpenAmount cost, or 0 with the same logged error when the row
        /// is missing.
        /// </summary>
        public static int GetRelicOpenNeedCost(int itemID)
        {
            int cost = 0;
            Data_RelicOpenInfo data = PParam.Instance.GetData_RelicOpenInfo(itemID);
            if (data != null)
            {
                cost = data.OpenAmount;
            }
            else
            {
                Logger.error("아이템 툴팁->초시간 구하는 함수에서 유물 데이터 찾으려는데 아이템 아이디 : {0} 의 데이터가 없다. 테이블을 확인하라.", itemID);
            }

            return cost;
        }

        /// <summary>
        /// Prorates the full opening cost over the remaining seconds: cost divided by total seconds
        /// gives a per-second rate, times remainTime, truncated by the int cast and then increased
        /// by one. Example: cost 100, 10 hours (36000 s) and 1800 s left give 100 / 36000 × 1800 =
        /// 5, returned as 6; 2000 s left gives 5.55, returned as 6.
        /// </summary>
        public static int GetCurrentNeedCost(int itemID, float remainTime)
        {
            //초당 필요 요구 다이아가 실수값일수 있고 현재 시간값전체에 다이아를 곱한 값이라 올림처리하여 UI에 적용한다.
            return (int)((GetRelicOpenNeedCost(itemID) / (float)GetRelicNeedTimeSeconds(itemID)) * remainTime) + 1;//필요다이아 / 끝나는 총 시간(초) = 1
        }

        /// <summary>
        /// Converts star grades to zero-based positions for array or sprite indexing; unknown
        /// grades also return 0, so they cannot be told apart from Star_1 by the result.
        /// </summary>
        public static int GetItemGradeNumberZeroBase(ItemGrade grade)
        {
            switch (grade)
            {
                case ItemGrade.Star_1:
                    return 0;
                case ItemGrade.Star_2:
                    return 1;
                case ItemGrade.Star_3:
                    return 2;
                case ItemGrade.Star_4:
                    return 3;
                case ItemGrade.Star_5:
                    return 4;
                case ItemGrade.Star_6:
                    return 5;
                case ItemGrade.Star_7:
                    return 6;
                case ItemGrade.Star_8:
                    return 7;
            }

            return 0;
        }

        /// <summary>
        /// Enchant level 0 reads the option's base value and levels 1 to 10 read the matching
        /// enchant column; any other level logs an error and returns 0. The base or enchant row for
        /// optionIndex must exist, as its field is read directly.
        /// </summary>
        public static int GetTalismanStatValue(int optionIndex, int enchantLevel)
        {
            int statValue = 0;
            switch (enchantLevel)
            {
                case 0:
                    statValue = PParam.Instance.GetData_TalismanStatBase(optionIndex).StatBaseValue; break;
                case 1:
                    statValue = PParam.Instance.GetData_TalismanStatEnchant(optionIndex).EnchantValue_01; break;
                case 2:
                    statValue = PParam.Instance.GetData_TalismanStatEnchant(optionIndex).EnchantValue_02; break;
                case 3:
                    statValue = PParam.Instance.GetData_TalismanStatEnchant(optionIndex).EnchantValue_03; break;
                case 4:
                    statValue = PParam.Instance.GetData_TalismanStatEnchant(optionIndex).EnchantValue_04; break;
                case 5:
                    statValue = PParam.Instance.GetData_TalismanStatEnchant(optionIndex).EnchantValue_05; break;
                case 6:
                    statValue = PParam.Instance.GetData_TalismanStatEnchant(optionIndex).EnchantValue_06; break;
                case 7:
                    statValue = PParam.Instance.GetData_TalismanStatEnchant(optionIndex).EnchantValue_07; break;
                case 8:
                    statValue = PParam.Instance.GetData_TalismanStatEnchant(optionIndex).EnchantValue_08; break;
                case 9:
                    statValue = PParam.Instance.GetData_TalismanStatEnchant(optionIndex).EnchantValue_09; break;
                case 10:
                    statValue = PParam.Instance.GetData_TalismanStatEnchant(optionIndex).EnchantValue_10; break;
                default:
                    Logger.error("탈리스만 강화에 설정 이상의 강화 값이 들어왔음");
                    break;
            }
            return statValue;
        }
        /// <summary>
        /// Maps talisman level groups TLG_1 to TLG_7 to 0 through 6; any other group returns 0, the
        /// same as TLG_1.
        /// </summary>
        public static int GetTalismanLvGroupNumberZeroBase(TalismanLvGroup grade)
        {
            switch (grade)
            {
                case TalismanLvGroup.TLG_1:
                    return 0;
                case TalismanLvGroup.TLG_2:
                    return 1;
                case TalismanLvGroup.TLG_3:
                    return 2;
                case TalismanLvGroup.TLG_4:
                    return 3;
                case TalismanLvGroup.TLG_5:
                    return 4;
                case TalismanLvGroup.TLG_6:
                    return 5;
                case TalismanLvGroup.TLG_7:
                    return 6;
            }

            return 0;
        }

        /// <summary>
        /// Builds the element that restores a hero's default look for one slot. The element ID is
        /// set to the hero ID and isDefaultItem is set, which the shared equip routine uses to
        /// choose hair display and to reset weapon effects. Weapons get all three default prefab
        /// names.
        /// </summary>
        public static EquipElementInfo GetDefaultEquipmentElementInfo(_ID_Hero hero_id, DisplayEquipType equipType)
        {
            var parmaHeroData = PParam.Instance.GetData_Hero((int)hero_id);
            var element = new EquipElementInfo();
            element.equipType = equipType;
            element.elementID = (int)hero_id; //모델종류는 히어로 ID 인듯..아무튼 초기값 세팅
            element.isDefaultItem = true;

            switch (equipType)
            {
                case DisplayEquipType.Head:
                    element.prefabName = parmaHeroData.Default_Hair;
                    break;
                case DisplayEquipType.Gloves:
                    element.prefabName = parmaHeroData.Default_Gloves;
                    break;
                case DisplayEquipType.Chest:
                    element.prefabName = parmaHeroData.Default_Chest;
                    break;
                case DisplayEquipType.Boots:
                    element.prefabName = parmaHeroData.Default_Boots;
                    break;
                case DisplayEquipType.Weapon:
                    element.prefabName = parmaHeroData.Default_Weapon;
                    element.prefabNameEX = parmaHeroData.Default_Weapon_EX;
                    element.prefabNameEX2 = parmaHeroData.Default_Weapon_EX2;
                    break;
                // None and Accessory still return an element, but with no prefab name; the shared
                // equip routine returns early for both types, so equipping such an element changes
                // nothing. Other equip types return null.
                case DisplayEquipType.None:
                case DisplayEquipType.Accessory:
                    break;
                default:
                    return null;
            }

            return element;
        }

        /// <summary>
        /// Refreshes the cached account item that has the same ItemIdx with new server data; it
        /// returns null, without touching anything, when the account holds no item at that index.
        /// </summary>
        public static Item ReplaceSharedItem(Shared.ItemData replaceDestItem)
        {
            var item = Account.Instance.ItemContainer.GetItemByIdx(replaceDestItem.ItemIdx);
            if (item == null)
                return null;

            // Database fields are reset before the table data for the new PParamID, so the item's
            // table row follows a changed item ID such as after a promotion.
            item.resetDBData(replaceDestItem);
            item.resetPparamData(replaceDestItem.PParamID);

            return item;
        }
        
        /// <summary>
        /// Picks the quick-slot group for pocket items: potions and outlaw potions 0, power stones
        /// 1, teleport scrolls, scrolls and firecrackers 2. Loudspeakers and every other category
        /// return -1.
        /// </summary>
        public static int GetIndexOfItemQuickslot(ItemMiddleCategory pocketItemMidCategory)
        {
            switch (pocketItemMidCategory)
            {
                case ItemMiddleCategory.IC_Middle_Potion:
                case ItemMiddleCategory.IC_Middle_OutLawPotion:
                    return 0;

                case ItemMiddleCategory.IC_Middle_PowerStone:
                    return 1;

                case ItemMiddleCategory.IC_Middle_TeleportScroll:
                case ItemMiddleCategory.IC_Middle_Scroll:
                case ItemMiddleCategory.IC_Middle_FireCracker:
                    return 2;
                case ItemMiddleCategory.IC_Middle_Loudspeaker:
                    return -1;
            }

            return -1;
        }

        /// <summary>
        /// Groups equipped armor into up to four set buckets. Each armor piece is offered to the
        /// buckets in order and stops at the first one whose CheckAndPush accepts it; a piece no
        /// bucket accepts is dropped. Buckets ending with fewer than two pieces are removed, so the
        /// result lists only sets with two or more pieces and may be empty.
        /// </summary>
        public static List<CompleteSetItemInfo> CheckSetItemInfo(List<Item> equipedItemList)
        {
            //Armor를 찾아내어 리스트에 담는다.
            var seachList = equipedItemList.FindAll(i => i.MiddleCategory == ItemMiddleCategory.IC_Middle_Armor);

            // Four buckets are created up front, which caps how many distinct sets can be tracked
            // at once.
            var oneSetList = new List<CompleteSetItemInfo>(4) { new CompleteSetItemInfo(), new CompleteSetItemInfo(), new CompleteSetItemInfo(), new CompleteSetItemInfo() };

            //GroupID로 나눠주는 작업
            for (int arIdx = 0; arIdx < seachList.Count;)
            {
                //각 칸에 들어가보며 넣어준다.
                for (int setIndexIdx = 0; setIndexIdx < oneSetList.Count; ++setIndexIdx)
                {
                    //넣어지는 상황이면, 다음 아이템 검색하러 이동시킴
                    if (oneSetList[setIndexIdx].CheckAndPush(seachList[arIdx]))
                    {
                        break; //다음 아이템 체크
                    }
                }
                //다음 아이템 검색
                arIdx += 1;
            }

            //1개짜리는 삭제한다.
            var removeList = new List<CompleteSetItemInfo>();
            // Removal happens in a second pass over a separate list because removing from
            // oneSetList while indexing it by position would shift the remaining buckets.
            for (int idx = 0; idx < 4; idx++)
            {
                if (oneSetList[idx].CompleteCount < 2)
                {
                    removeList.Add(oneSetList[idx]);
                }
            }
            for (int idx = 0; idx < removeList.Count; idx++)
            {
                oneSetList.Remove(removeList[idx]);
            }
            removeList.Clear();

            return oneSetList;
        }

        // 강화석 및 한도 돌파석 서브 카테고리 리턴
        public static int GetStoneSubByBreakLimit(Item item, ItemMiddleCategory stoneMiddle)
        {
            // Maps a limit-break stone grade and the target item's middle category to the stone
            // subcategory: grades 1 to 6 map to the _02, _05, _07, _08, _09 and _12 variants for
            // weapon, armor and accessory. Any other combination returns 0, which EnableBreakLimit
            // then uses as the subcategory filter.
            switch (stoneMiddle)
            {
                case ItemMiddleCategory.IC_Middle_EnchantStone_Grade1:
                    switch (item.MiddleCategory)
                    {
                        case ItemMiddleCategory.IC_Middle_Weapon: return (int)ItemSubCategory.IC_Sub_EnchantStone_Wea_02;
                        case ItemMiddleCategory.IC_Middle_Armor: return (int)ItemSubCategory.IC_Sub_EnchantStone_Arm_02;
                        case ItemMiddleCategory.IC_Middle_Accessory: return (int)ItemSubCategory.IC_Sub_EnchantStone_Acc_02;
                    }
                    break;
                case ItemMiddleCategory.IC_Middle_EnchantStone_Grade2:
                    switch (item.MiddleCategory)
                    {
                        case ItemMiddleCategory.IC_Middle_Weapon: return (int)ItemSubCategory.IC_Sub_EnchantStone_Wea_05;
                        case ItemMiddleCategory.IC_Middle_Armor: return (int)ItemSubCategory.IC_Sub_EnchantStone_Arm_05;
                        case ItemMiddleCategory.IC_Middle_Accessory: return (int)ItemSubCategory.IC_Sub_EnchantStone_Acc_05;
                    }
                    break;
                case ItemMiddleCategory.IC_Middle_EnchantStone_Grade3:
                    switch (item.MiddleCategory)
                    {
                        case ItemMiddleCategory.IC_Middle_Weapon: return (int)ItemSubCategory.IC_Sub_EnchantStone_Wea_07;
                        case ItemMiddleCategory.IC_Middle_Armor: return (int)ItemSubCategory.IC_Sub_EnchantStone_Arm_07;
                        case ItemMiddleCategory.IC_Middle_Accessory: return (int)ItemSubCategory.IC_Sub_EnchantStone_Acc_07;
                    }
                    break;
                case ItemMiddleCategory.IC_Middle_EnchantStone_Grade4:
                    switch (item.MiddleCategory)
                    {
                        case ItemMiddleCategory.IC_Middle_Weapon: return (int)ItemSubCategory.IC_Sub_EnchantStone_Wea_08;
                        case ItemMiddleCategory.IC_Middle_Armor: return (int)ItemSubCategory.IC_Sub_EnchantStone_Arm_08;
                        case ItemMiddleCategory.IC_Middle_Accessory: return (int)ItemSubCategory.IC_Sub_EnchantStone_Acc_08;
                    }
                    break;
                case ItemMiddleCategory.IC_Middle_EnchantStone_Grade5:
                    switch (item.MiddleCategory)
                    {
                        case ItemMiddleCategory.IC_Middle_Weapon: return (int)ItemSubCategory.IC_Sub_EnchantStone_Wea_09;
                        case ItemMiddleCategory.IC_Middle_Armor: return (int)ItemSubCategory.IC_Sub_EnchantStone_Arm_09;
                        case ItemMiddleCategory.IC_Middle_Accessory: return (int)ItemSubCategory.IC_Sub_EnchantStone_Acc_09;
                    }
                    break;
                case ItemMiddleCategory.IC_Middle_EnchantStone_Grade6:
                    switch (item.MiddleCategory)
                    {
                        case ItemMiddleCategory.IC_Middle_Weapon: return (int)ItemSubCategory.IC_Sub_EnchantStone_Wea_12;
                        case ItemMiddleCategory.IC_Middle_Armor: return (int)ItemSubCategory.IC_Sub_EnchantStone_Arm_12;
                        case ItemMiddleCategory.IC_Middle_Accessory: return (int)ItemSubCategory.IC_Sub_EnchantStone_Acc_12;
                    }
                    break;
            }

            return 0;
        }

        // 승급석 서브카테고리 리턴
        public static int GetStoneSubByPromotion(ItemMiddleCategory grade_stone_type, Item item)
        {
            // Maps promotion stone grades 1 to 3 and the item's weapon, armor or accessory
            // category to the matching grade-stone subcategory; an unlisted stone type logs and
            // any unmatched combination returns 0.
            if (grade_stone_type == ItemMiddleCategory.IC_Middle_GradeStone)
            {
                switch (item.MiddleCategory)
                {
                    case ItemMiddleCategory.IC_Middle_Weapon:
                        return (int)ItemSubCategory.IC_Sub_GradeStone_Wea_01;
                    case ItemMiddleCategory.IC_Middle_Armor:
                        return (int)ItemSubCategory.IC_Sub_GradeStone_Arm_01;
                    case ItemMiddleCategory.IC_Middle_Accessory:
                        return (int)ItemSubCategory.IC_Sub_GradeStone_Acc_01;
                }
            }
            else if (grade_stone_type == ItemMiddleCategory.IC_Middle_GradeStone_Grade2)
            {
                switch (item.MiddleCategory)
                {
                    case ItemMiddleCategory.IC_Middle_Weapon:
                        return (int)ItemSubCategory.IC_Sub_GradeStone_Wea_02;
                    case ItemMiddleCategory.IC_Middle_Armor:
                        return (int)ItemSubCategory.IC_Sub_GradeStone_Arm_02;
                    case ItemMiddleCategory.IC_Middle_Accessory:
                        return (int)ItemSubCategory.IC_Sub_GradeStone_Acc_02;
                }
            }
            else if (grade_stone_type == ItemMiddleCategory.IC_Middle_GradeStone_Grade3)
            {
                switch (item.MiddleCategory)
                {
                    case ItemMiddleCategory.IC_Middle_Weapon:
                        return (int)ItemSubCategory.IC_Sub_GradeStone_Wea_03;
                    case ItemMiddleCategory.IC_Middle_Armor:
                        return (int)ItemSubCategory.IC_Sub_GradeStone_Arm_03;
                    case ItemMiddleCategory.IC_Middle_Accessory:
                        return (int)ItemSubCategory.IC_Sub_GradeStone_Acc_03;
                }
            }
            else
            {
                Logger.error("{0}의 MiddleCategory 가 추가 되었을 것입니다. 위에 추가해야 합니다.");
            }

            return 0;
        }

        /// <summary>
        /// Finds the enchant stone item that the next enchant of this item costs, based on its
        /// current enchant level and star grade.
        /// </summary>
        public static int GetMatchEnchantStoneID(Item checkItem)
        {
            // The enchant-info row is keyed by the current EnchantLV and must exist, since its
            // fields are read through reflection without a null check.
            PParamData_One.Data_ItemEnchantInfo enchantInfo = PParam.Instance.GetData_ItemEnchantInfo(checkItem.EnchantLV);
            // Reflection picks the per-grade cost column by name: grade 3 reads the field
            // CostType_S3. The field value is converted to an integer and read as a stone middle
            // category; a grade without such a field would make GetField return null.
            ItemMiddleCategory matchStoneType = (ItemMiddleCategory)System.Convert.ToInt32(enchantInfo.GetType().GetField("CostType_S" + checkItem.Data.Grade).GetValue(enchantInfo));

            // Weapon, armor and accessory each have their own stone line for grades 1 to 6; other
            // item categories or stone types return 0.
            if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Weapon)
            {
                switch (matchStoneType)
                {
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade1: return (int)_ID_Item.EnchantStone_Wea_Grade1;//Wea_01;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade2: return (int)_ID_Item.EnchantStone_Wea_Grade2;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade3: return (int)_ID_Item.EnchantStone_Wea_Grade3;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade4: return (int)_ID_Item.EnchantStone_Wea_Grade4;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade5: return (int)_ID_Item.EnchantStone_Wea_Grade5;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade6: return (int)_ID_Item.EnchantStone_Wea_Grade6;
                }
            }
            else if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Armor)
            {
                switch (matchStoneType)
                {
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade1: return (int)_ID_Item.EnchantStone_Arm_Grade1;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade2: return (int)_ID_Item.EnchantStone_Arm_Grade2;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade3: return (int)_ID_Item.EnchantStone_Arm_Grade3;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade4: return (int)_ID_Item.EnchantStone_Arm_Grade4;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade5: return (int)_ID_Item.EnchantStone_Arm_Grade5;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade6: return (int)_ID_Item.EnchantStone_Arm_Grade6;
                }
            }
            else if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Accessory)
            {
                switch (matchStoneType)
                {
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade1: return (int)_ID_Item.EnchantStone_Acc_Grade1;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade2: return (int)_ID_Item.EnchantStone_Acc_Grade2;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade3: return (int)_ID_Item.EnchantStone_Acc_Grade3;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade4: return (int)_ID_Item.EnchantStone_Acc_Grade4;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade5: return (int)_ID_Item.EnchantStone_Acc_Grade5;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade6: return (int)_ID_Item.EnchantStone_Acc_Grade6;
                }
            }

            return 0;
        }

        /// <summary>
        /// Maps a plus-enchant scroll middle category and the item's weapon, armor or accessory
        /// category to the scroll item ID; unmatched combinations keep the initial 0.
        /// </summary>
        public static int GetMatchEnchantPlusScrollItemID(int scroll_itemmiddlecategory, Item checkItem)
        {
            int result_pparamid = 0;

            ItemMiddleCategory itemMidCategory = (ItemMiddleCategory)scroll_itemmiddlecategory;
            if (itemMidCategory == ItemMiddleCategory.IC_Middle_Enchant_Trans)
            {
                switch (checkItem.MiddleCategory)
                {
                    case ItemMiddleCategory.IC_Middle_Weapon: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_01_Wea; break;
                    case ItemMiddleCategory.IC_Middle_Armor: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_01_Arm; break;
                    case ItemMiddleCategory.IC_Middle_Accessory: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_01_Acc; break;
                }
            }
            else if (itemMidCategory == ItemMiddleCategory.IC_Middle_Enchant_Trans_Grade2)
            {
                switch (checkItem.MiddleCategory)
                {
                    case ItemMiddleCategory.IC_Middle_Weapon: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_04_Wea; break;
                    case ItemMiddleCategory.IC_Middle_Armor: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_04_Arm; break;
                    case ItemMiddleCategory.IC_Middle_Accessory: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_04_Acc; break;
                }
            }
            else if (itemMidCategory == ItemMiddleCategory.IC_Middle_Enchant_Trans_Grade2_1)
            {
                switch (checkItem.MiddleCategory)
                {
                    case ItemMiddleCategory.IC_Middle_Weapon: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_06_Wea; break;
                    case ItemMiddleCategory.IC_Middle_Armor: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_06_Arm; break;
                    case ItemMiddleCategory.IC_Middle_Accessory: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_06_Acc; break;
                }
            }
            else if (itemMidCategory == ItemMiddleCategory.IC_Middle_Enchant_Trans_Grade3)
            {
                switch (checkItem.MiddleCategory)
                {
                    case ItemMiddleCategory.IC_Middle_Weapon: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_05_Wea; break;
                    case ItemMiddleCategory.IC_Middle_Armor: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_05_Arm; break;
                    case ItemMiddleCategory.IC_Middle_Accessory: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_05_Acc; break;
                }
            }
            else if (itemMidCategory == ItemMiddleCategory.IC_Middle_Enchant_Trans_Grade3_1)
            {
                switch (checkItem.MiddleCategory)
                {
                    case ItemMiddleCategory.IC_Middle_Weapon: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_05_Wea_01; break;
                    case ItemMiddleCategory.IC_Middle_Armor: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_05_Arm_01; break;
                    case ItemMiddleCategory.IC_Middle_Accessory: result_pparamid = (int)_ID_Item.EnchantScroll_Etc_05_Acc_01; break;
                }
            }


            // A result of 0 is then used by EnableEnchantPlus as an item ID whose held count is
            // compared against the scroll cost.
            return result_pparamid;
        }

        /// <summary>
        /// Like GetMatchEnchantStoneID but with the stone type passed in rather than derived from
        /// the enchant table; used for plus enchants whose stone type comes from the plus-enchant
        /// row. Unmatched input returns 0.
        /// </summary>
        public static int GetMatchEnchantStone(Item checkItem, ItemMiddleCategory enchantStoneType)
        {
            if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Weapon)
            {
                switch (enchantStoneType)
                {
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade1: return (int)_ID_Item.EnchantStone_Wea_Grade1;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade2: return (int)_ID_Item.EnchantStone_Wea_Grade2;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade3: return (int)_ID_Item.EnchantStone_Wea_Grade3;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade4: return (int)_ID_Item.EnchantStone_Wea_Grade4;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade5: return (int)_ID_Item.EnchantStone_Wea_Grade5;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade6: return (int)_ID_Item.EnchantStone_Wea_Grade6;
                }
            }
            else if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Armor)
            {
                switch (enchantStoneType)
                {
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade1: return (int)_ID_Item.EnchantStone_Arm_Grade1;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade2: return (int)_ID_Item.EnchantStone_Arm_Grade2;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade3: return (int)_ID_Item.EnchantStone_Arm_Grade3;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade4: return (int)_ID_Item.EnchantStone_Arm_Grade4;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade5: return (int)_ID_Item.EnchantStone_Arm_Grade5;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade6: return (int)_ID_Item.EnchantStone_Arm_Grade6;
                }
            }
            else if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Accessory)
            {
                switch (enchantStoneType)
                {
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade1: return (int)_ID_Item.EnchantStone_Acc_Grade1;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade2: return (int)_ID_Item.EnchantStone_Acc_Grade2;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade3: return (int)_ID_Item.EnchantStone_Acc_Grade3;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade4: return (int)_ID_Item.EnchantStone_Acc_Grade4;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade5: return (int)_ID_Item.EnchantStone_Acc_Grade5;
                    case ItemMiddleCategory.IC_Middle_EnchantStone_Grade6: return (int)_ID_Item.EnchantStone_Acc_Grade6;
                }
            }
            return 0;
        }

        // 소지하고 있는 강화석의 재고값을 구한다.
        public static int GetHaveEnchantStoneCount(int itemid)
        {
            // Total held stack count for the given item ID across the account's item container.
            return Account.Instance.ItemContainer.GetItemTotalCount(itemid);
        }

        // 소지하고 있는 승급석의 재고값을 구한다.
        public static int GetHavePromotionStoneCount(ItemMiddleCategory grade_stone_type, Item checkItem)
        {
            // Counts held promotion stones of the grade given and the kind matching the item's
            // weapon, armor or accessory category; an unknown stone type logs, and any unmatched
            // combination returns 0.
            if (grade_stone_type == ItemMiddleCategory.IC_Middle_GradeStone)
            {
                if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Weapon)
                {
                    return Account.Instance.ItemContainer.GetItemTotalCount((int)_ID_Item.GradeStone_Wea_Grade1);
                }
                else if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Armor)
                {
                    return Account.Instance.ItemContainer.GetItemTotalCount((int)_ID_Item.GradeStone_Arm_Grade1);
                }
                else if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Accessory)
                {
                    return Account.Instance.ItemContainer.GetItemTotalCount((int)_ID_Item.GradeStone_Acc_Grade1);
                }
            }
            else if (grade_stone_type == ItemMiddleCategory.IC_Middle_GradeStone_Grade2)
            {//Grade2 목록
                if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Weapon)
                {
                    return Account.Instance.ItemContainer.GetItemTotalCount((int)_ID_Item.GradeStone_Wea_Grade2);
                }
                else if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Armor)
                {
                    return Account.Instance.ItemContainer.GetItemTotalCount((int)_ID_Item.GradeStone_Arm_Grade2);
                }
                else if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Accessory)
                {
                    return Account.Instance.ItemContainer.GetItemTotalCount((int)_ID_Item.GradeStone_Acc_Grade2);
                }
            }
            else if (grade_stone_type == ItemMiddleCategory.IC_Middle_GradeStone_Grade3)
            {//Grade3 목록
                if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Weapon)
                {
                    return Account.Instance.ItemContainer.GetItemTotalCount((int)_ID_Item.GradeStone_Wea_Grade3);
                }
                else if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Armor)
                {
                    return Account.Instance.ItemContainer.GetItemTotalCount((int)_ID_Item.GradeStone_Arm_Grade3);
                }
                else if (checkItem.MiddleCategory == ItemMiddleCategory.IC_Middle_Accessory)
                {
                    return Account.Instance.ItemContainer.GetItemTotalCount((int)_ID_Item.GradeStone_Acc_Grade3);
                }
            }
            else
            {
                Logger.error("{0}의 MiddleCategory 가 추가 되었을 것입니다. 위에 추가해야 합니다.");
            }

            return 0;
        }

        /// <summary>
        /// Reads the stone and gold cost of the next enchant from the enchant row at the item's
        /// current level, choosing the S1 to S8 columns by star grade; grades outside 1 to 8 set
        /// both costs to 0 so the out parameters are always assigned.
        /// </summary>
        public static void GetNeedEnchantCost(Item checkItem, out int stoneValue, out int goldValue)
        {
            PParamData_One.Data_ItemEnchantInfo enchantInfo = PParam.Instance.GetData_ItemEnchantInfo(checkItem.EnchantLV);
            // The enchant row must exist for the current level, as the lookup result is
            // dereferenced in every grade case.
            switch (checkItem.Data.Grade)
            {
                case (int)PParam3.PParamData_One.ItemGrade.Star_1:
                    stoneValue = enchantInfo.CostValue_S1;
                    goldValue = enchantInfo.Gold_S1;
                    break;
                case (int)PParam3.PParamData_One.ItemGrade.Star_2:
                    stoneValue = enchantInfo.CostValue_S2;
                    goldValue = enchantInfo.Gold_S2;
                    break;
                case (int)PParam3.PParamData_One.ItemGrade.Star_3:
                    stoneValue = enchantInfo.CostValue_S3;
                    goldValue = enchantInfo.Gold_S3;
                    break;
                case (int)PParam3.PParamData_One.ItemGrade.Star_4:
                    stoneValue = enchantInfo.CostValue_S4;
                    goldValue = enchantInfo.Gold_S4;
                    break;
                case (int)PParam3.PParamData_One.ItemGrade.Star_5:
                    stoneValue = enchantInfo.CostValue_S5;
                    goldValue = enchantInfo.Gold_S5;
                    break;

                case (int)PParam3.PParamData_One.ItemGrade.Star_6:
                    stoneValue = enchantInfo.CostValue_S6;
                    goldValue = enchantInfo.Gold_S6;
                    break;
                case (int)PParam3.PParamData_One.ItemGrade.Star_7:
                    stoneValue = enchantInfo.CostValue_S7;
                    goldValue = enchantInfo.Gold_S7;
                    break;
                case (int)PParam3.PParamData_One.ItemGrade.Star_8:
                    stoneValue = enchantInfo.CostValue_S8;
                    goldValue = enchantInfo.Gold_S8;
                    break;
                default:
                    stoneValue = 0;
                    goldValue = 0;
                    break;
            }
        }

        /// <summary>
        /// Checks run in order: only equipment marked enchantable, not time-limited and below its
        /// maximum level continue to the cost checks, so the table lookups for cost are skipped for
        /// items that fail earlier.
        /// </summary>
        public static bool EnableEnchant(Item checkItem)
        {
            if (checkItem.MainCategory != PParamData_One.ItemMainCategory.IC_Main_Equipment)
                return false;
            if (checkItem.Data.IsEnchant != 1)
                return false;
            if (checkItem.IsPeriod())
                return false;
            if (IsEnchantMax(checkItem))
                return false;

            // The stone ID and amounts come from the same enchant row at the current level, so the
            // checked costs match what one more enchant will consume.
            int needEnchantStoneID = GetMatchEnchantStoneID(checkItem);           //강화에 필요한 강화석 ID
            int needStoneValue = 0;
            int needGoldValue = 0;
            GetNeedEnchantCost(checkItem, out needStoneValue, out needGoldValue);

            // Stone and gold are both compared with strict less-than, so holding exactly the
            // required amounts passes.
            if (Account.Instance.ItemContainer.GetItemTotalCount(needEnchantStoneID) < needStoneValue)
                return false;

            if (Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) < needGoldValue)
                return false;

            return true;
        }

        /// <summary>
        /// Plus enchant needs equipment below its plus cap and a plus-enchant row for the item's
        /// grade at the next plus level. With checkCost false the cost checks are skipped, so the
        /// result then says only whether the item could be plus-enchanted at all.
        /// </summary>
        public static bool EnableEnchantPlus(Item checkItem, bool checkCost)
        {
            if (checkItem.MainCategory != PParamData_One.ItemMainCategory.IC_Main_Equipment)
                return false;

            // 재료의 강화 횟수가 꽉 차서 불가능
            if (IsEnchantPlusMax(checkItem))
                return false;

            // 같은 등급의 타입, 같은 강화 횟수의 +강화값 데이터 가져오기
            var find_enchant_value = PParam.FindData<int, Data_PlusEnchantInfo>(PParam.Instance.GetAllData_PlusEnchantInfo(),
                t => t.Grade == checkItem.Data.Grade && t.PlusLv == checkItem.ExtraLevel + 1);
            // No row for grade and ExtraLevel + 1 means there is no next plus step defined; for
            // example an item at plus 2 needs a row with PlusLv 3.
            if (find_enchant_value == null)
                return false;

            if (checkCost == true)
            {
                //해당 아이템에 필요한 강화 스크롤 수
                int needScrollItemID = GetMatchEnchantPlusScrollItemID(find_enchant_value.Scroll_ItemMiddleCategory, checkItem);
                // The scroll ID is derived from the row's scroll category and the item's type,
                // then compared against the row's Cost_NeedScroll.
                if (Account.Instance.ItemContainer.GetItemTotalCount(needScrollItemID) < find_enchant_value.Cost_NeedScroll)
                    return false;

                //해당 아이템에 필요한 강화석 수
                int needStoneItemID = GetMatchEnchantStone(checkItem, (ItemMiddleCategory)find_enchant_value.ItemMiddleCategory);
                // The stone type for plus enchant comes from the plus-enchant row, not from the
                // regular enchant table.
                if (Account.Instance.ItemContainer.GetItemTotalCount(needStoneItemID) < find_enchant_value.Cost_EnchantStone)
                    return false;

                //해당 아이템에 필요한 골드
                int haveGoldValue = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
                int needGoldValue = find_enchant_value.Cost_Gold;

                if (haveGoldValue < needGoldValue)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Unique crafting needs a grade 6 or higher item that is neither time-limited nor locked
        /// and is equipment or material with a unique-craft base row for its grade. Equipment then
        /// needs a craftable sub-grade, enough enchant level, a non-bracelet, non-brooch slot and a
        /// held catalyst item; materials need a dragon-blood category and a qualifying held
        /// equipment item. Both then need the three cost items and the gold.
        /// </summary>
        public static bool EnableUniqueCraft(Item checkItem)
        {
            if (checkItem.Data == null)
                return false;
            if (checkItem.Data.Grade < 6)// 6,7 등급
                return false;
            if (checkItem.IsPeriod())
                return false;
            if (checkItem.IsLock)
                return false;
            if (checkItem.Data.MainCategory != (int)PParamData_One.ItemMainCategory.IC_Main_Equipment &&
                checkItem.Data.MainCategory != (int)PParamData_One.ItemMainCategory.IC_Main_Material)
                return false;

            var uniqueCraftBase = PParam.FindData<int, Data_UniqueEnchantBase>(PParam.Instance.GetAllData_UniqueEnchantBase(),
         x => x.Grade == checkItem.Data.Grade);

            if (uniqueCraftBase == null)
                return false;
            // Equipment whose table sub-grade is normal, fairy or immortal, or whose instance
            // sub-grade is normal, immortal or succession-immortal, cannot be unique-crafted.
            if (checkItem.Data.MainCategory == (int)ItemMainCategory.IC_Main_Equipment)
            {
                if (checkItem.Data.EquipmentSubGrade == (int)ItemEquipGrade.ITEM_EQUIP_GRADE_NORMAL ||
                    checkItem.Data.EquipmentSubGrade == (int)ItemEquipGrade.ITEM_EQUIP_GRADE_FAIRY ||
                    checkItem.Data.EquipmentSubGrade == (int)ItemEquipGrade.ITEM_EQUIP_GRADE_IMMORTAL)
                    return false;

                if (checkItem.SubGrade == (int)ItemSubEquipmentGrade.ITEMSUB_EQUIP_GRADE_NORMAL ||
                    checkItem.SubGrade == (int)ItemSubEquipmentGrade.ITEMSUB_EQUIP_GRADE_IMMORTAL ||
                    checkItem.SubGrade == (int)ItemSubEquipmentGrade.ITEMSUB_EQUIP_GRADE_SUCCESSION_IMMORTAL_SUNG)
                    return false;

                // UniqueConditionLv is the minimum enchant level: with a condition of 10, an item
                // at enchant 9 fails and one at 10 passes.
                if (uniqueCraftBase.UniqueConditionLv > checkItem.EnchantLV)
                    return false;

                if (checkItem.SubCategory == ItemSubCategory.IC_Sub_Bracelet ||
                    checkItem.SubCategory == ItemSubCategory.IC_Sub_Brooch)
                    return false;

                // The catalyst depends on slot and grade: grade 7 and above needs the immortal
                // material for weapon, armor or accessory; grade 6 weapons need the dragon-blood
                // unique material; grade 6 accessories need the necklace, ring or earring
                // dragon-blood variant matching their subcategory. Grade 6 armor and grade 6
                // accessories of other kinds leave the flag false and fail.
                bool haveCostItem = false;
                switch (checkItem.Data.MiddleCategory)
                {
                    case (int)ItemMiddleCategory.IC_Middle_Weapon:
                        if (checkItem.Data.Grade >= 7)
                        {
                            haveCostItem = Account.Instance.ItemContainer.GetHaveItemList().Exists(x => x.MiddleCategory == ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea);
                        }
                        else if (checkItem.Data.Grade >= 6)
                        {
                            haveCostItem = Account.Instance.ItemContainer.GetHaveItemList().Exists(x => x.MiddleCategory == ItemMiddleCategory.IC_Middle_UniqueMaterial
                            && x.SubCategory == ItemSubCategory.IC_Sub_Unique_DragonBlood);
                        }
                        break;
                    case (int)ItemMiddleCategory.IC_Middle_Armor:
                        if (checkItem.Data.Grade >= 7)
                        {
                            haveCostItem = Account.Instance.ItemContainer.GetHaveItemList().Exists(x => x.MiddleCategory == ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm);
                        }
                        break;
                    case (int)ItemMiddleCategory.IC_Middle_Accessory:
                        if (checkItem.Data.Grade >= 7)
                        {
                            haveCostItem = Account.Instance.ItemContainer.GetHaveItemList().Exists(x => x.MiddleCategory == ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc);
                        }
                        else if (checkItem.Data.Grade >= 6)
                        {

                            if (checkItem.Data.SubCategory == (int)ItemSubCategory.IC_Sub_Necklace)
                            {
                                haveCostItem = Account.Instance.ItemContainer.GetHaveItemList().Exists(x => x.MiddleCategory == ItemMiddleCategory.IC_Middle_UniqueMaterial
                                && x.SubCategory == ItemSubCategory.IC_Sub_Unique_Neck_DragonBlood);
                            }
                            else if (checkItem.Data.SubCategory == (int)ItemSubCategory.IC_Sub_Ring)
                            {
                                haveCostItem = Account.Instance.ItemContainer.GetHaveItemList().Exists(x => x.MiddleCategory == ItemMiddleCategory.IC_Middle_UniqueMaterial
                                && x.SubCategory == ItemSubCategory.IC_Sub_Unique_Ring_DragonBlood);
                            }
                            else if (checkItem.Data.SubCategory == (int)ItemSubCategory.IC_Sub_EarRing)
                            {
                                haveCostItem = Account.Instance.ItemContainer.GetHaveItemList().Exists(x => x.MiddleCategory == ItemMiddleCategory.IC_Middle_UniqueMaterial
                                && x.SubCategory == ItemSubCategory.IC_Sub_Unique_EarRing_DragonBlood);
                            }
                        }
                        break;
                }

                if (haveCostItem == false)
                    return false;
            }

            // A material item must be one of the four dragon-blood middle categories, and the
            // account must hold equipment of the same grade already at or above the unique
            // condition level.
            if (checkItem.Data.MainCategory == (int)ItemMainCategory.IC_Main_Material)
            {
                if ((checkItem.Data.MiddleCategory != (int)ItemMiddleCategory.IC_Middle_DragonBlood) &&
                    (checkItem.Data.MiddleCategory != (int)ItemMiddleCategory.IC_Middle_DragonBlood_Ring) &&
                    (checkItem.Data.MiddleCategory != (int)ItemMiddleCategory.IC_Middle_DragonBlood_Neck) &&
                    (checkItem.Data.MiddleCategory != (int)ItemMiddleCategory.IC_Middle_DragonBlood_EarRing))
                    return false;

                if (Account.Instance.ItemContainer.GetHaveItemList().Exists(x => x.MainCategory == ItemMainCategory.IC_Main_Equipment &&
                                                                                  x.Data.Grade == checkItem.Data.Grade &&
                                                                                  x.EnchantLV >= uniqueCraftBase.UniqueConditionLv) == false)
                    return false;
            }
            // The three cost items and gold from the base row are checked for both equipment and
            // material; gold is read through the account's getCurrency here rather than through
            // the currency container.
            int haveIMValue = Account.Instance.ItemContainer.GetItemTotalCount(uniqueCraftBase.UniqueCostItem01);
            if (uniqueCraftBase.UniqueCostItemValue01 > haveIMValue)
                return false;

            int haveCDValue = Account.Instance.ItemContainer.GetItemTotalCount(uniqueCraftBase.UniqueCostItem02);
            if (uniqueCraftBase.UniqueCostItemValue02 > haveCDValue)
                return false;

            int haveMEValue = Account.Instance.ItemContainer.GetItemTotalCount(uniqueCraftBase.UniqueCostItem03);
            if (uniqueCraftBase.UniqueCostItemValue03 > haveMEValue)
                return false;

            int have = Account.Instance.getCurrency(CurrencyType.Gold);
            if (uniqueCraftBase.UniqueCostGold > have)
                return false;

            return true;
        }

        /// <summary>
        /// 강화 레벨 최대값 구하기
        /// </summary>
        public static int GetEnchantMaxLevel(Item item)
        {
            // Non-equipment returns 0. The maximum is the grade's base MaxLV plus BreakAddLV for
            // every limit break done: MaxLV 10, BreakAddLV 2 and three breaks give 16. The
            // enchant-base row for the grade must exist.
            if (item.MainCategory != ItemMainCategory.IC_Main_Equipment)
                return 0;

            PParamData_One.Data_ItemEnchantBase GradeEnchantData = PParam.FindData<int, PParamData_One.Data_ItemEnchantBase>
                (PParam.Instance.GetAllData_ItemEnchantBase(), v => v.Grade == item.Data.Grade);

            return GradeEnchantData.MaxLV + (item.BreakLimitCount * GradeEnchantData.BreakAddLV);
        }

        public static bool IsEnchantMax(Item item)
        {
            if (item.MainCategory != ItemMainCategory.IC_Main_Equipment)
                return false;

            // Items not marked enchantable report false here, so callers treat them as not maxed
            // rather than blocked by this check.
            if (item.Data.IsEnchant != 1)
                return false;

            // The comparison is greater-or-equal, so an item whose cap dropped below its current
            // level still counts as maxed.
            int enchantMaxLv = GetEnchantMaxLevel(item);
            return item.EnchantLV >= enchantMaxLv;
        }

        /// <summary>
        /// 강화최대 횟수 증가값 제한함
        /// 한도돌파에 의해서 증가된 강화값만 바뀜
        /// </summary>
        public static bool IsEnchantPlusMax(Item item)
        {
            // Only equipment in the enchant, succession, enchant limit-break, immortal and
            // succession-immortal sub-grades can reach a plus cap; every other sub-grade returns
            // false.
            if (item.MainCategory != ItemMainCategory.IC_Main_Equipment)
                return false;

            if (item.Data.EquipmentSubGrade != (int)ItemEquipGrade.ITEM_EQUIP_GRADE_ENCHANT && //일반 등급
                item.Data.EquipmentSubGrade != (int)ItemEquipGrade.ITEM_EQUIP_GRADE_SUCCESSION && //계승 등급
                item.Data.EquipmentSubGrade != (int)ItemEquipGrade.ITEM_EQUIP_GRADE_ENCHANT_LIMITBREAK && //한도돌파 등급
                item.Data.EquipmentSubGrade != (int)ItemEquipGrade.ITEM_EQUIP_GRADE_IMMORTAL && //불멸 등급
                item.Data.EquipmentSubGrade != (int)ItemEquipGrade.ITEM_EQUIP_GRADE_SUCCESSION_IMMORTAL_SUNG) //계승 등급
                return false;

            //강화 최대 횟수 구하기
            int maxPlusLv = 0;
            // The cap is the number of plus-enchant rows matching the item's middle category and
            // grade: three matching rows give a cap of 3, and ExtraLevel 3 then reports maxed.
            // With no matching rows the cap is 0, so every such item reports maxed.
            foreach (var val in PParam.Instance.GetAllData_PlusEnchantInfo())
            {
                if (val.Value.Equipment_ItemMiddleCategory == (int)item.Data.MiddleCategory && val.Value.Grade == item.Data.Grade)
                    maxPlusLv++;
            }

            return item.ExtraLevel >= maxPlusLv;
        }

        /// <summary>
        /// 아이템 등급이 한참 남은 상황일때 막기/ PC 강화 UI에서는 확인 UI가 있어서 기존 데이터 그대로 두었음
        /// </summary>
        /// <returns></returns>
        public static bool IsGradeMax(Item item)
        {
            // Compares the star grade with the configured maximum; non-equipment never reports
            // maxed.
            if (item.MainCategory != ItemMainCategory.IC_Main_Equipment)
                return false;

            return item.Data.Grade >= Config.Item_Grade_Max;
        }

        public static bool IsBreakCountMax(Item item)
        {
            if (item.MainCategory != ItemMainCategory.IC_Main_Equipment)
                return false;

            if (item.Data.IsEnchant != 1)
                return false;

            // The grade's BreakCount is the number of limit breaks allowed: with BreakCount 2, an
            // item with two breaks done is maxed. Non-equipment and non-enchantable items return
            // false before this lookup.
            var GradeEnchantData = PParam.FindData<int, PParamData_One.Data_ItemEnchantBase>
                (PParam.Instance.GetAllData_ItemEnchantBase(), v => v.Grade == item.Data.Grade);

            return GradeEnchantData.BreakCount <= item.BreakLimitCount;//한도돌파 가능한 최대 횟수를 초과한 경우
        }

        // 등급강화 가능 여부 판단( 보유한 아이템이 등급석과 지정한 등급석이 맞는 경우에 한함 in senario 방입장시 조건 검색옵션 있을시에만 파라미터 on )
        public static bool EnableBreakLimit(Item item)
        {
            // Limit break needs enchantable equipment that is not time-limited and has breaks
            // left. It then checks each break-info row for the grade and succeeds at the first row
            // whose breaker item is held and whose stone and gold costs are covered.
            if (item.MainCategory != PParamData_One.ItemMainCategory.IC_Main_Equipment)
                return false;

            if (item.Data.IsEnchant != 1)
                return false;

            if (item.IsPeriod())
                return false;

            if (IsBreakCountMax(item))
                return false;

            // A grade can have several break-info rows, each naming a different breaker or cost,
            // so the rows are alternatives rather than steps.
            List<Data_ItemBreakInfo> prevStoneList = PParam.FindDataList<int, Data_ItemBreakInfo>(PParam.Instance.GetAllData_ItemBreakInfo(), v => v.Grade == item.Data.Grade);

            //보유한 아이템 리스트 찾기
            List<Item> hasItemList = Account.Instance.ItemContainer.GetHaveItemList();

            for (int cnt = 0; cnt < prevStoneList.Count; ++cnt)
            {
                //한도돌파가능한 아이템이 있는지 상태 체크
                int breakerGrade = prevStoneList[cnt].BreakerGrade;
                int breakCostEquipLv = prevStoneList[cnt].BreakerEquipLV;
                int costItemMidCategory = prevStoneList[cnt].CostItemMiddleCategory;
                int costAmount = prevStoneList[cnt].CostItemAmount;
                int costGold = prevStoneList[cnt].CostGold;

                bool has = false;

                // Rows whose breaker is a limit-breaker stone need a held stack of that stone for
                // the item's middle category and breaker grade, with at least BreakerAmount in one
                // stack.
                if (prevStoneList[cnt].BreakerSubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker)
                {
                    // 한돌을 넣은 경우
                    // 한돌데이터의 갯수
                    int breakerAmount = prevStoneList[cnt].BreakerAmount;
                    // The stack condition is checked per held item, so two smaller stacks that
                    // together reach the amount do not satisfy it.
                    has = hasItemList.Exists(v => v.SubCategory == PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker
                                                    && v.Data.MiddleCategory == (int)item.MiddleCategory
                                                    && v.Data.Grade == breakerGrade
                                                    && v.ItemStack >= breakerAmount);
                }
                else
                {
                    // 한돌 아닌 경우
                    has = hasItemList.Exists(v => v.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment
                                              && v.Data.Grade == breakerGrade
                                              && v.Idx != item.Idx
                                              && v.IsEquipped() == false
                                              && v.IsLock == false
                                              && v.Data.IsEnchant == 1
                                              && v.Data.SubCategory == item.Data.SubCategory
                                              && v.IsPeriod() == false
                                              && v.EnchantLV >= breakCostEquipLv);
                }

                // Otherwise the breaker is another equipment piece: same subcategory, breaker
                // grade and at least the breaker enchant level, enchantable, not this item, not
                // equipped, not locked and not time-limited.
                if (has == true)
                {
                    // The stone item is found among material rows by the row's cost category and
                    // the subcategory GetStoneSubByBreakLimit gives for this item's type.
                    PParamData_One.ItemSubCategory costItemStoneCategory = (PParamData_One.ItemSubCategory)GetStoneSubByBreakLimit(item, (PParamData_One.ItemMiddleCategory)costItemMidCategory);
                    var findStone = PParam.FindData<int, PParamData_One.Data_Item>(PParam.Instance.GetAllData_Item(), v =>
                     v.MainCategory == (int)PParamData_One.ItemMainCategory.IC_Main_Material
                     && v.MiddleCategory == costItemMidCategory
                     && v.SubCategory == GetStoneSubByBreakLimit(item, (PParamData_One.ItemMiddleCategory)costItemMidCategory));
                    if (findStone == null)
                        Logger.error("강화석 데이터를 못참음 : {0}, {1}, {2}", (PParamData_One.ItemMiddleCategory)costItemMidCategory, costItemStoneCategory, item.Data.Grade);

                    // The row found above must exist, since its ID is read right after the null
                    // check logs.
                    int haveItemStone = Account.Instance.ItemContainer.GetItemTotalCount(findStone.ID);
                    int itemNeedStoneValue = costAmount;

                    int haveGold = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
                    int needGoldValue = costGold;//해당 아이템에 필요한 골드//강화 CostType_S인데 골드만 판박이로 쓰니까

                    // Both costs use greater-or-equal, so holding exactly the stone amount and
                    // gold passes; a failing row moves on to the next alternative.
                    if (haveItemStone >= itemNeedStoneValue && haveGold >= needGoldValue)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Promotion requires enchantable, non-time-limited equipment that is both fully enchanted
        /// and fully limit-broken, below the grade cap and with a PromotionResultID. checkCost
        /// false skips the stone and gold checks.
        /// </summary>
        public static bool IsEnablePromotion(Item item, bool checkCost)
        {
            //--승급 검사
            if (item.Data.MainCategory != (int)PParamData_One.ItemMainCategory.IC_Main_Equipment)
                return false;
            if (item.Data.IsEnchant == 0)
                return false;
            if (item.IsPeriod())
                return false;
            // Both caps must be reached: an item at max enchant level but with limit breaks left
            // returns false here.
            if (IsEnchantMax(item) == false)
                return false;
            if (IsBreakCountMax(item) == false)
                return false;
            if (item.Data.Grade >= Config.Item_Grade_Max)
                return false;
            if (item.Data.PromotionResultID == 0)
                return false;

            if (checkCost == true)
            {
                // The grade's enchant-base row supplies the grade-stone type and the stone and
                // gold amounts for promotion.
                var promotionData = PParam.FindData<int, PParamData_One.Data_ItemEnchantBase>(PParam.Instance.GetAllData_ItemEnchantBase(), v => v.Grade == item.Data.Grade);

                // The stone is looked up among material rows by the grade-stone type and the
                // subcategory GetStoneSubByPromotion returns for this item's type; the result's ID
                // is read after the logged null check.
                var findStone = PParam.FindData<int, PParamData_One.Data_Item>(PParam.Instance.GetAllData_Item(), v =>
                     v.MainCategory == (int)PParamData_One.ItemMainCategory.IC_Main_Material
                     && v.MiddleCategory == (int)promotionData.GradeStone
                     && v.SubCategory == GetStoneSubByPromotion((PParamData_One.ItemMiddleCategory)promotionData.GradeStone, item));

                if (findStone == null)
                    Logger.error("승급석 데이터를 찾을 수 없음");


                int itemNeedStoneValue = promotionData.ProCostGradeStone;
                int haveItemStone = Account.Instance.ItemContainer.GetItemTotalCount(findStone.ID);
                int needGoldValue = promotionData.ProCostGold;//해당 아이템에 필요한 골드//강화 CostType_S인데 골드만 판박이로 쓰니까
                int haveGold = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);

                // Strict less-than, so holding exactly the required stones and gold passes.
                if (haveItemStone < itemNeedStoneValue)
                    return false;
                if (haveGold < needGoldValue)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Growth is open to equipment at grade 6 or higher; no cost or state is checked here.
        /// </summary>
        public static bool IsEnableGrowth(Item checkItem)
        {
            if (checkItem.MainCategory != ItemMainCategory.IC_Main_Equipment)
                return false;

            if (checkItem.Data.Grade < 6)
                return false;

            return true;
        }

        /// <summary>
        /// Returns how much more of the currency is needed than held: needing 500 gold while
        /// holding 300 gives 200, while holding 800 gives -300. Undefined currency values return 0.
        /// </summary>
        public static int GetDeltaAmount(CurrencyType costType, int resultAmount)
        {
            if (Enum.IsDefined(costType.GetType(), costType))
            {
                return resultAmount - Account.Instance.CurrencyContainer.GetCurrency(costType);
            }
            return 0;
        }

        /// <summary>
        /// Builds both set lookups once; later calls return immediately because both fields are
        /// already set. Each set row contributes its key to the hero's set list and maps its four
        /// piece IDs to that key.
        /// </summary>
        public static void BuildSetItemDictionary()
        {
            if (setItemDictForHero != null && setItemDictForItem != null)
                return;
            // Both dictionaries use custom comparers for the ID enums rather than the default
            // equality comparer.
            setItemDictForHero = new Dictionary<_ID_Hero, List<int>>(Comparer.HeroIDComparer.Instance);
            setItemDictForItem = new Dictionary<_ID_Hero, Dictionary<_ID_Item, int>>(Comparer.HeroIDComparer.Instance);

            foreach (var val in PParam.Instance.GetAllData_SetItemInfo())
            {
                var heroID = (_ID_Hero)val.Value.BindHero;
                var setID = val.Key;
                var bootID = (_ID_Item)val.Value.SetBoots;
                var chestID = (_ID_Item)val.Value.SetChest;
                var gloveID = (_ID_Item)val.Value.SetGlove;
                var headID = (_ID_Item)val.Value.SetHead;

                List<int> setList;
                if(setItemDictForHero.TryGetValue(heroID, out setList) == false)
                {
                    setList = new List<int>();
                    setItemDictForHero.Add(heroID, setList);
                }
                setList.Add(setID);

                Dictionary<_ID_Item, int> itemDict;
                if(setItemDictForItem.TryGetValue(heroID, out itemDict) == false)
                {
                    itemDict = new Dictionary<_ID_Item, int>(Comparer.ItemIDComparer.Instance);
                    setItemDictForItem.Add(heroID, itemDict);
                }
                // Dictionary.Add throws on a repeated key, so within one hero's map each piece ID
                // must appear in a single set row, and a row listing the same ID twice also fails.
                itemDict.Add(bootID, setID);
                itemDict.Add(chestID, setID);
                itemDict.Add(gloveID, setID);
                itemDict.Add(headID, setID);
            }
        }

        /// <summary>
        /// Returns the hero's set keys or null for a hero with no sets; the returned list is the
        /// stored one, so changes by callers change the lookup.
        /// </summary>
        public static List<int> GetSetItemList(_ID_Hero heroID)
        {
            List<int> resultList;
            if (setItemDictForHero.TryGetValue(heroID, out resultList))
                return resultList;

            return null;
        }

        /// <summary>
        /// Returns the set key for a piece on this hero, or 0 when the hero has no sets or the
        /// piece belongs to none of them.
        /// </summary>
        public static int GetSetId(_ID_Hero destHeroID, _ID_Item itemPParamID)
        {
            Dictionary<_ID_Item, int> dict;
            int setId;
            if (setItemDictForItem.TryGetValue(destHeroID, out dict))
            {
                if (dict.TryGetValue(itemPParamID, out setId))
                    return setId;
            }

            return 0;
        }

        /// <summary>
        /// Builds the four displayed stat lines of an item. The basic option adds the summed
        /// enchant bonus for every level below the current one plus the plus-enchant bonus; each
        /// sub option adds its per-limit-break increment times the break count plus its
        /// plus-enchant bonus. Options with ID 0 or below are omitted and the list is padded with
        /// empty STAT_None entries to four.
        /// </summary>
        public static List<ItemStatInfo> GetBaseStatInfoList(_ID_Item itemPParamId, int EnchantLevel, int breakLimitCount, int extraLevel)
        {
            // The item row must exist, as its options are read without a null check.
            var pparamData = PParam.Instance.GetData_Item((int)itemPParamId);
            List<ItemStatInfo> statList = new List<ItemStatInfo>();
            if (pparamData.BasicOption > 0)
            {
                int basicValue = _GetSumEnchantOptionValue(EnchantLevel, itemPParamId) + pparamData.BasicOptionValue;
                basicValue += _GetSumEnchantPlusValue(pparamData, extraLevel, pparamData.BasicOption);
                statList.Add(new ItemStatInfo((PParamData_One._ID_StatInfo)pparamData.BasicOption, basicValue));
            }

            if (pparamData.SubOption1 > 0)
            {
                // Example: SubOptionValue1 50, SubOptionValueAdd1 10 and two limit breaks give 2 ×
                // 10 + 50 = 70, before the plus bonus.
                int value1 = breakLimitCount * pparamData.SubOptionValueAdd1 + pparamData.SubOptionValue1;
                value1 += _GetSumEnchantPlusValue(pparamData, extraLevel, pparamData.SubOption1);//가산되는 값
                statList.Add(new ItemStatInfo((PParamData_One._ID_StatInfo)pparamData.SubOption1, value1));
            }

            if (pparamData.SubOption2 > 0)
            {
                int value2 = breakLimitCount * pparamData.SubOptionValueAdd2 + pparamData.SubOptionValue2;
                value2 += _GetSumEnchantPlusValue(pparamData, extraLevel, pparamData.SubOption2);//가산되는 값
                statList.Add(new ItemStatInfo((PParamData_One._ID_StatInfo)pparamData.SubOption2, value2));
            }

            if (pparamData.SubOption3 > 0)
            {
                int value3 = breakLimitCount * pparamData.SubOptionValueAdd3 + pparamData.SubOptionValue3;
                value3 += _GetSumEnchantPlusValue(pparamData, extraLevel, pparamData.SubOption3);//가산되는 값
                statList.Add(new ItemStatInfo((PParamData_One._ID_StatInfo)pparamData.SubOption3, value3));
            }

            // Padding keeps the list at least four long so UI rows can be indexed by position
            // without bounds checks.
            for (int i = statList.Count; i < 4; ++i)
            {
                statList.Add(new ItemStatInfo(PParamData_One._ID_StatInfo.STAT_None, 0));
            }

            return statList;
        }

        /// <summary>
        /// Older stat layout: the basic option includes the summed enchant bonus as above, but sub
        /// options scale with the enchant level instead of the break count, and no plus-enchant
        /// bonus is added. Example: SubOptionValue2 30, SubOptionValueAdd2 5 and enchant level 4
        /// give 50.
        /// </summary>
        public static List<ItemStatInfo> GetBaseStatInfoList(int itemPParamID, int EnchantLevel)
        {
            var pparamData = PParam.Instance.GetData_Item(itemPParamID);
            List<ItemStatInfo> statList = new List<ItemStatInfo>();
            if (pparamData.BasicOption > 0)
            {
                int basicValue = _GetSumEnchantOptionValue(EnchantLevel, (_ID_Item)itemPParamID) + pparamData.BasicOptionValue;
                statList.Add(new ItemStatInfo((PParamData_One._ID_StatInfo)pparamData.BasicOption, basicValue));
            }

            if (pparamData.SubOption1 > 0)
            {
                int value1 = EnchantLevel * pparamData.SubOptionValueAdd1 + pparamData.SubOptionValue1;
                statList.Add(new ItemStatInfo((PParamData_One._ID_StatInfo)pparamData.SubOption1, value1));
            }

            if (pparamData.SubOption2 > 0)
            {
                int value2 = EnchantLevel * pparamData.SubOptionValueAdd2 + pparamData.SubOptionValue2;
                statList.Add(new ItemStatInfo((PParamData_One._ID_StatInfo)pparamData.SubOption2, value2));
            }

            if (pparamData.SubOption3 > 0)
            {
                int value3 = EnchantLevel * pparamData.SubOptionValueAdd3 + pparamData.SubOptionValue3;
                statList.Add(new ItemStatInfo((PParamData_One._ID_StatInfo)pparamData.SubOption3, value3));
            }
            for (int i = statList.Count; i < 4; ++i)
            {
                statList.Add(new ItemStatInfo(PParamData_One._ID_StatInfo.STAT_None, 0));
            }
            return statList;
        }

        /// <summary>
        /// Converts rolled option records to stat lines, skipping options missing from the table or
        /// with no stat. Each value interpolates between the option's min and max by the stored
        /// ratio scaled with DIVIDE_VALUE.
        /// </summary>
        public static List<ItemStatInfo> GetRandomStatInfoList(List<ItemOptionData> itemOptionDataList)
        {
            List<ItemStatInfo> statList = new List<ItemStatInfo>();
            for (int i = 0; i < itemOptionDataList.Count; ++i)
            {
                var itemOption = itemOptionDataList[i];
                var data = PParam.Instance.GetData_ItemOption(itemOption.PParamID);

                // --불변 옵션 중 스탯이 없는 것은 무시한다.
                if (data == null || data.AdaptStat.Equals((int)PParamData_One._ID_StatInfo.STAT_None))
                    continue;

                var ratio = itemOption.Ratio * Constants.DIVIDE_VALUE;
                // Example: ValueMin 10, ValueMax 20 and a scaled ratio of 0.55 give 10 +
                // floor(5.5) = 15; the floor keeps the value at or below the exact interpolation.
                int statValue = data.ValueMin + Mathf.FloorToInt((data.ValueMax - data.ValueMin) * ratio);
                statList.Add(new ItemStatInfo((_ID_StatInfo)data.AdaptStat, statValue));
            }

            return statList;
        }

        /// <summary>
        /// Returns up to two stat lines from the first jewellery-stat row matching the item and
        /// level; no matching row or no table gives an empty list, not null.
        /// </summary>
        public static List<ItemStatInfo> GetJewelStatInfoList(int itemPParamID, int EnchantLevel)
        {
            var result = new List<ItemStatInfo>();

            var allJewelStatInfo = PParam.Instance.GetAllData_JewelleryStat();
            if (allJewelStatInfo != null)
            {
                foreach (var info in allJewelStatInfo)
                {
                    if (info.Value.JewelleryID == itemPParamID && info.Value.JewelleryLevel == EnchantLevel)
                    {
                        if (info.Value.Option1 > 0)
                            result.Add(new ItemStatInfo((_ID_StatInfo)info.Value.Option1, info.Value.Option1_Value));

                        if (info.Value.Option2 > 0)
                        {
                            result.Add(new ItemStatInfo((_ID_StatInfo)info.Value.Option2, info.Value.Option2_Value));
                        }
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Splits the list for batched requests: the first up to ten IDs become resultList and the
        /// rest become remainList. srcList itself is modified, because the taken IDs are removed
        /// from it before the remainder is copied.
        /// </summary>
        public static void DevideItemListForRequest(List<long> srcList, out List<long> resultList, out List<long> remainList)
        {
            List<long> _hi = new List<long>();
            int i = 0;
            for (int hiIndex = 0; hiIndex < srcList.Count; hiIndex++)
            {
                _hi.Add(srcList[hiIndex]);
                i++;
                // Ten per batch: a source of 25 IDs yields 10 now and 15 remaining, and the caller
                // can call again with the remainder.
                if (i == 10) break;
            }

            resultList = _hi;
            // Remove takes the first equal value, and the taken IDs are the first ten entries in
            // order, so each removal clears exactly one of them even when IDs repeat.
            for (int _hiIndex = 0; _hiIndex < _hi.Count; _hiIndex++)
            {
                srcList.Remove(_hi[_hiIndex]);
            }

            remainList = new List<long>(srcList);
        }

        /// <summary>
        /// Treats the number first as a cost-type ID, otherwise as an item ID, and returns the
        /// matching icon; when neither lookup succeeds it logs and asks the resource manager for
        /// the icon with an empty name.
        /// </summary>
        public static UnityEngine.Texture2D GetCurrencyOrItemIcon(int costInfoIdOrItemId)
        {
            PParamData_One._ID_CostTypeInfo cost_info_id = (PParamData_One._ID_CostTypeInfo)costInfoIdOrItemId;
            // IsDefined is given the enum's ToString form: an undefined value prints as digits
            // rather than a member name, so the check is true only for real cost-type members.
            if (Enum.IsDefined(typeof(PParamData_One._ID_CostTypeInfo), cost_info_id.ToString()))
            {
                Data_CostTypeInfo cost_type_Info = PParam.Instance.GetData_CostTypeInfo(costInfoIdOrItemId);
                return ResourceManager.Instance.GetIcon(cost_type_Info.Icon);
            }
            else
            {
                var item = PParam.Instance.GetData_Item(costInfoIdOrItemId);
                if (item != null)
                {
                    return ResourceManager.Instance.GetIcon(item.IconName);
                }
            }

            Logger.error("PParam에서 해당하는 아이템을 찾을 수 없다, Id:{0} ", costInfoIdOrItemId);
            return ResourceManager.Instance.GetIcon(string.Empty);
        }

        /// <summary>
        /// Loads the item slot prefab, parents and scales it, places it at the parent's origin and
        /// clears the slot before returning it; the z scale stays 1 whatever scale is passed.
        /// </summary>
        public static ItemSlot CreateItemSlot(Transform parent = null, float scale = 1f)
        {
            var prefab = ResourceManager.Instance.Load("UI/Prefabs/Component/UIPrefab_ItemSlot") as GameObject;
            prefab.transform.parent = parent;
            prefab.transform.localScale = new Vector3(scale, scale, 1f);
            prefab.transform.localPosition = Vector3.zero;

            var slot = prefab.GetComponent<ItemSlot>();
            slot.EmptySlot();

            return slot;
        }

        /// <summary>
        /// Opens a detail window for an owned item: equipment uses the item detail view in preview
        /// mode with the equipped list for set display, other items use the potion detail view.
        /// Both are created on the middle UI layer at the given depth.
        /// </summary>
        public static void ShowItemDetailView(Item item,
            List<Item> equipedItemListForSetInfo,//--세트 효과를 보려면 장착한 아이템의 리스트를 넘겨주라
            WinID windowId = WinID.NONE, int depth = 955, System.Action closeCallback = null)
        {
            WorldMainUI worldMainUI = UI.Manager.Instance.GetUIBase<WorldMainUI>();
            if (item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
            {
                ItemDetailInfo st = worldMainUI.CreateUI<ItemDetailInfo>("UIPrefab_ItemDetailInfo", UI.Manager.Layer.MIDDLE, depth);
                st.SetItemDetailInfo(item, equipedItemListForSetInfo);
                st.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_PREVIEW_ITEM);
                st.SetWindow(windowId);
                st.SetCloseCallback(closeCallback);
            }
            else             //--PotionDetailInfo UI
            {
                PotionDetailInfo ptdetailView = worldMainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", UI.Manager.Layer.MIDDLE, depth);
                ptdetailView.SetPotionDetailInfo(item);
                ptdetailView.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_PREVIEW);
                ptdetailView.SetCallbackClose(closeCallback);
            }
        }

        /// <summary>
        /// Opens a simple view from a table row without an owned instance. It does nothing for a
        /// null row or when the UI manager is missing; equipment gets the simple item view with
        /// quick link control, and flying marbles hide the lock button in the potion view.
        /// </summary>
        public static void ShowSimpleView(Data_Item itemData, bool quickLink = true,
            WinID windowId = WinID.NONE, int depth = 955, System.Action closeCallback = null)
        {
            if (itemData == null)
                return;

            if (Manager.Instance == null)
                return;

            WorldMainUI worldMainUI = UI.Manager.Instance.GetUIBase<WorldMainUI>();
            if (itemData.MainCategory == (int)PParamData_One.ItemMainCategory.IC_Main_Equipment)
            {
                ItemDetailInfo st = worldMainUI.CreateUI<ItemDetailInfo>("UIPrefab_ItemDetailInfo", UI.Manager.Layer.MIDDLE, depth);
                st.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_SIMPLE);
                st.SetItemPreviewInfo((PParamData_One._ID_Item)itemData.ID);
                st.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_SIMPLE);
                st.SetWindow(windowId);
                st.EnableQuickLink(quickLink);
                st.SetCloseCallback(closeCallback);
            }
            else //--PotionDetailInfo UI
            {
                PotionDetailInfo ptdetailView = worldMainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", UI.Manager.Layer.MIDDLE, depth);
                ptdetailView.SetPotionSimpleInfo(itemData);
                ptdetailView.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
                if (itemData.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_FlyingMarble)
                {
                    ptdetailView.HideLockButtonObject();
                }
                ptdetailView.SetCallbackClose(closeCallback);
            }
        }

        /// <summary>
        /// Adds up the levels of every option skill with this ID across the current hero's equipped
        /// items; items granting the same skill stack, so levels 2 and 3 on two items give 5.
        /// </summary>
        public static int GetBonusSkillLevelByClient(_ID_Skill skillID)
        {
            int skillLevel = 0;
            var itemDataList = Account.Instance.CurrentHeroData.EquippedItemList;
            for (int itemIdx = 0; itemIdx < itemDataList.Count; ++itemIdx)
            {
                var optionSkillList = itemDataList[itemIdx].OptionSkillDataList;
                for (int optionIdx = 0; optionIdx < optionSkillList.Count; ++optionIdx)
                {
                    if (optionSkillList[optionIdx].PParamID == (int)skillID)
                        skillLevel += optionSkillList[optionIdx].Level;
                }
            }
            return skillLevel;
        }

        /// <summary>
        /// Item currencies are forwarded to the table-row simple view; Costume, Wing, Ride and
        /// Fairy open nothing; any other currency opens the potion view in simple mode showing that
        /// currency's cost info.
        /// </summary>
        public static void ShowSimpleView(CurrencyType type, int pparamId, int amount = 0, bool quickLink = true,
            WinID windowId = WinID.NONE, int depth = 955, System.Action closeCallback = null)
        {
            WorldMainUI worldMainUI = UI.Manager.Instance.GetUIBase<WorldMainUI>();
            if (type == CurrencyType.Item)
            {
                ShowSimpleView(PParam.Instance.GetData_Item(pparamId), quickLink, windowId, depth, closeCallback);
            }
            else if (type == CurrencyType.Costume
                || type == CurrencyType.Wing
                || type == CurrencyType.Ride
                || type == CurrencyType.Fairy)
            {
            }
            else//--PotionDetailInfo UI
            {
                PotionDetailInfo ptdetailView = worldMainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", UI.Manager.Layer.MIDDLE, depth);
                if (type == CurrencyType.Item)//-- 특수item일 경우 pparamId를 체크해서 UI 세팅
                    ptdetailView.SetTitleInfo(pparamId);
                else
                    ptdetailView.SetCostInfo(type);
                ptdetailView.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
                ptdetailView.SetCallbackClose(closeCallback);
            }
        }


        /// <summary>
        /// Weapons and accessories are classified by middle category; other items by subcategory
        /// head, shirt, wristwatch or shoes, mapped to head, chest, gloves and boots. Anything else
        /// is None, which the equip routine ignores.
        /// </summary>
        public static DisplayEquipType GetDisplayEquipType(Data_Item itemData)
        {
            if (itemData.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_Weapon)
            {
                return DisplayEquipType.Weapon;
            }
            else if (itemData.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_Accessory)
            {
                return DisplayEquipType.Accessory;
            }
            else
            {
                if (itemData.SubCategory == (int)ItemSubCategory.IC_Sub_Head)
                {
                    return DisplayEquipType.Head;
                }
                else if (itemData.SubCategory == (int)ItemSubCategory.IC_Sub_Shirt)
                {
                    return DisplayEquipType.Chest;
                }
                else if (itemData.SubCategory == (int)ItemSubCategory.IC_Sub_Wristwatch)
                {
                    return DisplayEquipType.Gloves;
                }
                else if (itemData.SubCategory == (int)ItemSubCategory.IC_Sub_Shoes)
                {
                    return DisplayEquipType.Boots;
                }
            }

            return DisplayEquipType.None;
        }

        /// <summary>
        /// Estimates battle power before and after swapping wings. Both results start from clones
        /// of the same stats; the new one removes the opened stat lines of the worn wing and adds
        /// those of the candidate, and each is recalculated and scored with the same skill
        /// container and equipped items.
        /// </summary>
        public static void CompareBattlePowerByWing(UnitStat originStat, WingData equipedWing, WingData equipDestWing, out long currentBP, out long newBP)
        {
            // Cloning keeps originStat unchanged, so the caller's live stats are not touched by
            // the comparison.
            UnitStat currentStat = originStat.clone();
            UnitStat newStat = originStat.clone();

            if (equipedWing != null)
            {
                var currentEquipStatInfoList = equipedWing.GetWingEquipStatInfoList();
                for (int v = 0; v < currentEquipStatInfoList.Count; v++)
                {
                    // Only opened stat lines count, for both the worn and the candidate wing; a
                    // null wing on either side contributes nothing, so passing null for the worn
                    // wing measures the candidate added on top.
                    if (currentEquipStatInfoList[v].IsOpen)
                        newStat.decrease(currentEquipStatInfoList[v].StatType, currentEquipStatInfoList[v].Value);
                }
            }

            if (equipDestWing != null)
            {
                var newEquipStatInfoList = equipDestWing.GetWingEquipStatInfoList();
                for (int v = 0; v < newEquipStatInfoList.Count; v++)
                {
                    if (newEquipStatInfoList[v].IsOpen)
                        newStat.increase(newEquipStatInfoList[v].StatType, newEquipStatInfoList[v].Value);
                }
            }

            // Each stat is recalculated before scoring, so the battle-power stat read afterwards
            // reflects the changes.
            newStat.calculate();
            BattlePower.CalculateBattlePower(newStat, World.Instance.getSkillPropertyContainer(0), Account.Instance.CurrentHeroData.EquippedItemList);

            currentStat.calculate();
            BattlePower.CalculateBattlePower(currentStat, World.Instance.getSkillPropertyContainer(0), Account.Instance.CurrentHeroData.EquippedItemList);

            currentBP = currentStat.getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);
            newBP = newStat.getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);
        }

        public static List<OptionSkillData> GetItemOptionSkillDataList(List<ItemData> itemDatas)
        {
            List<OptionSkillData> itemOptionSkillList = new List<OptionSkillData>();

            for (int i = 0; i < itemDatas.Count; i++)
            {
                if (itemDatas[i].OptionSkillDataList.Count > 0)
                {
                    itemOptionSkillList.AddRange(itemDatas[i].OptionSkillDataList);
                }
            }

            return itemOptionSkillList;
        }

        /// <summary>
        /// Scores one item for the current hero: the stat-only gain, plus a per-level amount for
        /// immortal armor, plus option-skill power where immortal accessories pass their unique
        /// skill levels so those skills use the immortal formula. The result is floored to an
        /// integer; a null item scores 0.
        /// </summary>
        public static int GetBattlePowerByItem(Item item)
        {
            if (item == null)
                return 0;

            float battlePower = 0f;

            battlePower += GetBattlePowerByItemStat(Account.Instance.CurrentHeroID, item.GetAllStatInfoList());

            Dictionary<int, int> immortalOptionList = new Dictionary<int, int>();

            // 불멸방어구
            if (item.SubGrade == (int)ItemSubEquipmentGrade.ITEMSUB_EQUIP_GRADE_IMMORTAL ||
                item.SubGrade == (int)ItemSubEquipmentGrade.ITEMSUB_EQUIP_GRADE_SUCCESSION_IMMORTAL_SUNG)
            {
                // Immortal armor adds power from the immortal armor option row whose first main
                // option matches the item's first unique option; the item must have at least one
                // unique option.
                Data_Item data = PParam.Instance.GetData_Item(item.PParamID);
                if (data.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_Armor)
                {
                    foreach (var val in PParam.Instance.GetAllData_ImmortalDragonBloodArmOption())
                    {
                        if (val.Value.MainOption1 == item.UniqueOptionList[0].PParamID)
                        {
                            // Example: a matching row with Lv 3 adds 3 times the armor per-level
                            // constant; the loop stops at the first match.
                            battlePower += val.Value.Lv * SharedConstants.UNIQUESKILL_BATTLEPOWER_IMMORTAL_ARM_PERLV;
                            break;
                        }
                    }
                }
                else if (data.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_Accessory)
                {
                    // Immortal accessories record skill ID to level so
                    // GetBattlePowerByItemOptionSkill can score those skills by immortal level;
                    // Dictionary.Add requires the skill IDs on one item to differ.
                    for (int i = item.UniqueOptionSkillList.Count, idx = 0; idx < i; ++idx)
                    {
                        immortalOptionList.Add(item.UniqueOptionSkillList[idx].PParamID, (int)item.UniqueOptionSkillList[idx].Level);
                    }
                }
            }

            // 옵션스킬
            battlePower += GetBattlePowerByItemOptionSkill(Account.Instance.CurrentHeroID, Account.Instance.CurrentHeroData.Level + Account.Instance.CurrentHeroData.BeyondLevel,
                item.UniqueOptionSkillList,
                immortalOptionList
                );

            return Mathf.FloorToInt(battlePower);
        }

        /// <summary>
        /// Measures what a set of stat lines adds to battle power for a hero at level 1: a base
        /// stat without the items and one with them are scored by the battle-power table and the
        /// difference is returned. A hero missing from the table yields 0.
        /// </summary>
        public static float GetBattlePowerByItemStat(_ID_Hero equipHero, List<ItemStatInfo> itemStatInfos)
        {
            var data = PParam.Instance.GetData_Hero((int)equipHero);
            if (data == null)
                return 0f;

            var originStat = new UnitStat();
            originStat.setup(1, (_ID_BaseStat)data.BaseStatID, true);

            // The two stats are set up with different flags; only the item stat is recalculated
            // after its increases, so its derived values include the item lines.
            var currentStat = new UnitStat();
            currentStat.setup(1, (_ID_BaseStat)data.BaseStatID, false);
            for (int i = 0; i < itemStatInfos.Count; i++)
                currentStat.increase(itemStatInfos[i]._type, itemStatInfos[i]._value);
            currentStat.calculate();

            float beforeBattlePower = _getStatBattlePower(originStat);
            return _getStatBattlePower(currentStat) - beforeBattlePower;
        }

        /// <summary>
        /// Sums, over every battle-power table row, the stat value times the row coefficient scaled
        /// by DIVIDE_VALUE, minus the row's deduction. Example: a stat of 200 with a scaled
        /// coefficient of 0.5 and deduction 10 contributes 90.
        /// </summary>
        static float _getStatBattlePower(UnitStat unitStat)
        {
            float battlePower = 0f;
            var dataList = PParam.Instance.GetAllData_BattlePower();

            for (int i = 0; i < dataList.Count; i++)
            {
                float statValue = unitStat.getStat((PParamData_One._ID_StatInfo)dataList[i].StatType) * (dataList[i].Coefficient * Constants.DIVIDE_VALUE);
                statValue -= dataList[i].Deduct;

                battlePower += statValue;
            }

            return battlePower;
        }

        /// <summary>
        /// Scores option skills. Passive skills contribute nothing. Skills with learn data count
        /// when they belong to another hero or the hero's level has reached the learn level, adding
        /// a non-elemental base part and a bonus for start or mystery types. Other skills with
        /// stochastic data add a base amount, proc-rate and effect-value shares, and their own
        /// BattlePowerBase.
        /// </summary>
        public static float GetBattlePowerByItemOptionSkill(_ID_Hero heroid, int heroLevel, List<OptionSkillData> optionSkillDatas
            , Dictionary<int, int> immortalAccOptionList)
        {
            float battlePower = 0f;

            for (int i = 0; i < optionSkillDatas.Count; i++)
            {
                int skillPParamID = optionSkillDatas[i].PParamID;

                var pasiveData = PParam.Instance.GetData_Passive(skillPParamID);
                if (pasiveData != null)
                    continue;

                var skillLearnData = PParam.FindData<int, Data_SkillLearnData>(PParam.Instance.GetAllData_SkillLearnData(), x => x.SkillID == skillPParamID);
                if (skillLearnData != null)
                {
                    var skillData = PParam.Instance.GetData_Skill(skillPParamID);
                    if (skillData != null)
                    {
                        // heroLevel is the current hero's level plus beyond level as passed by
                        // GetBattlePowerByItem, so beyond levels count towards unlocking the
                        // skill.
                        if (skillData.OwnerHero != (int)heroid || skillLearnData.LearnLevel <= heroLevel)
                        {
                            // Only skills whose elemental value is 0 add the BattlePowerAdd ×
                            // level × scaled coefficient part; elemental skills still get the type
                            // bonus below.
                            if (optionSkillDatas[i].elememtal == 0)
                            {
                                battlePower += skillData.BattlePowerAdd * optionSkillDatas[i].Level * (skillLearnData.BattlePowerCoefficient * Constants.DIVIDE_VALUE);
                            }

                            if (skillLearnData.Type == (int)PParamData_One._ID_UniqueSkillType.Type_Start)
                            {
                                // Example: an immortal accessory skill at level 4 adds 4 times the
                                // first-skill constant plus 4 times the immortal per-level
                                // constant; without an immortal entry the option's own level
                                // multiplies the first-skill constant only.
                                if (immortalAccOptionList != null && immortalAccOptionList.ContainsKey(skillPParamID))
                                {
                                    battlePower += immortalAccOptionList[skillPParamID] * SharedConstants.UNIQUESKILL_BATTLEPOWER_FIRSTSKILL_ADD +
                                        immortalAccOptionList[skillPParamID] * SharedConstants.UNIQUESKILL_BATTLEPOWER_BASE_IMMORTAL_LVADD;
                                }
                                else
                                    battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_FIRSTSKILL_ADD * optionSkillDatas[i].Level;
                            }
                            else if (skillLearnData.Type == (int)PParamData_One._ID_UniqueSkillType.Type_Mystery)
                            {
                                if (immortalAccOptionList != null && immortalAccOptionList.ContainsKey(skillPParamID))
                                {
                                    battlePower += immortalAccOptionList[skillPParamID] * SharedConstants.UNIQUESKILL_BATTLEPOWER_SECONDSKILL_ADD +
                                        immortalAccOptionList[skillPParamID] * SharedConstants.UNIQUESKILL_BATTLEPOWER_BASE_IMMORTAL_LVADD;
                                }
                                else
                                    battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_SECONDSKILL_ADD * optionSkillDatas[i].Level;
                            }
                        }
                    }
                }
                else
                {
                    var stochasSkillData = PParam.FindData<int, Data_StochasticSkill>(PParam.Instance.GetAllData_StochasticSkill(), x => x.SkillID == skillPParamID);
                    if (stochasSkillData != null)
                    {
                        var skillData = PParam.Instance.GetData_Skill(skillPParamID);
                        if (skillData != null)
                        {
                            //--세트 가감점 테스트
                            battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_BASE;

                            // The option's level selects the immortal weapon option row; when one
                            // exists, proc rate and effect values are measured against that row's
                            // maxima, otherwise against the stochastic row and the skill effect's
                            // own parameters.
                            int skillLevel = optionSkillDatas[i].Level;

                            var statData = PParam.FindData<int, Data_ImmortalDragonBloodWeaOption>(
                                 PParam.Instance.GetAllData_ImmortalDragonBloodWeaOption(), x => x.Skill == skillPParamID && x.Lv == skillLevel);

                            if (statData != null)
                            {
                                //--불멸스텟값을 적용시켜준다
                                battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_BASE_IMMORTAL_LVADD * statData.Lv;

                                //--스킬 발동확률 체크
                                battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_RANDOMRATIO
                                    * ((float)optionSkillDatas[i].Prop / (float)statData.Prob_Max);

                                // EffectValues are consumed in order and the index moves on only
                                // when an effect parameter is present, so the option must carry
                                // one value per present parameter across both effects, in this
                                // order.
                                int effectValueIdx = 0;
                                var skillEffect = PParam.Instance.GetData_SkillEffect(skillData.Effect_1_1);
                                if (skillEffect != null)
                                {
                                    if (skillEffect.EffectParam_1 > 0)
                                    {
                                        // Example: an effect value of 30 against a maximum of 60
                                        // adds half of the effect constant.
                                        battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_1 *
                                            ((float)optionSkillDatas[i].EffectValues[effectValueIdx] / (float)statData.EffectParam1_2_Max);
                                        effectValueIdx += 1;
                                    }

                                    if (skillEffect.EffectParam_4 > 0)
                                    {
                                        battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_2 *
                                            ((float)optionSkillDatas[i].EffectValues[effectValueIdx] / (float)statData.EffectParam1_5_Max);
                                        effectValueIdx += 1;
                                    }
                                }

                                skillEffect = PParam.Instance.GetData_SkillEffect(skillData.Effect_1_2);
                                if (skillEffect != null)
                                {
                                    if (skillEffect.EffectParam_1 > 0)
                                    {
                                        battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_1 *
                                            ((float)optionSkillDatas[i].EffectValues[effectValueIdx] / (float)statData.EffectParam2_2_Max);
                                        effectValueIdx += 1;
                                    }

                                    if (skillEffect.EffectParam_4 > 0)
                                    {
                                        battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_2 *
                                            ((float)optionSkillDatas[i].EffectValues[effectValueIdx] / (float)statData.EffectParam2_5_Max);
                                        effectValueIdx += 1;
                                    }
                                }
                            }
                            else
                            {
                                //--스킬 발동확률 체크
                                battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_RANDOMRATIO
                                    * ((float)optionSkillDatas[i].Prop / (float)stochasSkillData.ProbabilityMax);

                                int effectValueIdx = 0;
                                var skillEffect = PParam.Instance.GetData_SkillEffect(skillData.Effect_1_1);
                                if (skillEffect != null)
                                {
                                    if (skillEffect.EffectParam_1 > 0)
                                    {
                                        battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_1 *
                                            ((float)optionSkillDatas[i].EffectValues[effectValueIdx] / (float)skillEffect.EffectParam_2_2);
                                        effectValueIdx += 1;
                                    }

                                    if (skillEffect.EffectParam_4 > 0)
                                    {
                                        battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_2 *
                                            ((float)optionSkillDatas[i].EffectValues[effectValueIdx] / (float)skillEffect.EffectParam_5_2);
                                        effectValueIdx += 1;
                                    }
                                }

                                skillEffect = PParam.Instance.GetData_SkillEffect(skillData.Effect_1_2);
                                if (skillEffect != null)
                                {
                                    if (skillEffect.EffectParam_1 > 0)
                                    {
                                        battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_1 *
                                            ((float)optionSkillDatas[i].EffectValues[effectValueIdx] / (float)skillEffect.EffectParam_2_2);
                                        effectValueIdx += 1;
                                    }

                                    if (skillEffect.EffectParam_4 > 0)
                                    {
                                        battlePower += SharedConstants.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_2 *
                                            ((float)optionSkillDatas[i].EffectValues[effectValueIdx] / (float)skillEffect.EffectParam_5_2);
                                        effectValueIdx += 1;
                                    }
                                }
                            }

                            // BattlePowerBase is added for every stochastic skill that has skill
                            // data, whether or not an immortal row matched.
                            battlePower += skillData.BattlePowerBase;
                        }
                    }
                }
            }

            return battlePower;
        }

        /// <summary>
        /// Turns the talisman's options into stat lines, using the base row's stat type and the
        /// value for the talisman's enchant level, then scores them like item stats for the current
        /// hero and floors the result. A null talisman scores 0.
        /// </summary>
        public static int GetBattlePowerByTalisman(TalismanData talismanData)
        {
            if (talismanData == null)
            {
                return 0;
            }

            int talismanOptionCount = talismanData.TalismanOptionDataList.Count;
            List<ItemStatInfo> talismanStatInfoList = new List<ItemStatInfo>();
            for (int i = 0; i < talismanOptionCount; i++)
            {
                talismanStatInfoList.Add(new ItemStatInfo((_ID_StatInfo)PParam.Instance.GetData_TalismanStatBase(talismanData.TalismanOptionDataList[i].OptionIndex).StatBase,
                    GetTalismanStatValue(talismanData.TalismanOptionDataList[i].OptionIndex, talismanData.EnchantLevel)));
            }
            return Mathf.FloorToInt(GetBattlePowerByItemStat(Account.Instance.CurrentHeroID, talismanStatInfoList));
        }

        /// <summary>
        /// Reflection reads the static Constants field named COLOR_GRADE_ followed by the grade, so
        /// grade 3 reads COLOR_GRADE_3; the field must exist and hold a Color32, and the color is
        /// converted to a hex string.
        /// </summary>
        public static string GetItemGradeToColorHex(int itemGrade)
        {
            return Utility.colorToHex((Color32)typeof(Constants).GetField("COLOR_GRADE_" + itemGrade).GetValue(null));
        }

        /// <summary>
        /// Returns the binding label for an item: empty for unbound items, an already-bound account
        /// or hero label when binding is done, and otherwise a label saying whether binding happens
        /// on pickup or on equip. Action values other than get and equip fall through to "Unknown".
        /// </summary>
        public static string GetBelongingState(Data_Item belongingItemData, bool isDoneBelonging)
        {
            BelongingType type = (BelongingType)belongingItemData.BelongingType;
            switch (type)
            {
                case BelongingType.BelongingType_None:
                    return "";

                default:
                    // Any type that is not account is treated as hero binding here and in the
                    // pending branch below.
                    if (isDoneBelonging)
                    {
                        if (type == BelongingType.BT_Account)
                            return StringTable.GetString(_ID_TextTable.T_GET_ACCOUNT_BELONG);
                        else
                            return StringTable.GetString(_ID_TextTable.T_GET_HERO_BELONG);
                    }
                    else
                    {
                        if (type == BelongingType.BT_Account)
                        {
                            BelongingAction action = (BelongingAction)belongingItemData.BelongingAction;
                            if (action == BelongingAction.BelongingAction_Get)
                                return StringTable.GetString(_ID_TextTable.T_GET_BELONG_ACCOUNT);
                            else if (action == BelongingAction.BelongingAction_Equip)
                                return StringTable.GetString(_ID_TextTable.T_EQUIP_BELONG_ACCOUNT);
                        }
                        else
                        {
                            BelongingAction action = (BelongingAction)belongingItemData.BelongingAction;
                            if (action == BelongingAction.BelongingAction_Get)
                                return StringTable.GetString(_ID_TextTable.T_GET_BELONG_HERO);
                            else if (action == BelongingAction.BelongingAction_Equip)
                                return StringTable.GetString(_ID_TextTable.T_EQUIP_BELONG_HERO);
                        }
                    }
                    break;
            }

            return "Unknown";
        }

        /// <summary>
        /// Returns remaining-use text for time-limited items, or empty when either argument is null
        /// or the item has no positive PeriodOfUse.
        /// </summary>
        public static string GetPeriodItemRemainTime(Data_Item itemData, ItemPeriodInfo periodInfo)
        {
            if (itemData == null || periodInfo == null)
                return "";

            if (itemData.PeriodOfUse <= 0)
                return "";

            if (periodInfo.ForTooltip)
            {
                // Tooltips show the full duration: PeriodOfUse is in minutes, so 90 becomes 5400
                // seconds before formatting.
                var periodSeconds = itemData.PeriodOfUse * Utility.Clock.SecondsPerMinute;
                return string.Format(StringTable.GetString(_ID_TextTable.T_ITEM_DETAIL_PERIOD_FORMAT), Utility.GetRemainTime(periodSeconds));
            }
            else
            {
                // Owned items count down from the end time using local DateTime.Now; the int cast
                // truncates fractions, so under one second left already shows the expired text.
                var fs = periodInfo.PeriodEndTime - System.DateTime.Now;
                var remainSeconds = (int)fs.TotalSeconds;
                if (remainSeconds <= 0)
                {
                    return StringTable.GetString(_ID_TextTable.T_ITEM_DETAIL_PERIOD_OVER);
                }
                else
                {
                    var remainTime = Utility.GetRemainTime(remainSeconds);
                    return string.Format(StringTable.GetString(_ID_TextTable.T_ITEM_DETAIL_PERIOD_NORMAL), remainTime);
                }
            }
        }

        /// <summary>
        /// Sums the enchant bonus of every level below the current one, reading the column that
        /// matches the item: weapons by middle category, then boots, chest, gloves, head, earring,
        /// necklace, ring, bracelet and brooch by subcategory. Other items add nothing. Example:
        /// level 3 adds the rows for levels 0, 1 and 2.
        /// </summary>
        static int _GetSumEnchantOptionValue(int currentEnchantLV, _ID_Item pparamID)
        {
            int sum_enchant_option_value = 0;
            var pparam_item_data = PParam.Instance.GetData_Item((int)pparamID);
            for (int i = 0; i < currentEnchantLV; ++i)
            {
                // Enchant-info rows must exist for every level from 0 up to the current level
                // minus one.
                var enchant_info_data = PParam.Instance.GetData_ItemEnchantInfo(i);

                if (pparam_item_data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
                {
                    sum_enchant_option_value = sum_enchant_option_value + enchant_info_data.OptionAdd_Weapon;
                }
                else if (pparam_item_data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Boots)
                {
                    sum_enchant_option_value = sum_enchant_option_value + enchant_info_data.OptionAdd_Boots;
                }
                else if (pparam_item_data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Shirt)
                {
                    sum_enchant_option_value = sum_enchant_option_value + enchant_info_data.OptionAdd_Chest;
                }
                else if (pparam_item_data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Wristwatch)
                {
                    sum_enchant_option_value = sum_enchant_option_value + enchant_info_data.OptionAdd_Gloves;
                }
                else if (pparam_item_data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Head)
                {
                    sum_enchant_option_value = sum_enchant_option_value + enchant_info_data.OptionAdd_Head;
                }
                else if (pparam_item_data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_EarRing)
                {
                    sum_enchant_option_value = sum_enchant_option_value + enchant_info_data.OptionAdd_Earing;
                }
                else if (pparam_item_data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Necklace)
                {
                    sum_enchant_option_value = sum_enchant_option_value + enchant_info_data.OptionAdd_Necklace;
                }
                else if (pparam_item_data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Ring)
                {
                    sum_enchant_option_value = sum_enchant_option_value + enchant_info_data.OptionAdd_Ring;
                }
                else if (pparam_item_data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Bracelet)        //-- 팔찌
                {
                    sum_enchant_option_value = sum_enchant_option_value + enchant_info_data.OptionAdd_Bracelet;
                }
                else if (pparam_item_data.SubCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Brooch )        //-- 브로치
                {
                    sum_enchant_option_value = sum_enchant_option_value + enchant_info_data.OptionAdd_Brooch;
                }
            }

            return sum_enchant_option_value;
        }

        // 강화최대 횟수 증가값 제한 아이템이 -30 수치라면 -30에서 -400, PC에서 사용하는 함수 5배 차이 
        public static int GetSumPlusAddStat(Data_Item itemData, int statID, int extraLvStart, int extraLvEnd)
        {
            // The difference between the stat bonus at the end and start plus levels, floored at
            // 0, so a drop between levels is shown as 0. Each helper call reads the single row for
            // its level, not a running total.
            int curStatValue = _GetSumEnchantPlus_RndStatValue(itemData, extraLvStart, statID);
            int dstStatValue = _GetSumEnchantPlus_RndStatValue(itemData, extraLvEnd, statID);
            return UnityEngine.Mathf.Max(0, dstStatValue - curStatValue);
        }

        // 실제 아이템 상세보기에서 텍스트를 매길때 사용하는 +옵션 계산방법
        static int _GetSumEnchantPlusValue(Data_Item itemData, int extraLevel, int statID)
        {
            // Returns the plus-enchant bonus for one stat at the given plus level from the row
            // matching grade, middle category, level and stat; plus level 0 or no matching row
            // gives 0.
            int result = 0;
            if (extraLevel != 0)
            {
                var data = PParam.FindData<int, Data_PlusEnchantValue>(PParam.Instance.GetAllData_PlusEnchantValue(), x => x.ItemGrade == itemData.Grade
                    && x.ItemMiddleCategory == itemData.MiddleCategory
                    && x.LvGroup == extraLevel
                    && x.AddStat == statID);

                if (data != null)
                {
                    // 랜덤 옵션과 메인 옵션이 아이템마다 셀팅되서 레벨당 +값이 결정된다.
                    int addStatValue = itemData.BasicOption == statID ? data.Basic_AddStatValue : data.Sub_AddStatValue;
                    // The basic option uses Basic_AddStatValue and any other stat the Sub column;
                    // the random-stat variant below uses the Rnd column instead.
                    result = addStatValue;
                }
            }
            return result;
        }

        /// <summary>
        /// Same lookup as the sub-option variant, but non-basic stats read Rnd_AddStatValue;
        /// GetSumPlusAddStat uses this version for its level comparison.
        /// </summary>
        static int _GetSumEnchantPlus_RndStatValue(Data_Item itemData, int extraLevel, int statID)
        {
            int result = 0;
            if (extraLevel != 0)
            {
                var data = PParam.FindData<int, Data_PlusEnchantValue>(PParam.Instance.GetAllData_PlusEnchantValue(), x => x.ItemGrade == itemData.Grade
                    && x.ItemMiddleCategory == itemData.MiddleCategory
                    && x.LvGroup == extraLevel
                    && x.AddStat == statID);

                if (data != null)
                {
                    // 랜덤 옵션과 메인 옵션이 아이템마다 셀팅되서 레벨당 +값이 결정된다.
                    int addStatValue = itemData.BasicOption == statID ? data.Basic_AddStatValue : data.Rnd_AddStatValue;
                    result = addStatValue;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first jewellery-stat row matching the item and level in table enumeration
        /// order, or null when none matches or the table is missing.
        /// </summary>
        public static PParamData_One.Data_JewelleryStat GetSpecificJewellData(int pparamId, int EnchantLevel)
        {
            var allJewelStatInfo = PParam.Instance.GetAllData_JewelleryStat();
            if (allJewelStatInfo != null)
            {
                foreach (var info in allJewelStatInfo)
                {
                    if (info.Value.JewelleryID == pparamId && info.Value.JewelleryLevel == EnchantLevel)
                    {
                        return info.Value;
                    }
                }
            }

            return null;
        }
    }
}
