/*
 * Runs the client side of the wing feature. It links UI widget callbacks to handlers here, sends
 * equip, unequip, enchant, promotion and appearance requests through a game sender, and on each
 * reply updates the account's WingContainer, reapplies stat bonuses to the main hero and refreshes
 * the wing widgets. Ether enchanting is staged locally while a button is held (start, repeated
 * interval, finish); the spent amount builds up in the container and goes out as one enchant
 * request on release. Each of three stat layers (equipped wing, total wing level, possession
 * count) is undone from the list the container recorded last time, then reapplied and recorded
 * again. prepare must run first, because it sets the sender that every request wrapper uses.
 */
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

using PO.UI;
using static PParam3.PParamData_One;
namespace PO.Logic
{
    /// <summary>
    /// Every member is static, and the only field is the sender. Wing state itself lives in the
    /// account's WingContainer and in the widgets, so these methods re-read it on each call.
    /// </summary>
    public static class Wing
    {
        /// <summary>
        /// Assigned in prepare. ReqChangeDisplayItem and every Req* wrapper call through it, so
        /// they depend on prepare having run.
        /// </summary>
        static PO.Network.IGameSender _game_sender;
        /// <summary>
        /// Resolves the sender and initialises the container's wing data. It then stores handlers
        /// from this class in static delegate fields on the widget types, so UI events in those
        /// widgets reach the logic here. Running it again just overwrites the same delegates.
        /// </summary>
        public static void prepare()
        {
            _game_sender = PO.Network.Interface.sender<PO.Network.IGameSender>();

            Singleton<PO.Account>.Instance.WingContainer.InitAllWingData();            

            // 보유 효과 - 강화 단계 스탯 잠금 버튼 클릭
            WigWingEquipEffectInfo.OnClickEquipStatItem = OnClickEquipStatItem;

            // 보유 효과 - 리스트 아이템 클릭
            WingSlot.OnSelectWingSlot = OnSelectWingSlot;

            // 상세보기 - 착용 버튼 클릭
            WigWingSlotListInfo.OnClickEquipBtn = OnClickEquipBtn;

            // 상세보기 - 강화 버튼 이벤트
            WigWingEtherInfo.OnPressEtherBtn_Start = OnPressEtherBtn_Start;
            // These three handlers form one hold gesture. Start clears the staged amount and adds
            // once, Interval adds again on each tick while the button is held, and Finish sends
            // the accumulated total to the server.
            WigWingEtherInfo.OnPressEtherBtn_Interval = OnPressEtherBtn_Interval;
            WigWingEtherInfo.OnPressEtherBtn_Finish = OnPressEtherBtn_Finish;

            // 상세보기 - 승급 버튼 클릭
            WigWingSlotListInfo.OnClickPromotionBtn = OnClickPromotionBtn;

            // 상세보기 - 획득 방법 버튼 클릭
            WigWingSlotListInfo.OnClickAcquisitionBtn = OnAcquisitionBtn;

            // 상세보기 - 날개 외형 사용 버튼 클릭
            WigWingSlotListInfo.OnClickDisplayWingBtn = OnClickDisplayWingBtn;

            // 승급UI - 재료 선택
            WigWingPromotionAsk.OnSelectMaterial = OnSelectMaterial;
            // 승급UI - 승급하기 버튼 클릭
            WigWingPromotionAsk.OnClickPromotion = OnClickPromotion;
        }

        #region 보유 효과 영역

        /// <summary>
        /// 강화 단계 스탯 자물쇠 클릭 이벤트, ToolTip UI 열기
        /// </summary>
        /// <param name="openGrade">몇 강까지 오픈되는 가</param>
        /// <param name="viewPosition">클릭한 UI의 Pos</param>
        public static void OnClickEquipStatItem(int openGrade, Vector3 viewPosition)
        {
            // When the main UI has no info popup widget, the click does nothing.
            WigWingInfoPopup wingInfoPopup = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingInfoPopup>();
            if (wingInfoPopup == null)
                return;

            // openGrade is treated as 1-based. It indexes TxtGradeColors at openGrade - 1 and is
            // cast straight to ItemGrade, so a lock that opens at grade 3 uses colour entry 2 and
            // the name of ItemGrade value 3. It must therefore be at least 1.
            string desc = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_TEXT_WING_STAT_LOCK_INFO), Config.TxtGradeColors[openGrade - 1], ItemHelper.GetStringGrade((ItemGrade)openGrade));
            wingInfoPopup.ShowPopup(desc, viewPosition);
        }

        /// <summary>
        /// 날개 슬롯 리스트 선택 이벤트
        /// </summary>
        /// <param name="seletedWingPParamID">선택된 날개의 PParamID</param>
        public static void OnSelectWingSlot(int seletedWingPParamID)
        {
            // Selecting a slot sends no request; it only re-renders the wing widgets for that id
            // without forcing a full rebuild.
            RefreshWingUI(seletedWingPParamID);
        }
        #endregion

        #region 상세보기 영역  
        /// <summary>
        /// (고유)장착 버튼 클릭 이벤트
        /// </summary>
        public static void OnClickEquipBtn(int targetWingPParamID)
        {
            // The equip button acts as a toggle. The branches below equip directly when nothing is
            // worn, swap when another wing is worn, and unequip when the clicked wing is the one
            // already worn.
            WingData selectedWingData = Singleton<PO.Account>.Instance.WingContainer.GetWingDataByPparamID(targetWingPParamID);
            if (selectedWingData == null)
            {
                Logger.error("선택된 날개가가 컨테이너에 없는데 장착버튼을 눌렀다. PParamID : {0}", (PParamData_One._ID_WingInfo)targetWingPParamID);
                return;
            }

            WingData preEquipedWingData = Singleton<PO.Account>.Instance.WingContainer.GetEquippedWing();
            if (preEquipedWingData != null)
            {
                // 현재 착용중인 날개가 아니면 해제하고 선택한 날개 착용
                if (preEquipedWingData.PParamID != targetWingPParamID)
                {
                    // The indicator shown here is hidden only in the innermost callback. The Req*
                    // wrappers also show and hide their own indicator around each single request.
                    Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
                    // In a swap, the equip request is sent only from the unequip reply, so the two
                    // requests never overlap. false skips the equip-effect pass on unequip,
                    // because ReqEquipWing reapplies the equip effect anyway; this avoids an extra
                    // recalculation and battle-power effect in between.
                    ReqUnequipWing(preEquipedWingData, false, () =>
                    {
                        ReqEquipWing(selectedWingData, () =>
                        {
                            Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                            RefreshWingUI(targetWingPParamID);
                            RefreshWingSlotBattlePower();
                        });
                    });
                    return;
                }
                else    // 착용중인 날개가 있으면 해당 날개 해제
                {
                    Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
                    // Clicking the worn wing takes it off. true makes the unequip reply remove the
                    // equip stats, because no equip request follows to do it.
                    ReqUnequipWing(preEquipedWingData, true, () =>
                    {
                        Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                        RefreshWingUI(targetWingPParamID);
                        RefreshWingSlotBattlePower();
                    });
                    return;
                }
            }
            else    // 착용중인 날개가 없으면 바로 선택된 날개 착용
            {
                Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
                // With no wing worn, one equip request is enough, and its reply sets both the
                // stats and the hero's wing object.
                ReqEquipWing(selectedWingData, () =>
                {
                    Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                    RefreshWingUI(targetWingPParamID);
                    RefreshWingSlotBattlePower();
                });
            }
        }

        /// <summary>
        /// Comparison for List.Sort. Owned wings (HasItem) come before unowned ones, and each group
        /// is sorted by the table's Order ascending. Example: an owned wing with Order 5 against an
        /// unowned one with Order 1 returns -1, so the owned one comes first despite its larger
        /// Order.
        /// </summary>
        public static int WingSlotSort(WingData data1, WingData data2)
        {
            if (!data1.HasItem && !data2.HasItem)
            {
                return data1.WingPParamData.Order.CompareTo(data2.WingPParamData.Order);
            }
            else if (data1.HasItem && !data2.HasItem)
            {
                return -1;
            }
            else if (!data1.HasItem && data2.HasItem)
            {
                return 1;
            }
            else if (data1.HasItem && data2.HasItem)
            {
                return data1.WingPParamData.Order.CompareTo(data2.WingPParamData.Order);
            }
            return 0;
        }

        /// <summary>
        /// Spine을 이용한 날개 연출과 슬롯, 상세보기 갱신
        /// </summary>
        /// <param name="selectedWingPParamID">체크할 대상 ID</param>
        public static void RefreshWingUI(int selectedWingPParamID, bool forceAllRefresh = false)
        {
            // May be null when the id is not in the container; RefreshUI passes 0 when nothing is
            // equipped. The ether section below handles that case.
            WingData selectedWingData = Singleton<PO.Account>.Instance.WingContainer.GetWingDataByPparamID(selectedWingPParamID);            

            // 날개 표시창 데이터 교체
            WigWingDisplayInfo wingDisplayInfo = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingDisplayInfo>();
            if (wingDisplayInfo != null)
            {
                // forceAllRefresh resets the display widget and rebuilds the slot list before the
                // selection is applied. Callers pass true after ownership, level, promotion or
                // appearance changes; a plain selection only moves the highlight.
                if (forceAllRefresh)
                {
                    wingDisplayInfo.ResetWingData();
                }

                wingDisplayInfo.SetWingDisplay(selectedWingPParamID);
            }

            WigWingSlotListInfo wingSlotListInfo = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingSlotListInfo>();
            if (wingSlotListInfo != null)
            {
                if (forceAllRefresh)
                {
                    wingSlotListInfo.RefreshWingSlotList();
                }

                wingSlotListInfo.OnSelectWingSlot(selectedWingPParamID);
            }

            // 총합 효과 UI 활성 및 단계 갱신
            WigWingTotalEffectInfo wingTotalEffectInfo = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingTotalEffectInfo>();
            if (wingTotalEffectInfo != null)
            {
                // Total level and possession count are read fresh from the container, so this
                // reflects any level change made during an ether hold.
                wingTotalEffectInfo.SetTotalEffectInfo(Singleton<PO.Account>.Instance.WingContainer.GetTotalWingLevel(), Singleton<PO.Account>.Instance.WingContainer.PossessionCount());
            }

            // 상세정보창 - 에테르
            WigWingEtherInfo wingEtherInfo = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingEtherInfo>();
            if (wingEtherInfo != null)
            {
                // 에테르 표시창 비활성화
                if (selectedWingData != null)
                {
                    // At or above MaxLevel the gauge is replaced by a text. One text is used when
                    // TranscendenceResultID is 0, meaning no promotion target row is set, and
                    // another when a promotion target exists.
                    if (selectedWingData.EnchantLevel >= selectedWingData.WingPParamData.MaxLevel)
                    {
                        if (selectedWingData.WingPParamData.TranscendenceResultID == 0)
                        {
                            wingEtherInfo.SetWingDisable(StringTable.GetString(PParamData_One._ID_TextTable.T_TEXT_WING_TRANSCENDENCE_COMPLETE));
                        }
                        else
                        {
                            wingEtherInfo.SetWingDisable(StringTable.GetString(PParamData_One._ID_TextTable.T_TEXT_WING_TRANSCENDENCE_ENABLE));
                        }
                    }
                    else
                    {
                        // The code treats a wing's Ether and the level table's Ether column as
                        // running totals, while the gauge shows progress within the current level.
                        // GetWingMaxEther returns the total for a level, so subtracting the
                        // previous level's total gives the in-level amount. Example: totals of 100
                        // for level 1 and 250 for level 2; a level-2 wing holding 180 shows 80 of
                        // 150. A level with no table row counts as 0.
                        int currentWingEther = selectedWingData.Ether - Wing.GetWingMaxEther(selectedWingData.EnchantLevel - 1);
                        int maxWingEther = Wing.GetWingMaxEther(selectedWingData.EnchantLevel) - Wing.GetWingMaxEther(selectedWingData.EnchantLevel - 1);
                        wingEtherInfo.SetWingEther(selectedWingData.PParamID, currentWingEther, maxWingEther);
                    }
                }
                else
                {
                    wingEtherInfo.DisableWingEther();
                }

                // 에테르 강화 버튼, 총 에테르 수치 표시                
                int totalEther = Singleton<PO.Account>.Instance.getCurrency(CurrencyType.Ether);
                int maxEther = Wing.GetMaxEther();
                
                // The button state is settled in steps, and the later checks can only switch it
                // off. It starts enabled for an owned wing, then is disabled when the account
                // holds no ether or when the wing sits exactly at MaxLevel.
                if (selectedWingData == null || !selectedWingData.HasItem)
                {
                    wingEtherInfo.EnableEtherBtn(false);
                }
                else
                {
                    wingEtherInfo.EnableEtherBtn(true);
                }
                
                if (totalEther <= 0)
                {
                    wingEtherInfo.EnableEtherBtn(false);
                }
                else if (selectedWingData != null && selectedWingData.EnchantLevel == selectedWingData.WingPParamData.MaxLevel)   // 강화 가능여부 판단 최대 레벨
                {
                    wingEtherInfo.EnableEtherBtn(false); 
                }
                // Shows the account balance against the ether cap of the current total-level tier;
                // the cap is 0 when no tier matches.
                wingEtherInfo.SetTotalEther(totalEther, Wing.GetMaxEther());

                // The badge is off when no wing is selected; otherwise it mirrors the wing's
                // EnableAddEther flag.
                wingEtherInfo.SetEtherBadge(selectedWingData != null ? selectedWingData.EnableAddEther : false);
            }
        }        

        /// <summary>
        /// Called after equip changes so the battle-power figures in the slot list match the stats
        /// just reapplied.
        /// </summary>
        public static void RefreshWingSlotBattlePower()
        {
            WigWingSlotListInfo wingSlotListInfo = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingSlotListInfo>();
            if (wingSlotListInfo != null)
                wingSlotListInfo.RefreshBattlePower();
        }

        #region 에테르 강화
        /// <summary>
        /// Clearing the staged amount first keeps leftovers from an earlier hold from lowering the
        /// usable ether or being sent again in the next enchant request.
        /// </summary>
        public static void OnPressEtherBtn_Start(int wingPParamID)
        {
            Singleton<PO.Account>.Instance.WingContainer.ResetEnchantEther();
            _addEther(wingPParamID);
        }

        public static void OnPressEtherBtn_Interval(int wingPParamID)
        {
            _addEther(wingPParamID);
        }

        /// <summary>
        /// Release of the ether button. Nothing is sent if no ether was staged (for example, a hold
        /// with no usable ether) or if the wing is unknown. The button is disabled until the reply
        /// arrives, and the reply path re-renders the wing, which re-decides the button state
        /// through RefreshWingUI's rules.
        /// </summary>
        public static void OnPressEtherBtn_Finish(int wingPParamID)
        {
            int enchantEther = Singleton<PO.Account>.Instance.WingContainer.GetEnchantEther();
            if (enchantEther <= 0)
            {
                return;
            }

            WingData enchantedWingData = Singleton<PO.Account>.Instance.WingContainer.GetWingDataByPparamID(wingPParamID);
            if (enchantedWingData == null)
            {
                return;
            }

            WigWingEtherInfo wingEtherInfo = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingEtherInfo>();
            if (wingEtherInfo != null)
            {
                wingEtherInfo.EnableEtherBtn(false);
            }

            // _addEther already advanced the local wing data during the hold. This request sends
            // only the staged total, and ReqEnchantWing then overwrites the wing data and the
            // ether balance with the server's values.
            ReqEnchantWing(enchantedWingData.DB_Idx, enchantEther, () =>
            {
                Singleton<PO.Account>.Instance.WingContainer.ResetEnchantEther();
                OnSelectWingSlot(enchantedWingData.PParamID);
            });
        }

        #endregion
        #region 승급 영역
        /// <summary>
        /// Fills the promotion popup with a preview of the stats the promoted wing will have, and
        /// enables its button from PromotionChecker without showing messages. Those messages appear
        /// only on the actual promotion click.
        /// </summary>
        public static void OnClickPromotionBtn(int targetWingPParamID)
        {
            WigWingPromotionAsk promotionUI = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingPromotionAsk>();
            if (promotionUI != null)
            {
                // The current wing's row and its TranscendenceResultID target row must both exist;
                // otherwise the popup is left untouched.
                PParamData_One.Data_WingInfo preWingData = PParam.Instance.GetData_WingInfo(targetWingPParamID);
                if (preWingData == null)
                {
                    return;
                }

                PParamData_One.Data_WingInfo postWingData = PParam.Instance.GetData_WingInfo(preWingData.TranscendenceResultID);
                if(postWingData == null)
                {
                    return;
                }
                
                List<WingStatInfo_Promotion> curWingStatList = new List<WingStatInfo_Promotion>();
                // The preview computes the promoted wing's stats at the current wing's MaxLevel:
                // value = base + per-level bonus * calcLevel.
                int calcLevel = preWingData.MaxLevel;
                // Index 3 matches none of the branches in _getPromotionStatInfo, so it yields stat
                // type 0 with value 0. The IsShow check below decides which entries reach the
                // popup.
                for (int i = 0; i < 4; i++)
                {
                    WingStatInfo_Promotion statInfo = _getPromotionStatInfo(i, targetWingPParamID, calcLevel);
                    if (statInfo != null && statInfo.IsShow)
                    {
                        curWingStatList.Add(statInfo);
                    }
                }

                WingData wingData = Singleton<PO.Account>.Instance.WingContainer.GetWingDataByPparamID(targetWingPParamID);
                if (wingData != null)
                {
                    promotionUI.SetPromotionData(targetWingPParamID, wingData.EnchantLevel, curWingStatList);
                    // When the wing is not in the container, the popup's data is not set and its
                    // button is disabled.
                    promotionUI.EnablePromotionBtn(Wing.PromotionChecker(wingData));
                }                
                else
                {
                    promotionUI.EnablePromotionBtn(false);
                }
            }
        }
        #endregion

        #region 획득 방법 버튼
        /// <summary>
        /// 버튼 활성화 갱신(버튼에 강제종료 방지를 위해 코드 분리 시킴)
        /// </summary>
        public static int UpdateAcquisitionBtnState(int selectedWingID)
        {
            // Counts the ItemGetContents rows for this wing whose GetContentsType is 4 and whose
            // MaterialGetContentID is positive. It returns 0 when no row matches or the table
            // cannot be read.
            int shopButtonCount = 0;

            Dictionary<int, PParamData_One.Data_ItemGetContents> itemGetList = PParam.Instance.GetAllData_ItemGetContents();
            if (itemGetList == null)
            {
                Logger.error("ItemGetContents 데이터를 얻을 수 없습니다");
                return 0;
            }

            // Scans the whole table on every call, matching rows by MaterialID against the wing
            // id.
            foreach (var i in itemGetList)
            {                
                PParamData_One.Data_ItemGetContents itemGetData = i.Value;
                if (itemGetData.MaterialID != selectedWingID)
                {
                    continue;
                }

                if (itemGetData.GetContentsType == 4 && itemGetData.MaterialGetContentID > 0)
                {
                    shopButtonCount++;
                }
            }

            return shopButtonCount;
        }

        /// <summary>
        /// Collects every acquisition row for the wing that either has a positive content id or has
        /// GetContentsType 5 (type 5 is kept even without an id). Each row is copied into a node,
        /// and the list goes to the slot-list widget's material UI.
        /// </summary>
        public static void OnAcquisitionBtn(int selectedWingID)
        {
            List<MaterialGetNode> materialList = new List<MaterialGetNode>();

            Dictionary<int, PParamData_One.Data_ItemGetContents> itemGetList = PParam.Instance.GetAllData_ItemGetContents();
            if (itemGetList == null)
            {
                Logger.error("ItemGetContents 데이터를 얻을 수 없습니다");
                return;
            }

            // The variable is reused, but a new node is built on each pass, so every list entry is
            // a separate object.
            MaterialGetNode node = null;
            foreach (var i in itemGetList)
            {
                PParamData_One.Data_ItemGetContents itemGetData = i.Value;
                if (itemGetData.MaterialID != selectedWingID)
                {
                    continue;
                }

                if (itemGetData.MaterialGetContentID <= 0 && itemGetData.GetContentsType != 5)
                {
                    continue;
                }
                

                node = new MaterialGetNode();
                node.GetContentsType = itemGetData.GetContentsType;
                node.Desc = itemGetData.Desc;
                node.MaterialGetContentsID = itemGetData.MaterialGetContentID;
                node.MaterialGetContentIcon = itemGetData.MaterialGetContentIcon;
                // IsShop is true for any nonzero GetContentsType, including 5.
                node.IsShop = (itemGetData.GetContentsType != 0) ? true : false;
                materialList.Add(node);
            }
            WigWingSlotListInfo fingOwner = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingSlotListInfo>();

            fingOwner.OpenMaterialGetUI(ref materialList);
        }
        #endregion
        #region 날개 외형
        /// <summary>
        /// Handles the appearance button. Only owned wings in the container are accepted. The
        /// request carries this wing's item index, or 0 when the clicked wing is already the
        /// display wing, so the same button sends different requests depending on the current
        /// appearance.
        /// </summary>
        public static void OnClickDisplayWingBtn(int selectedWingID)
        {
            WingData selectedWingData = Singleton<PO.Account>.Instance.WingContainer.GetWingDataByPparamID(selectedWingID);
            if (selectedWingData == null)
            {
                return;
            }

            if (!selectedWingData.HasItem)
            {
                return;
            }

            long requestItemIdx = 0;
            if (Singleton<PO.Account>.Instance.WingContainer.DISPLAY_WING_ID != (PParamData_One._ID_WingInfo)selectedWingID)
            {
                requestItemIdx = selectedWingData.DB_Idx;
            }

            // The container's display wing is changed only inside this callback, after the server
            // reports success, so a failed reply leaves local state as it was.
            ReqChangeDisplayItem(requestItemIdx, (bool success) =>
            {
                if (!success)
                {
                    Logger.error("날개 외형 설정 패킷 응답 실패! ( Req_ChangeDisplayItem - success = false )");
                    return;
                }

                // callback 에 대해 검증한 이후 updateData를 덮어씌우기.
                Singleton<PO.Account>.Instance.WingContainer.SetDisplayWingByItemIdx(requestItemIdx);

                // 선택된 날개를 다시 선택.
                RefreshWingUI(selectedWingID, true);

                // When the main hero is not spawned, only data and UI change; the 3D wing is
                // rebuilt on a later equip.
                HeroRef myHero = SingletonMB<World>.Instance.getMainHero();
                if (!Ref.check(myHero))
                {   // 영웅 소환이 안되어있으면 단순 외형만 갱신해줌.
                    return;
                }
                WingObject myWingObject = myHero.get().GetWingObject();
                if (myWingObject == null)
                {
                    return;
                }

                // Rebuilds the hero's wing object with the same equipped wing id and the
                // container's new display id.
                EquipWingObject(myHero, myWingObject.GetWingID(), Singleton<PO.Account>.Instance.WingContainer.DISPLAY_WING_ID);
            });
        }
        #endregion

        /// <summary>
        /// Hides the indicator before calling the callback, so callers start from a cleared busy
        /// state; the callback receives the server's success flag as it arrived.
        /// </summary>
        public static void ReqChangeDisplayItem(long wingItemIdx, System.Action<bool> callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.Req_ChangeDisplayItem(Shared.ItemType.Wing, wingItemIdx , (bool success) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                // 호출측에는 클리어한 이후 실행해서 넘기기.
                if (callback != null)
                {
                    callback(success);
                }
            });

        }
        #endregion

        #region 승급UI 영역
        /// <summary>
        /// Builds one row of the promotion preview. Index 0 reads the basic option and indices 1
        /// and 2 the sub options, all from the promoted row. Value = base + per-level add *
        /// calcLevel, so base 100, add 5 and calcLevel 10 give 150. isNew is set when the current
        /// wing has no stat (0) in that slot, meaning promotion opens it.
        /// </summary>
        static WingStatInfo_Promotion _getPromotionStatInfo(int statIndex, int curWingPParamID, int calcLevel)
        {
            PParamData_One.Data_WingInfo preWingData = PParam.Instance.GetData_WingInfo(curWingPParamID);
            if (preWingData == null)
            {
                return null;
            }

            PParamData_One.Data_WingInfo postWingData = PParam.Instance.GetData_WingInfo(preWingData.TranscendenceResultID);
            if (postWingData == null)
            {
                return null;
            }

            int statType = 0;
            int value = 0;
            bool isNew = false;

            if (statIndex == 0)
            {
                statType = postWingData.BasicOption;
                value = postWingData.BasicOptionValue + (postWingData.BasicOptionValueAdd * calcLevel);
                if (preWingData.BasicOption == 0)
                {
                    isNew = true;
                }
            }
            else if (statIndex == 1)
            {
                statType = postWingData.SubOption_1;
                value = postWingData.SubOptionValue_1 + (postWingData.SubOptionValueAdd_1 * calcLevel);
                if (preWingData.SubOption_1 == 0)
                {
                    isNew = true;
                }
            }
            else if (statIndex == 2)
            {
                statType = postWingData.SubOption_2;
                value = postWingData.SubOptionValue_2 + (postWingData.SubOptionValueAdd_2 * calcLevel);
                if (preWingData.SubOption_2 == 0)
                {
                    isNew = true;
                }
            }

            // The last argument is true only when a stat type was found, so an unused slot or
            // index 3 carries false.
            return new WingStatInfo_Promotion((_ID_StatInfo)statType, value, isNew, statType != 0);
        }

        /// <summary>
        /// Forwards the material pick to the promotion popup when it exists; otherwise the pick is
        /// ignored.
        /// </summary>
        public static void OnSelectMaterial(int selectMaterialPParamID)
        {
            WigWingPromotionAsk promotionUI = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingPromotionAsk>();
            if (promotionUI == null)
            {
                return;
            }

            promotionUI.Select(selectMaterialPParamID);
        }

        /// <summary>
        /// Runs the promotion. It checks requirements with messages on, records the wing's stat
        /// list before the request, and after the reply splits the new open stats into ones that
        /// already existed and ones that just opened. It then updates the result popup and the
        /// hero's wing object, does a full UI refresh and badge update, and finally calls
        /// successCallback.
        /// </summary>
        public static void OnClickPromotion(int wingPParamID, Action successCallback)
        {
            WingData wingData = Singleton<PO.Account>.Instance.WingContainer.GetWingDataByPparamID(wingPParamID);
            if(wingData == null)
            {
                return;
            }

            if (!Wing.PromotionChecker(wingData, true))
            {
                return;
            }

            // Copied before the request because the reply changes the wing's id; the result popup
            // is keyed by the id that was clicked.
            int selectedWingPParamID = wingPParamID;
            List<WingStatInfo_Equip> preEquipStatList = new List<WingStatInfo_Equip>();
            // Copied into a new list before the request, to compare with the list read again from
            // wingData once the reply has updated the container.
            preEquipStatList.AddRange(wingData.GetWingEquipStatInfoList());

            ReqPromotionWing(wingData, () =>
            {
                WigWingPromotionResult resultUI = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingPromotionResult>();
                if(resultUI != null)
                {
                    List<WingStatInfo> preStatList = new List<WingStatInfo>();
                    // Only stats open before promotion count as existing; locked entries in the
                    // old list are ignored.
                    for (int i = 0; i < preEquipStatList.Count; i++)
                    {
                        if (preEquipStatList[i].IsOpen)
                        {
                            preStatList.Add(new WingStatInfo(preEquipStatList[i].StatType, preEquipStatList[i].Value));
                        }
                    }
                    
                    List<WingStatInfo> uptateStatList = new List<WingStatInfo>();
                    List<WingStatInfo> openStatList = new List<WingStatInfo>();
                    List<WingStatInfo_Equip> curEquipStatList = wingData.GetWingEquipStatInfoList();
                    for (int i = 0; i < curEquipStatList.Count; i++)
                    {
                        if(curEquipStatList[i].IsOpen)
                        {
                            // The split is by stat type. Example: before, A and B are open; after,
                            // A, B and C are open. A and B go to the updated list with their new
                            // values, and C goes to the newly opened list.
                            if(preStatList.Exists(x => x.StatType == curEquipStatList[i].StatType))
                            {
                                uptateStatList.Add(new WingStatInfo(curEquipStatList[i].StatType, curEquipStatList[i].Value));
                            }
                            else
                            {
                                openStatList.Add(new WingStatInfo(curEquipStatList[i].StatType, curEquipStatList[i].Value));
                            }
                        }
                    }

                    resultUI.SetData(selectedWingPParamID, preStatList, uptateStatList, openStatList);

                    HeroRef myHero = SingletonMB<World>.Instance.getMainHero();
                    if (Ref.check(myHero))
                    {
                        WingObject myWingObject = myHero.get().GetWingObject();
                        if (myWingObject != null)
                        {
                            // Rebuilt so the hero's wing visual matches the promoted wing and the
                            // current appearance.
                            EquipWingObject(myHero, myWingObject.GetWingID(), Singleton<PO.Account>.Instance.WingContainer.DISPLAY_WING_ID);
                        }                        
                    }
                }

                // Refreshes even when the result popup is missing, so the slot list and badges
                // always follow the promotion.
                RefreshWingUI(wingData.PParamID, true);
                RefreshBadge();

                successCallback?.Invoke();
            });
        }
        #endregion

        #region 에테르

        // 버튼을 누르고 있는 동안 에테르 채우기.
        static void _addEther(int wingPparamID)
        {
            // One step of a held ether button, applied only on the client. The step size is a
            // fixed percentage of the current level's span, capped first by the wing's ether
            // ceiling and then by usable ether. The amount is added to the staged total and
            // applied to the wing, and the widgets are updated with level-up or charge effects.
            WingData wingData = Singleton<PO.Account>.Instance.WingContainer.GetWingDataByPparamID(wingPparamID);
            if (wingData == null)
            {
                return;
            }
                                    
            float maxWingEtherOfLevel = Wing.GetWingMaxEther(wingData.EnchantLevel) - Wing.GetWingMaxEther(wingData.EnchantLevel - 1);
            // Example: a level span of 150 and a percentage of 0.1 give 15; the cast truncates any
            // fraction.
            int deltaEther = (int)(maxWingEtherOfLevel * Config.WingEther_Enchant_Amount_Percent);
            // The ceiling is the running total at MaxLevel - 1. Example: Ether 240, step 15,
            // ceiling 250 gives a step of 10; a wing already at the ceiling gets 0.
            int maxEtherWing = Wing.GetWingMaxEther(wingData.WingPParamData.MaxLevel - 1);

            // 날개 현재 에테르 + 변화하는 에테르가 최대 에테르보다 같거나 큰 경우 변화하는 에테르 양 조정
            if (wingData.Ether + deltaEther >= maxEtherWing)
            {
                int surplus = maxEtherWing - wingData.Ether;
                deltaEther = surplus;
            }
            
            // 사용 가능한 에테르 찾기
            int useableEther = Singleton<PO.Account>.Instance.getCurrency(CurrencyType.Ether) - Singleton<PO.Account>.Instance.WingContainer.GetEnchantEther();
            // 변화할 에테르보다 현재 사용 에테르가 같거나 더 적은 경우 사용 가능양 만 채우기 ( 현재 사용 가능 에테르 갱신이 에테르 사용과 똑같이 하여 사용할 수 없음. )
            if (deltaEther >= useableEther)
            {
                // Example: balance 50, already staged 45, step 15 gives a step of 5. At a balance
                // fully staged, the step becomes 0.
                deltaEther = useableEther;
            }

            // 사용 중 에테르 갱신
            Singleton<PO.Account>.Instance.WingContainer.AddEnchantEhter(deltaEther);

            // 에테르 갱신 
            bool isLevelUp = wingData.EnchantWingByEther(deltaEther);

            WigWingEtherInfo wingEtherInfo = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingEtherInfo>();
            if (isLevelUp)
            {
                // 효과 재적용
                ApplyEquipWingEffect();
                ApplyTotalWingLevelEffect();

                // 해당 날개 UI 갱신
                RefreshWingUI(wingPparamID, true);

                // 총합 UI 갱신
                WigWingTotalEffectInfo wingTotalEffectInfo = SingletonMB<World>.Instance.getMainUI().GetWidget<WigWingTotalEffectInfo>();
                if (wingTotalEffectInfo != null)
                {
                    wingTotalEffectInfo.SetTotalEffectInfo(Singleton<PO.Account>.Instance.WingContainer.GetTotalWingLevel(), Singleton<PO.Account>.Instance.WingContainer.PossessionCount());
                }

                // 레벨업 FX UI 표시
                if (wingEtherInfo != null)
                {
                    wingEtherInfo.ShowLevelUpFX();
                }
            }
            else
            {
                // 충전 FX 표시
                if (wingEtherInfo != null)
                {
                    wingEtherInfo.ShowChargeFX();
                }
            }


            // 여기서 에테르 관련 UI 갱신
            if (wingEtherInfo != null)
            {                
                // 현재 에테르 갱신
                int currentWingEther = wingData.Ether - Wing.GetWingMaxEther(wingData.EnchantLevel - 1);
                // The gauge maximum is the span from before this step; after a level-up the
                // RefreshWingUI call above has already drawn the new level's span.
                wingEtherInfo.SetWingEther(wingData.PParamID, currentWingEther, (int)maxWingEtherOfLevel);

                wingEtherInfo.SetTotalEther(useableEther, Wing.GetMaxEther());

                wingEtherInfo.SetEtherBadge(wingData.EnableAddEther);
            }

            // A zero step means the ceiling or the usable ether is used up, so the button is
            // disabled and this hold adds nothing more.
            if (deltaEther == 0)
            {
                wingEtherInfo.EnableEtherBtn(false);
            }
        }
        #endregion

        #region 날개 UI 갱신
        /// <summary>
        /// 장착 중인 날개 기준으로 날개 UI 전체 갱신
        /// </summary>
        public static void RefreshUI()
        {
            // 메인 UI가 없는 상태에서 갱신하려고 하면 에러 가능성 있음.
            if (!Singleton<PO.UI.Manager>.Instance.IsReadyWorldUI())
            {
                return;
            }

            // Re-renders the whole wing UI around the equipped wing, using id 0 when none is worn.
            // It returns early before the world UI is ready, as the comment above warns.
            WingData equippedWingData = Singleton<PO.Account>.Instance.WingContainer.GetEquippedWing();
            
            int selectedWingPParamID = 0;
            if(equippedWingData != null)
            {
                selectedWingPParamID = equippedWingData.PParamID;
            }
            RefreshWingUI(selectedWingPParamID, true);
        }
        #endregion

        #region 날개 오브젝트 갱신
        /// <summary>
        /// Builds a new WingObject on every call and hands it to the hero, for both first equips
        /// and appearance changes. It does nothing for an invalid hero or a wing id missing from
        /// the table; displayWingID defaults to 0.
        /// </summary>
        public static void EquipWingObject(HeroRef targethero, _ID_WingInfo wingID, _ID_WingInfo displayWingID = 0, string layer = "Hero", Action callback = null)
        {
            if (!Ref.check(targethero))
                return;
            if (PParam.Instance.GetData_WingInfo((int)wingID) == null)
                return;

            WingObject wingObj = new WingObject(targethero.asUnit(), wingID, displayWingID, layer, callback);
            targethero.get().EquipWing(wingObj);
        }

        /// <summary>
        /// Detaches the hero's wing object; an invalid hero reference is ignored.
        /// </summary>
        public static void UnequipWingObject(HeroRef targethero)
        {
            if (!Ref.check(targethero))
                return;

            targethero.get().DetachWing();
        }
        #endregion

        #region Noti 동기화
        
        // 날개 착용 여부 동기화
        public static void Receive_SyncEquippedWing(int actorUnitIdx, Shared.WingData wingData)
        {
            // Finds the hero by unit index among all heroes. The main hero is skipped because its
            // wing is handled by the request replies here. An equip keeps the display id already
            // stored on that hero.
            HeroRef targetHero = Singleton<PO.UnitManager>.Instance.getAllHeroes().Find(x => x.get().UnitIdx == actorUnitIdx);
            if (!Ref.check(targetHero))
                return;

            // 내 캐릭터는 처리하지 않음.
            if (SingletonMB<PO.World>.Instance.isMyHero(targetHero))
                return;

            // 날개 착용 처리
            if (wingData.IsEquipped)
                EquipWingObject(targetHero, (_ID_WingInfo)wingData.PParamID, (_ID_WingInfo)targetHero.get().GetDisplayWingID());
            else // 날개 해제 처리
                UnequipWingObject(targetHero);
        }

        // 날개 외형 정보 업데이트.
        public static void Receive_SyncDisplayWingInfo(int actorUnitIdx, _ID_WingInfo wingPparamID, int wingLevel)
        {
            // The display id is stored on the hero even when it has no wing object, so a later
            // equip sync picks it up through GetDisplayWingID. A rebuild happens only when a wing
            // is already attached. wingLevel is not read here.
            HeroRef targetHero = Singleton<PO.UnitManager>.Instance.getAllHeroes().Find(x => x.get().UnitIdx == actorUnitIdx);
            if (!Ref.check(targetHero))
                return;

            // 내 캐릭터는 처리하지 않음.
            if (SingletonMB<PO.World>.Instance.isMyHero(targetHero))
                return;

            targetHero.get().SetDisplayWingID((int)wingPparamID);
            WingObject targetWing = targetHero.get().GetWingObject();
            if (targetWing == null)
                return;

            EquipWingObject(targetHero, targetWing.GetWingID(), wingPparamID);
        }
        #endregion

        #region 패킷 전송용 래핑 펑션
        /// <summary>
        /// On reply, the returned wing list is merged into the container, the equip stats are
        /// reapplied, and the main hero's wing object is rebuilt from the container's equipped wing
        /// and display id. The callback runs last. Setting the captured callback to null means a
        /// repeated reply would not call it twice.
        /// </summary>
        public static void ReqEquipWing(WingData wingData, Action completeCallback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.ReqEquipWing(wingData.DB_Idx, (List<Shared.WingData> updateWingList) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                    Singleton<PO.Account>.Instance.WingContainer.UpdateWingData(updateWingList);

                    ApplyEquipWingEffect();

                    EquipWingObject(SingletonMB<World>.Instance.getMainHero(), (_ID_WingInfo)Singleton<PO.Account>.Instance.WingContainer.GetEquippedWing().PParamID, Singleton<PO.Account>.Instance.WingContainer.DISPLAY_WING_ID);

                    if (completeCallback != null)
                    {
                        completeCallback();
                        completeCallback = null;
                    }
            });
        }

        /// <summary>
        /// On reply, the container is updated and the hero's wing object is detached. The equip
        /// stats are recalculated only when calcBattlePower is true, which the swap path avoids
        /// because its following equip recalculates anyway.
        /// </summary>
        public static void ReqUnequipWing(WingData wingData, bool calcBattlePower, Action completeCallback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.ReqUnEquipWing(wingData.DB_Idx, (List<Shared.WingData> updateWingList) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                    Singleton<PO.Account>.Instance.WingContainer.UpdateWingData(updateWingList);
                    if (calcBattlePower)
                    {
                        ApplyEquipWingEffect();
                    }

                    UnequipWingObject(SingletonMB<World>.Instance.getMainHero());

                    if (completeCallback != null)
                    {
                        completeCallback();
                        completeCallback = null;
                    }
            });
        }

        /// <summary>
        /// The total wing level is captured before the request, and the total-level bonus is
        /// reapplied only if the reply raised it. The server's ether balance replaces the local
        /// one, then the value notification and badges are updated before the callback runs.
        /// </summary>
        public static void ReqEnchantWing(long db_idx, int etherDelta, Action completeCallback)
        {
            int preTotalLevel = Singleton<PO.Account>.Instance.WingContainer.GetTotalWingLevel();
            
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.ReqEnchantWing(db_idx, etherDelta, (Shared.WingData resultWingData, int ether) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                    Singleton<PO.Account>.Instance.WingContainer.UpdateWingData(resultWingData);

                    if (preTotalLevel < Singleton<PO.Account>.Instance.WingContainer.GetTotalWingLevel())
                    {
                        ApplyTotalWingLevelEffect();
                    }

                    Singleton<PO.Account>.Instance.CurrencyContainer.SetCurrency(CurrencyType.Ether, ether);

                    ValueNotification.Notification(ValueNotification.Type.Ether, ether);

                    RefreshBadge();

                    if (completeCallback != null)
                    {
                        completeCallback();
                        completeCallback = null;
                    }
            });
        }

        // 승급 체크
        public static bool PromotionChecker(WingData selectedWingData, bool showSystemMessage = false)
        {
            bool isLackMaxLevel = false;
            bool isLackGold = false;
            bool isLackItem = false;

            if (selectedWingData == null)
            {
                return false;
            }

            PParamData_One.Data_WingPromotion promotionData = PParam.Instance.GetData_WingPromotion(selectedWingData.WingPParamData.TranscendenceResultID);
            if (promotionData == null)
            {
                return false;
            }

            if (!selectedWingData.IsMaxLevel)
            {
                isLackMaxLevel = true;
            }

            if (promotionData.NeedGold > Singleton<PO.Account>.Instance.getCurrency(CurrencyType.Gold))
            {
                isLackGold = true;
            }

            // Four material slots are checked the same way; a slot whose required amount is at
            // most the held count passes.
            int currentCount = Singleton<PO.Account>.Instance.ItemContainer.GetItemTotalCount(promotionData.NeedItemID_1);
            if (promotionData.NeedItemAmount_1 > currentCount)
            {
                isLackItem = true;
            }

            currentCount = Singleton<PO.Account>.Instance.ItemContainer.GetItemTotalCount(promotionData.NeedItemID_2);
            if (promotionData.NeedItemAmount_2 > currentCount)
            {
                isLackItem = true;
            }

            currentCount = Singleton<PO.Account>.Instance.ItemContainer.GetItemTotalCount(promotionData.NeedItemID_3);
            if (promotionData.NeedItemAmount_3 > currentCount)
            {
                isLackItem = true;
            }

            currentCount = Singleton<PO.Account>.Instance.ItemContainer.GetItemTotalCount(promotionData.NeedItemID_4);
            if (promotionData.NeedItemAmount_4 > currentCount)
            {
                isLackItem = true;
            }

            if (showSystemMessage)
            {
                if (isLackMaxLevel)
                {
                    // Each flag pushes a fixed message id; several can be pushed in one call.
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(188441);
                }

                if (isLackGold)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(50630);
                }

                if (isLackItem)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(188442);
                }
            }

            return !isLackMaxLevel && !isLackGold && !isLackItem;
        }

        /// <summary>
        /// On reply, the container gets the promoted wing, equip stats are reapplied, item and
        /// currency changes from the server are applied, and a NEW badge for the new id is added
        /// and saved. The hero's wing object and the appearance setting follow the new id when they
        /// referred to the old wing.
        /// </summary>
        public static void ReqPromotionWing(WingData wingData, Action completeCallback)
        {
            // Captured before the request because the display-wing check below needs the old id,
            // while the reply carries the new one.
            int selectedPParamID = wingData.PParamID;
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.ReqPromotionWing(wingData.DB_Idx, (Shared.WingData resultWingData, List<ItemData> itemDataList, List<CostData> costDataList) =>
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                    Singleton<PO.Account>.Instance.WingContainer.UpdateWingData(resultWingData);

                    ApplyEquipWingEffect();

                    Items.updateItems(itemDataList);
                    Items.updateCurrency(costDataList, _ID_IMS_Action_ID.IMS_ACTION_WING_TRANSCENDENCE);

                    // 날개 승급 하는 순간 NEW 뱃지 추가
                    BadgeManager.AddBadge(BadgeType.Wing, resultWingData.PParamID);
                    BadgeManager.SaveData(BadgeType.Wing);

                    WingObject myWingObject = SingletonMB<World>.Instance.getMainHero().get().GetWingObject();
                    // The match is by list group, so the hero's wing object switches to the
                    // promoted id when it shows this wing's line.
                    if (myWingObject != null && myWingObject.IsSameListGroup((_ID_WingInfo)wingData.PParamID))
                    {
                        myWingObject.UpdateWingInfo((_ID_WingInfo)resultWingData.PParamID);
                    }

                    // 승격한 날개를 외형창에서 사용 중이라면 교체
                    if (selectedPParamID == (int)Singleton<PO.Account>.Instance.WingContainer.DISPLAY_WING_ID)
                    {
                        Singleton<PO.Account>.Instance.WingContainer.SetDisplayWingByPparamID((PParamData_One._ID_WingInfo)resultWingData.PParamID);
                    }

                    if (completeCallback != null)
                    {
                        completeCallback();
                        completeCallback = null;
                    }
            });
        }
        #endregion

        #region get,set 영역
        /// <summary>
        /// Returns the first stat-effect row whose MinLevelSum..MaxLevelSum range holds the current
        /// total wing level; for example, total 12 falls in a row covering 10 to 19.
        /// </summary>
        public static PParamData_One.Data_WingStatEffect GetCurrentWingStatEffect()
        {
            int totalLevel = Singleton<PO.Account>.Instance.WingContainer.GetTotalWingLevel();

            return PParam.FindData<int, PParamData_One.Data_WingStatEffect>(PParam.Instance.GetAllData_WingStatEffect(), x => { return x.MinLevelSum <= totalLevel && totalLevel <= x.MaxLevelSum; });
        }

        /// <summary>
        /// Goes through the level rows, taking each row's Level until it reaches a row whose Ether
        /// is above totalEther, and returns that row's level. With totals of 100 for level 1 and
        /// 250 for level 2, 180 returns 2. If no row is above, the last row's level is returned; an
        /// empty table returns 0.
        /// </summary>
        public static int GetWingLevelByTotalEther(int totalEther)
        {
            int level = 0;
            foreach(var data in PParam.Instance.GetAllData_WingLevel())
            {
                level = data.Value.Level;
                if (totalEther < data.Value.Ether)
                {
                    break;
                }
            }

            return level;
        }

        /// <summary>
        /// Returns 0 for an id missing from the table.
        /// </summary>
        public static int GetWingMaxLevel(_ID_WingInfo wingID)
        {
            PParamData_One.Data_WingInfo data = PParam.Instance.GetData_WingInfo((int)wingID);
            if (data == null)
            {
                return 0;
            }

            return data.MaxLevel;
        }
        
        /// <summary>
        /// Returns the Ether total of the row with this exact level, or 0 when there is none. The
        /// gauge and step maths depend on that 0 for levels below the first row.
        /// </summary>
        public static int GetWingMaxEther(int wingEnchantLevel)
        {
            PParamData_One.Data_WingLevel wingMaxEther = PParam.FindData<int, PParamData_One.Data_WingLevel>(PParam.Instance.GetAllData_WingLevel(), x => { return x.Level == wingEnchantLevel; });
            if (wingMaxEther == null)
            {
                return 0;
            }
            return wingMaxEther.Ether;
        }
        #endregion

        #region Proud
        /// <summary>
        /// Merges server wing updates into the container. After world loading, unknown ids are
        /// logged and skipped, and a wing whose list group was not owned before raises an
        /// acquisition alarm. Before loading, data is merged without these checks. When any wing
        /// was newly acquired, the total-level and possession bonuses are reapplied together and
        /// one combined battle-power effect is shown.
        /// </summary>
        public static void WingUpdate(List<Shared.WingData> wingDataList, bool reward = false)
        {
            bool isContentAcquired = false;

            for (int i = 0; i < wingDataList.Count; i++)
            {
                // 월드 로딩이 끝나지 않는 시점 PParam 갱신 정보가 들어올 수도 있음.
                if (SingletonMB<World>.Instance.LoadCompleted)
                {
                    PParamData_One.Data_WingInfo wingInfo = PParam.Instance.GetData_WingInfo(wingDataList[i].PParamID);
                    if(wingInfo == null)
                    {
                        Logger.error("날개 업데이트로 날라온 PParamID : {0}는 피파람테이블에 없는 ID이다.", (_ID_WingInfo)wingDataList[i].PParamID);
                        continue;
                    }

                    // The lookup uses ListGroup rather than PParamID, and the alarm fires only
                    // when that group's entry was not owned before this update.
                    WingData preUpdateWingData = Singleton<PO.Account>.Instance.WingContainer.GetWingDataByGroupID(wingInfo.ListGroup);
                    // 먼저 날개 리스트 그룹 ID로 갱신 한다.
                    if (preUpdateWingData != null && !preUpdateWingData.HasItem)
                    {
                        string wingNameStr = StringTable.GetString((int)PParam._Table_ID.WingInfo, (int)PParam_WingInfo._Column.Name, wingDataList[i].PParamID);
                        string wingNameColorStr = string.Format("[FFFFFF]{0}[-]", wingNameStr);
                        string desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WING_NEW_WING_ARRIVAL);

                        if(Manager.Instance != null && Manager.Instance.AlarmPopupManager != null)
                        {
                            Manager.Instance.AlarmPopupManager.AddContentsAcquireAlarm(wingNameColorStr, preUpdateWingData.WingPParamData.IconName, desc);
                        }

                        isContentAcquired = true;
                    }
                }

                // 그 이후 PParamID를 통해 갱신
                Singleton<PO.Account>.Instance.WingContainer.UpdateWingData(wingDataList[i]);                

                if (reward)
                {
                    BadgeManager.AddBadge(BadgeType.Wing, wingDataList[i].PParamID);
                }
            }

            if (isContentAcquired)
            {
                HeroRef hero = SingletonMB<World>.Instance.getMainHero();
                if (Ref.check(hero))
                {
                    // The two applies below run with effects off. Battle power is measured around
                    // both, so one combined effect is shown instead of two.
                    int beforebattlepower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);

                    // 총합 레벨 효과 갱신
                    ApplyTotalWingLevelEffect(false);
                    // 보유 개수 효과 갱신
                    ApplyPossessionEffect(false);

                    int afterbattlepower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
                    Heroes.BattlePowerFX(beforebattlepower, afterbattlepower);
                }
            }

            RefreshBadge();

            if (reward)
            {
                BadgeManager.SaveData(BadgeType.Wing);
            }
        }
        #endregion

        #region Apply Stat Function
        /// <summary>
        /// Reapplies the total-level bonus. The stats recorded in the container are subtracted and
        /// the record is cleared, then the tier matching the current total is found and its two
        /// stats are recorded and added to both hero stat sets. Recording comes before adding, so
        /// the next call can undo exactly what this one applied.
        /// </summary>
        public static void ApplyTotalWingLevelEffect(bool showEffect = true)
        {
            HeroRef myHero = SingletonMB<World>.Instance.getMainHero();
            if (!Ref.check(myHero))
            {
                return;
            }

            int preBattlePower = (int)myHero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);

            // 이전이 있었으면 이전 효과 제거
            List<WingStatInfo_TotalEffect> preWingEffectList = Singleton<PO.Account>.Instance.WingContainer.GetTotalWingLevelEffect();
            for(int i = 0; i < preWingEffectList.Count; i++)
            {
                _DecreaseMyHeroStat(preWingEffectList[i].StatType, preWingEffectList[i].Value);
            }
            Singleton<PO.Account>.Instance.WingContainer.ClearAppliedTotalWingLevelEffect();

            int totalLevel = Singleton<PO.Account>.Instance.WingContainer.GetTotalWingLevel();
            // 총합 레벨이 0이면 적용하지 않음.
            if (totalLevel == 0)
            {
                return;
            }

            PParamData_One.Data_WingStatEffect statEffectData = PParam.FindData<int, PParamData_One.Data_WingStatEffect>(PParam.Instance.GetAllData_WingStatEffect(), x => { return x.MinLevelSum <= totalLevel && totalLevel <= x.MaxLevelSum; });
            if(statEffectData == null)
            {
                Logger.error("날개 총합스탯 적용중 총합레벨 : {0} 에 해당하는 피파람 데이터를 찾을 수 없다.", totalLevel);
                return;
            }

            // 보유효과 계산
            List<WingStatInfo_TotalEffect> appliedStat = new List<WingStatInfo_TotalEffect>();

            // Every tier supplies exactly two stats, both tagged with the tier's LevelEffectStep.
            appliedStat.Add(new WingStatInfo_TotalEffect((_ID_StatInfo)statEffectData.EffectStat_1, statEffectData.EffectStatValue_1, statEffectData.LevelEffectStep));
            appliedStat.Add(new WingStatInfo_TotalEffect((_ID_StatInfo)statEffectData.EffectStat_2, statEffectData.EffectStatValue_2, statEffectData.LevelEffectStep));

            Singleton<PO.Account>.Instance.WingContainer.AddTotalWingLevelEffect(appliedStat);

            // 영웅에게 적용            
            myHero.get().getStat().increase(appliedStat[0].StatType, appliedStat[0].Value);
            myHero.get().GetStatForBattlePower().increase(appliedStat[0].StatType, appliedStat[0].Value);
            myHero.get().getStat().increase(appliedStat[1].StatType, appliedStat[1].Value);
            myHero.get().GetStatForBattlePower().increase(appliedStat[1].StatType, appliedStat[1].Value);

            CalcStatAndShowBattlePowerFX(preBattlePower, showEffect);
        }

        // 날개 보유 개수에 의한 영웅 스탯 적용
        public static void ApplyPossessionEffect(bool showEffect = true)
        {
            // Reapplies the possession bonus. Previously recorded stats are removed, then every
            // bonus row whose WingPossession threshold is at or below the owned count is applied.
            // The bonuses add up: with 5 wings and rows at 1, 3, 5 and 10, the first three rows
            // apply.
            HeroRef myHero = SingletonMB<World>.Instance.getMainHero();
            if (!Ref.check(myHero))
            {
                return;
            }

            int preBattlePower = (int)myHero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);

            List<WingStatInfo_PossessionEffect> preWingEffectList = Singleton<PO.Account>.Instance.WingContainer.GetPossessionEffect();
            for (int i = 0; i < preWingEffectList.Count; i++)
            {
                _DecreaseMyHeroStat(preWingEffectList[i].StatType, preWingEffectList[i].Value);                
            }

            Singleton<PO.Account>.Instance.WingContainer.ClearAppliedPossessionEffect();

            int possessionCount = Singleton<PO.Account>.Instance.WingContainer.PossessionCount();
            // 보유 개수가 0이면 적용하지 않음.
            if (possessionCount == 0)
            {
                return;
            }

            // 보유 효과 계산
            List<PParamData_One.Data_WingBonus> statEffectData = PParam.FindDataList<int, PParamData_One.Data_WingBonus>(PParam.Instance.GetAllData_WingBonus(), x => { return x.WingPossession <= possessionCount; });
            if (statEffectData == null)
            {
                Logger.error("날개 보유 개수스탯 적용중 보유개수 : {0}개 에 해당하는 피파람 데이터를 찾을 수 없다.", possessionCount);
                return;
            }

            // 영웅에게 적용
            for (int i = 0; i < statEffectData.Count; i++)
            {
                // Each row records its own list of up to three stats, skipping options set to
                // Empty, so removal later undoes exactly what was added.
                List<WingStatInfo_PossessionEffect> appliedStat = new List<WingStatInfo_PossessionEffect>();

                if (statEffectData[i].BonusOption_1 != (int)_ID_StatInfo.Empty)
                {
                    appliedStat.Add(new WingStatInfo_PossessionEffect((_ID_StatInfo)statEffectData[i].BonusOption_1, statEffectData[i].BonusOption_1Value, possessionCount));
                    _IncreaseMyHeroStat((_ID_StatInfo)statEffectData[i].BonusOption_1, statEffectData[i].BonusOption_1Value);
                }

                if (statEffectData[i].BonusOption_2 != (int)_ID_StatInfo.Empty)
                {
                    appliedStat.Add(new WingStatInfo_PossessionEffect((_ID_StatInfo)statEffectData[i].BonusOption_2, statEffectData[i].BonusOption_2Value, possessionCount));
                    _IncreaseMyHeroStat((_ID_StatInfo)statEffectData[i].BonusOption_2, statEffectData[i].BonusOption_2Value);
                }

                if (statEffectData[i].BonusOption_3 != (int)_ID_StatInfo.Empty)
                {
                    appliedStat.Add(new WingStatInfo_PossessionEffect((_ID_StatInfo)statEffectData[i].BonusOption_3, statEffectData[i].BonusOption_3Value, possessionCount));
                    _IncreaseMyHeroStat((_ID_StatInfo)statEffectData[i].BonusOption_3, statEffectData[i].BonusOption_3Value);
                }

                Singleton<PO.Account>.Instance.WingContainer.AddPossessionEffect(appliedStat);
            }

            CalcStatAndShowBattlePowerFX(preBattlePower, showEffect);
        }

        // 장착중인 날개에 의한 영웅 스탯 적용
        public static void ApplyEquipWingEffect(bool showEffect = true)
        {
            // Reapplies the equipped wing's bonus. Only entries marked IsOpen are subtracted and
            // added, while the full list is recorded, so removal filters the same way. With no
            // wing equipped, the old bonus is only removed.
            HeroRef myHero = SingletonMB<World>.Instance.getMainHero();
            if (!Ref.check(myHero))
            {
                return;
            }

            int preBattlePower = (int)myHero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);

            List<WingStatInfo_Equip> preWingEffectList = Singleton<PO.Account>.Instance.WingContainer.GetEquipWingEffect();
            for (int i = 0; i < preWingEffectList.Count; i++)
            {
                if (preWingEffectList[i].IsOpen)
                {
                    _DecreaseMyHeroStat(preWingEffectList[i].StatType, preWingEffectList[i].Value);
                }
            }

            Singleton<PO.Account>.Instance.WingContainer.ClearAppliedEquipWingEffect();

            WingData wingData = Singleton<PO.Account>.Instance.WingContainer.GetEquippedWing();
            if(wingData != null)
            {
                List<WingStatInfo_Equip> appliedStat = wingData.GetWingEquipStatInfoList();
                
                for (int i = 0; i < appliedStat.Count; i++)
                {
                    if (appliedStat[i].IsOpen)
                    {
                        _IncreaseMyHeroStat(appliedStat[i].StatType, appliedStat[i].Value);
                    }
                }

                Singleton<PO.Account>.Instance.WingContainer.AddEquipWingEffect(appliedStat);
            }
            
            CalcStatAndShowBattlePowerFX(preBattlePower, showEffect);
        }

        /// <summary>
        /// Recalculates both stat sets after the raw increases and decreases. The battle-power
        /// effect appears only when it was requested and the value actually changed.
        /// </summary>
        public static void CalcStatAndShowBattlePowerFX(int prevBattlePower, bool isShowBattlePowerFX = true)
        {
            HeroRef myHero = SingletonMB<World>.Instance.getMainHero();

            if (!Ref.check(myHero))
            {
                return;
            }

            myHero.get().getStat().calculate();
            myHero.get().GetStatForBattlePower().calculate();

            int afterBattlePower = (int)myHero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);

            if(isShowBattlePowerFX && prevBattlePower != afterBattlePower)
            {
                Heroes.BattlePowerFX(prevBattlePower, afterBattlePower);
            }            
        }

        /// <summary>
        /// Clearing each record first means the apply calls subtract nothing, so each bonus is
        /// added once onto the hero's stats after the map loads. Effects are off, so no
        /// battle-power animation plays.
        /// </summary>
        public static void ApplyStatAfterMapLoading()
        {
            Singleton<PO.Account>.Instance.WingContainer.ClearAppliedTotalWingLevelEffect();
            ApplyTotalWingLevelEffect(false);

            Singleton<PO.Account>.Instance.WingContainer.ClearAppliedEquipWingEffect();
            ApplyEquipWingEffect(false);

            Singleton<PO.Account>.Instance.WingContainer.ClearAppliedPossessionEffect();
            ApplyPossessionEffect(false);
        }
        #endregion
        #region etc 펑션
        /// <summary>
        /// The ether cap comes from the current total-level tier; it is 0 when the total level is 0
        /// or no tier matches.
        /// </summary>
        public static int GetMaxEther()
        {
            int totalLevel = Singleton<PO.Account>.Instance.WingContainer.GetTotalWingLevel();
            if (totalLevel == 0)
            {
                return 0;
            }

            PParamData_One.Data_WingStatEffect statEffectData = PParam.FindData<int, PParamData_One.Data_WingStatEffect>(PParam.Instance.GetAllData_WingStatEffect(), x => { return x.MinLevelSum <= totalLevel && totalLevel <= x.MaxLevelSum; });
            if (statEffectData == null)
            {
                return 0;
            }

            return statEffectData.MaxEther;
        }

        /// <summary>
        /// 영웅의 getStat과 GetStatForBattlePower에 Stat 증가 적용(강제)
        /// </summary>
        static void _IncreaseMyHeroStat(_ID_StatInfo stat, int value)
        {
            // Callers in this class check the main hero before calling. Recalculation is left to
            // CalcStatAndShowBattlePowerFX.
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            hero.get().getStat().increase(stat, value);
            hero.get().GetStatForBattlePower().increase(stat, value);
        }

        /// <summary>
        /// 영웅의 getStat과 GetStatForBattlePower에 Stat 감소 적용(강제)
        /// </summary>
        static void _DecreaseMyHeroStat(_ID_StatInfo stat, int value)
        {
            // Mirrors _IncreaseMyHeroStat so removal changes the same two stat sets by the same
            // amount.
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            hero.get().getStat().decrease(stat, value);
            hero.get().GetStatForBattlePower().decrease(stat, value);
        }
        #endregion

        #region 뱃지 
        /// <summary>
        /// Derives the main-menu wing badge from all wings in the container: New if any wing has a
        /// new badge, otherwise Always if any is flagged active, otherwise Hide. New takes priority
        /// when both apply.
        /// </summary>
        public static void RefreshBadge()
        {
            if(SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.getMainUI() == null)
            {
                return;
            }

            WigMainMenu mainMenuWidget = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
            if (mainMenuWidget == null)
            {
                return;
            }
            
            List<WingData> wingDataList = Singleton<PO.Account>.Instance.WingContainer.GetAllWingDataList();
            // 항상 표시
            bool isAlwaysActive = wingDataList.Exists(v => { return v.IsActiveBadge; });
            // 새로운 NEW 뱃지
            bool isNew = wingDataList.Exists(v => { return v.IsNewBadge; });

            // 지나치는 if문이 활성화 되어있으면 분명 다시 보여주도록 정의 했음.
            BadgeState newWingBadgeState = BadgeState.Hide;
            if(isNew)
            {
                newWingBadgeState = BadgeState.New;
            }
            else if (isAlwaysActive)
            {
                newWingBadgeState = BadgeState.Always;
            }            

            mainMenuWidget.SetWingBadge(newWingBadgeState);
        }
        #endregion

        #region 날개 보이기 & 숨기기
        /// <summary>
        /// Option sync from the server goes straight to SetWingViewing, the same path used for
        /// local changes.
        /// </summary>
        public static void Receive_Send_SyncGameOption_ShowWing(int actor_unit_idx, bool isviewing)
        {
            SetWingViewing(actor_unit_idx, isviewing);
        }

        /// <summary>
        /// Stores the view option on the hero and shows or hides its wing. Units that are missing
        /// or are not heroes are ignored.
        /// </summary>
        public static void SetWingViewing(int actor_unit_idx, bool isviewing)
        {
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(actor_unit_idx);
            if (!Ref.check(unit))
                return;

            HeroRef hero = unit.asHero();
            if (!Ref.check(hero))
                return;

            hero.get().SetWingViewOption(isviewing);
            hero.get().ActiveWing(isviewing);
        }

        /// <summary>
        /// For the player's own unit, or before hero data exists, the answer comes from the game
        /// option and is true only when it equals On. Other units use their hero's own flag. A
        /// missing account or unit defaults to true.
        /// </summary>
        public static bool IsWingViewing(int unitIdx)
        {
            if (Account.Instance == null)
                return true;

            if ((Account.Instance.CurrentHeroData == null) || (unitIdx == Account.Instance.CurrentUnitIdx))
            {
                if (Options.GetOptionValue(PParamData_One.GameOptionType.Option_Game_WingView) != ((int)PParamData_One.GameOptionStatus.GameOptionStatus_On))
                    return false;

                return true;
            }

            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unitIdx);
            if (!Ref.check(unit))
                return true;
            return unit.asHero().get().IsWingView();
        }
        #endregion

    }
}
