using PO;
using PO.UI;
using PParam3;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Logic
{
    /// <summary>
    /// 수호요정 전용 기능들
    /// </summary>
    public static class Fairy
	{
        /// <summary>
        /// Game 서버와 통신하는 Module
        /// </summary>
        private static PO.Network.IGameSender _game_Sender;

        /// <summary>
        /// 서버에 장착/장착해제 요청ㅇ르 한 마지막 시간
        /// </summary>
        public static System.DateTime activeToggleEquipTime;

        /// <summary>
        /// 수호요정 모듈 초기화
        /// </summary>
        /// <remarks>
        /// 거리의 소녀 씬에서 호출합니다
        /// </remarks>
        public static void prepare()
        {
            // 서버 통신모듈 가져오기
            _game_Sender = PO.Network.Interface.sender<PO.Network.IGameSender>();

            // 나의 전체 수호요정 ParamData 초기화
            Singleton<PO.Account>.Instance.FairyContainer.Init();
        }

        /// <summary>
        /// 수호요정 배지 체크
        /// </summary>
        public static void CheckBadge()
        {
            List<FairyInfo> fairyInfos = Singleton<PO.Account>.Instance.FairyContainer.FairyInfos;
            bool hasActiveFairy = fairyInfos.Exists(v => v.IsActiveBadge);
            bool hasNewFairy = fairyInfos.Exists(v => v.IsNewBadge);

            // The badge flags are computed first, but nothing is shown while the world or main UI
            // is missing.
            if (SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.getMainUI() == null) return;

			WigMainMenu wigMainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
            if (wigMainMenu == null) return;

            // New takes priority over Always: if any fairy is new, the New badge shows even when
            // others are active.
            if (hasNewFairy)
            {
                wigMainMenu.SetFairyBadge(BadgeState.New);
            }
            else if (hasActiveFairy)
            {
                wigMainMenu.SetFairyBadge(BadgeState.Always);
            }
            else
            {
                wigMainMenu.SetFairyBadge(BadgeState.Hide);
            }
        }

        /// <summary>
        /// 수호요정 획득방법
        /// </summary>
        /// <param name="selected_fairy_id">ParamData에 있는 수호요정2번의 고유ID입니다. 아래 메서드로 구할 수 있습니다. Database.fairy.Find(2).ID</param>
        public static void ObtainCourse(int selected_fairy_id
            , out List<UI.MaterialGetNode> material_get_node_list
            )
        {
            material_get_node_list = new List<MaterialGetNode>();

            //----- 수호요정에 대한 아이템 ID를 얻는다
            int item_id = -1;           // 1회 획득에 대한 아이템의 ID입니다
            // Picks the first level entry of this fairy group with a gold cost of 0 and uses its
            // first enchant item as the item that obtains the fairy. Dictionary order decides
            // which entry wins if several match.
            foreach(var data in PParam.Instance.GetAllData_FairyLevelInfo())
            {
                if (data.Value.GroupID != selected_fairy_id) continue;
                if(data.Value.NeedEnchantGoldCost == 0)
                {
                    item_id = data.Value.NeedEnchantItemID_01;
                    break;
                }
            }
            // On failure the list stays empty but not null, so callers can iterate it either way.
            if (item_id < 0)
            {
                Logger.error("해당 수호요정을 소환하기 위한 아이템 ID가 유효하지 않습니다.");
                return;
            }

            Dictionary<int, PParam3.PParamData_One.Data_ItemGetContents> all_item_get_context = PParam.Instance.GetAllData_ItemGetContents();
            if (all_item_get_context == null) {
                Logger.error("ItemGetContents 데이터를 얻을 수 없습니다");
                return;
            }
            UI.MaterialGetNode temp_node = null;
            foreach (var data in all_item_get_context)
            {
                PParamData_One.Data_ItemGetContents it_get_contents = data.Value;
                // A source entry matches when it names either the fairy itself or the item that
                // obtains it.
                if((it_get_contents.MaterialID == selected_fairy_id) || (it_get_contents.MaterialID == item_id))
                {
                    // Entries with no content ID are skipped, except type 5, which is kept even
                    // with an ID of 0.
                    if (it_get_contents.MaterialGetContentID > 0 || it_get_contents.GetContentsType == 5/*희망의 편지 획득*/)
                    {
                        // 데이터 저장
                        temp_node = new MaterialGetNode();
                        temp_node.GetContentsType = it_get_contents.GetContentsType;
                        temp_node.Desc = it_get_contents.Desc;
                        temp_node.MaterialGetContentsID = it_get_contents.MaterialGetContentID;
                        temp_node.MaterialGetContentIcon = it_get_contents.MaterialGetContentIcon;
                        // Any type other than 0 is treated as a shop source.
                        temp_node.IsShop = it_get_contents.GetContentsType != 0;
                        // 컨테이너에 저장
                        material_get_node_list.Add(temp_node);
                    }
                }
            }
        }

        /// <summary>
        /// 수호요정 리스트 응답 결과 처리
        /// </summary>
        /// <param name="fairyDatas"></param>
        /// <param name="reward">true이면 요정 획득 </param>
        public static void ResGetFairyList(List<Shared.FairyData> fairyDatas, bool reward = false)
        {
            int prevBattlePower = 0;
            int afterBattlePower = 0;

            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();

            if (reward)
            {
                // Battle power is read before the container update so the alert can show the
                // before and after values.
                prevBattlePower = (int)mainHero.get().GetStatForBattlePower().getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);
            }

            for (int i = 0; i < fairyDatas.Count; i++)
            {
                //획득한 수호요정을 FairyContainer에 반영
                Singleton<PO.Account>.Instance.FairyContainer.UpdateFairy(fairyDatas[i]);
            }

            // Runs with calculation on, so the battle power read below already includes the
            // fairies just added.
            ApplyStat(true);

            if (reward && fairyDatas.Count > 0)
            {
                // Every fairy in the batch gets the same before and after values, so each alert
                // shows the combined gain of the whole batch, not its own share.
                afterBattlePower = (int)mainHero.get().GetStatForBattlePower().getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);

                for (int i = 0; i < fairyDatas.Count; i++)
                {
                    _showAcquireAlarm(fairyDatas[i], prevBattlePower, afterBattlePower);

                    // 획득 배지 추가
                    BadgeManager.AddBadge(BadgeType.Fairy, fairyDatas[i].PParamID);
                }
				// Badges are saved once after the loop rather than for each fairy.
				BadgeManager.SaveData(BadgeType.Fairy);
				CheckBadge();
            }
        }

        /// <summary>
        /// 수호요정 UI 열람
        /// </summary>
        /// <param name="winBase"></param>
        public static void OnOpenFairyWindow(WindowBase winBase)
        {
            // UI가 열리는 시점에 도감 세팅
            Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUI>(WinID.Fairy).Init();
        }

        ///<summary>
        /// 유니트가 생성되어 맵 로딩이 끝난 시점에서 수호요정능력치 적용(장착 정보를 기반으로)
        ///</summary>
        public static void ApplyStatAfterMapLoading()
        {
            // 리셋
            ResetStat();

            // 장착된 수호요정이 있을 경우 능력치 적용
			ApplyStat(false);					
        }

        ///<summary>
        /// 수호요정 능력치 리셋
        ///</summary>
        public static void ResetStat()
        {
            // Only the stored total is cleared; the hero's stats are not touched. ApplyStat then
            // finds nothing to subtract, so this pairing suits a freshly created unit whose stats
            // never held the fairy bonus.
            Singleton<PO.Account>.Instance.FairyContainer.TotalPossessionStat.Clear();
        }

        ///<summary>
        /// 수호요정 능력치 적용
        ///</summary>
        public static void ApplyStat(bool isNeedCalculate)
        {
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();

            // 유효성 체크
            if(!Ref.check(hero)) return;
            
            //----- 현재 적용된 수호요정 능력치 제거
            foreach (KeyValuePair<PParamData_One._ID_StatInfo, int> item in Singleton<PO.Account>.Instance.FairyContainer.TotalPossessionStat)
            {
                // Strip the bonuses applied last time before recalculating; skipping this would
                // stack the old totals on top of the new ones on every call.
                hero.get().getStat().decrease(item.Key, item.Value);
                hero.get().GetStatForBattlePower().decrease(item.Key, item.Value);
            }
            // The total is rebuilt only after the old values are removed, because the removal loop
            // reads the previous contents of TotalPossessionStat.
            Singleton<PO.Account>.Instance.FairyContainer.CalcTotalPossessionStat();

            //----- 추가된 수호요정 능력치 적용
            foreach (KeyValuePair<PParamData_One._ID_StatInfo, int> item in Singleton<PO.Account>.Instance.FairyContainer.TotalPossessionStat)
            {
                hero.get().getStat().increase(item.Key, item.Value);
                hero.get().GetStatForBattlePower().increase(item.Key, item.Value);
            }

            //  스탯 계싼이 필요할 때만
            if (isNeedCalculate)
            {
                // Passing false only adds or removes the modifiers; the derived stats are not
                // recomputed until something else calls calculate.
                hero.get().getStat().calculate();
                hero.get().GetStatForBattlePower().calculate();
            }
        }

        ///<summary>
        /// 수호요정(도감) 씬으로 가서 요정사용을 하면 -> 그 요정 사용에 맞는 결과가 출력됨
        ///</summary>
        public static void ReqActiveFairy(int pparamID)
        {
            // 서버 응답이 올 때 까지 Block 되도록 설정
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            // Battle power is read before the request, so the result popup can compare it against
            // the value after ApplyStat.
            int prevBattlePower = (int)hero.get().GetStatForBattlePower().getStat(PParamData_One._ID_StatInfo.STAT_BattlePower); // 획득전 전투력

            _game_Sender.ReqActiveFairy(pparamID, (fairyData, itemDatas, costDatas) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                // 수호요정으로 획득한 수호요정을  업데이트
                Singleton<PO.Account>.Instance.FairyContainer.UpdateFairy(fairyData);                

                // 아이템(요정소환에 사용된 혼석) 새데이터로 업데이트
                for (int i = 0; i < itemDatas.Count; i++)
                {
                    Shared.ItemData itemData = itemDatas[i];
                    // A stack of 0 or less means the server used up the item, so it is removed
                    // instead of updated.
                    if (itemData.ItemStack <= 0)
                    {
                        Singleton<PO.Account>.Instance.ItemContainer.RemoveItem(itemData.ItemIdx);
                        Items.RefreshBagBadge();
                    }
                    else
                    {
                        ItemHelper.ReplaceSharedItem(itemData);
                    }
                }
               
                // 서버에서 돌려주는 재화의 변화된 값을 기반으로 업데이트, 요정이 강화되기 때문에 강화재료로 재화 감소
                Items.updateCurrency(costDatas, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_ACTIVE_FAIRY, pparamID);

                ApplyStat(true); // 스텟 적용

                int currBattlePower = (int)hero.get().GetStatForBattlePower().getStat(PParamData_One._ID_StatInfo.STAT_BattlePower); // 화득후 전투력

                // 수호요정 사용 결과 연출 UI 오픈
                Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUI>(WinID.Fairy).UpdateObtainFairy(()=> 
                {
                    // The alert waits until the window's obtain effect finishes and runs as its
                    // callback.
                    _showAcquireAlarm(fairyData, prevBattlePower, currBattlePower);
                });
            });
        }

        ///<summary>
        /// 서버에 장착된 수호요정을 장착요청함
        ///</summary>
        public static void ReqEquipFairy(long fairyIdx)
        {
            // 서버 응답이 올 때 까지 Block 되도록 설정
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

            _game_Sender.ReqEquipFairy(fairyIdx, (List<Shared.FairyData> fairyDatas) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                // Stores the time until which equip toggles should wait;
                // Config.ActiveToggleEquipFairyTime is added to the time the response arrives, not
                // the time the request was sent.
                activeToggleEquipTime = System.DateTime.Now.AddSeconds(Config.ActiveToggleEquipFairyTime);

                int i;

                //장착한 수호요정과 장착해제한 수호요정을 FairyContainer에 업데이트
                for (i = 0; i < fairyDatas.Count; i++)
                {
                    Singleton<PO.Account>.Instance.FairyContainer.UpdateFairy(fairyDatas[i]);
                }

                // 수호요정 UI에 변경된 수호요정의 장착 상태를 반영함
                Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUI>(WinID.Fairy).UpdateEquipFairy();

                //유니트에 수호요정 장착
                HeroRef hero = SingletonMB<World>.Instance.getMainHero();
                // Assumes EquippedFairyInfo is not null after a successful equip; unlike the
                // evolution path, it is dereferenced without a check.
                EquipFairy(Singleton<UnitManager>.Instance.getUnit(hero.get().getHandle()), Singleton<PO.Account>.Instance.FairyContainer.EquippedFairyInfo.DBData, true, true);
            });
        }

        ///<summary>
        /// 서버에 착용중인 수호요정을 장착해제 요청함
        ///</summary>
        public static void ReqUnEquipFairy(long fairyIdx)
        {
            // 서버 응답이 올 때 까지 Block 되도록 설정
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

            _game_Sender.ReqUnEquipFairy(fairyIdx, (List<Shared.FairyData> fairyDatas) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                // Unequip sets the same wait time as equip, so both actions share a single
                // cooldown.
                activeToggleEquipTime = System.DateTime.Now.AddSeconds(Config.ActiveToggleEquipFairyTime);

                //장착해제한 수호요정을 FairyContainer에 업데이트
                for (int i = 0; i < fairyDatas.Count; i++)
                {
                    Singleton<PO.Account>.Instance.FairyContainer.UpdateFairy(fairyDatas[i]);
                }

                // 수호요정 UI에 변경된 수호요정의 장착 상태를 반영함
                Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUI>(WinID.Fairy).UpdateUnEquipFairy();

                //유니트에서 장착중인 수호요정 해제
                HeroRef hero = SingletonMB<World>.Instance.getMainHero();
                // Only the main hero's model changes here; other clients follow through
                // Send_EquippedFairy.
                UnEquipFairy(Singleton<UnitManager>.Instance.getUnit(hero.get().getHandle()), true);
            });
        }

        ///<summary>
        /// 서버에 수호요정을 강화요청함
        ///</summary>
        public static void ReqEnchantFairy(long fairyIdx, int count)
        {
            // 서버 응답이 올 때 까지 Block 되도록 설정
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            // Captured before the request so UpdateEnchantFairy can animate the change in battle
            // power.
            int prevBattlePower = (int)hero.get().GetStatForBattlePower().getStat(PParamData_One._ID_StatInfo.STAT_BattlePower); // 강화전 전투력

            _game_Sender.ReqEnchantFairy(fairyIdx, count, (fairyData, itemDatas, costDatas) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                //강화된 수호요정을 FairyContainer에 업데이트
                Singleton<PO.Account>.Instance.FairyContainer.UpdateFairy(fairyData);

                //사용한 아이템 반영
                for (int i = 0; i < itemDatas.Count; i++)
                {
                    Shared.ItemData itemData = itemDatas[i];
                    if (itemData.ItemStack <= 0)
                    {
                        Singleton<PO.Account>.Instance.ItemContainer.RemoveItem(itemData.ItemIdx);
                        Items.RefreshBagBadge();
                    }
                    else
                    {
                        ItemHelper.ReplaceSharedItem(itemData);
                    }
                }

                //서버에서 돌려주는 재화의 변화된 값을 기반으로 업데이트, 요정이 강화되기 때문에 강화재료로 재화 감소
                Items.updateCurrency(costDatas, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_FAIRY_STRENGTHENING, fairyData.PParamID);

                ApplyStat(true); // 스텟 적용

                // 수호요정 UI에 변경된 수호요정 강화 상태를 반영함
                Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUI>(WinID.Fairy).UpdateEnchantFairy(prevBattlePower);
                // Both the fairy window and the upgrade window are refreshed, so both must be open
                // or obtainable through GetWindow.
                Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUpgrade>(WinID.FairyUpgrade).UpdateEnchantFairy();
            });
        }

        ///<summary>
        /// 서버에 수호요정을 진화 요청함
        ///</summary>
        public static void ReqEvolutionFairy(long fairyIdx)
        {
            // 서버 응답이 올 때 까지 Block 되도록 설정
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            int prevBattlePower = (int)hero.get().GetStatForBattlePower().getStat(PParamData_One._ID_StatInfo.STAT_BattlePower); // 진화전 전투력

            _game_Sender.ReqEvolutionFairy(fairyIdx, (fairyData, itemDatas, costDatas) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                //진화된 수호요정을 FairyContainer에 업데이트
                Singleton<PO.Account>.Instance.FairyContainer.UpdateFairy(fairyData);
                
                // 획득 배지 재 추가(진화시 안 줄어드는 버그 수정위해 추가함)
                BadgeManager.AddBadge(BadgeType.Fairy, fairyData.PParamID);

                //사용한 아이템 반영
                for (int i = 0; i < itemDatas.Count; i++)
                {
                    Shared.ItemData itemData = itemDatas[i];
                    if (itemData.ItemStack <= 0)
                    {
                        Singleton<PO.Account>.Instance.ItemContainer.RemoveItem(itemData.ItemIdx);
                        Items.RefreshBagBadge();
                    }
                    else
                    {
                        ItemHelper.ReplaceSharedItem(itemData);
                    }
                }
                
                //서버에서 돌려주는 재화의 변화된 값을 기반으로 업데이트
                Items.updateCurrency(costDatas, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_FAIRY_EVOLUTION , fairyData.PParamID);

                ApplyStat(true); // 스텟 적용

                // 수호요정 UI에 변경된 수호요정 강화 상태를 반영함
                Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUI>(WinID.Fairy).UpdateEvolutionFairy(prevBattlePower);
                Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUpgrade>(WinID.FairyUpgrade).UpdateEvolutionFairy();

                // 유니트에 새로운 수호요정 모델 장착(진화,장착중일 경우만)
                HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
                // Rebuilds the model so the evolved look shows. When nothing is equipped, null is
                // passed and EquipFairy returns without doing anything. No effect is played.
                EquipFairy(Singleton<UnitManager>.Instance.getUnit(mainHero.get().getHandle()), Singleton<PO.Account>.Instance.FairyContainer.EquippedFairyInfo == null ? null : Singleton<PO.Account>.Instance.FairyContainer.EquippedFairyInfo.DBData, true, false);
            });
        }

        ///<summary>
        /// 요정의 에너지가 다 차있다면 사용할 수 있다
        ///</summary>
        public static void ReqFeedFairy(long fairyIdx, List<Shared.FairyFeedItemData> fairyFeedItemDatas)
        {
            // 서버 응답이 올 때 까지 Block 되도록 설정
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

            // Feeding changes no currency and does not reapply stats, since the response carries
            // only fairies and items.
            _game_Sender.ReqFeedFairy(fairyIdx, fairyFeedItemDatas, (fairyDatas, itemDatas) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                //먹이를 준 수호요정을 FairyContainer에 업데이트
                for (int i = 0; i < fairyDatas.Count; i++)
                {
                    Singleton<PO.Account>.Instance.FairyContainer.UpdateFairy(fairyDatas[i]);
                }

                //사용한 아이템 반영
                for (int i = 0; i < itemDatas.Count; i++)
                {
                    Shared.ItemData itemData = itemDatas[i];
                    if (itemData.ItemStack <= 0)
                    {
                        Singleton<PO.Account>.Instance.ItemContainer.RemoveItem(itemData.ItemIdx);
                        Items.RefreshBagBadge();
                    }
                    else
                    {
                        ItemHelper.ReplaceSharedItem(itemData);
                    }
                }

                // 수호요정 UI에 변경된 수호요정의 에너지 상태를 반영함
                Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUI>(WinID.Fairy).UpdateFeedFairy();
            });
        }

        ///<summary>
        /// 유니트에 수호요정 장착
        ///</summary>
        public static void EquipFairy(UnitRef unit, Shared.FairyData equippedFairyData, bool isImmediateInit, bool isPlayFx)
        {
            // 유닛이 Null일 경우
            if (!Ref.check(unit))
            {
                return;
            }

            // 요정데이터가 Null일 경우
            if (equippedFairyData == null)
            {
                return;
            }

            //장착할 Fairyinfo를 만들어서 Fairy만들기
            FairyInfo fairyInfo = new FairyInfo(PParam.Instance.GetData_Fairy(equippedFairyData.PParamID), Singleton<PO.Account>.Instance.FairyContainer.FairyGradeInfos[equippedFairyData.PParamID]);
            fairyInfo.DBData = equippedFairyData;
            // A new FairyObject is always created; replacing the one already equipped is left to
            // the hero's EquipFairy.
            FairyObject fairy = new FairyObject(unit.asHero(), fairyInfo.ModelPrefabName, null);
            fairy.SetStartFx(isPlayFx);

            //Unit에 Fairy 장착하기
            unit.asHero().get().EquipFairy(fairy);
        }

        ///<summary>
        /// 유니트에 수호요정을 장착해제
        ///</summary>
        public static void UnEquipFairy(UnitRef unit, bool isPlayFx)
        {
            // 유닛이 Null일 경우
            if (!Ref.check(unit))
            {
                return;
            }

            //유닛에 장착된 수호요정제거
            unit.asHero().get().UnEquipFairy(isPlayFx);
        }

        ///<summary>
        /// 다른 플레이어가 요정을 새로 장착했을 때(장착 획득), 다른 유저 동기화
        ///</summary>
        public static void Send_EquippedFairy(int actorUnitIdx, Shared.FairyData fairyData)
        {
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(actorUnitIdx);

            // 유효성 체크
            if(!Ref.check(unit)) return;

            // 장착 획득
            if (fairyData.IsEquipped)
            {
                //유닛에 수호요정 장착
                EquipFairy(unit, fairyData, true, true);
            }

            // 요정 제거
            else
            {
                //유닛에 장착된 수호요정제거
                UnEquipFairy(unit, true);
            }
        }

        ///<summary>
        /// 수호요정 진화/강화 후 요정의 외형이 바뀌는데, 변경된 외형 다른 유저 동기화
        ///</summary>
        public static void Send_SyncEnchantEvolutionFairy(int actorUnitIdx, Shared.FairyData fairyData)
        {
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(actorUnitIdx);

            // 유효성 체크
            if(!Ref.check(unit)) return;

            //유닛에 새로운 수호요정으로 장착함
            EquipFairy(unit, fairyData, true, false);
        }

        ///<summary>
        /// 다른 유저가 수호요정 스킬을 사용할 때, 다른 유저 동기화
        ///</summary>
        public static void Send_Fairy_StartSkill(Shared.FairyAttackData attackData)
        {
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(attackData.HeroObjectIdx);

            // 유효성 체크
            if (!Ref.check(unit)) return;

            //유닛에 수호요정 스킬 사용 시작
            unit.asHero().get().StartSkill(PParam.Instance.GetData_Skill(attackData.SkillPParamID));

            //현 수호요정 게이지량 갱신(내 유니트만 해당)
            if (SingletonMB<World>.Instance.isMyHero(unit))
            {
                // Assumes the local hero has an equipped fairy whenever a skill message arrives
                // for them.
                Singleton<PO.Account>.Instance.FairyContainer.EquippedFairyInfo.DBData.energy = attackData.Energy;
            }
        }

        ///<summary>
        /// 수호요정 획득연출UI Set & 획득 전후 전투력연출 보여줌
        /// 도감 리스트 Update Snap 체크
        ///</summary>
        private static void _showAcquireAlarm(Shared.FairyData newData, int prevBattlePower, int currBattlePower)
        {
            if (null == newData)
            {
                return;
            }

            // 수호요정 획득 연출UI Set
            PParamData_One.Data_Fairy fairyData = PParam.Instance.GetData_Fairy(newData.PParamID);

            if (null != fairyData)
            {
                // The name is looked up in the Fairy string table, keyed by the fairy ID.
                string _name = StringTable.GetString((int)PParam._Table_ID.Fairy, (int)PParam_Fairy._Column.Name, fairyData.ID);
                string _grade = StringTable.GetString(PParamData_One._ID_TextTable.T_ALARM_ACQUIRE_CONTENTS_FAIRY);

                PO.UI.Manager.Instance.AlarmPopupManager.AddContentsAcquireAlarm(_name, fairyData.IconName, _grade);

                // Runs only when the fairy data is found, so a missing table entry skips both the
                // alert and the battle power effect.
                Heroes.BattlePowerFX(prevBattlePower, currBattlePower);
            }
        }

        /// <summary>
        /// 수호요정 스킬 정보 툴팁 보여줌
        /// 특이사항
        /// -Modal Mode
        /// -화면 터치시 팝업 닫힘
        /// -다른 팝업들과 동시 오픈 불가능
        /// -World.Instance.getMainUI().WindowManger의 Top UI 위에 생성됨
        /// </summary>
        public static void ShowFairySkillInfoPopup(FairySkillInfo fairySkillInfo, Vector3 position, Vector2 offset)
        {
            // Each level of the chain is checked separately so the log names the exact missing
            // link; the tooltip needs a top window to sit above.
            if (World.Instance == null)
            {
                Logger.error("수호요정 스킬팝업 열기 오류 - World.Instance = null");
                return;
            }
            if (World.Instance.getMainUI() == null)
            {
                Logger.error("수호요정 스킬팝업 열기 오류 - World.Instance.getMainUI() = null");
                return;
            }
            if (World.Instance.getMainUI().GetWindowManager() == null)
            {
                Logger.error("수호요정 스킬팝업 열기 오류 - World.Instance.getMainUI().GetWindowManager() = null");
                return;
            }
            if (World.Instance.getMainUI().GetWindowManager().GetTopWindow() == null)
            {
                Logger.error("수호요정 스킬팝업 열기 오류 - World.Instance.getMainUI().GetWindowManager().GetTopWindow() = null");
                return;
            }

            // Display Top Window(윈도우 스택 Top에 띄우는 형태)
            FairySkillToolTip fairyToolTip = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>()
                .CreateUI<FairySkillToolTip>("UIPrefab_FairySkillToolTip", Manager.Layer.MIDDLE, 990, "");
            fairyToolTip.SetSkillInfo(fairySkillInfo, position, offset);
        }

        /// <summary>
        /// 요정 스킬 사용
        /// </summary>
        /// <param name="gradeInfoIndex">활성화 되어 있는 요정번호</param>
        /// <param name="fairySkillID">스킬번호</param>
        public static void Request_Infinity_UseFairySkill(int gradeInfoIndex, int fairySkillID)
        {
            // Fire and forget: the result comes back through Received_Infinity_UseFairySkill.
            _game_Sender.Req_Infinity_UseFairySkill(gradeInfoIndex, fairySkillID);
        }

        /// <summary>
        /// 요정 스킬 사용 결과 받기
        /// </summary>
        /// <param name="error_result">결과</param>
        /// <param name="energy">남은 에너지</param>
        public static void Received_Infinity_UseFairySkill(Shared.ErrorResult error_result, int energy)
        {
            // When the result is not OK, the local energy is left unchanged.
            if(Shared.ErrorResult.SUCCESS != error_result)
            {
                Logger.error("Req_Infinity_UseFairySkill 이 실패, err:{0} energy{1}", error_result.ToString(), energy);
                return;
            }

            // 에너지 양을 동기화 시킨다
            if(Singleton<PO.Account>.Instance.FairyContainer.EquippedFairyInfo.DBData.energy != energy)
            {
                Singleton<PO.Account>.Instance.FairyContainer.EquippedFairyInfo.DBData.energy = energy;
            }
        }

    }
    
}
