/*
 * Keeps the account's costume records, card lists and stat bonuses in step with server replies,
 * and puts costume looks, weapon effects, timelines and animator controllers on heroes. prepare
 * must run first: it fetches the sender and fills the container's dress, weapon, enchant and stat
 * tables, which card building, piece counts and effect sums later index into. Request methods show
 * the network wait indicator and send through the sender. Their replies update owned costumes,
 * rebuild the card lists, refresh the badge and reapply stat bonuses. A multi-step enchant is
 * chained through a reserved step that Update runs on a later call, and whether a second-class
 * dress is shown decides if a body costume is drawn at all.
 */
using System.Collections.Generic;
using UnityEngine;

using PParam3;
using static PParam3.PParamData_One;
using PO.Network;
using PO.UI;
using Shared;
using ZENMERO;

namespace PO.Logic
{
    public static class Costume
    {
        /// <summary>
        /// Set only in prepare; every Req method sends through it, so prepare has to run before any
        /// request.
        /// </summary>
        static IGameSender _game_Sender;

        /// <summary>
        /// Steps left in the current enchant chain: set by ReqEnchantCostume and lowered once per
        /// reply; the chain finishes on the reply that brings it to 0.
        /// </summary>
        static int _enchantCount;
        /// <summary>
        /// CostumeIdx of the selected card, captured when the chain starts so that every step
        /// targets the same costume; set back to 0 after the last reply.
        /// </summary>
        static long _currCostumeIdx;

        /// <summary>
        /// Called once after the final enchant reply and then cleared, so a later reply does not
        /// call it again.
        /// </summary>
        static System.Action _enchantCompleteCallback;
        /// <summary>
        /// Next enchant step, stored by a reply rather than sent from inside that reply; Update
        /// sends it on its next call and clears it.
        /// </summary>
        static System.Action _reservedEnchant;

        /// <summary>
        /// Hero recorded by EquipCostume when the caller asks to treat a hero as the player's own
        /// but the world says it is not. Enchant replies mirror the body timeline change onto it,
        /// and GetRTTHeroRef hands it out; it stays set until another such equip replaces it.
        /// </summary>
        static HeroRef _RTTHero = null;

        /// <summary>
        /// 두벌옷 상태 판단을 무시할지 정함
        /// HUD에서 수웅코스튬에 다른 장비를 착용할 때를 사용
        /// </summary>
        public static bool Ignore_SecondDress_View_Check = false;

        /// <summary>
        /// Order matters: _SetPParamData fills ListDress, ListWeapon and DicEnchantInfo, which
        /// SetCostumeCardDataList reads, and the filtered list is then cut from that card list.
        /// _SetPParamData adds to those lists without clearing them, so each call appends the table
        /// rows again.
        /// </summary>
        public static void prepare()
        {
            _game_Sender = Interface.sender<IGameSender>();

            _SetPParamData();
            SetCostumeCardDataList();
            SetFilteredCostumeCardItemDataList();
        }

        #region COSTUME_INFORMATION
        public static void Update(float elapsed_time)
        {
            // Runs the reserved enchant step at most once per call and clears it afterwards; a
            // reply that arrives later can reserve the following step for the next call.
            if (_reservedEnchant != null)
            {
                _reservedEnchant();
                _reservedEnchant = null;
            }                
        }
        #endregion

        #region COSTUME_INFORMATION
        /// <summary>
        /// Collects where a costume can be obtained. The costume row gives its enchant group, and
        /// the level-1 enchant row of that group gives the piece item. Every ItemGetContents row
        /// whose material is either the costume ID or that piece item then becomes a node. The out
        /// list is created first, so callers always get a list; on any lookup failure the problem
        /// is logged and the list is left empty.
        /// </summary>
        public static void GetInfo(int costume_id, out List<MaterialGetNode> material_get_node_list) {
            material_get_node_list = new List<MaterialGetNode>();

            var _costumeData = PParam.Instance.GetData_CostumeInfo(costume_id);
            if (_costumeData == null)
            {
                Logger.error("코스튬 데이터를 얻어올 수 없습니다. ID : {0}", costume_id);
                return;
            }

            var _costumeEnchantDataDictionary = PParam.Instance.GetAllData_CoustumeEnchantInfo();
            if (_costumeEnchantDataDictionary == null)
            {
                Logger.error("코스튬 Enchant 데이터를 얻어올 수 없습니다.");
                return;
            }       

            // 음... 이부분은 필요한 부분이 무슨 요구사항에서 오는건지 이해할 수 없으나..
            // enchant info를 Level 1 마다 증가되는 방식으로 구성하기 위해 필요한듯 보입니다.
            int enchant_required_item = -1;
            int enchant_group_id = _costumeData.EnchantGroupID;
            // Scans the whole enchant table; if more than one level-1 row has this group, the last
            // one enumerated wins. Example: group 12 with a level-1 row whose NeedItemID_1 is 500
            // makes 500 the piece item.
            foreach (var coustume_enchant_data in _costumeEnchantDataDictionary)
            {
                if ((coustume_enchant_data.Value.GroupID == enchant_group_id) && (coustume_enchant_data.Value.Level == 1))
                {
                    enchant_required_item = coustume_enchant_data.Value.NeedItemID_1;
                }
            }

            // A value still at -1 means no level-1 row in the group was found (or its item ID was
            // negative), so no sources can be matched.
            if (enchant_required_item < 0)
            {
                Logger.error("해당 코스튬을 획득 하기 위한 재료 아이템 ID가 유효하지 않습니다.");
                return;
            }

            var _itemGetContentsDataDictionary = PParam.Instance.GetAllData_ItemGetContents();
            if (_itemGetContentsDataDictionary == null)
            {
                Logger.error("ItemGetContents 데이터를 얻을 수 없습니다");
                return;
            }

            MaterialGetNode material_node = null;
            foreach (var Data_ItemGetContents in _itemGetContentsDataDictionary)
            {
                var element = Data_ItemGetContents.Value;
                if ((element.MaterialID == costume_id || element.MaterialID == enchant_required_item))                    
                {
                    // A matching row becomes a node when it has a positive content ID, or when its
                    // GetContentsType is 5 whatever its ID. IsShop is true for any nonzero
                    // contents type.
                    if( element.MaterialGetContentID > 0 || element.GetContentsType == 5)
						{
							material_node = new MaterialGetNode();
							material_node.GetContentsType = Data_ItemGetContents.Value.GetContentsType;
							material_node.Desc = Data_ItemGetContents.Value.Desc;
                            material_node.MaterialGetContentsID = Data_ItemGetContents.Value.MaterialGetContentID;
							material_node.MaterialGetContentIcon = Data_ItemGetContents.Value.MaterialGetContentIcon;
							material_node.IsShop = element.GetContentsType != 0;
							
							material_get_node_list.Add(material_node);
						}
                }
            }
        }

        #endregion

        #region PACKET_CALLBACKS
        /// <summary>
        /// Applies a server-sent costume list. Each entry replaces the owned record with the same
        /// PParamID or is added, and entries flagged equipped are also added to the equipped ID
        /// list; entries not flagged are not removed from it here. The card lists are rebuilt, so
        /// CheckBadge gets false to skip a second rebuild. With reward set and a non-empty list,
        /// stat bonuses are reapplied between two battle-power reads, and each new costume gets an
        /// acquire alarm and a badge, saved once after the loop.
        /// </summary>
        public static void Send_CostumeList(List<CostumeData> costume_data_list, bool reward = false)
        {
            for (int i = 0; i < costume_data_list.Count; i++)
            {
                if (PParam.FindData<int, CostumeData>(Singleton<PO.Account>.Instance.CostumeContainer.GetHaveCostumeList(), (Shared.CostumeData v) => v.PParamID == costume_data_list[i].PParamID) != null)
                {
                    Singleton<PO.Account>.Instance.CostumeContainer.UpdateHaveCostume(costume_data_list[i]);
                }
                else
                {
                    Singleton<PO.Account>.Instance.CostumeContainer.AddHaveCostume(costume_data_list[i]);
                }

                if (costume_data_list[i].IsEquipped == true)
                {
                    Singleton<PO.Account>.Instance.CostumeContainer.AddCurrEquippedCostumePParamID(costume_data_list[i].PParamID);
                }
            }

            SetCostumeCardDataList();
            SetFilteredCostumeCardItemDataList();

            CheckBadge(false);

            if (reward == true && costume_data_list.Count > 0)
            {
                // 외형치장 획득시 전투력 변화에 따른 알리미 표시
                HeroRef mainHero = World.Instance.getMainHero();
                // Both values bracket one reapply for the whole batch, so every alarm shows the
                // same total change. Example: three costumes moving battle power from 1000 to 1150
                // give three alarms, each showing 1000 to 1150.
                int prevBattlePower = (int)mainHero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
                _ApplyEffect(true);
                int currBattlePower = (int)mainHero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);

                for (int i = 0; i < costume_data_list.Count; ++i)
                {
                    _showAcquireAlarm(costume_data_list[i], prevBattlePower, currBattlePower);
                    BadgeManager.AddBadge(BadgeType.Costume, costume_data_list[i].PParamID);
                }
                BadgeManager.SaveData(BadgeType.Costume);
            }
        }

        /// <summary>
        /// Updates how a given unit's hero looks after an equip change. An equipped costume is put
        /// on only if the hero has none of that type, if the costume differs, or if its enchant
        /// level has just reached the costume's CostumeLevel, which turns on the body timeline.
        /// Example: CostumeLevel 3, old level 2, new level 3 re-equips; old 3 and new 4 of the same
        /// costume does nothing. An unequip drops weapon FX and rebuilds the default look from the
        /// sent items.
        /// </summary>
        public static void Send_EquippedCostume(int actorUnitIdx, CostumeData equippedCoustume, List<ItemData> equippedItems)
        {
            UnitRef unit = UnitManager.Instance.getUnit(actorUnitIdx);
            if (Ref.check(unit) == false)
            {
                return;
            }
            
            HeroRef heroRef = unit.asHero();
            if (Ref.check(heroRef) == false)
            {
                return;
            }

            if (equippedCoustume.IsEquipped)
            {
                PParamData_One.Data_CostumeInfo costumeData = PParam.Instance.GetData_CostumeInfo(equippedCoustume.PParamID);
                CostumeData previousEquippedCostume = heroRef.get().GetEquippedCostumeData((CostumeType)costumeData.Type);
                if (previousEquippedCostume != null)
                {
                    bool isChangedCostume = previousEquippedCostume.PParamID != equippedCoustume.PParamID;
                    //필요한 강화레벨을 넘었을 시
                    bool isIncreasedCotumeEnchantLimit = costumeData.CostumeLevel <= equippedCoustume.EnchantLevel && costumeData.CostumeLevel > previousEquippedCostume.EnchantLevel;
                    if (isChangedCostume || isIncreasedCotumeEnchantLimit)
                    {
                        EquipCostume(equippedCoustume.PParamID, equippedItems, heroRef, false, equippedCoustume.EnchantLevel, true);
                    }
                }
                else
                {
                    EquipCostume(equippedCoustume.PParamID, equippedItems, heroRef, false, equippedCoustume.EnchantLevel, true);
                }
            }
            else
            {
                heroRef.get().DetachWeaponEnchantFX();
                List<Item> equipedItemList = new List<Item>();
                // UnEquipCostume reads Item objects, so each sent ItemData is wrapped before the
                // call.
                for (int i = 0; i < equippedItems.Count; ++i)
                {
                    equipedItemList.Add(new Item(equippedItems[i]));
                }
                UnEquipCostume(equippedCoustume.PParamID, heroRef, false, equipedItemList);
            }
        }

        /// <summary>
        /// 코스튬 리스트 획득 요청
        /// </summary>
        public static void ReqGetCostumeList(System.Action callback)
        {
            Singleton<Manager>.Instance.ShowNetworkResponse();

            // The owned list is emptied before the request is sent; this reply handler only hides
            // the indicator and runs the callback, it does not refill the list itself.
            Singleton<PO.Account>.Instance.CostumeContainer.ClearHaveCostume();
            _game_Sender.ReqGetCostumeList(delegate ()
            {
                Singleton<Manager>.Instance.HideNetworkResponse();

                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// 코스튬 획득시도
        /// </summary>
        public static void ReqActiveCostume(int costumePParamID, System.Action<System.Action> callback)
        {
            Singleton<Manager>.Instance.ShowNetworkResponse();
            HeroRef hero = World.Instance.getMainHero();
            if (Ref.check(hero) == false)
            {
                return;
            }
            // Battle power is read before the request so the reply can compare it with the value
            // after bonuses are reapplied.
            int prevBattlePower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);

            _game_Sender.ReqActiveCostume(costumePParamID, delegate (CostumeData costumeData, List<ItemData> itemDatas, List<CostData> costDatas)
            {
                Singleton<Manager>.Instance.HideNetworkResponse();

                Singleton<PO.Account>.Instance.CostumeContainer.AddHaveCostume(costumeData);
                Items.updateCurrency(costDatas, _ID_IMS_Action_ID.IMS_ACTION_ACTIVE_COSTUME, costumePParamID);
                Items.updateItems(itemDatas, true);

                // Only the full card list is rebuilt here. The filtered list still holds the card
                // objects from before the rebuild, so its entry for this costume is patched by
                // hand to show it as owned with the new piece count.
                SetCostumeCardDataList();
                ////// 방금 획득한 코스튬의 카드데이터를 찾아 데이터를 갱신해주자
                CostumeCardItemData currCostumeCardItemData = Singleton<PO.Account>.Instance.CostumeContainer.ListFilteredCostumeCardData.Find((CostumeCardItemData x) => x.pparamData.ID == costumePParamID);
                currCostumeCardItemData.costumeData = costumeData;
                currCostumeCardItemData.isActive = true;
                currCostumeCardItemData.currPieceCount = _GetCurrPieceCount(currCostumeCardItemData.pparamData.EnchantGroupID);
                ////////////////////////////////////////////
                CheckBadge(false);
                _ApplyEffect(true);
                int currBattlePower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);

                if (callback != null)
                {
                    // The caller receives a delegate that shows the acquire alarm, so the caller
                    // chooses when the alarm appears; with no callback no alarm is shown.
                    callback(delegate ()
                    {
                        _showAcquireAlarm(costumeData, prevBattlePower, currBattlePower);
                    });
                }
            });
        }

        /// <summary>
        /// 코스튬 강화 요청
        /// </summary>
        public static void ReqEnchantCostume(int enchantCount, System.Action callback)
        {
            // Starts a chain of enchantCount single-step requests on the selected card's costume,
            // each sent only after the previous reply. Example with 3: the first is sent now;
            // reply 1 leaves 2 and reserves a step; Update sends step 2; reply 2 leaves 1; step 3
            // follows; reply 3 reaches 0 and applies the data. The indicator is shown once here
            // but hidden on the first reply.
            Singleton<Manager>.Instance.ShowNetworkResponse();

            _enchantCount = enchantCount;
            _currCostumeIdx = Singleton<PO.Account>.Instance.CostumeContainer.GetSelectCardItemData().costumeData.CostumeIdx;
            _enchantCompleteCallback = callback;
            _ReqEnchantCostume();
        }

        private static void _ReqEnchantCostume()
        {
            // Read each time a step is sent, from the selected card's costume data, so the reply
            // can test whether this step crossed the costume's timeline level.
            int prevEnchantLevel = Singleton<PO.Account>.Instance.CostumeContainer.GetSelectCardItemData().costumeData.EnchantLevel;
            _game_Sender.ReqEnchantCostume(_currCostumeIdx, delegate (CostumeData costumeData, List<ItemData> itemDatas, List<CostData> costDatas)
            {
                Singleton<Manager>.Instance.HideNetworkResponse();
                {
                    _enchantCount--;
                    // Only the last reply's costume, item and cost data are written to the
                    // account; earlier replies only advance the count.
                    if (_enchantCount == 0)
                    {
                        Singleton<PO.Account>.Instance.CostumeContainer.UpdateHaveCostume(costumeData);
                        Items.updateCurrency(costDatas, _ID_IMS_Action_ID.IMS_ACTION_COSTUME_STRENGTHENING, costumeData.PParamID);
                        Items.updateItems(itemDatas, true);

                        SetCostumeCardDataList();
                        SetFilteredCostumeCardItemDataList();
                        CheckBadge(false);
                        _ApplyEffect(true);
                        _currCostumeIdx = 0;

                        if (_enchantCompleteCallback != null)
                        {
                            _enchantCompleteCallback();
                            _enchantCompleteCallback = null;
                        }
                    }
                    else
                    {
                        _reservedEnchant = _ReqEnchantCostume;
                    }

                    PParamData_One.Data_CostumeInfo costumeInfo = PParam.Instance.GetData_CostumeInfo(costumeData.PParamID);
                    // Checked on every reply, not only the last: the timeline is switched on when
                    // the level moves from below CostumeLevel to at or above it. Example:
                    // CostumeLevel 5, previous 4, reply 5 turns it on for the recorded RTT hero
                    // and, if the costume is equipped, for the main hero.
                    if (costumeInfo != null && prevEnchantLevel < costumeInfo.CostumeLevel && costumeData.EnchantLevel >= costumeInfo.CostumeLevel)
                    {
                        if( _RTTHero != null )
                            _RTTHero.get().setCostumeTimeline(costumeInfo.TimelineName, true);

                        if (costumeData.IsEquipped)
                            World.Instance.getMainHero().get().setCostumeTimeline(costumeInfo.TimelineName, true);
                    }
                }
            });
        }

        /// <summary>
        /// 코스튬 장착 요청
        /// </summary>
        public static void ReqEquipCostume(long costmeIdx, System.Action callback)
        {
            // Refused while the main hero is in battle stance: a system message is pushed and
            // nothing is sent.
            HeroRef mainHero = World.Instance.getMainHero();
            if (mainHero.get().getBattleStance() == BattleStance.Battle)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(205643);
                return;
            }

            Singleton<Manager>.Instance.ShowNetworkResponse();
            // The reply carries every changed costume record. They are stored first because the
            // PParamID and enchant level are then looked up by costmeIdx in the updated owned
            // list.
            _game_Sender.ReqEquipCostume(costmeIdx, delegate(List<CostumeData> costumeDatas)
            {
                Singleton<Manager>.Instance.HideNetworkResponse();
                {
                    // 업데이트정보 패킷저장
                    for (int i = 0; i < costumeDatas.Count; i++)
                    {
                        _UpdataHaveCostumeData(costumeDatas[i]);
                    }
                    SetCostumeCardDataList();
                    SetFilteredCostumeCardItemDataList();
                
                    // 장착할 코스튬의 PParamID값 얻어옴
                    int costumePParamID = _GetEquippedCostumePParamID(costmeIdx);
                    int enchantLevel = _GetEquippedCostumeEnchantLevel(costmeIdx);

                    // 코스튬 피파람ID로 코스튬종류(코스튬,무기코스튬) 얻어옴
                    PParamData_One.Data_CostumeInfo val = PParam.Instance.GetData_CostumeInfo(costumePParamID);
                    if (val == null)
                    {
                        Logger.error("코스튬 장착 요청 후 받은 피파람ID {0}는 테이블에 없다", costumePParamID);
                        return;
                    }
                    CostumeType costumeType = (CostumeType)val.Type;

                    // 장착되어있던 코스튬을 장착해제 처리
                    int prevEquippedCostumePParamID = Singleton<PO.Account>.Instance.CostumeContainer.GetEquippedCostumeTypeToPParamID(costumeType);
                    // A value of 0 means no costume of this type was recorded as equipped, so
                    // nothing is removed.
                    if (prevEquippedCostumePParamID != 0)
                    {
                        Singleton<PO.Account>.Instance.CostumeContainer.RemoveCurrEquippedCostumePParamID(prevEquippedCostumePParamID);
                    }
                
                    // 보내온 코스튬을 장착처리
                    if (costumePParamID != 0)
                    {
                        //특정일 경우엔 장착 요청 예외처리
                        Singleton<PO.Account>.Instance.CostumeContainer.AddCurrEquippedCostumePParamID(costumePParamID);
                        // The equipped ID list is always updated, but a body costume is not drawn
                        // while a second-class dress is shown; other types are drawn as usual.
                        if (costumeType != CostumeType.CT_Body || IsWear_SecondClassCostume(mainHero) == false)
                        {
                            EquipCostume(costumePParamID, Singleton<PO.Account>.Instance.CurrentHeroData.EquippedItemList, mainHero, false, enchantLevel, true);
                        }

                        //점검관련 수정 적용
                        PParamData_One.Data_CostumeInfo costumeData = PParam.Instance.GetData_CostumeInfo(costumePParamID);
                        if (costumeData != null)
                        {
                            // Remembers the equipped PParamID locally under a key built from
                            // costume type, account index and hero ID, so each hero of each
                            // account keeps one value per costume type.
                            PlayerPrefs.SetInt(string.Format("{0}_{1}_{2}", costumeData.Type, Singleton<PO.Account>.Instance.AccountIDX, Singleton<PO.Account>.Instance.CurrentHeroID), costumePParamID);
                        }
                    }
                    else
                    {
                        Logger.error("착용하려는 코스튬의 PParamID가 0 이다. costmeIdx : {0}", costmeIdx);
                    }
                
                    if (callback != null)
                    {
                        callback();
                    }
                }
            });
        }



        /// <summary>
        /// 코스튬 착용해제 요청
        /// </summary>
        public static void ReqUnEquipCostume(long costmeIdx, System.Action callback)
        {
            // Same battle-stance guard as equip, with its own system message.
            HeroRef mainHero = World.Instance.getMainHero();
            if (mainHero.get().getBattleStance() == BattleStance.Battle)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(183977);
                return;
            }

            Singleton<Manager>.Instance.ShowNetworkResponse();
            // Records are stored before costmeIdx is turned into a PParamID, since that lookup
            // reads the owned list.
            _game_Sender.ReqUnEquipCostume(costmeIdx, delegate(List<CostumeData> costumeDatas)
            {
                Singleton<Manager>.Instance.HideNetworkResponse();
                {
                    // 업데이트정보 패킷저장
                    for (int i = 0; i < costumeDatas.Count; i++)
                    {
                        _UpdataHaveCostumeData(costumeDatas[i]);
                    }
                    SetCostumeCardDataList();
                    SetFilteredCostumeCardItemDataList();

                    // 착용해제 할 코스튬의 PParamID값 얻어옴
                    int costumePParamID = _GetEquippedCostumePParamID(costmeIdx);
                
                    // 착용하고 있는 코스튬들 에서 해당 코스튬을 제거
                    Singleton<PO.Account>.Instance.CostumeContainer.RemoveCurrEquippedCostumePParamID(costumePParamID);
                
                    // 클라에서 저장하고 있는 member를 위해 정보 새로 고침
                    List<Item> equipedItemList = Singleton<PO.Account>.Instance.ItemContainer.GetEquipItemList();
                
                    // unequip 코스튬 처리
                    UnEquipCostume(costumePParamID, mainHero, false, equipedItemList);
                
                    if (callback != null)
                    {
                        callback();
                    }
                }
            });
        }
        #endregion



        #region EQUIP COSTUME FUNCTION
        /// <summary>
        /// Puts the weapon effect for an equipped weapon item under a weapon costume. A
        /// costumePParamID of 0 falls back to the weapon costume recorded as equipped. The effect
        /// row must match the item's grade and break count, the hero's PParamID and the costume's
        /// fx type. The existing effect is always detached first, so when no row matches the hero
        /// is left with none.
        /// </summary>
        public static void AttachWeaponFX(ItemData itemData, int costumePParamID, HeroRef heroRef)
        {
            // 무기와 코스튬에 해당하는 FX를 찾아 적용 시킴
            PParamData_One.Data_Item itemPParamData = PParam.Instance.GetData_Item(itemData.PParamID);

            if(costumePParamID == 0)
            {
                costumePParamID = Singleton<PO.Account>.Instance.CostumeContainer.GetEquippedCostumeTypeToPParamID(PParamData_One.CostumeType.CT_Weapon);
            }

            PParamData_One.Data_CostumeInfo costumeData = PParam.Instance.GetData_CostumeInfo(costumePParamID);

            if ( costumeData == null )
            {
                Logger.error("Logic_Costume::AttachWeaponFX, costumeData를 찾지 못함, id:{0}", costumePParamID);
                return;
            }

            PParamData_One.Data_EnchantWeaponFxInfo val = PParam.Instance.GetAllData_EnchantWeaponFxInfo().Find
                (
                    delegate (KeyValuePair<int, PParamData_One.Data_EnchantWeaponFxInfo> x)
                    {
                        if ((x.Value.Grade == itemPParamData.Grade)
                            && (x.Value.BreakCount == itemData.BreakCount)
                            && (x.Value.HeroID == heroRef.get().PParamID)
                            && (x.Value.ItemFxType == costumeData.ItemFxType))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                ).Value;

            heroRef.get().DetachWeaponEnchantFX();

            if (val != null)
            {
                heroRef.get().AttachCostumeWeaponFX(val.FxName);
            }
        }

        /// <summary>
        /// 코스튬 장착
        /// </summary>
        public static void EquipCostume(int costumePParamID, List<ItemData> equippedItemList, HeroRef heroRef, bool isChangeAnimatorController, int enchantLevel = 0, bool isMyHero = false, System.Action animatorControllerchangeCallback = null)
        {
            // Puts a costume's look on a hero. A row with NoItem 0 and Type 2 is first recorded as
            // the hero's normal costume so the second-class dress toggle can restore it later. If
            // the second-class dress is showing and Ignore_SecondDress_View_Check is off, the
            // method stops there. Otherwise the item system equips the look; in its callback the
            // costume record is stored on the hero with CostumeIdx 0, weapon FX or the body
            // timeline is set, the animator may be swapped, and the face material is refreshed.
            PParamData_One.Data_CostumeInfo costumeData = PParam.Instance.GetData_CostumeInfo(costumePParamID);
            if (costumeData == null)
            {
                Logger.error("코스튬 장착을 시도했지만 costumePParamID : {0}는 피파람테이블에 없다.", (_ID_CostumeInfo)costumePParamID);
                return;
            }

            if (costumeData.NoItem == 0 && costumeData.Type == 2)
                heroRef.get().SecondDressViewInfo.normalCostumePParamID = (_ID_CostumeInfo)costumePParamID;

            if(costumeData.NoItem == 0 && costumeData.Type == 2 && Ignore_SecondDress_View_Check == false )
            {
                // 노무늬가 아닌 옷 타입일 경우
                if (IsWear_SecondClassCostume(heroRef))
                {
                    // 그리고 두벌옷 코스튬 획득 타입이면 착용 패킷에 대한 응답 패킷을 바로 반환
                    return;
                }
            }
            
            EquipElementInfo equipElementInfo = new EquipElementInfo(costumeData);
            // Copied to a local for use in the callback; the comparisons below treat it as an int.
            int costumeType = costumeData.Type;

            ItemHelper.equipItem(heroRef, equipElementInfo, true, delegate ()
            {
                // The callback may run after the hero is gone, so the reference is checked before
                // use.
                if (Ref.check(heroRef) == false)
                {
                    return;
                }

                heroRef.get().ApplyDNADNADescription(false);


			    CostumeData data = new CostumeData(){
				    CostumeIdx = 0, // 코스튬 유니크 인덱스
				    EnchantLevel = (short)enchantLevel, // 코스튬 강화 수치 - NOT USE
				    IsEquipped = true, // 착용과 미착용 여부 0 : 미착용 1 : 착용
				    PParamID = costumePParamID // 코스튬 기획정보 ID 
			    };
                heroRef.get().AddEquippedCostume((CostumeType)costumeData.Type, data);

                //무기코스튬일경우, 아이템 착용시 생성되는 무기이펙트 무시 
                if (costumeType == (int)CostumeType.CT_Weapon)
                {
                    // A null item list, as passed for other heroes, leaves the weapon effect
                    // untouched; a list without a weapon removes it.
                    if (equippedItemList!=null)
                    {
                        ItemData val = equippedItemList.Find((ItemData x) =>
                        {
                            PParamData_One.Data_Item val2 = PParam.Instance.GetData_Item(x.PParamID);
                            if (val2 == null)
                            {
                                return false;
                            }
                            return val2.MiddleCategory == (int)ItemMiddleCategory.IC_Middle_Weapon;
                        });
                        if (val != null)
                        {
                            AttachWeaponFX(val, costumePParamID, heroRef);
                        }
                        else
                        {
                            heroRef.get().DetachWeaponEnchantFX();
                        }
                    }
                }

                if (costumeType == (int)CostumeType.CT_Body)
                {
                    // The second argument turns the timeline on only once the enchant level
                    // reaches CostumeLevel. Example: CostumeLevel 3 with level 2 gives false; with
                    // level 3 it gives true.
                    heroRef.get().setCostumeTimeline(costumeData.TimelineName,
                        costumeData.CostumeLevel <= enchantLevel
                        ); // 부식도
                }

                // AnimatorController 교체
                if (isChangeAnimatorController && (costumeType == (int)CostumeType.CT_Body))
                {
                    // Only body costumes swap the controller, and only when the caller asks; the
                    // callback passed in runs after the swap.
                    _ChangeAnimatorController(heroRef, costumePParamID, animatorControllerchangeCallback);
                }

                // Remembers a hero that the caller treats as its own while the world does not, so
                // that enchant replies can update its timeline too.
                if( isMyHero && World.Instance != null && World.Instance.isMyHero(heroRef) == false )
                    _RTTHero = heroRef;
                
                
                /// # 코스튬이 가진 머터리얼 정보를 FaceMaterialContainer를 통해 얻어서 얼굴머터리얼 변경
                /// B10의 문제로 인해 FaceMaterialContainer에 등록된 머터리얼을 재대입해줌
                if (!string.IsNullOrEmpty(costumeData.FaceMaterial) && FaceMaterialContainer.Instance != null)
                {
                    const int REPEAT_COUNT = 5;
                    // The face material lookup runs through CoroutineDelegate.frame with a count
                    // of 5 rather than now. Each run checks the hero and the material again,
                    // changes the face only when it differs, and then reapplies DNA because the
                    // change resets face properties.
                    CoroutineDelegate.Instance.frame(REPEAT_COUNT, delegate ()
                    {
                        var mat = FaceMaterialContainer.Instance.GetMaterial(costumeData.FaceMaterial);
                        if (Ref.check(heroRef) == false)
                        {
                            return;
                        }

                        if (mat == null)
                        {
                            return;
                        }

                        if (heroRef.get().IsSameMaterial(MeshRender.eMeshType.Face, mat) == false)
                        {
                            heroRef.get().ChangeMaterial(MeshRender.eMeshType.Face, mat);
                            //강제로 DNA값 재갱신하여 머테리얼변경에서 초기화된 얼굴머테리얼 프로퍼티를 재적용한다
                            heroRef.get().ApplyDNADNADescription(false);
                        }
                    });
                }
            });
        }



        /// <summary>
        /// 코스튬 착용해제, 착용해제 코스튬이 상의일 경우 화면엔 디폴드 상의와 하의가 착용되어있어야 한다. 
        /// 디폴드 상의와 하의는 착용된 코스튬에 의존성이 일체없이 무조건 보여져야 한다.
        /// </summary>
        public static void UnEquipCostume(int costumePParamID, HeroRef heroRef, bool isChangeAnimatorController, List<Item> equipedItemList)
        {
            // Returns a hero to its normal look for the costume's slot. A weapon costume shows the
            // equipped weapon or the hero's default. A body costume shows the equipped chest or
            // default unless a second-class dress is showing, and clears the stored normal costume
            // either way; other types add nothing. After the item system equips, DNA is reapplied,
            // visible helmets are put back, and the timeline and costume record are removed. The
            // animator reset for body costumes is not part of that callback.
            List<EquipElementInfo> equipElementInfoList = new List<EquipElementInfo>();

            PParamData_One.Data_CostumeInfo costumeData = PParam.Instance.GetData_CostumeInfo(costumePParamID);

            if (costumeData.Type == (int)CostumeType.CT_Weapon)
            {
                equipElementInfoList.Add(_GetEquipElementInfo(heroRef, equipedItemList, DisplayEquipType.Weapon));
            }
            else if(costumeData.Type == (int)CostumeType.CT_Body)
            {
                if(IsWear_SecondClassCostume(heroRef) == false)
                {
                    equipElementInfoList.Add(_GetEquipElementInfo(heroRef, equipedItemList, DisplayEquipType.Chest));
                }

                heroRef.get().SecondDressViewInfo.normalCostumePParamID = 0;
            }

            ItemHelper.equipItems(heroRef, equipElementInfoList, true, delegate
            {
                heroRef.get().ApplyDNADNADescription(false);

                // Equipping a chest can hide the helmet, so each head item in the list is equipped
                // again while helmets are set to show.
                if (Items.IsHelmetViewing(heroRef.get().UnitIdx))
                {
                    for (int i = 0; i < equipedItemList.Count; i++)
                    {
                        if (equipedItemList[i].SubCategory == ItemSubCategory.IC_Sub_Head)
                        {
                            ItemHelper.equipItem(heroRef, (_ID_Item)equipedItemList[i].PParamID, false);
                        }
                    }
                }

                // Runs for every costume type, so removing a weapon costume also clears the body
                // timeline.
                heroRef.get().removeCostumeTimeline();
                heroRef.get().RemoveEquippedCostume((CostumeType)costumeData.Type);
            }
            );

            // AnimatorController 교체
            if (isChangeAnimatorController && (costumeData.Type == (int)CostumeType.CT_Body))
            {
                // Runs straight away, not after the equip callback.
                ResetAnimatorController(heroRef);
            }

        }
        #endregion

        #region COSTUME_INFORMATION
        /// <summary>
        /// CostumeData를 새로 생성한 후 PParamID만 넣어서 리턴
        /// </summary>
        public static CostumeData GetCostumeSDataByPParamID(int PParamID)
        {
            // Only PParamID is filled; CostumeIdx, EnchantLevel and IsEquipped keep their
            // defaults. A matching table row is required.
            PParamData_One.Data_CostumeInfo costumeInfo = GetCostumeDataByPparamID(PParamID);

            CostumeData costumeData = new CostumeData(){
				PParamID = costumeInfo.ID
			};

            return costumeData;
        }

        /// <summary>
        /// CostumeData를 가지고 CostumeInfo를 리턴
        /// </summary>
        public static PParamData_One.Data_CostumeInfo GetCostumeDataByCostumeID(int costumeID)
        {
            // Linear scan over all costume rows comparing ID; returns the first match, or null
            // when none matches.
            foreach (KeyValuePair<int, PParamData_One.Data_CostumeInfo> _costumeInfo in PParam.Instance.GetAllData_CostumeInfo())
            {
                PParamData_One.Data_CostumeInfo tmpCostumeData = _costumeInfo.Value;
                if (tmpCostumeData.ID == costumeID)
                {
                    return tmpCostumeData;
                }
            }
            return null;
        }

        /// <summary>
        /// CostumeData를 가지고 CostumeInfo를 리턴
        /// </summary>
        public static PParamData_One.Data_CostumeInfo GetCostumeDataByPparamID(int PParamID)
        {
            // Same scan as GetCostumeDataByCostumeID; the two differ only in the parameter name.
            foreach (KeyValuePair<int, PParamData_One.Data_CostumeInfo> _costumeInfo in PParam.Instance.GetAllData_CostumeInfo())
            {
                PParamData_One.Data_CostumeInfo tmpCostumeData = _costumeInfo.Value;
                if (tmpCostumeData.ID == PParamID)
                {
                    return tmpCostumeData;
                }
            }
            return null;
        }

        /// <summary>
        /// 장착된 코스튬 여부
        /// </summary>
		public static bool IsEquippedCostume(Item item)
        {
            // item이 착용가능한 코스튬인지 구분
            int _type = 0;
            // Answers by slot, not by item: a weapon returns true if any weapon costume is
            // equipped, and an armor item returns true if any body costume is; items of other
            // middle categories always return false. Example: any armor piece reports true while a
            // body costume is on.
            if (item.MiddleCategory == ItemMiddleCategory.IC_Middle_Weapon)
            {
                _type = (int)CostumeType.CT_Weapon;
            }
            else if (item.MiddleCategory == ItemMiddleCategory.IC_Middle_Armor)
            {
                _type = (int)CostumeType.CT_Body;
            }
            else
                return false;

            // 착용중인 코스튬에 해당 아이템이 있는지 확인
            List<int> currEquippedCostumePParamIDList = Singleton<PO.Account>.Instance.CostumeContainer.GetCurrEquippedCostumePParamIDList();
            for (int i = 0; i < currEquippedCostumePParamIDList.Count; ++i)
            {
                _ID_CostumeInfo pParamID = (_ID_CostumeInfo)currEquippedCostumePParamIDList[i];
                PParamData_One.Data_CostumeInfo _costumeInfo = PParam.Instance.GetData_CostumeInfo((int)pParamID);
                if ((_type == _costumeInfo.Type))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// 두벌옷 코스튬을 입었는지 여부 판단
        /// </summary>
        public static bool IsWear_SecondClassCostume(HeroRef heroRef)
        {
            // In the Character game state, the answer comes from the account's current hero entry
            // and the game option, where value 1 means shown, and heroRef is not read. Elsewhere
            // it needs a valid heroRef with a nonzero second class and its IsView flag set. With
            // no GameStateManager the state counts as World.
            bool isViewing = false;
            // 현재 GameState타입이 Character다 == 캐릭터메뉴다
            GameState.Type _currGameStateType = GameState.Type.None;
            if (GameStateManager.Instance == null)
            {
                _currGameStateType = GameState.Type.World;
            }
            else
            {
                _currGameStateType = GameStateManager.Instance.current().getType();
            }
            
            if (_currGameStateType == GameState.Type.Character)
            {
                var heroData = Singleton<PO.Account>.Instance.CurrentHeroList.Find((Shared.HeroSimpleData2 x) => x.PParamID == (int)Singleton<PO.Account>.Instance.CurrentHeroID);
                //캐릭터 상단의 2벌 옷 표시 정보는, 서버의 게임 옵션에서 가져온다
                isViewing = heroData != null && heroData.SecondClassID != 0 && Options.GetOptionValue(GameOptionType.Option_Game_SecondClassDressView) == 1;
            }
            else
            {
                //남의 캐릭터 상단의 2벌 옷 표시 정보는, 인터페이스 패킷을 통해 가져온다
                isViewing = Ref.check(heroRef) && heroRef.get().SecondClassID != 0 && heroRef.get().SecondDressViewInfo.IsView;
            }

            return isViewing;
        }
        #endregion

        #region USER_EFFECT
        /// <summary>
        /// 접속시 나의 캐릭터에게 코스튬 스텟효과를 적용시킴
        /// </summary>
        public static void ApplyStatAfterMapLoading()
        {
            HeroRef mainHero = World.Instance.getMainHero();
            // Passes false, so nothing is subtracted before the totals are added; a second call
            // without a reset in between adds the same totals again.
            _ApplyEffect(false);
        }

        /// <summary>
        /// 코스튬 보유 집계해서 획득한 코스튬 효과를 적용시킴
        /// </summary>
        public static void SetPossessionEffect()
        {
            // Rebuilds ListPossessionEffect as one entry per stat ID, summed over all owned
            // costumes at their enchant level. Levels 0 and 1 both read level data 0, and level n
            // reads n - 1. Example: costume A at level 2 giving stat 7 +10 and costume B at level
            // 1 giving stat 7 +5 produce one entry for stat 7 with 15. New entries copy the table
            // values, so the table itself is not changed. Owned costumes with no card are logged
            // and skipped.
            Dictionary<int, CostumeData> listHaveCostume = Singleton<PO.Account>.Instance.CostumeContainer.GetHaveCostumeList();
            List<CostumeEffectData> listPossessionEffect = Singleton<PO.Account>.Instance.CostumeContainer.ListPossessionEffect;

            listPossessionEffect.Clear();

            foreach (KeyValuePair<int, CostumeData> tmpCostumeData in listHaveCostume)
            {
                // StatCalculator가 _ID_StatInfo 순서대로 계산하는데 순서가 보장되지 않은 for문을 도는 것은 굉장히 위험하다.
                // 그래고 익숙치 않은 for문 형식이라서 햇갈린다.
                int _costumePParamID = tmpCostumeData.Key;


                int idx = tmpCostumeData.Value.EnchantLevel == 0 ? 0 : tmpCostumeData.Value.EnchantLevel - 1;
                CostumeCardItemData tmpCostumeCardItemData = Singleton<PO.Account>.Instance.CostumeContainer.GetCostumeCardItemData(_costumePParamID);
                if (tmpCostumeCardItemData == null)
                {
                    Logger.error("해당 클래스에 costumeCardItemData가 존재하지 않습니다. pparamID = {0}", (_ID_CostumeInfo)_costumePParamID);
                }
                else
                {
                    List<CostumeEffectData> listCostumeEffctData = Singleton<PO.Account>.Instance.CostumeContainer.CostumeStatInfoTable.GetGroup(tmpCostumeCardItemData.pparamData.StatGroupID).GetLevelData(idx).CostumeEffectDatas;

                    for (int i = 0; i < listCostumeEffctData.Count; i++)
                    {
                        CostumeEffectData costumeEffect = listPossessionEffect.Find((CostumeEffectData x) => x.statPParamID == listCostumeEffctData[i].statPParamID);
                        if (costumeEffect == null)
                        {
                            CostumeEffectData newCostumeEffect = new CostumeEffectData();
                            {
                                newCostumeEffect.statPParamID = listCostumeEffctData[i].statPParamID;
                                newCostumeEffect.statValue = listCostumeEffctData[i].statValue;
                            }
                            listPossessionEffect.Add(newCostumeEffect);
                        }
                        else
                        {
                            costumeEffect.statValue += listCostumeEffctData[i].statValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 코스튬 효과 적용
        /// </summary>
        private static void _ApplyEffect(bool resetEffect)
        {
            // Swaps old bonus totals for new ones on both the main hero's stats and its
            // battle-power stats. With resetEffect, the values still held in ListPossessionEffect
            // are subtracted first; this must happen before SetPossessionEffect clears the list.
            // Example: stat 7 at 15 before and 20 after subtracts 15 and adds 20, a net +5. Both
            // stat sets are recalculated at the end.
            HeroRef mainHero = World.Instance.getMainHero();
            List<CostumeEffectData> listPossessionEffect = Singleton<PO.Account>.Instance.CostumeContainer.ListPossessionEffect;

            // 리셋
            if (resetEffect == true)
            {
                for (int i = 0; i < listPossessionEffect.Count; i++)
                {
                    _ID_StatInfo id = (_ID_StatInfo)listPossessionEffect[i].statPParamID;
                    int value = listPossessionEffect[i].statValue;
                    mainHero.get().getStat().decrease(id, value);
                    mainHero.get().GetStatForBattlePower().decrease(id, value);
                }
            }

            // 재집계
            SetPossessionEffect();

            // 스텟 증가
            for (int i = 0; i < listPossessionEffect.Count; i++)
            {
                 _ID_StatInfo id = (_ID_StatInfo)listPossessionEffect[i].statPParamID;
                 int value = listPossessionEffect[i].statValue;
                mainHero.get().getStat().increase(id, value);
                 mainHero.get().GetStatForBattlePower().increase(id, value);
            }

            mainHero.get().getStat().calculate();
            mainHero.get().GetStatForBattlePower().calculate();
        }
        #endregion

        #region INTERNAL_FUNCS
        private static void _UpdataHaveCostumeData(CostumeData costumeData)
        {
            // Uses the indexer on the owned dictionary, keyed by PParamID, so an existing record
            // is replaced and a new one is added.
            Singleton<PO.Account>.Instance.CostumeContainer.GetHaveCostumeList()[costumeData.PParamID] = costumeData;
        }

        /// <summary>
        /// costumeIdx로 PParamID를 찾아서 리턴
        /// </summary>
        private static int _GetEquippedCostumePParamID(long costumeIdx)
        {
            // Takes the first owned costume with that CostumeIdx and returns its PParamID.
            CostumeData costumeDataByCostumeIdx = PParam.FindData<int, CostumeData>(Singleton<PO.Account>.Instance.CostumeContainer.GetHaveCostumeList(), (Shared.CostumeData x) => x.CostumeIdx == costumeIdx);
            return costumeDataByCostumeIdx.PParamID;
        }

        /// <summary>
        /// costumeIdx로 enchantLevel를 찾아서 리턴
        /// </summary>
        private static int _GetEquippedCostumeEnchantLevel(long costumeIdx)
        {
            // Same lookup as _GetEquippedCostumePParamID, returning the enchant level instead.
            CostumeData costumeDataByCostumeIdx = PParam.FindData<int, CostumeData>(Singleton<PO.Account>.Instance.CostumeContainer.GetHaveCostumeList(), (Shared.CostumeData x) => x.CostumeIdx == costumeIdx);
            return costumeDataByCostumeIdx.EnchantLevel;
        }

        /// <summary>
        /// 캐릭터가 입을 수 있는 코스튬들만 골라서 List에 저장시킴
        /// </summary>
        private static void _SetPParamData()
        {
            // 착용 가능코스튬 필터
            foreach (KeyValuePair<int, PParamData_One.Data_CostumeInfo> item in PParam.Instance.GetAllData_CostumeInfo())
            {
                // Builds the tables the rest of the class indexes. Only costume rows owned by the
                // current hero go to ListWeapon or ListDress. Enchant rows are grouped by GroupID
                // in enumeration order. Later code reads a group's list by position: 0 for the
                // piece item, the enchant level for the amount, the count for max. Those lists are
                // therefore expected in level order.
                if (item.Value.OwnerHero == (int)Singleton<PO.Account>.Instance.CurrentHeroID)
                {
                    if (item.Value.Type == (int)CostumeType.CT_Weapon)
                    {
                        Singleton<PO.Account>.Instance.CostumeContainer.ListWeapon.Add(item.Value);
                    }
                    else if (item.Value.Type == (int)CostumeType.CT_Body)
                    {
                        Singleton<PO.Account>.Instance.CostumeContainer.ListDress.Add(item.Value);
                    }
                }
            }

            // 강화정보 테이블 정리
            foreach (KeyValuePair<int,PParamData_One.Data_CoustumeEnchantInfo> item in PParam.Instance.GetAllData_CoustumeEnchantInfo())
            {
                int key = item.Value.GroupID;

                if ( Singleton<PO.Account>.Instance.CostumeContainer.DicEnchantInfo.ContainsKey( key ) == false )
                {
                    Singleton<PO.Account>.Instance.CostumeContainer.DicEnchantInfo.Add(key, new List<PParamData_One.Data_CoustumeEnchantInfo>() );
                }
                Singleton<PO.Account>.Instance.CostumeContainer.DicEnchantInfo[key].Add( item.Value );

            }


            // 효과정보 테이블 정리
            {
                Dictionary<int, PParamData_One.Data_CoustumeStatInfo> tables = PParam.Instance.GetAllData_CoustumeStatInfo();
                CostumeStatInfoTable table = Singleton<PO.Account>.Instance.CostumeContainer.CostumeStatInfoTable;
                // Holds, for slots 1 to 3, the first level in the current group where that slot
                // has a stat. It is cleared when a new group first appears, so rows of one group
                // are expected to come together.
                List<int> baseLevels = new List<int>();

                foreach (KeyValuePair<int, PParamData_One.Data_CoustumeStatInfo> item in tables)
                {
                    PParamData_One.Data_CoustumeStatInfo info = item.Value;
                    int groupID = info.GroupID;

                    //그룹이 없을 시 생성
                    if (table.Exists(groupID) == false)
                    {
                        CostumeStatGroup newGroup = new CostumeStatGroup();
                        newGroup.groupID = groupID;
                        table.AddGroup(groupID, newGroup);
                        baseLevels.Clear();
                    }

                    int level = info.Level;
                    List<StatInfoPerLevel> costumeStatListByLevel = table.GetGroup(groupID).listStatInfoPerLevel;

                    // 레벨데이터가 없으면 새로 생성
                    if (costumeStatListByLevel.Exists(delegate (StatInfoPerLevel x) { return x.level == level; }) == false)
                    {
                        StatInfoPerLevel newStatInfoPerLevel = new StatInfoPerLevel();
                        newStatInfoPerLevel.level = level;
                        costumeStatListByLevel.Add(newStatInfoPerLevel);
                    }

                    // 레벨별 효과 합산
                    for (int i = 1; i <= 3; ++i)
                    {
                        // Reads BonusStatID_n and BonusStatValue_n by field name through
                        // reflection; a stat ID of 0 adds nothing.
                        int bonusStatId = (int)info.GetType().GetField(string.Format("BonusStatID_{0}", i)).GetValue(info);
                        if (bonusStatId != 0) // 0이면? 효과 없는걸로
                        {
                            // A slot's open level is recorded the first time that slot appears.
                            // Example: group 4, where level 1 gives slot 1 stat 7 and level 3
                            // gives slot 1 and slot 2 (stat 9), records [1, 3]; stat 7 opens at 1
                            // and stat 9 at 3.
                            if (baseLevels.Count == i - 1)
                            {
                                baseLevels.Add(level);
                            }

                            CostumeEffectData newCostumeEffect = new CostumeEffectData();

                            newCostumeEffect.statPParamID = bonusStatId;
                            newCostumeEffect.statValue = (int)info.GetType().GetField(string.Format("BonusStatValue_{0}", i)).GetValue(info);
                            newCostumeEffect.openLevel = baseLevels[(i - 1)];

                            // The effect goes into the level data fetched with level - 1, so a
                            // level 1 row lands at index 0.
                            Singleton<PO.Account>.Instance.CostumeContainer.CostumeStatInfoTable.GetGroup(groupID).GetLevelData(level - 1).CostumeEffectDatas.Add(newCostumeEffect);
                        }
                    }
                }
            } // 효과정보 테이블 정리
        }

        /// <summary>
        /// 코스튬 카드 데이터리스트 세팅
        /// </summary>
		public static void SetCostumeCardDataList()
        {
            // 카드리스트 초기화
            Singleton<PO.Account>.Instance.CostumeContainer.ListCostumeCardData.Clear();

            // 의상과 무기 리스트 하나로 합치기
            List<PParamData_One.Data_CostumeInfo> listSource = new List<PParamData_One.Data_CostumeInfo>();
            // Dresses are added before weapons, so the card list keeps that order. The list is
            // refilled with new card objects each time, so earlier references such as the filtered
            // list keep pointing at the old objects until they are rebuilt.
            listSource.AddRange( Singleton<PO.Account>.Instance.CostumeContainer.ListDress );
            listSource.AddRange( Singleton<PO.Account>.Instance.CostumeContainer.ListWeapon );
            
            // 카드리스트에 소스리스트의 정보 담기
            Dictionary<int, CostumeData> listHaveCostume = Singleton<PO.Account>.Instance.CostumeContainer.GetHaveCostumeList();
            for (int i = 0; i < listSource.Count; i++)
            {
                CostumeCardItemData addData = new CostumeCardItemData();
                addData.pparamData = listSource[i];
                addData.costumeData = PParam.FindData<int, CostumeData>(listHaveCostume, (Shared.CostumeData x) => x.PParamID == listSource[i].ID);

                if (addData.costumeData == null)//해당 코스튬을 획득하지못했을 때
                {
                    addData.isActive = false;
                    addData.isEnchantMax = false; // 취득전 강화 개념없음
                    // An unowned card shows the amount at position 0 of its group, the cost to
                    // obtain it.
                    addData.requirePieceCount = _GetRequirePieceCount(listSource[i].EnchantGroupID, 0);
                    addData.currPieceCount = _GetCurrPieceCount(listSource[i].EnchantGroupID);
                }
                else
                {
                    addData.isActive = true;
                    // Max when the enchant level equals the number of rows in its group. Example:
                    // with 5 rows, level 5 is max and requirePieceCount stays 0, while level 2
                    // reads the row at position 2.
                    addData.isEnchantMax = _IsEnchantMax(listSource[i].EnchantGroupID, addData.costumeData.EnchantLevel);

                    if (addData.isEnchantMax == false)
                    {
                        addData.requirePieceCount = _GetRequirePieceCount(listSource[i].EnchantGroupID, addData.costumeData.EnchantLevel);
                    }
                    addData.currPieceCount = _GetCurrPieceCount(listSource[i].EnchantGroupID);
                }

                Singleton<PO.Account>.Instance.CostumeContainer.ListCostumeCardData.Add(addData);
            }
        }

        /// <summary>
        /// 현재 뷰타입, 필터타입을 이용해 현재 코스튬카드리스트를 세팅
        /// </summary>
        public static void SetFilteredCostumeCardItemDataList()
        {
            // Rebuilds the filtered list from the card list: it keeps the shown type, drops hidden
            // rows, then applies the owned or unowned filter, with any other filter keeping all. A
            // show type other than Dress or Weapon leaves costumeType at 0, which matches only
            // rows of type 0.
            CostumeContainer.ListShowType _currListShowType = Singleton<PO.Account>.Instance.CostumeContainer.CurrShowType;
            CostumeContainer.ListFilterType _currListFilterType = Singleton<PO.Account>.Instance.CostumeContainer.CurrFilterType;

            Singleton<PO.Account>.Instance.CostumeContainer.ListFilteredCostumeCardData.Clear();

            List<CostumeCardItemData> ListDataByTypeOnly = new List<CostumeCardItemData>();

            // 타입별 카드리스트
            int costumeType = 0;
            if (_currListShowType == CostumeContainer.ListShowType.Dress)
            {
                costumeType = (int)CostumeType.CT_Body;
            }
            else if (_currListShowType == CostumeContainer.ListShowType.Weapon)
            {
                costumeType = (int)CostumeType.CT_Weapon;
            }

            for (int i = 0; i < Singleton<PO.Account>.Instance.CostumeContainer.ListCostumeCardData.Count; ++i)
            {
                // 비공개인 코스튬(Hide값이 1)은 보여주지 않아요
                if (Singleton<PO.Account>.Instance.CostumeContainer.ListCostumeCardData[i].pparamData.Hide != 1
                    && Singleton<PO.Account>.Instance.CostumeContainer.ListCostumeCardData[i].pparamData.Type == costumeType)
                {
                    ListDataByTypeOnly.Add(Singleton<PO.Account>.Instance.CostumeContainer.ListCostumeCardData[i]);
                }
            }

            // 취득 , 미취득 카드리스트
            for (int i = 0; i < ListDataByTypeOnly.Count; i++)
            {
                if (_currListFilterType == CostumeContainer.ListFilterType.Activated)
                {
                    if (ListDataByTypeOnly[i].isActive)
                    {
                        Singleton<PO.Account>.Instance.CostumeContainer.ListFilteredCostumeCardData.Add(ListDataByTypeOnly[i]);
                    }
                }
                else if (_currListFilterType == CostumeContainer.ListFilterType.Inactivate)
                {
                    if (ListDataByTypeOnly[i].isActive == false)
                    {
                        Singleton<PO.Account>.Instance.CostumeContainer.ListFilteredCostumeCardData.Add(ListDataByTypeOnly[i]);
                    }
                }
                else
                {
                    Singleton<PO.Account>.Instance.CostumeContainer.ListFilteredCostumeCardData.Add(ListDataByTypeOnly[i]);
                }
            }

            // Owned cards come first, then cards in ascending Order. List.Sort is not stable, so
            // cards with equal state and Order may swap places between rebuilds.
            Singleton<PO.Account>.Instance.CostumeContainer.ListFilteredCostumeCardData.Sort( delegate( CostumeCardItemData x, CostumeCardItemData y ) 
			{
                //미획득 했는지 판단하여
                if( x.isActive != y.isActive )
                {
                    return x.isActive ? -1 : 1;
                }

                return x.pparamData.Order.CompareTo( y.pparamData.Order );
            });
        }

        /// <summary>
        /// 배지 활성화
        /// </summary>
        public static void CheckBadge(bool refreshCostumeData = true)
        {
            // By default the card list is rebuilt first; callers that have just rebuilt it pass
            // false. The main menu badge is New if any card has a new badge, otherwise Always if
            // any card has an always badge, otherwise hidden. Without a world, main UI or main
            // menu, nothing is shown.
            if (refreshCostumeData)
            {
                SetCostumeCardDataList();
            }
            List<CostumeCardItemData> costumeCardItemDataList = Singleton<PO.Account>.Instance.CostumeContainer.ListCostumeCardData;
            
            // 코스튬 내의 배지가 존재하는지 검사
            bool foundNewBadge = costumeCardItemDataList.Exists((CostumeCardItemData v) => v.IsNewBadge);
            bool foundAlwayBadge = costumeCardItemDataList.Exists((CostumeCardItemData v) => v.IsAlwayBadge);

            if(World.Instance == null || World.Instance.getMainUI() == null )
            {
                return;
            }

            PO.UI.WigMainMenu mainMenu = World.Instance.getMainUI().WigMainMenu;
            if (mainMenu == null)
            {
                return;
            }

            {
                // 배지들 중에서 하나라도 new배지가 있으면 코스튬 버튼에 뜨는 배지는 New, new 배지가 없으면 always 배지를 보여줌.
                // 둘다 없으면 배지 숨김
                PO.UI.BadgeState state = PO.UI.BadgeState.Hide;
                if (foundNewBadge)
                {
                    state = PO.UI.BadgeState.New;
                }
                else if (foundAlwayBadge)
                {
                    state = PO.UI.BadgeState.Always;
                }

                // 해당 버튼에 배지달기
                mainMenu.SetCostumeBadge(state);
            }
        }

        /// <summary>
        /// 레벨에 쓰일 스텟들 리스트 받기
        /// </summary>
		public static List<CostumeEffectData> GetCostumeEffectData(int statGroupID, int enchantLevel)
        {
            // Returns the effects for a stat group as seen at an enchant level: those of the
            // current level, then stats that only appear at later levels, each flagged locked
            // while the level is below its open level. The items are the table's own objects, so
            // isLock is written into the shared table. Example: level data 0 has stat 7 (open 1)
            // and level data 2 has stats 7 and 9 (open 3). At level 1 the result is 7 unlocked and
            // 9 locked; at level 0 both are locked.
            List<CostumeEffectData> listStatIDs = new List<CostumeEffectData>();

            int idx = enchantLevel == 0 ? 0 : enchantLevel - 1;
            List<CostumeEffectData> listCurrLevelCostumeEffctData = Singleton<PO.Account>.Instance.CostumeContainer.CostumeStatInfoTable.GetGroup(statGroupID).GetLevelData(idx).CostumeEffectDatas;

            for (int i = 0; i < listCurrLevelCostumeEffctData.Count; i++)
            {
                listStatIDs.Add(listCurrLevelCostumeEffctData[i]);
            }

            List<StatInfoPerLevel> listStatList = Singleton<PO.Account>.Instance.CostumeContainer.CostumeStatInfoTable.GetGroup(statGroupID).listStatInfoPerLevel;

            for (int i = enchantLevel; i < listStatList.Count; i++)
            {
                // A later level is scanned only if it has more effects than have been collected so
                // far, and only stat IDs not yet listed are added.
                if (listStatIDs.Count < listStatList[i].CostumeEffectDatas.Count)
                {
                    for (int j = 0; j < listStatList[i].CostumeEffectDatas.Count; ++j)
                    {
                        CostumeEffectData currLevelCostumeEffect = listStatList[i].CostumeEffectDatas[j];
                        if (listStatIDs.Find((CostumeEffectData x) => x.statPParamID == currLevelCostumeEffect.statPParamID) == null)
                        {
                            currLevelCostumeEffect.isLock = true;
                            listStatIDs.Add(currLevelCostumeEffect);
                        }
                    }
                }
            }

            for (int i = 0; i < listStatIDs.Count; ++i)
            {
                // 강화레벨보다 높은 개방레벨을 가진 효과는 비활성화
                listStatIDs[i].isLock = enchantLevel < listStatIDs[i].openLevel;
            }

            return listStatIDs;
        }

        /// <summary>
        /// AnimatorController 교체
        /// </summary>
        private static void _ChangeAnimatorController(HeroRef heroRef, int pparamID, System.Action animatorControllerchangeCallback)
        {
            // Loads the controller from Items/Prefabs by the costume row's AnimatorControllerName.
            // Rebind then makes the Animator pick up the new controller before the idle animation
            // starts, and the callback runs last.
            Hero myHero = heroRef.get();
            ResourceManager resMgr = SingletonMB<ResourceManager>.Instance;

            RuntimeAnimatorController resource = resMgr.Load(string.Format("Items/Prefabs/{0}", PParam.Instance.GetData_CostumeInfo(pparamID).AnimatorControllerName)) as RuntimeAnimatorController;
            myHero.ChangeAnimatorController(resource);

            // Rebind 호출
            myHero.Model.GetComponent<Animator>().Rebind();

            // 애니메이션 재설정
            myHero.playAni("N_IDLE");

            if (animatorControllerchangeCallback != null)
            {
                animatorControllerchangeCallback();
                animatorControllerchangeCallback = null;
            }
        }

        /// <summary>
        /// Passes null for the controller and plays the idle animation; what null restores is
        /// decided by the hero.
        /// </summary>
        public static void ResetAnimatorController(HeroRef heroRef)
        {
            Hero myHero = heroRef.get();
            myHero.ChangeAnimatorController(null);
            myHero.playAni("N_IDLE");
        }

        public static void PlayCostumeAnimation(HeroRef heroRef, int costumeID, System.Action finishCallback)
        {
            // A costumeID of 0 plays the first special idle, and any other ID plays the costume
            // motion. An IsNoBlend of 1 on the costume row sets the foot-matching flag; the hero's
            // dynamic bones are then off for this frame and back on and reset the next. Idle is
            // queued after the animation, and nothing plays if the hero is not valid.
            string ani_name = Config.SpecialIdleAniNames[0];
            if (costumeID != 0)
            {
                ani_name = "COSTUME_MOTION";
            }

            if (Ref.check(heroRef))
            {
                bool is_matchfoot = false;
                var costumeData = PParam.Instance.GetData_CostumeInfo(costumeID);

                if (costumeData != null)
                {
                    is_matchfoot = (costumeData.IsNoBlend == 1);
                }

                if (is_matchfoot)
                {
                    heroRef.get().DisableAllDynamicBones();
                    CoroutineDelegate.Instance.nextFrame(delegate ()
                    {
                        heroRef.get().EnableAllDynamicBones();
                        heroRef.get().resetDynamicBones();
                    });
                }

                heroRef.get().playAni(ani_name, false, 1f, false, is_matchfoot, finishCallback);
                heroRef.get().nextAni("N_IDLE", true, 1f, false);
            }
        }

        /// <summary>
        /// 특정 강화 그룹의 코스튬에서 강화에 필요한 조각을 알아옴
        /// </summary>
        private static int _GetCurrPieceCount(int groupID)
        {
            // Pieces are the NeedItemID_1 of the group's first enchant row, counted across the
            // item container.
            int itemPParamID = Singleton<PO.Account>.Instance.CostumeContainer.DicEnchantInfo[groupID][0].NeedItemID_1;
            return Singleton<PO.Account>.Instance.ItemContainer.GetItemTotalCount(itemPParamID);
        }

        /// <summary>
        /// 특정 강화 그룹의 코스튬과 레벨을 이용하여 강화를 위해 필요한 조각을 알아옴
        /// </summary>
        private static int _GetRequirePieceCount(int groupID, int level)
        {
            // The enchant level is used as the list position, so level 0 reads the first row.
            return Singleton<PO.Account>.Instance.CostumeContainer.DicEnchantInfo[groupID][level].NeedItemAmount_1;
        }

        /// <summary>
        /// 특정 강화 그룹의 코스튬에 레벨이 최대인지 체크
        /// </summary>
        private static bool _IsEnchantMax(int groupID, int level)
        {
            // A group with N rows is maxed at level N; any other level, including higher ones,
            // returns false.
            if (Singleton<PO.Account>.Instance.CostumeContainer.DicEnchantInfo[groupID].Count == level)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks what to show in a slot once a costume is removed. Weapons match on the item data's
        /// MiddleCategory and other slots on SubCategory; both are read by field name through
        /// reflection and compared as int. A found item gives an element with its break limit
        /// count, plus the helmet view flag for the head slot. Otherwise the hero's default for
        /// that slot is used.
        /// </summary>
        private static EquipElementInfo _GetEquipElementInfo(HeroRef heroRef, List<Item> equipedItemList, DisplayEquipType displayEquipType)
        {
            string strFindCategory = string.Empty;
            int findValue = 0;

            if (displayEquipType == DisplayEquipType.Weapon)
            {
                strFindCategory = "MiddleCategory";
                findValue = (int)ItemMiddleCategory.IC_Middle_Weapon;
            }
            else
            {
                strFindCategory = "SubCategory";
                // Slots not listed here keep findValue at 0.
                switch (displayEquipType)
                {
                    case DisplayEquipType.Head:
                    {
                        findValue = (int)ItemSubCategory.IC_Sub_Head;
                        break;
                    }
                    case DisplayEquipType.Chest:
                    {
                        findValue = (int)ItemSubCategory.IC_Sub_Chest;
                        break;
                    }
                    case DisplayEquipType.Boots:
                    {
                        findValue = (int)ItemSubCategory.IC_Sub_Boots;
                        break;
                    }
                    case DisplayEquipType.Gloves:
                    {
                        findValue = (int)ItemSubCategory.IC_Sub_Gloves;
                        break;
                    }
                }
            }

            Item findItem = null;
            findItem = equipedItemList.Find(x => (int)x.Data.GetType().GetField(strFindCategory).GetValue(x.Data) == findValue);

            if (findItem != null)
            {
                EquipElementInfo equipElementInfo = new EquipElementInfo(findItem.Data);

                if (displayEquipType == DisplayEquipType.Head)
                {
                    equipElementInfo.ViewHeadItem = Items.IsHelmetViewing(heroRef.get().UnitIdx);
                }

                equipElementInfo.BreakCount = findItem.BreakLimitCount;

                return equipElementInfo;
            }
            else
            {
                return ItemHelper.GetDefaultEquipmentElementInfo((_ID_Hero)heroRef.get().PParamID, displayEquipType);
            }
        }

        /// <summary>
        /// Shows the acquire alarm with the costume's name from the costume table's Name column,
        /// its icon and a fixed title, then plays the battle-power change effect. A null record, or
        /// a PParamID with no table row, shows nothing.
        /// </summary>
        private static void _showAcquireAlarm(CostumeData newData, int prevBattlePower, int currBattlePower)
        {
            if (newData == null)
                return;

            PParamData_One.Data_CostumeInfo _costumeInfo = PParam.Instance.GetData_CostumeInfo(newData.PParamID);
            if (_costumeInfo != null)
            {
                string name = StringTable.GetString((int)PParam._Table_ID.CostumeInfo, (int)PParam_CostumeInfo._Column.Name, _costumeInfo.ID);
                
                string title = StringTable.GetString(_ID_TextTable.T_ALARM_ACQUIRE_CONTENTS_COSTUME);

                Singleton<Manager>.Instance.AlarmPopupManager.AddContentsAcquireAlarm(name, _costumeInfo.IconName, title);
                Heroes.BattlePowerFX(prevBattlePower, currBattlePower);
            }
        }

        /// <summary>
        /// Returns the hero held in _RTTHero, or null if none has been recorded.
        /// </summary>
        public static HeroRef GetRTTHeroRef()
        {
            return _RTTHero;
        }
        #endregion

        //두벌옷 보기 설정 인터페이스
        public static void Receive_Send_SyncGameOption_ShowSecondClassDress(int actor_unit_idx, bool isviewing)
        {
            // Applies another player's second-class dress toggle: sets the hero's IsView flag,
            // mirrors it into the remote info as 1 or 0, then redraws with rttHero false. Unknown
            // units are ignored.
            UnitRef unit = UnitManager.Instance.getUnit(actor_unit_idx);
            if (Ref.check(unit) == false)
            {
                return;
            }
            HeroRef heroRef = unit.asHero();
            heroRef.get().SecondDressViewInfo.IsView = isviewing;
            
            var remoteData = World.Instance.RemoteInfoManager.GetRemoteInfo(heroRef.get().HeroIdx);
            if (remoteData != null)
            {
                remoteData.HeroVisibleData.ShowSecondClassDress = isviewing ? (byte)1 : (byte)0;
            }
            ShowSecondClassDress(heroRef, isviewing, false);
        }

        /// <summary>
        /// 두벌옷 보기/안보기 처리
        /// </summary>
        public static void ShowSecondClassDress(HeroRef destHero, bool isviewing, bool rttHero)
        {
            // Draws or removes a hero's second-class bonus costume, taken from its second-class
            // row. The hero counts as one's own when the world says so or rttHero is set; the
            // non-short-circuit | evaluates both sides. Showing equips the bonus costume at
            // enchant level 0, swapping the animator only for rttHero. Hiding restores the
            // recorded normal body costume at level 0, read from the container for one's own hero
            // and from SecondDressViewInfo for others. If none is recorded, it unequips using the
            // bonus costume's type.
            int secondClassID = destHero.get().SecondClassID;
            Data_SecondClass data_secondClass = PParam.Instance.GetData_SecondClass(secondClassID);
            PParamData_One.Data_CostumeInfo costumeData = PParam.Instance.GetData_CostumeInfo((data_secondClass.Bonus_Costume));
            bool ismyhero = World.Instance.isMyHero(destHero) | rttHero;

            if (isviewing)
            {
                List<ItemData> equippedItems = null;
                // Only one's own hero passes equipped items, so for other heroes EquipCostume
                // leaves the weapon effect alone.
                if (ismyhero)
                {
                    equippedItems = Singleton<PO.Account>.Instance.CurrentHeroData.EquippedItemList;
                }

                if( rttHero )
                    EquipCostume(costumeData.ID, equippedItems, destHero, true, 0, ismyhero);
                else
                    EquipCostume(costumeData.ID, equippedItems, destHero, false, 0, ismyhero);
            }
            else
            {
                int prevEquippedCostumePParamID = 0;

                List<Item> equipedItemList = null;
                List<ItemData> equippedItems = null;
                if (ismyhero)
                {
                    equipedItemList = Singleton<PO.Account>.Instance.ItemContainer.GetEquipItemList();
                    equippedItems = Singleton<PO.Account>.Instance.CurrentHeroData.EquippedItemList;
                    prevEquippedCostumePParamID = Singleton<PO.Account>.Instance.CostumeContainer.GetEquippedCostumeTypeToPParamID(CostumeType.CT_Body);
                }
                else
                {
                    equipedItemList = new List<Item>();
                    // Other heroes keep their equipped items in SecondDressViewInfo; they are
                    // wrapped as Item objects for UnEquipCostume.
                    for (int i = 0; i < destHero.get().SecondDressViewInfo.EquippedItems.Count; ++i)
                    {
                        equipedItemList.Add(new Item(destHero.get().SecondDressViewInfo.EquippedItems[i]));
                    }
                    equippedItems = destHero.get().SecondDressViewInfo.EquippedItems;
                    prevEquippedCostumePParamID = (int)destHero.get().SecondDressViewInfo.normalCostumePParamID;
                }
                
                //  기존 착용 코스튬이 있었으면.. 해당 상의를 착용해준다
                if (0 < prevEquippedCostumePParamID)
                {
                    // Level 0 is passed, so the restored costume's timeline is on only if its
                    // CostumeLevel is 0 or less.
                    EquipCostume(prevEquippedCostumePParamID, equippedItems, destHero, false, 0, ismyhero);
                }

                //  아니면 상의를 벗겨주자..
                else
                {
                    UnEquipCostume(costumeData.ID, destHero, false, equipedItemList);
                }
            }
        }

        /// <summary>
        /// 캐릭터에게 착용되고 있는 코스튬 타입별 list를 정리해서 돌려줌
        /// </summary>
        public static List<CostumeData> ConvertValidCostumeData(HeroRef heroRef, List<CostumeData> srcCostumeDataList)
        {
            // When a second-class dress is showing, returns a copy with the first Type 2 record
            // removed and an equipped record for the bonus costume (CostumeIdx 0, level 0)
            // appended; records with no table row are logged and kept. Otherwise the same list
            // instance is returned, not a copy. Example: [weapon W, body B] becomes [W, bonus].
            if(Costume.IsWear_SecondClassCostume( heroRef ) == true)
            {
                // 원본 리스트에서 타입이 상의타입인 애는 지우고 2차의상 상의를 추가해줌
                List<CostumeData> destCostumeDataList = new List<CostumeData>(srcCostumeDataList);
                // 1. 상의 타입인 코스튬을 제거
                CostumeData foundDestoryData = null;
                for (int i = 0; i < destCostumeDataList.Count; i++)
                {
                    PParamData_One.Data_CostumeInfo costumeData = PParam.Instance.GetData_CostumeInfo(destCostumeDataList[i].PParamID);
                    if (costumeData == null)
                    {
                        // 피파람 테이블에서 코스튬 정보를 찾지못함
                        Logger.error("Skip invalid equipped costume while converting second class costume. CostumeIdx:{0}, PParamID:{1}", destCostumeDataList[i].CostumeIdx, destCostumeDataList[i].PParamID);
                    }
                    else if (costumeData.Type == 2)
                    {
                        foundDestoryData = destCostumeDataList[i];
                        break;
                    }
                }
                if (foundDestoryData != null)
                {
                    destCostumeDataList.Remove(foundDestoryData);
                }

                Data_SecondClass table = PParam.Instance.GetData_SecondClass(heroRef.get().SecondClassID);

                CostumeData costumeData2 = new CostumeData()
                {
                    CostumeIdx = 0,
                    EnchantLevel = 0,
                    IsEquipped = true,
                    PParamID = table.Bonus_Costume,
                };
                
                destCostumeDataList.Add(costumeData2);
                return destCostumeDataList;
            }
            return srcCostumeDataList;
        }
    }
}
