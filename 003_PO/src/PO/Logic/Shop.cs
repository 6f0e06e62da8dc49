using PELLANIX;
using System;                  // <- gives you Action, Predicate<>, EventArgs, etc.
using System.Collections.Generic;
using Shared;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using PO.UI;
using PO.Network;
using PO;
using PO.Logic;

using PO.Logic;

namespace PO.Logic
{
    /// <summary>
    /// 상점 관리자 기능이 구현된 클래스
    /// - 보유하고 있는 정보는 Gameplay에 필요한 데이터만 가짐
    /// - PParam은 로컬에서 관리, 상점의 상세 설정(소유한 탭, 그룹의 정보, 케시템 등등)
    /// </summary>
    public static class Shop
    {
        //-----------------------------------------------------------------------------------
        static PO.Network.IGameSender _game_sender = null;
        
        static private List<TabRenewalInfo> _responseWaitingRenewalInfoList = new List<TabRenewalInfo>();
        static private float _elapsedTime = 0;                                                  // 상점의 시간 계산용
        static private bool _usingRelayShop = false;                                            // 중계상점을 통한 구매인지?
        static private int _groupIndex;
        static public int RelayShopIndex = 1;                                                   // 중계상점 그룹 ID, 만약 바뀌었다면 변경요!
        static public int CashShopIndex = 11;                                                   // Cash상점 그룹 ID, 만약 바뀌었다면 변경요!
        static public int PreminumShopIndex = 101;                                                // 프리미엄상점 그룹 ID, 만약 바뀌었다면 변경요!

        static public float SendShopMissionAttendIntervalTime = 1 * 24 * 60 * 60;

        static private float _checkTimer = 0;

        #region 캐쉬상점 처리 대기 데이터
        static List<CostData> _resultPurchasCosts = null;
        static List<ItemData> _resultPurchasItems = null;
        static List<Shared.WingData> _resultPurchasWings = null;
        static List<RideData> _resultPurchasRides = null;
        static List<CostumeData> _resultPurchasCostumes = null;
        static List<FairyData> _resultFairyDatas = null;
        static List<CostSet> _resultPurchasUi = null;
        #endregion
        //-----------------------------------------------------------------------------------
        /// <summary>
        /// prepare~ 는 프로그래머가 직접 호출하지 않는다.
        /// 수정시 신중하게 해주세요.
        /// </summary>
        public static void prepare()
        {
            _game_sender = PO.Network.Interface.sender<PO.Network.IGameSender>();

#if UNITY_EDITOR
            LogHiveAccount.Log(" Shop.prepare()\n" + Environment.StackTrace);
#endif
            // 망령마을 리뉴얼 Collabo갱신 정책으로 인해 서버의 EventCollabo ContainerChanged가 넘어오지 않는다.
            Singleton<PO.Account>.Instance.CollaboEventContainer.AddEventCallback(_RerefshByCollaboEvent);
        }

        static void _RerefshByCollaboEvent()
        {
            //열려져 있는 상점창이 있다면 강제 초기화 해준다.
            if (!Singleton<UI.Manager>.Instance.IsReadyWorldUI())
                return;

            var worldMainUI = SingletonMB<World>.Instance.getMainUI();
            if (null != worldMainUI)
            {
                if (!worldMainUI.IsActiveWindow(UI.WinID.Shop))
                    return;
            }
            else
                return;
            
            var collaboEventList = Singleton<PO.Account>.Instance.CollaboEventContainer.GetCollaboEventList();
            for (int j = 0; j < collaboEventList.Count; j++)
            {
                CollaboEventContainer.CollaboEventStatus status = collaboEventList[j];
                if (false == status.IsStateChangeNotification)
                {
                    continue;
                }

                var item = PParam.ExistsData<int, PParam3.PParamData_One.Data_ShopGoods>(PParam.Instance.GetAllData_ShopGoods(), v => v.EventCollaboIndex == status.EventIdx);
                var item2 = PParam.ExistsData<int, PParam3.PParamData_One.Data_InAppPurchaseGoods>(PParam.Instance.GetAllData_InAppPurchaseGoods(), v => v.EventCollaboIndex == status.EventIdx);

                if (item || item2)
                {
                    UI.WinShop winShop = worldMainUI.GetWindow<UI.WinShop>(UI.WinID.Shop);

                    if (null != winShop)
                        OpenShop(winShop.CurrentShopID, 0, -1, true, winShop.IsShortCutMode, winShop.GetReserveWhenClose(), winShop.UniqueID);
                }
            }
        }

        #region Open Shop Method
        /// <summary>
        /// 캐시상점을 오픈함.
        /// </summary>
        public static void OpenCashShop()
        {
            // 먼저 상점 그룹 창을 오픈
            WindowBase win = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.RelayShop);

            if (null != SingletonMB<World>.Instance)
            {
                win.addCallbacks(OnOpenCashShop);
                win.UniqueID = 2;
                win.Open(WinID.NONE, true, 0, false); // InitRelayShopAndOpenShop 에서 닫히니까 쓸대 없는 것 같지만 연출 때문에 넣어 줘야한다.
            }
        }

        public static void OnOpenCashShop(WindowBase winBase)
        {
            ((winBase as UI.WinRelayShop)).Init(CashShopIndex);
        }

        /// <summary>
        /// 중계상점을 오픈함
        /// </summary>
        public static void OpenRelayShop()
        {
            WinRelayShop window = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.RelayShop) as UI.WinRelayShop;

            if (null != SingletonMB<World>.Instance)
            {
                window.addCallbacks(OnOpenRelayShop);
                window.UniqueID = 1;
                window.Open(WinID.NONE, true, 0, false); // InitRelayShopAndOpenShop 에서 닫히니까 쓸대 없는 것 같지만 연출 때문에 넣어 줘야한다.
            }
        }

        public static void OnOpenRelayShop(WindowBase winBase)
        {
            ((winBase as UI.WinRelayShop)).Init(RelayShopIndex);
        }


        /// <summary>
        /// 해당 상점을 오픈함.
        /// </summary>
        /// <param name="shopID">검색할 상점ID</param>
        /// <param name="tabIndex">오픈시 표시할 상점 화면의 TapIndex</param>
        /// <param name="shopGroupIndex">이 상점이 속한 그룹</param>
        /// <param name="isRefresh">해당 상점을 열기전에 갱신 여부, 서버 요청으로 처리됨.</param>
        /// <param name="isShortCutMode">바로가기를 통해서 열려졌나?</param>
        /// <param name="closeCallback">상점이 닫혔을때 실행되는 콜백입니다.</param>
        private static void _openShop(int shopID, int tabIndex, int shopGroupIndex, bool isRefresh, bool isShortCutMode, System.Action<WindowBase> closeCallback)
        {
#if UNITY_EDITOR
            LogHiveAccount.Log("Shop._openShop() :" + shopID.ToString() + StackTraceUtility.ExtractStackTrace());
#endif
            Singleton<PO.Account>.Instance.ShopDataContainer.Clear();//.InitShopTabList()

            List<int> nonRenewaltabIDs = new List<int>();
            List<int> renewaltabIDs = new List<int>();
            List<int> missiontabIDs = new List<int>();

            System.Action<int> _checkTabTypeFunc = delegate (int tabID)
            {
                if (0 == tabID)
                    return;

                PParam3.PParamData_One.Data_ShopTab tabData = PParam.Instance.GetData_ShopTab(tabID);

                nonRenewaltabIDs.Add(tabID);

                if ((int)PParam3.PParamData_One.ShopTabType.CashNormal == (int)tabData.TabType ||
                    (int)PParam3.PParamData_One.ShopTabType.CashPremium == (int)tabData.TabType)
                {
                    missiontabIDs.Add(tabID);
                }
            };

            // 해당 상점들의 탭 ID다!
            string[] shopIdArray = PParam.Instance.GetData_ShopBase(shopID).TabIDs.Split(',');
            foreach (string shopId in shopIdArray)
            {
                int tabID = Utility.IntParse(shopId);
                _checkTabTypeFunc(tabID);
            }
            //
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            if (shopID == 880753 || shopID == 880754 || shopID == 880755 || shopID == 880756)
            {
                int npcPparamID = (int)Singleton<NpcManager>.Instance.FocusedNpc.@get().GetPParamID();
                _game_sender.ReqGetShopGoodsListOutlaw(npcPparamID,
                    (Error_Shop error_result, List<ShopGoods> shopGoodsList) =>
                    {
                        Singleton<UI.Manager>.Instance.HideNetworkResponse();

                        if (Error_Shop.SUCCESS != error_result)
                        {
                            Logger.error(string.Format("ReqGetShopGoodsListOutlaw Fail : {0}", error_result));
                            return;
                        }

                        Shop.UpdateShopGoodsList(shopGoodsList, true);

                        List<int> shopMissionTabIdxList = new List<int>();
                        for (int i = 0; i < missiontabIDs.Count; i++)
                        {
                            ShopTabInfo tabInfo = Singleton<PO.Account>.Instance.ShopDataContainer.GetShopTabInfo(missiontabIDs[i]);

                            if (null == tabInfo || tabInfo.goodsInfoList.Count <= 0)
                                continue;

                            shopMissionTabIdxList.Add(tabInfo.goodsInfoList[0].GroupIndex);
                        }

                        //미션 획득 요청!
                        if (0 == shopMissionTabIdxList.Count)
                        {
                            Shop.ReqGetShopGoodsCallback();
                            return;
                        }

                        Singleton<UI.Manager>.Instance.ShowNetworkResponse();

                        _game_sender.ReqGetShopMissionList(shopMissionTabIdxList, (List<ShopMissionData> shopMissionDatas) =>
                        {
                            Singleton<UI.Manager>.Instance.HideNetworkResponse();
                            Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMission(shopMissionDatas);

                            Shop.ReqGetShopGoodsCallback();

                            Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMissionRewardAble();
                            RefreshPremiumShopBadge();
                        });
                        return;

                    });
                return;
            }

            //갱신 정보없는 놈들 먼져로 받으면 된다!
            if (0 < nonRenewaltabIDs.Count)
            {
                _game_sender.ReqGetShopGoodsList(nonRenewaltabIDs,
                (Error_Shop error_result1, List<ShopGoods> shopGoodsList1, List<AdvertiseData> shopAdGoodsList1) =>
                {
                    Singleton<UI.Manager>.Instance.HideNetworkResponse();

                    if (Error_Shop.SUCCESS != error_result1)
                    {
                        Logger.error("ReqGetShopGoodsList Fail : {0}", error_result1);

                        return;
                    }
                    Shop.UpdateShopGoodsList(shopGoodsList1, true, shopAdGoodsList1);

                    if (0 < renewaltabIDs.Count)
                    {
                        Singleton<UI.Manager>.Instance.ShowNetworkResponse();
                        //
                        _game_sender.ReqGetShopGoodsList(renewaltabIDs,
                        (Error_Shop error_result2, List<ShopGoods> shopGoodsList2, List<AdvertiseData> shopAdGoodsList2) =>
                        {
                            Singleton<UI.Manager>.Instance.HideNetworkResponse();

                            if (Error_Shop.SUCCESS != error_result2)
                            {
                                Logger.error("ReqGetShopGoodsList Fail : {0}", error_result2);

                                return;
                            }

                            Shop.UpdateShopGoodsList(shopGoodsList2, true, shopAdGoodsList2);

                            List<int> shopMissionTabIdxList = new List<int>();
                            for (int i = 0; i < missiontabIDs.Count; i++)
                            {
                                ShopTabInfo tabInfo = Singleton<PO.Account>.Instance.ShopDataContainer.GetShopTabInfo(missiontabIDs[i]);

                                if (null == tabInfo || tabInfo.goodsInfoList.Count <= 0)
                                    continue;

                                shopMissionTabIdxList.Add(tabInfo.goodsInfoList[0].GroupIndex);
                            }

                            //미션 획득 요청!
                            if (0 == shopMissionTabIdxList.Count)
                            {
                                Shop.ReqGetShopGoodsCallback();
                                return;
                            }

                            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

                            _game_sender.ReqGetShopMissionList(shopMissionTabIdxList, (List<ShopMissionData> shopMissionDatas) =>
                            {
                                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                                Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMission(shopMissionDatas);

                                Shop.ReqGetShopGoodsCallback();

                                Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMissionRewardAble();
                                RefreshPremiumShopBadge();
                            });
                        });

                        return;
                    }


                    List<int> missionTabIdxList = new List<int>();
                    for (int i = 0; i < missiontabIDs.Count; i++)
                    {
                        ShopTabInfo tabInfo = Singleton<PO.Account>.Instance.ShopDataContainer.GetShopTabInfo(missiontabIDs[i]);

                        if (null == tabInfo || tabInfo.goodsInfoList.Count <= 0)
                            continue;

                        missionTabIdxList.Add(tabInfo.goodsInfoList[0].GroupIndex);
                    }

                    //미션 획득 요청!
                    if (0 == missionTabIdxList.Count)
                    {
                        Shop.ReqGetShopGoodsCallback();
                        return;
                    }

                    Singleton<UI.Manager>.Instance.ShowNetworkResponse();

                    _game_sender.ReqGetShopMissionList(missionTabIdxList, (List<ShopMissionData> shopMissionDatas) =>
                    {
                        Singleton<UI.Manager>.Instance.HideNetworkResponse();
                        Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMission(shopMissionDatas);

                        Shop.ReqGetShopGoodsCallback();

                        Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMissionRewardAble();
                        RefreshPremiumShopBadge();
                    });
                });
            }
            else
            {
                if (0 < renewaltabIDs.Count)
                {
                    Singleton<UI.Manager>.Instance.ShowNetworkResponse();

                    _game_sender.ReqGetShopGoodsList(renewaltabIDs,
                    (Error_Shop error_result, List<ShopGoods> shopGoodsList, List<AdvertiseData> shopAdGoodsList) =>
                    {
                        Singleton<UI.Manager>.Instance.HideNetworkResponse();

                        if (Error_Shop.SUCCESS != error_result)
                        {
                            Logger.error("ReqGetShopGoodsList Fail : {0}", error_result);

                            return;
                        }

                        Shop.UpdateShopGoodsList(shopGoodsList, true, shopAdGoodsList);

                        List<int> missionTabIdxList = new List<int>();
                        for (int i = 0; i < missiontabIDs.Count; i++)
                        {
                            ShopTabInfo tabInfo = Singleton<PO.Account>.Instance.ShopDataContainer.GetShopTabInfo(missiontabIDs[i]);

                            if (null == tabInfo || tabInfo.goodsInfoList.Count <= 0)
                                continue;

                            missionTabIdxList.Add(tabInfo.goodsInfoList[0].GroupIndex);
                        }

                        //미션 획득 요청!
                        if (0 == missionTabIdxList.Count)
                        {
                            Shop.ReqGetShopGoodsCallback();
                            return;
                        }

                        Singleton<UI.Manager>.Instance.ShowNetworkResponse();

                        _game_sender.ReqGetShopMissionList(missionTabIdxList, (List<ShopMissionData> shopMissionDatas) =>
                        {
                            Singleton<UI.Manager>.Instance.HideNetworkResponse();
                            Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMission(shopMissionDatas);

                            Shop.ReqGetShopGoodsCallback();

                            Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMissionRewardAble();
                            RefreshPremiumShopBadge();
                        });
                    });

                }
            }
        }

        /// <summary>
        /// 중계상점을 오픈하고 상점을 오픈한다.
        /// </summary>
        public static void InitRelayShopAndOpenShop(int shopID, int tabIndex, int shopGroupIndex, bool isRefresh, bool isShortCutMode = true, WinID winID = WinID.RelayShop, System.Action<WindowBase> closeCallback = null)
        {
            //중계상점 지정해요
            if (shopGroupIndex == RelayShopIndex)
            {
                WindowBase win = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.RelayShop);
                win.addCallbacks(OnOpenRelayShop);
                win.UniqueID = 1;
                ((win as UI.WinRelayShop)).Init(RelayShopIndex);
                //
                OpenShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, winID, 1, closeCallback);
            }
            //캐쉬상점 지정해요
            else if (shopGroupIndex == CashShopIndex)
            {
#if WithGM
                bool exists = PParam.Instance.GetAllData_CashShopGroup().ContainsKey(shopGroupIndex);
                UnityEngine.Debug.Assert(exists, String.Format("PParam.Instance.GetAllData_CashShopGroup().ContainsKey({0}) is empty.", shopGroupIndex));
#endif
                WindowBase win = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.RelayShop);
                win.addCallbacks(OnOpenCashShop);
                win.UniqueID = 2;
                ((win as UI.WinRelayShop)).Init(CashShopIndex);
                //
                OpenShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, winID, 2, closeCallback);
            }
            //프리미엄상점 지정해요
            else if (shopGroupIndex == PreminumShopIndex)
            {
                WindowBase win = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.RelayShop);
                win.addCallbacks(OnOpenRelayShop);
                win.UniqueID = 1;
                ((win as UI.WinRelayShop)).Init(PreminumShopIndex);
                //
                OpenShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, winID, 3, closeCallback);
            }
        }

        /// <summary>
        /// 재화 상점
        /// 견적 의뢰서, 경매장 이용 시 활성화 (0421_0304 현재 경매장 리뉴얼 누락)
        /// </summary>
        /// <param name="currencyType"></param>
        public static void OpenCurrencyShop(CurrencyType currencyType)
        {
            var currencyData = CurrencyContainer.GetCostTypeInfo(currencyType);
            if (null != currencyData)
            {
                var shopGroupData = PParam.FindData<int, PParam3.PParamData_One.Data_ShopGroup>(PParam.Instance.GetAllData_ShopGroup(),
                    x => x.Link_1 == currencyData.ShopBase || x.Link_2 == currencyData.ShopBase || x.Link_3 == currencyData.ShopBase || x.Link_4 == currencyData.ShopBase || x.Link_5 == currencyData.ShopBase || x.Link_6 == currencyData.ShopBase || x.Link_7 == currencyData.ShopBase || x.Link_8 == currencyData.ShopBase
                );

                if (null != shopGroupData)
                {
                    WinShop shopWindow = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinShop>(WinID.Shop);

                    if (Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindowManager().IsActiveWindow(WinID.Shop)
                        && shopWindow.CurrentShopID == currencyData.ShopBase
                        && shopWindow.SelectedTabIndex == currencyData.TabNum - 1
                        && shopWindow.CurrentShopGroupIndex == shopGroupData.Index)
                        return;

                    InitRelayShopAndOpenShop(currencyData.ShopBase, currencyData.TabNum - 1, shopGroupData.Index, false, true, WinID.RelayShop);
                }
            }
        }

        /// <summary>
        /// 상점을 오픈합니다.
        /// </summary>
        /// <param name="shopID">검색할 상점ID</param>
        /// <param name="tabIndex">오픈시 표시할 상점 화면의 TapIndex</param>
        /// <param name="shopGroupIndex">이 상점이 속한 그룹</param>
        /// <param name="isRefresh">해당 상점을 열기전에 갱신 여부, 서버 요청으로 처리됨.</param>
        /// <param name="isShortCutMode">바로가기를 통해서 열려졌나?</param>
        /// <param name="returnWinID">Esc키 입력이나 LB_B버튼을 눌렀을 때, 닫히면 이 값에 해당하는 상점을 다시 여는 기능</param>
        /// <param name="closeCallback">상점이 닫혔을때 실행되는 콜백입니다.</param>
        public static void OpenShop(int shopID, int tabIndex, int shopGroupIndex = -1, bool isRefresh = false, bool isShortCutMode = false, WinID returnWinID = WinID.NONE, int winUniqueID = 0, System.Action<WindowBase> closeCallback = null)
        {
            if (null == SingletonMB<World>.Instance)
                return;

            WinShop winShopWin = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinShop>(WinID.Shop);

            if (null == winShopWin)
            {
                Logger.error("상점오픈 실패! - ShopWindow 가져오기 실패함.");
                return;
            }

            winShopWin.UniqueID = winUniqueID;

            if (isRefresh)
            {
                // Q :: 게임의 프로세스에 따라 IAPManager 인스턴스는 1번만 생성되는가?
                // A :: q.
                //      IAPManager는 World(마을, 던전)이 생성될 때 XRuntime에서 최초로 생성되며 이후 계속 유지된다.
                //      아이폰에서 앱을 백그라운드로 숨기거나 꺼버리면 월드 정리과정을 거쳐서 삭제되고 다시 앱을 키면 생성된다.
                //      단 안드로이드에서 터치를 캔슬해버리면 XRuntime을 초기화해버리므로 비정상적인 상태가 되며 이 경우 IAPManager가 1번만 생성될 수는 있지만 정상적인 상태라고 말하기 힘들다.
                if (Singleton<IAPManager>.Instance == null)
                {
                    _openShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, closeCallback);
                    return;
                }
                
                Singleton<IAPManager>.Instance.CheckAndRestore(()=>
                {
                    _openShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, closeCallback);
                });

                return;
            }


            if (WinID.NONE != returnWinID && Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindowManager().GetTopWindowID() == returnWinID)
            {
                winShopWin.addCallbacks(winBase =>//잠시 후 상점 열기 메서드 실행
                {
                    //이 중계상점을 닫음 = 윈도우ID로부터 상점의 TabIndex를 받으면 전혀 필요 없다. 실제로 열어놓은 중계상점 닫기가 필요하다.
                    (winBase as UI.WinShop).Init(shopID, tabIndex, shopGroupIndex, isShortCutMode);

                    Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinRelayShop>(returnWinID).Close();

                    if (Singleton<IAPManager>.Instance == null)//배포빌드에서는 초기화에 실패할시 재초기화 요구 메시지 팝업을 만들어야 함.
                    {
                        _openShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, closeCallback);
                        return;
                    }

                    //상점을 열기 전에 여기서 IAP가 초기화 될 때까지 대기와 중간에 SYSTEM_TIME 체크해야 함.
                    Singleton<IAPManager>.Instance.CheckAndRestore(() =>
                    {
                        _openShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, closeCallback);
                    });
                }, closeCallback);//상점 닫힐때 실행될 콜백

                winShopWin.Open(returnWinID, true,0, false);
            }
            else
            {
                winShopWin.addCallbacks(winBase =>
                {
                    (winBase as UI.WinShop).Init(shopID, tabIndex, shopGroupIndex, isShortCutMode);

                    if (Singleton<IAPManager>.Instance == null)//배포빌드에서는 초기화에 실패할시 재초기화 요구 메시지 팝업을 만들어야 함.
                    {
                        _openShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, closeCallback);
                        return;
                    }

                    //상점을 열기 전에 여기서 IAP가 초기화 될 때까지 대기와 중간에 SYSTEM_TIME 체크해야 함.
                    Singleton<IAPManager>.Instance.CheckAndRestore(() =>
                    {
                        _openShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, closeCallback);
                    });
                }, closeCallback);//상점 닫힐때 실행될 콜백

                //해당 상점을 염
                winShopWin.Open(returnWinID, true, 0, false);
            }
        }

        /// <summary>
        /// 상점을 오픈합니다.
        /// </summary>
        /// <param name="shopID">검색할 상점ID</param>
        /// <param name="tabIndex">오픈시 표시할 상점 화면의 TapIndex</param>
        /// <param name="shopGroupIndex">이 상점이 속한 그룹</param>
        /// <param name="isRefresh">해당 상점을 열기전에 갱신 여부, 서버 요청으로 처리됨.</param>
        /// <param name="isShortCutMode">바로가기를 통해서 열려졌나?</param>
        /// <param name="returnWinID">Esc키 입력이나 LB_B버튼을 눌렀을 때, 닫히면 이 값에 해당하는 상점을 다시 여는 기능</param>
        /// <param name="closeCallback">상점이 닫혔을때 실행되는 콜백입니다.</param>
        public static void OpenPopupShop(int shopID, int tabIndex, int shopGroupIndex, bool isRefresh, bool isShortCutMode, WinID returnWinID, int winUniqueID, System.Action<WindowBase> closeCallback = null)
        {
            if (null == SingletonMB<World>.Instance)
                return;

            WinPopupShop popupShopWindow = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinPopupShop>(WinID.PopupShop);

            if (null == popupShopWindow)
            {
                Logger.error("상점오픈 실패! - VilegeShopWindow 가져오기 실패함.");
                return;
            }

            popupShopWindow.UniqueID = winUniqueID;

            if (isRefresh)
            {
                if (Singleton<IAPManager>.Instance == null)
                {
                    _openShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, closeCallback);
                    return;
                }
                Singleton<IAPManager>.Instance.CheckAndRestore(() =>
                {
                    _openShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, closeCallback);
                });
            }
            else
            {
                popupShopWindow.addCallbacks(winBase =>
                {
                    (winBase as UI.WinPopupShop).Init(shopID, tabIndex, shopGroupIndex, isShortCutMode);

                    if (Singleton<IAPManager>.Instance == null)
                    {
                        _openShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, closeCallback);
                        return;
                    }

                    Singleton<IAPManager>.Instance.CheckAndRestore(() =>
                    {
                        _openShop(shopID, tabIndex, shopGroupIndex, isRefresh, isShortCutMode, closeCallback);
                    });
                }, closeCallback);//상점 닫힐때 실행될 콜백

                //해당 상점을 염
                popupShopWindow.Open(returnWinID, true, 0, false);
            }

            if (shopID == 880753 || shopID == 880754 || shopID == 880755 || shopID == 880756)
            {
                OutLawField._changed_EnvironmentType_Close_Shop_Callback = () =>
                {
                    if (null != popupShopWindow)
                        popupShopWindow.Close();
                };
            }
        }

        public static void ReqGetShopGoodsCallback()
        {
            if (null == SingletonMB<World>.Instance)
                return;

            WinShop win = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinShop>(WinID.Shop);
            if (null != win)
            {
                if (win.isActiveAndEnabled)
                    win.RefreshAll();
            }

            WinPopupShop win2 = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinPopupShop>(WinID.PopupShop);
            if (null != win2)
            {
                if (win2.isActiveAndEnabled)
                    win2.RefreshAll();
            }
        }

        #endregion

        // 절대로 구매가 성공하거나, 유저가 닫아버리면 `_usingRelayShop = false;` 로 돌려놔야한다!!!!
        public static void ReqPurchasShopGoods(ShopGoods shopGoods, int groupIndex)
        {
            CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)shopGoods.GoodsInfo.Type, shopGoods.GoodsInfo.Param);

            //입수제한(입수제한이 있는 아이템은 재화량에 따라 이미 보유가 불가능할수 있습니다.
            if (Singleton<PO.Account>.Instance.CurrencyContainer.IsCurrencyFull(currencyType))
            {
                string toCostName = StringTable.GetString(CurrencyContainer.GetCostTypeInfo((PParam3.PParamData_One.CostType)shopGoods.GoodsInfo.Type, shopGoods.GoodsInfo.Param).Name);
                string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_TITLE_BUY_COSTOVER);
                string desc = StringTable.GetString(112275, toCostName);

                SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                   eMessageBox.OK);

                return;
            }


            // UI페이지 변경을 위해 비우고 받아와야함.
            SetResultPurchasItems(null, null, null, null, null, null, null);

            _groupIndex = groupIndex;
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.ReqPurchasShopGoods(shopGoods, groupIndex, ResPurchasShopGoods);

#if WithGM
            if (GameSceneManager.LoadingScene_IsActive())
            {
                LogHiveAccount.Log("Process the only purchase while the town loading screen does not appear. " + Environment.StackTrace);
                ResPurchasShopGoods(Error_Shop.SUCCESS, false, null);
                return;
            }
#endif

            PParam3.PParamData_One.Data_ShopGroup groupData = PParam.Instance.GetData_ShopGroup(groupIndex);
            if (null != groupData)
            {
                if (0 < groupData.DeliveryValue)
                    _usingRelayShop = true;
                else
                    _usingRelayShop = false;
            }
            else
            {
                _usingRelayShop = false;
            }
        }

        public static void ResPurchasShopGoods(Error_Shop error_result, bool toMail, ShopGoods shopGoods)
        {
            Singleton<UI.Manager>.Instance.HideNetworkResponse();

            if (Error_Shop.SUCCESS != error_result)
            {
                string errorMsg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_BUY_FAIL_DEFAULT_MESSAGE);

                //데이터가 이전 정보이다.
                if (Error_Shop.FAILED_DATA_EXPIRED == error_result)
                {
                    WinShop winShop = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinShop>(WinID.Shop);

                    if (null != winShop)
                    {
                        OpenShop(winShop.CurrentShopID, winShop.SelectedTabIndex, winShop.CurrentShopGroupIndex, true, winShop.IsShortCutMode, winShop.GetReserveWhenClose(), winShop.UniqueID);
                    }


                    errorMsg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_BUY_FAIL_DATA_EXPIRED);
                }
                else if (Error_Shop.FAILED_LACK_COST_USE_CONTENTS == error_result)
                {
                    errorMsg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_BUY_FAIL_LACK_COST_USE_CONTENTS);
                }
                else if (Error_Shop.FAILED_EVENT_OFF == error_result)
                {
                    WinShop winShop = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinShop>(WinID.Shop);
                    if (null != winShop)
                    {
                        OpenShop(winShop.CurrentShopID, winShop.SelectedTabIndex, winShop.CurrentShopGroupIndex, true, winShop.IsShortCutMode, winShop.GetReserveWhenClose(), winShop.UniqueID);
                    }

                    errorMsg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_EVENTSHOP_ENDMESSAGE);
                }
                // 외형 교환 상점 정보 처리 (error 618) 
                else if (Error_Shop.FAILED_NEED_BILLING == error_result)
                {
                    Singleton<IAPManager>.Instance.Purchase(shopGoods);
                    return;
                }

                SingletonMB<MessageBoxManager>.Instance.Show(
                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_BUY_FAIL_TITEL),
                    String.IsNullOrEmpty(errorMsg) == true ? ("(" + error_result.ToString() + ")") : (errorMsg + "(" + error_result.ToString() + ")"),
                    eMessageBox.OK); // 2.구매 실패 메시지

                Items.CloseRandomUI();
                return;
            }

            PParam3.PParamData_One.Data_ShopTab tabData = PParam.Instance.GetData_ShopTab(shopGoods.TabIndex);

            if( null == tabData )
            {
                Logger.error("ResPurchasShopGoods: ShopTab missing in client PParam. TabIndex={0} Index={1} ProductID={2}.",
                    shopGoods.TabIndex, shopGoods.Index, shopGoods.ProductID ?? string.Empty);
                ResPurchasShopGoods( Error_Shop.FAILED_DATA_EXPIRED, toMail, shopGoods );
                return;
            }
            
            if ((int)PParam3.PParamData_One.ShopTabType.CashPremium == tabData.TabType)
            {
                Singleton<UI.Manager>.Instance.ShowNetworkResponse();

                PParam3.PParamData_One.Data_ShopGoods shopGoodsData = PParam.Instance.GetData_ShopGoods(shopGoods.Index);

                if (null == shopGoodsData)
                {
                    Logger.error("ResPurchasShopGoods: ShopGoods missing in client PParam. Index={0} TabIndex={1}.",
                        shopGoods.Index, shopGoods.TabIndex);
                    Singleton<UI.Manager>.Instance.HideNetworkResponse();
                    ResPurchasShopGoods( Error_Shop.FAILED_DATA_EXPIRED, toMail, shopGoods );
                    return;
                }

                List<int> shopMissionTabIdxList = new List<int>();
                shopMissionTabIdxList.Add(shopGoodsData.GroupIndex);

                _game_sender.ReqGetShopMissionList(shopMissionTabIdxList, (List<ShopMissionData> shopMissionDatas) =>
                {
                    Singleton<UI.Manager>.Instance.HideNetworkResponse();
                    Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMission(shopMissionDatas);

                    Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMissionRewardAble();

                    _ResPurchasShopGoods(toMail, shopGoods);
                    RefreshPremiumShopBadge();
                });
            }
            else
            {
                _ResPurchasShopGoods(toMail, shopGoods);
            }
        }

        static void _ResPurchasShopGoods(bool toMail, ShopGoods shopGoods)
        {
            Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopGoods(shopGoods);

            //가챠템 보유할 수 있는 곳이 없변 보유하지 못한다.
            if (shopGoods.IsAutoOpen && !toMail)
            {
                PParam3.PParamData_One.Data_UnidentifiedItemInfo unidentifiedData = PParam.Instance.GetData_UnidentifiedItemInfo(shopGoods.GoodsInfo.Param);

                int _startGrade = 0;

                if (null != unidentifiedData)
                {
                    _startGrade = unidentifiedData.StartGrade;
                }

                Items.OpenRandomUI(_startGrade,
                    _resultPurchasUi,
                    _resultPurchasItems,
                    (GameObject go) =>
                    {
                        int _deliveryFee = 0;

                        if (-1 != _groupIndex)
                        {
                            PParam3.PParamData_One.Data_ShopGroup groupData = PParam.Instance.GetData_ShopGroup(_groupIndex);
                            {
                                if (null != groupData)
                                {
                                    // 구매 비용 + 추가 배송비
                                    _deliveryFee = (int)Math.Truncate(shopGoods.PriceInfo.Amount * groupData.DeliveryValue / 100 / 100f);
                                }
                            }
                        }

                        CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)shopGoods.PriceInfo.Type, shopGoods.PriceInfo.Param);
                        int currencyAmount = Singleton<PO.Account>.Instance.getCurrency(currencyType); // 현재 유저가 가진 재화량
                        int cost = shopGoods.PriceInfo.Amount + _deliveryFee;   // 구매 비용

                        //상품만료 되거나 돈보다 구매하려는 금액이 많으면 리롤링 버튼 숨김
                        bool activeButton = !IsExpire(shopGoods) && currencyAmount >= cost;

                        go.SetActive(activeButton);
                    },
                    (System.Action okCallback, System.Action noCallback) =>
                    {
                        int _deliveryFee = 0;

                        if (-1 != _groupIndex)
                        {
                            PParam3.PParamData_One.Data_ShopGroup groupData = PParam.Instance.GetData_ShopGroup(_groupIndex);
                            {
                                // 구매 비용 + 추가 배송비
                                _deliveryFee = (int)Math.Truncate(shopGoods.PriceInfo.Amount * groupData.DeliveryValue / 100 / 100f);
                            }
                        }

                        MessageBoxShopPurchaseConfirm purchaseConfirm = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxShopPurchaseConfirm>(eMessageBox.ShopPurchaseConfirm, "SndUI_Popup_01");
                        purchaseConfirm.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SHOP_ASK_BUY_ITEM_MB_TITLE));

                        ShopGoodsInfo info = new ShopGoodsInfo(shopGoods);

                        purchaseConfirm.SetupShopGoods(info, _deliveryFee);

                        purchaseConfirm.setButtonInfo(MessageBox.ButtonType._1, () =>
                        {
                            if (null != okCallback)
                                okCallback();
                        });

                        purchaseConfirm.setButtonInfo(MessageBox.ButtonType._2, () =>
                        {
                            if (null != noCallback)
                                noCallback();
                        });

                        purchaseConfirm.SetCallbackTouchEscape(() =>
                        {
                            if (null != noCallback)
                                noCallback();
                        });
                    },
                    () =>
                    {
                        ReqPurchasShopGoods(shopGoods, _groupIndex);
                    }, true);
            }
            else
            {
                //열려지지 않은 보상이다.
                string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);

                MessageBoxShopPurchaseComplete purchaseCompleteMB = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxShopPurchaseComplete>(title, "", eMessageBox.ShopPurchaseComplete, "SndUI_Popup_01", 1);
                purchaseCompleteMB.ShowFX("FX/Prefabs/FXUI/FX_UI_Charged_Contents");

                bool isTypeItem = false;
                bool isTypeUnidentified = false;

                purchaseCompleteMB.setTitle(PParam3.PParamData_One._ID_TextTable.T_WINDOW_AUCTION_BUY_TITLE);

                purchaseCompleteMB.SetupShopGoods(new ShopGoodsInfo(shopGoods));

                if (shopGoods.GoodsInfo.Type == (int)PParam3.PParamData_One.CostType.CT_Item && !toMail && string.IsNullOrEmpty(shopGoods.ProductID) == true)
                {
                    purchaseCompleteMB.setButtonInfo(MessageBox.ButtonType._1, null);
                }

                string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_GET_ITEM_IN_MAIL);

                if (shopGoods.GoodsInfo.Type == (int)PParam3.PParamData_One.CostType.CT_Item)
                {
                    PParam3.PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(shopGoods.GoodsInfo.Param);
                    if (null != itemData)
                    {
                        isTypeUnidentified = ((int)PParam3.PParamData_One.ItemMiddleCategory.Unidentified == itemData.MiddleCategory);
                    }
                }
                else if (shopGoods.GoodsInfo.Type != (int)PParam3.PParamData_One.CostType.Relic && shopGoods.GoodsInfo.Type != (int)PParam3.PParamData_One.CostType.RelicPart && shopGoods.GoodsInfo.Type != (int)PParam3.PParamData_One.CostType.RelicRandom && shopGoods.GoodsInfo.Type != (int)PParam3.PParamData_One.CostType.RelicPartRandom)
                {
                    isTypeItem = true;
                }

                if (toMail)
                {
                    if (isTypeItem)
                    {
                        message = String.Format("{0}\n[{1}]{2}[-]", message, Utility.colorToHex(Color.red), StringTable.GetString(213599));//보유한 캐릭터가 비어있지 않은 경우에도 우편으로 전송 가능하니까 일단 이걸로 두자.(Idx:57677, text:보유한 캐릭터 중 거래소에서 판매할 수 없는 아이템으로 처리됩니다.)
                    }
                    else if (isTypeUnidentified)
                    {
                        message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_GET_ITEM);
                    }
                    else
                    {
                        //인벤토리는 남음, 보물함은 남음 = ""
                        //인벤토리는 차있음, 보물함 남음 = "보물함 가방이 가득찬 경우에도 우편함으로 전송 됩니다."
                        //인벤토리는 남음, 보물함은 차있음 = "보물함이 가득찬 경우에도 우편함으로 전송 됩니다."
                        //인벤토리는 차있음, 보물함은 차있음 = "\n보물함, 가방이 가득찬 경우에도 우편함으로 전송 됩니다."

                        //  1.당분간은 "보물함이 가득찬 경우에도 우편함으로 전송 됩니다" => "아이템 보유공간에 관계없이 전송 됩니다." 로 표시합니다
                        string _format = StringTable.GetString(92606);

                        PParam3.PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(shopGoods.GoodsInfo.Param);
                        if (null != itemData)
                        {
                            Shop.CheckBoxOpenDataInShop(itemData,out _format);
                        }
                        message = String.Format("{0}\n[{1}]{2}[-]", message, Utility.colorToHex(Color.red), _format);
                    }
                }

                purchaseCompleteMB.setDesc(message);

                Items.CloseRandomUI();

                purchaseCompleteMB.setButtonInfo(MessageBox.ButtonType._1, () =>
                {
                    if (null != Events.EventPurchaseGoodsCumulateCallback)
                    {
                        Events.EventPurchaseGoodsCumulateCallback();
                        Events.EventPurchaseGoodsCumulateCallback = null;
                    }
                });
            }


            // 임시 : 중계상점 구매가 성공하면...
            if (_usingRelayShop)
            {
                WinRelayShop relayShop = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.RelayShop) as WinRelayShop;
                relayShop.IsSuccessPurchas = true; // 상점 전체를 초기화하지 않고, 재화 정보만 갱신하는건데...
            }

            if (null != _resultPurchasCosts)
            {
                Items.updateCurrency(_resultPurchasCosts, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_PRODUCT_BUY, shopGoods.Index);
            }

            if (null != _resultPurchasItems)
            {
                foreach (ItemData itemData in _resultPurchasItems)
                {
                    Item item = Singleton<PO.Account>.Instance.ItemContainer.GetItemByPParam(itemData.PParamID);
                    PParam3.PParamData_One.Data_Item itemPParamData = PParam.Instance.GetData_Item(itemData.PParamID);
                    int getCnt = 0;

                    if (null == item)
                    {
                        getCnt = itemData.ItemStack;
                    }
                    else
                    {
                        getCnt = itemData.ItemStack - item.ItemStack;
                    }
                }

                Items.updateItems(_resultPurchasItems, !shopGoods.IsAutoOpen); //obtain를 false로 하면 로테테이션의 경우 획득 통계를 올리지 않음.
            }
            if (null != _resultPurchasWings)
                Wing.WingUpdate(_resultPurchasWings, true);

            if (null != _resultPurchasRides)
                Ride.UpdateRideDataList(_resultPurchasRides, true);

            if (null != _resultFairyDatas)
                Fairy.ResGetFairyList(_resultFairyDatas, true);

            if (null != _resultPurchasCostumes)
                Costume.Send_CostumeList(_resultPurchasCostumes, true);

            // 소환석 갱신
            WigItemQuickslot quickSlot = SingletonMB<World>.Instance.getMainUI().GetWidget<WigItemQuickslot>();
            if (null != quickSlot)
                quickSlot.RefreshIconAndStack();

            WinChatting chat = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinChatting>(WinID.Chatting);
            if (chat.gameObject.activeSelf)
                chat.RefreshMegaphone();

            // 상점창
            WinShop winShop = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinShop>(WinID.Shop);
            if (null != winShop)
            {
                if (winShop.isActiveAndEnabled)
                    winShop.ResPurchasShopGoods();
            }

            // 상점창(팝업)
            WinPopupShop winPopupShop = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinPopupShop>(WinID.PopupShop);
            if (null != winPopupShop)
            {
                if (winPopupShop.isActiveAndEnabled)
                    winPopupShop.ResPurchasShopGoods();
            }

            // 보스 인터페이스
            BMPopup BMUi = SingletonMB<World>.Instance.getMainUI().GetUI<BMPopup>(Manager.Layer.TOP, "UIPrefab_BMPopup");
            if (BMUi)
                BMUi.Close();

            FieldBoss.RefreshUI();
        }

        // 절대로 구매가 성공하거나, 유저가 닫아버리면 `_usingRelayShop = false;` 로 돌려놔야한다!!!!
        public static void ReqPurchasShopGoodsCash(ShopGoods shopGoods)
        {
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.ReqPurchasShopGoods_Cash(shopGoods, ResPurchasShopGoodsCash);
        }

        public static void ResPurchasShopGoodsCash(Error_Shop error_result, ShopGoods shopGoods)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.stopAllAction();

            if (null == shopGoods)
            {
                Logger.error("ResPurchasShopGoodsCash: shopGoods is null (error_result={0}).", error_result);
                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                return;
            }

            if (Error_Shop.SUCCESS != error_result)
            {
                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                ResPurchasShopGoods(error_result, false, shopGoods);
                return;
            }

            PParam3.PParamData_One.Data_ShopTab tabData = PParam.Instance.GetData_ShopTab(shopGoods.TabIndex);

            if (null == tabData)
            {
                Logger.error("ResPurchasShopGoodsCash: ShopTab missing in client PParam. TabIndex={0} Index={1} ProductID={2}. "
                    + "Align client One.bytes with server T_ShopGoods / GMS Res_LoadShop; Hive inapppurchasegoodslist alone is not sufficient.",
                    shopGoods.TabIndex, shopGoods.Index, shopGoods.ProductID ?? string.Empty);
                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                ResPurchasShopGoods(Error_Shop.FAILED_DATA_EXPIRED, false, shopGoods);
                return;
            }

            if ((int)PParam3.PParamData_One.ShopTabType.CashNormal == tabData.TabType || 
                (int)PParam3.PParamData_One.ShopTabType.CashPremium == tabData.TabType)
            {
                Singleton<UI.Manager>.Instance.ShowNetworkResponse();

                PParam3.PParamData_One.Data_InAppPurchaseGoods shopGoodsData = PParam.Instance.GetData_InAppPurchaseGoods(shopGoods.Index);

                if (null == shopGoodsData)
                {
                    Logger.error("ResPurchasShopGoodsCash: InAppPurchaseGoods missing in client PParam. Index={0} TabIndex={1} ProductID={2}. "
                        + "Re-export PParam / refresh One.bytes on client and Hive.",
                        shopGoods.Index, shopGoods.TabIndex, shopGoods.ProductID ?? string.Empty);
                    Singleton<UI.Manager>.Instance.HideNetworkResponse();
                    ResPurchasShopGoods(Error_Shop.FAILED_DATA_EXPIRED, false, shopGoods);
                    return;
                }

                List<int> shopMissionTabIdxList = new List<int>();
                shopMissionTabIdxList.Add(shopGoodsData.GroupIndex);

                _game_sender.ReqGetShopMissionList(shopMissionTabIdxList, (List<ShopMissionData> shopMissionDatas) =>
                {
                    Singleton<UI.Manager>.Instance.HideNetworkResponse();
                    Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMission(shopMissionDatas);

                    ResPurchasShopGoods(error_result, false, shopGoods);

                    Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMissionRewardAble();

                    WinShop winShop = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinShop>(WinID.Shop);
                    if (null != winShop)
                    {
                        if (false == winShop.IsGroupTabSelected)
                            Shop.ReqGetShopGoodsCallback();
                    }

                    RefreshPremiumShopBadge();
                });
            }
            else
            {
                ResPurchasShopGoods(error_result, false, shopGoods);
            }

            if (Error_Shop.SUCCESS == error_result)
            {
                Mail.RefreshBadgeAndButton(true);
            }
        }

        public static void UpdateShopGoodsList(List<ShopGoods> shopGoodsList, bool isAdd, List<AdvertiseData> advertiseDatas = null)
        {
            Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopGoodsList(shopGoodsList, isAdd);

            if (null != advertiseDatas)
                Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopAdGoodsDatas(advertiseDatas);

            List<ShopGoods> freeShopGoodsList = Singleton<PO.Account>.Instance.ShopDataContainer.GetFreeShopGoods();
            for (int i = 0; i < freeShopGoodsList.Count; i++)
            {
                for (int j = 0; j < shopGoodsList.Count; j++)
                {
                    if (freeShopGoodsList[i].Index == shopGoodsList[j].Index)
                        freeShopGoodsList[i] = shopGoodsList[j];
                }
            }
        }

        public static void ReqGetAdvertiseGoods(AdvertiseData advertiseData, ShopGoods shopGoods, System.Action<AdvertiseData> callback = null)
        {
            CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)shopGoods.GoodsInfo.Type, shopGoods.GoodsInfo.Param);
            if (Singleton<PO.Account>.Instance.CurrencyContainer.IsCurrencyFull(currencyType))
            {
                string toCostName = StringTable.GetString(CurrencyContainer.GetCostTypeInfo((PParam3.PParamData_One.CostType)shopGoods.GoodsInfo.Type, shopGoods.GoodsInfo.Param).Name);
                string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_TITLE_BUY_COSTOVER);
                string desc = StringTable.GetString(112275, toCostName);

                SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                   eMessageBox.OK);

                return;
            }

            Singleton<UI.Manager>.Instance.ShowNetworkResponse();
            List<int> rewardIDs = new List<int>();
            rewardIDs.Add(shopGoods.GoodsInfo.Param);

            Singleton<UI.Manager>.Instance.ShowNetworkResponse();
            AdReward.Req_AdvertiseSkipData(
                (AdvertiseSkipMessage skipMsg, AdvertiseSkipData skipData) =>
                {
                    Singleton<UI.Manager>.Instance.HideNetworkResponse();

                    if (AdvertiseSkipMessage.AD_SUCCESS == skipMsg && skipData.IsSkip)
                    {
                        string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                        string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_SKIP_01);

                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                            eMessageBox.OK, "SndUI_Popup_01").setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM),
                            () =>
                            {
                                Singleton<UI.Manager>.Instance.ShowNetworkResponse();

                                AdReward.Req_StartAdvertise(advertiseData, (AdvertiseMessage adStartResultMessage, int serialKey) =>
                                {
                                    if (AdvertiseMessage.AD_SUCCESS == adStartResultMessage)
                                    {
                                        _GetAdvertiseGoods(advertiseData, serialKey, rewardIDs, callback);
                                    }
                                    else
                                    {
                                        Singleton<UI.Manager>.Instance.HideNetworkResponse();
                                        _ShowErrorMessage(adStartResultMessage);
                                    }
                                });
                            }
                        );
                    }
                    else
                    {
                        Singleton<UI.Manager>.Instance.ShowNetworkResponse();

                        AdReward.Req_StartAdvertise(advertiseData, (AdvertiseMessage adStartResultMessage, int serialKey) =>
                        {
                            if (AdvertiseMessage.AD_SUCCESS == adStartResultMessage)
                            {
                                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                                Singleton<UI.Manager>.Instance.ShowNetworkResponse(false,true);

                                SingletonMB<AdManager>.Instance.PlayAd(eAdType.Shop, (eAdResponState adErrorResult) =>
                                {
                                    if (eAdResponState.play_success == adErrorResult)
                                    {
                                        HideSingletonMB<CoroutineDelegate>.Instance.startTimer(SharedConstants.AD_VIEWING_COMPLETE_PACKET_DELAY_TIME, () =>//광고 시청 완료 후 보상 획득 요청 전 대기 시간(서버쪽과 동일하게) 
                                        {
                                            _GetAdvertiseGoods(advertiseData, serialKey, rewardIDs, callback);
                                        });
                                    }
                                    else if (eAdResponState.play_fail == adErrorResult)
                                    {
                                        Singleton<UI.Manager>.Instance.HideNetworkResponse();
                                        SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_ADVERTISE_PLAY_FAIL), eMessageBox.OK, "SndUI_Popup_01");
                                        if (null != callback)
                                            callback(null);
                                    }
                                    else
                                    {
                                        Singleton<UI.Manager>.Instance.HideNetworkResponse();
                                        SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DESC_UNKNOWN_ERROR), eMessageBox.OK, "SndUI_Popup_01");
                                        if (null != callback)
                                            callback(null);
                                    }
                                });
                            }
                            else
                            {
                                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                                _ShowErrorMessage(adStartResultMessage);
                            }
                        });
                    }

                }
            );
        }

        static void _GetAdvertiseGoods(AdvertiseData advertiseData, int serialKey, List<int> rewardIDs, System.Action<AdvertiseData> completedCallback = null)
        {
            AdReward.Req_EndAdvertise(advertiseData, serialKey, rewardIDs,
                (AdvertiseMessage adEndResultMessage, AdvertiseData updateAdvertiseData) =>
                {
                    Singleton<UI.Manager>.Instance.HideNetworkResponse();
                    if (AdvertiseMessage.AD_SUCCESS == adEndResultMessage)
                    {
                        string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                        string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_ADVERTISE_GET_REWARD);

                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                            eMessageBox.OK, "SndUI_Popup_01");
                    }
                    else
                    {
                        Singleton<UI.Manager>.Instance.HideNetworkResponse();
                        _ShowErrorMessage(adEndResultMessage);
                    }

                    if (null != completedCallback)
                        completedCallback(updateAdvertiseData);
                }
            );
        }

        static void _ShowErrorMessage(AdvertiseMessage message)
        {
            string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
            switch (message)
            {
                case AdvertiseMessage.AD_FAILED:
                    {
                        string desc_err = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DESC_UNKNOWN_ERROR);
                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc_err,
                            eMessageBox.OK, "SndUI_Popup_01");
                    }
                    break;
                case AdvertiseMessage.AD_ALREADY_WATCHED:
                    {
                        string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_ALREADY_WATCHED);
                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                            eMessageBox.OK, "SndUI_Popup_01");
                    }
                    break;
                case AdvertiseMessage.AD_OVER_WATCH_COUNT:
                    {
                        string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_OVER_WATCH_COUNT);
                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                            eMessageBox.OK, "SndUI_Popup_01");
                    }
                    break;
                case AdvertiseMessage.AD_FAILED_NOT_MATCH_KEY:
                    {
                        string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_FAILED_NOT_MATCH_KEY);
                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                            eMessageBox.OK, "SndUI_Popup_01");
                    }
                    break;
                case AdvertiseMessage.AD_FAILED_NOT_EXIST_ADTYPE:
                    {
                        string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_FAILED_NOT_EXIST_ADTYPE);
                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                            eMessageBox.OK, "SndUI_Popup_01");
                    }
                    break;
                case AdvertiseMessage.AD_FAIED_COLLTIME:
                    {
                        string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_STILL_COOLTIME);
                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                            eMessageBox.OK, "SndUI_Popup_01");
                    }
                    break;
                case AdvertiseMessage.AD_FAIED_WATCHED_TIME:
                    {
                        string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_EXCESSIVE_LENGTH);
                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                            eMessageBox.OK, "SndUI_Popup_01");
                    }
                    break;
                case AdvertiseMessage.AD_FAIED_HERO_DEATH:
                    {
                        string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_CHARACTER_DEATH);
                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                            eMessageBox.OK, "SndUI_Popup_01");
                    }
                    break;
                default:
                    break;
            }
        }
        #region OutLand
        public static void ReqPurchasShopGoodsOutlaw(int npcPParamID, ShopGoods shopGoods, int shopGroupIdx)
        {
            CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)shopGoods.GoodsInfo.Type, shopGoods.GoodsInfo.Param);

            //입수제한(입수제한이 있는 아이템은 재화량에 따라 이미 보유가 불가능할수 있습니다.
            if (Singleton<PO.Account>.Instance.CurrencyContainer.IsCurrencyFull(currencyType))
            {
                string toCostName = StringTable.GetString(CurrencyContainer.GetCostTypeInfo((PParam3.PParamData_One.CostType)shopGoods.GoodsInfo.Type, shopGoods.GoodsInfo.Param).Name);
                string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_TITLE_BUY_COSTOVER);
                string desc = StringTable.GetString(112275, toCostName);

                SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                   eMessageBox.OK);

                return;
            }


            // UI페이지 변경을 위해 비우고 받아와야함.
            SetResultPurchasItems(null, null, null, null, null, null, null);

            _groupIndex = shopGroupIdx;
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.ReqPurchasShopGoodsOutlaw(npcPParamID, shopGoods, shopGroupIdx, ResPurchasShopGoodsOutlaw);

#if WithGM
            if (GameSceneManager.LoadingScene_IsActive())
            {
                LogHiveAccount.Log("Process the only purchase while the town loading screen does not appear. " + Environment.StackTrace);
                ResPurchasShopGoodsOutlaw(Error_Shop.SUCCESS, false, null);
                return;
            }
#endif
        }

        public static void ResPurchasShopGoodsOutlaw(Error_Shop error_result, bool toMail, ShopGoods shopGoods)
        {
            Singleton<UI.Manager>.Instance.HideNetworkResponse();

            string errorMsg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_BUY_FAIL_DEFAULT_MESSAGE);

            switch (error_result)
            {
                case Error_Shop.SUCCESS:
                    _ResPurchasShopGoods(toMail, shopGoods);
                    break;
                case Error_Shop.FAILED_DATA_EXPIRED:
                    {
                        WinShop winShop = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinShop>(WinID.Shop);

                        if (null != winShop)
                        {
                            OpenShop(winShop.CurrentShopID, winShop.SelectedTabIndex, winShop.CurrentShopGroupIndex, true, winShop.IsShortCutMode, winShop.GetReserveWhenClose(), winShop.UniqueID);
                        }

                        errorMsg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_BUY_FAIL_DATA_EXPIRED);
                    }
                    break;
                // 외형 교환 상점 정보 처리 (error 618) 
                case Error_Shop.FAILED_NEED_BILLING:
                    {
                        Singleton<IAPManager>.Instance.Purchase(shopGoods);
                    }
                    break;
                case Error_Shop.FAILED_LACK_COST_USE_CONTENTS:
                    errorMsg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_BUY_FAIL_LACK_COST_USE_CONTENTS);
                    break;
                case Error_Shop.FAILED_EVENT_OFF:
                    {
                        WinShop winShop = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinShop>(WinID.Shop);

                        if (null != winShop)
                        {
                            OpenShop(winShop.CurrentShopID, winShop.SelectedTabIndex, winShop.CurrentShopGroupIndex, true, winShop.IsShortCutMode, winShop.GetReserveWhenClose(), winShop.UniqueID);
                        }

                        errorMsg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_EVENTSHOP_ENDMESSAGE);
                    }
                    break;
                case Error_Shop.FAILED_NOT_SELL_ITEM:
                    errorMsg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_OUTLAWSHOP_EXPIRY);// "판매 목록이 변경되었습니다."
                    break;
                case Error_Shop.FAILED_MERCHANT_NPC_DISTANCE_OVER:
                case Error_Shop.FAILED_INVALID_SHOP_GOODS_LIST_REQUEST:
                case Error_Shop.FAILED_ETC:
                    break;
                default: break;
            }

            if (Error_Shop.SUCCESS != error_result)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(
                StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_BUY_FAIL_TITEL), errorMsg ?? "", eMessageBox.OK, "SndUI_Popup_01", depth: 980); // 2. 구매 실패 메시지
                Items.CloseRandomUI();
                return;
            }
        }
        #endregion

        public static void ReqCHPayRoleInfo(HivePlayerInfo.QYInfoType type, System.Action<bool> payCallback = null)
        {
            _game_sender.Req_CH_PayRoleInfo((PayRoleInfoMessage roleInfoMessage, CH_PayRoleInfo roleInfo) =>
            {
                switch (roleInfoMessage)
                {
                    case PayRoleInfoMessage.SUCCESS:
                        {
                            if (null == HiveMain.PlayerInfo)
                            {
                                Logger.error("CN - Req_CH_PayRoleInfo 성공이지만 HiveMain.PlayerInfo == null");

                                if (null != payCallback)
                                    payCallback(false);
                            }
                            else
                            {
                                HiveMain.PlayerInfo.SetQYRoleInfo(roleInfo);

                                try
                                {
                                    QYPluginManager.SetRoleInfo(HiveMain.PlayerInfo, type);
                                }
                                catch (Exception e)
                                {
                                    Logger.error(string.Format("CN - QYPluginManager.SetRoleInfo 예외: {0}", e));

                                    if (null != payCallback)
                                        payCallback(false);

                                    break;
                                }

                                if (null != payCallback)
                                    payCallback(true);
                            }
                        }
                        break;
                    case PayRoleInfoMessage.FAILED_FAILED:
                        {
                            Logger.error(string.Format("CN - Req_CH_PayRoleInfo 요청 실패. {0}", roleInfoMessage));

                            if (null != payCallback)
                            {
                                string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                                string desc = string.Format(String.Format("{0} \n PayRoleInfo Message : {1}", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_PURCHASE_CANCELED), roleInfoMessage));

                                SingletonMB<MessageBoxManager>.Instance.Show(title, desc,
                                    eMessageBox.OK, "SndUI_Popup_01", depth: 980);

                                payCallback(false);
                            }
                        }
                        break;
                    default:
                        break;
                }
            });
        }

        public static void Update(float delta_time)
        {
            if (null == Singleton<PO.Account>.Instance.TimeContainer.DailyResetTimeInfo)
                return;

            _checkTimer -= delta_time;
            if (_checkTimer <= 0)
            {
                _checkTimer = 1;
                RefreshBadge();
            }

            if (_shopMissionResetTime <= Singleton<PO.Account>.Instance.TimeContainer.DailyResetTimeInfo.ServerTimeNow)
            {
                _shopMissionResetTime = _shopMissionResetTime.AddSeconds(SendShopMissionAttendIntervalTime);
                _game_sender.ReqShopMissionAttend();
            }
        }

        #region Util

        public static string getCurrencyIconName(CurrencyType currency_type)
        {
            PParam3.PParamData_One.Data_CostTypeInfo costType = CurrencyContainer.GetCostTypeInfo(currency_type);
            if (costType == null)
                return "item/tempicon";

            string iconName = costType.Icon;//아이콘 파일 이름 뿐만 아니라 atlas까지 넣어줘야한다. ex) icon_01

            return iconName;
        }

        #region queue Method
        public static void SetResultPurchasItems(List<CostData> costs, List<ItemData> items, List<Shared.WingData> wings, List<RideData> rides, List<CostumeData> costumes, List<FairyData> fairyDatas, List<CostSet> uiResults)
        {
            _resultPurchasCosts = costs;
            _resultPurchasItems = items;
            _resultPurchasWings = wings;
            _resultPurchasRides = rides;
            _resultPurchasCostumes = costumes;
            _resultFairyDatas = fairyDatas;
            _resultPurchasUi = uiResults;
        }

        #endregion

        //※서버에서 전달받은 정보가 절대 시간이 아니기 때문에
        //CLT에서 서버의 시간 정보를 받은 시각(UTC DateTime.UtcNow)을 항상 파악하고 있는 상태로 시간을 계산한다.
        public static bool IsExpire(ShopGoods shopGoods)
        {
            bool isBuyLimitExpire = false;
            if(shopGoods.BuyLimitType == 0)
            {
                isBuyLimitExpire = false;
            }
            else if(shopGoods.BuyLimitType == 5)
            {
                isBuyLimitExpire = shopGoods.BuyLimitUserCount == 1;
            }
            else
            {
                isBuyLimitExpire = shopGoods.BuyLimitUserCount >= shopGoods.BuyLimitValue1;
            }

            bool isSellLimitExpire = false;

            switch (shopGoods.SellLimitType)
            {
                case (int)PParam3.PParamData_One.SellLimitType.SLT_User:
                case (int)PParam3.PParamData_One.SellLimitType.SLT_World:
                    isSellLimitExpire = DateTime.UtcNow + new TimeSpan(0, 0, shopGoods.SellLimitValue2) < DateTime.UtcNow;
                    break;
                case (int)PParam3.PParamData_One.SellLimitType.SLT_Server:
                    isSellLimitExpire = shopGoods.SellLimitValue2 <= 0;
                    break;
            }
            return isSellLimitExpire || isBuyLimitExpire;
        }


        static bool _ContainsKorean(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c >= '\uAC00' && c <= '\uD7A3')
                {
                    return true;
                }
            }
            return false;
        }

        public static string GetGoodsName(ShopGoods shopGoods)
        {
            string goods = "";

            if (string.IsNullOrEmpty(shopGoods.ProductID))
            {
                goods = StringTable.GetString((int)PParam._Table_ID.ShopGoods, 0, shopGoods.Index);
            }
            else
            {
                goods = StringTable.GetString((int)PParam._Table_ID.InAppPurchaseGoods, 0, shopGoods.Index);
            }
            if (shopGoods.Index == 22236 && _ContainsKorean(goods))
                return "神秘方块";
            return goods;
        }

        public static string GetGoodsDesc(ShopGoods shopGoods)
        {
            string goods = "";

            if (string.IsNullOrEmpty(shopGoods.ProductID))
            {
                goods = StringTable.GetString((int)PParam._Table_ID.ShopGoods, 1, shopGoods.Index);
            }
            else
            {
                goods = StringTable.GetString((int)PParam._Table_ID.InAppPurchaseGoods, 1, shopGoods.Index);
            }
            if (shopGoods.Index == 22236 && _ContainsKorean(goods))
                return "法师武器时装 神秘方块";
            return goods;
        }

        public static bool CheckGrowthMission(int GroupIndex)
        {
            List<PParam3.PParamData_One.Data_PrimiumShopMissionList> data = Singleton<PO.Account>.Instance.ShopDataContainer.GetPparamDataShopMissions(GroupIndex);

            if (null != data && data.Count > 0)
            {
                if(data[0].MissionType != (int)PParam3.PParamData_One.ShopMission.PremiumMissionGrowsth)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        public static bool CheckAwakenMission(int GroupIndex)
        {
            List<PParam3.PParamData_One.Data_PrimiumShopMissionList> data = Singleton<PO.Account>.Instance.ShopDataContainer.GetPparamDataShopMissions(GroupIndex);

            if (null != data && data.Count > 0)
            {
                //미션 종류 중 각성 쪽에 속하는지 = 직업탈피 / 2각 / 상승 각성 / 멸신무
                if (data[0].MissionType != (int)PParam3.PParamData_One.ShopMission.PremiumMissionAwken)
                {
                    return false;
                }

                return true;
            }

            return false;
        }
        #endregion

        #region Data Validate Check
        /// <summary>
        /// 상점의 전체 상품 리스트를, 게임 컨텐츠 노출 정책(TabType)에 맞게 정렬하여 ShopData에 추가합니다.
        /// </summary>
        public static void SetupShopGoods(System.Action callback)////발동되면 상점 무료 상품 정보 리스트를 갱신한다.
        {
            Singleton<PO.Account>.Instance.ShopDataContainer.Clear();//.InitShopTabList()

            List<int> renewaltabIDs = new List<int>();

            Dictionary<int, PParam3.PParamData_One.Data_ShopTab>.Enumerator shopenum = PParam.Instance.GetAllData_ShopTab().GetEnumerator();
            
            List<int> renewaltabIDs_ = new List<int>();
            while (shopenum.MoveNext())
            {
                renewaltabIDs_.Add(shopenum.Current.Value.Index);
            }


            List<ShopGoods> freeShopGoodsList = Singleton<PO.Account>.Instance.ShopDataContainer.GetFreeShopGoods();
            freeShopGoodsList.Clear();

            List<PParam3.PParamData_One.Data_ShopGoods> badgeGoodsDataList = PParam.FindDataList<int, PParam3.PParamData_One.Data_ShopGoods>(PParam.Instance.GetAllData_ShopGoods(), v => v.ShowBadge == 1);
            List<BadgeShopGoods> badgeGoodsList = Singleton<PO.Account>.Instance.ShopDataContainer.GetBadgeGoodsList();
            badgeGoodsList.Clear();

            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            if (0 < renewaltabIDs_.Count)
            {
                _game_sender.ReqGetShopGoodsList(renewaltabIDs_,
                (Error_Shop error_result1, List<ShopGoods> shopGoodsList1, List<AdvertiseData> shopAdGoodsList1) =>
                {
                    Singleton<UI.Manager>.Instance.HideNetworkResponse();

                    if (Error_Shop.SUCCESS != error_result1)
                    {
                        Logger.error("ReqGetShopGoodsList Fail : {0}", error_result1);

                        return;
                    }

                    Shop.UpdateShopGoodsList(shopGoodsList1, true, shopAdGoodsList1);

                    for (int i = 0; i < shopGoodsList1.Count; i++)
                    {
                        if (shopGoodsList1[i].PriceInfo.Type == (int)PParam3.PParamData_One.CostType.Free)
                            freeShopGoodsList.Add(shopGoodsList1[i]);

                        if (badgeGoodsDataList.Exists(v => v.Index == shopGoodsList1[i].Index))
                            badgeGoodsList.Add(new BadgeShopGoods(shopGoodsList1[i]));
                    }

                    CheckBadge();

                    if (0 < renewaltabIDs.Count)
                    {
                        Singleton<UI.Manager>.Instance.ShowNetworkResponse();
                        //
                        _game_sender.ReqGetShopGoodsList(renewaltabIDs,
                        (Error_Shop error_result2, List<ShopGoods> shopGoodsList2, List<AdvertiseData> shopAdGoodsList2) =>
                        {
                            Singleton<UI.Manager>.Instance.HideNetworkResponse();

                            if (Error_Shop.SUCCESS != error_result2)
                            {
                                Logger.error("ReqGetShopGoodsList Fail : {0}", error_result2);

                                return;
                            }

                            Shop.UpdateShopGoodsList(shopGoodsList2, true, shopAdGoodsList2);

                            for (int i = 0; i < shopGoodsList2.Count; i++)
                            {
                                if (shopGoodsList2[i].PriceInfo.Type == (int)PParam3.PParamData_One.CostType.Free)
                                    freeShopGoodsList.Add(shopGoodsList2[i]);

                                if (badgeGoodsDataList.Exists(v => v.Index == shopGoodsList1[i].Index))
                                    badgeGoodsList.Add(new BadgeShopGoods(shopGoodsList1[i]));
                            }

                            CheckBadge();

                            if (null != callback)
                                callback();
                        });

                        return;
                    }

                    if (null != callback)
                        callback();
                });
            }
            else
            {
                if (0 < renewaltabIDs.Count)
                {
                    Singleton<UI.Manager>.Instance.ShowNetworkResponse();
                    //
                    _game_sender.ReqGetShopGoodsList(renewaltabIDs,
                    (Error_Shop error_result, List<ShopGoods> shopGoodsList, List<AdvertiseData> shopAdGoodsList) =>
                    {
                        Singleton<UI.Manager>.Instance.HideNetworkResponse();

                        if (Error_Shop.SUCCESS != error_result)
                        {
                            Logger.error("ReqGetShopGoodsList Fail : {0}", error_result);

                            return;
                        }

                        Shop.UpdateShopGoodsList(shopGoodsList, true, shopAdGoodsList);

                        for (int i = 0; i < shopGoodsList.Count; i++)
                        {
                            if (shopGoodsList[i].PriceInfo.Type == (int)PParam3.PParamData_One.CostType.Free)
                                freeShopGoodsList.Add(shopGoodsList[i]);
                        }

                        if (null != callback)
                            callback();
                    });
                }
            }
        }


        /// <summary>
        /// 프리미엄 상점의 미션 보유 여부 판단
        /// </summary>
        /// <param name="callback"></param>
        public static void ReqCheckShopMissionRewardable(System.Action callback)
        {
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            _game_sender.Req_CheckShopMissionRewardable((bool able) =>
            {
                Singleton<UI.Manager>.Instance.HideNetworkResponse();

                Singleton<PO.Account>.Instance.ShopDataContainer.ShopMissionRewardable = able;
                RefreshPremiumShopBadge();

                if (callback != null)
                    callback();
            });
        }
        #endregion

        #region 상점 배지
        public static void RefreshBadge()
        {
            if (false == Singleton<Manager>.Instance.IsReadyWorldUI())
                return;

            BadgeState showBadge_ = BadgeState.Hide;

            List<ShopGoods> freeShopGoodsList = Singleton<PO.Account>.Instance.ShopDataContainer.GetFreeShopGoods();

            if (0 < freeShopGoodsList.Count)
            {
                List<int> tabIndexs = Singleton<PO.Account>.Instance.ShopDataContainer.GetShopTabsWithFreeShopGoods();
                tabIndexs.Clear();

                for (int i = 0; i < freeShopGoodsList.Count; i++)
                {
                    if (_CanBuy(freeShopGoodsList[i]))
                    {
                        tabIndexs.Add(freeShopGoodsList[i].TabIndex);
                        showBadge_ = BadgeState.Always;
                    }
                    else
                    {
                        tabIndexs.Remove(freeShopGoodsList[i].TabIndex);
                    }
                }
            }

            List<BadgeShopGoods> badgeGoodsList = Singleton<PO.Account>.Instance.ShopDataContainer.GetBadgeGoodsList();

            if (badgeGoodsList.Exists(v => v.Show))
                showBadge_ = BadgeState.Always;

            _UpdateShopMenuBadge(showBadge_);
        }

        static bool _CanBuy(ShopGoods shopGoods)
        {
            if (shopGoods.PriceInfo.Type == (int)PParam3.PParamData_One.CostType.Free && shopGoods.BuyLimitUserCount < shopGoods.BuyLimitValue1)
                return true;

            return false;
        }

        public static void CheckBadge()
        {
            List<BadgeShopGoods> badgeGoodsList = Singleton<PO.Account>.Instance.ShopDataContainer.GetBadgeGoodsList();

            if (0 == badgeGoodsList.Count)
                return;

            for (int i = 0; i < badgeGoodsList.Count; i++)
            {
                ShopGoods goods = badgeGoodsList[i].Goods;

                CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)goods.PriceInfo.Type, goods.PriceInfo.Param);
                int currencyAmount = Singleton<PO.Account>.Instance.getCurrency(currencyType); // 현재 유저가 소지한 재화량

                badgeGoodsList[i].Show = (0 < goods.PriceInfo.Amount && goods.PriceInfo.Amount <= currencyAmount);
            }
        }

        private static void _UpdateShopMenuBadge(BadgeState state)
        {
            WorldMainUI wmui = SingletonMB<World>.Instance.getMainUI();

            if (wmui == null)
                return;

            WigMainMenu wMenu = wmui.WigMainMenu;
            if (wMenu == null)
                return;

            wMenu.SetCashShopBadge(state);
        }

        public static void RefreshPremiumShopBadge()
        {
            if (false == Singleton<Manager>.Instance.IsReadyWorldUI())
                return;

            BadgeState state = BadgeState.Hide;

            if (Singleton<PO.Account>.Instance.ShopDataContainer.ShopMissionRewardable)
            {
                state = BadgeState.Always;
            }

            WorldMainUI wmui = SingletonMB<World>.Instance.getMainUI();

            if (wmui == null)
                return;

            WigMainMenu wMenu = wmui.WigMainMenu;
            if (wMenu == null)
                return;

            wMenu.SetPremiumShopBadge(state);
        }
        #endregion

        #region ShopMissionResetTime

        // 상점 미션 일일 출석 초기화 시간.
        static DateTime _shopMissionResetTime;

        public static void InitShopMissionResetTime()
        {
            _shopMissionResetTime = Singleton<PO.Account>.Instance.TimeContainer.DailyResetTimeInfo.DailyResetTime;
        }

        #endregion

        public static void SendUpdateShopMissionList(List<ShopMissionData> shopMissionDatas)
        {
            Singleton<PO.Account>.Instance.ShopDataContainer.UpdateShopMission(shopMissionDatas);

            WorldMainUI wmui = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();

            if (wmui != null)
            {
                WinShop win = wmui.GetWindow<WinShop>(WinID.Shop);
                if (win != null && win.IsActive())
                {
                    win.ResPurchasShopGoods();
                }
            }
        }

        public static void ShowGoodsDescToolTip(string desc, Vector3 position, Vector2 offset)
        {
            if (null == SingletonMB<World>.Instance)
                return;

            if (null == SingletonMB<World>.Instance.getMainUI())
                return;

            if (null == SingletonMB<World>.Instance.getMainUI().GetWindowManager())
                return;

            if (null == SingletonMB<World>.Instance.getMainUI().GetWindowManager().GetTopWindow())
                return;

            ShopGoodsDescToolTip shopGoodsDescToolTip = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>()
                .CreateUI<ShopGoodsDescToolTip>("UIPrefab_ShopGoodsDescToolTip", Manager.Layer.MIDDLE, 990, "");

            shopGoodsDescToolTip.SetDesc(desc, position, offset);
        }

        public static void CheckBoxOpenDataInShop(PParam3.PParamData_One.Data_Item targetItem, out string msg)
        {
            msg = String.Empty;

            int remainInvenCount = Singleton<PO.Account>.Instance.ItemContainer.GetRemainStorageCountbyState(ItemState.Inven);
            int remainJewelBoxCount = Singleton<PO.Account>.Instance.ItemContainer.GetRemainStorageCountbyState(ItemState.JewelBox);

            if (null != targetItem)
            {
                switch (targetItem.BoxOpenCheck)
                {
                    case 0:
                        msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_PURCHASED_GOODS_TO_MAIL_BAG);
                        break;
                    case 1:
                        msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_PURCHASED_GOODS_TO_MAIL_JEWELLERY);
                        break;
                    case 2:
                        if (remainInvenCount > 0 && remainJewelBoxCount <= 0)
                        {
                            msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_PURCHASED_GOODS_TO_MAIL_JEWELLERY);
                        }
                        else if (remainInvenCount <= 0 && remainJewelBoxCount > 0)
                        {
                            msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_PURCHASED_GOODS_TO_MAIL_JEWELLERY);
                        }
                        else
                        {
                            msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_PURCHASED_GOODS_TO_MAIL);
                        }
                        break;
                }
            }
        }
    }
}
