/*
 * Runs the screen that reveals the results of a random draw as cards. Awake loads two prefabs: a
 * card-stage camera holding RandomUIRoot, and a popup camera with a back shield, a popup anchor
 * and a loading marker. It then wires callbacks into the root and into every RandomItem card. Open
 * fills one card per result and starts the root's animation, whose callbacks show the buttons,
 * show the cards and finish an again round. Card opens drive _checkCard, which swaps the all-open
 * button for exit and again. RandomOpen quiets world sound, talk boxes and popups while the screen
 * lives, and OnDestroy undoes that through RandomClose.
 */
using PO;
using PO.Logic;
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;

namespace PO.UI
{
    /// <summary>
    /// The connection callbacks toggle the loading marker, and the escape registration made in
    /// Awake is held until OnDestroy releases it.
    /// </summary>
    public class RandomOpenUI : MonoBehaviour, IEscapeKeyListener, IBackShieldHelper, IConnectListner
    {
        /// <summary>
        /// The four button objects come from the inspector, and the group's UIGrid lays out the
        /// buttons inside it.
        /// </summary>
        [SerializeField] private GameObject _button_group = null;
        [SerializeField] private GameObject _button_allopen = null;
        [SerializeField] private GameObject _button_again = null;
        [SerializeField] private GameObject _button_exit = null;

        private UIGrid _btngrid = null;
        private ButtonHandler _allbutton = null;
        /// <summary>
        /// The card-stage and popup camera objects are loaded in Awake as separate objects, so
        /// OnDestroy destroys both explicitly.
        /// </summary>
        private GameObject _randomCameraobj = null;
        private RandomUIRoot _random_root = null;
        private GameObject _popupCameraObj = null;
        /// <summary>
        /// The shield blocks touches behind popups. Message boxes and detail windows turn it on,
        /// and their close callbacks turn it off.
        /// </summary>
        private GameObject _popupBackShield = null;
        private Transform _popupTransform = null;
        private GameObject _loading = null;
        private EscapeListenerInfo _escapeInfo = null;
        /// <summary>
        /// These hooks come from SetAgainCallback. When they are unset, the again button stays
        /// hidden, Again does nothing and an again round closes the screen.
        /// </summary>
        private Action<GameObject> _checkAgainButton = null;
        private Action<Action,Action> _setAgainPopup = null;
        private Action _reqAgain = null;
        /// <summary>
        /// Gates the proud chat messages sent from _completeCardOpen.
        /// </summary>
        private bool _isShop = false;

        public const string PrefabName = "UIPrefab_RandomOpenUI";
        public const string CameraPrefabName = "UIPrefab_RandomOpenCamera";
        public const string PopupPrefabName = "UIPrefab_RandomPopupCamera";
        /// <summary>
        /// Shared by every instance: RandomOpen sets it, OnDestroy clears it, and _setMessageBox
        /// checks it before taking over a message box.
        /// </summary>
        public static bool IsOpen = false;

        /// <summary>
        /// Each Open adds to it, again rounds included, the newest ItemData matched to each item
        /// card. Close reports the list to the item-get popup, and OnDestroy hands it to the
        /// recommender.
        /// </summary>
        private List<ItemData> _updateList = new List<ItemData>();
        /// <summary>
        /// Holds every RandomItem under the root, inactive ones included, in the order that results
        /// are assigned to cards.
        /// </summary>
        private List<RandomItem> _cardList = new List<RandomItem>();
        /// <summary>
        /// The single current detail window. _createItemDetail records it and _closeItemDetail
        /// destroys it.
        /// </summary>
        private GameObject _itemDetailObj = null;
        /// <summary>
        /// Set when this screen hid the camera control area, so that Close shows it again once.
        /// </summary>
        private bool _restoreCameraControlArea = false;

        private void Awake()
        {
            _allbutton = ButtonHandler.Click(_button_allopen, AllOpen);
            _allbutton.UseOffset = false;

            ButtonHandler againbutton = ButtonHandler.Click(_button_again, Again);
            againbutton.UseOffset = false;

            ButtonHandler exitbutton = ButtonHandler.Click(_button_exit, e => Close());
            exitbutton.UseOffset = false;

            _btngrid = _button_group.GetComponent<UIGrid>();
            // The buttons stay hidden until the root reports that the open animation has finished,
            // through CompletedOpenAni.
            _button_group.SetActive(false);

            _randomCameraobj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs", CameraPrefabName, false) as GameObject;
            _random_root = _randomCameraobj.GetComponentInChildren<RandomUIRoot>();
            // The callbacks are passed in the order open finished, again finished, show cards, and
            // map to CompletedOpenAni, RequestAgain and ShowCards.
            _random_root.SetCallback(CompletedOpenAni, RequestAgain, ShowCards);

            _popupCameraObj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs", PopupPrefabName, false) as GameObject;
            _popupBackShield = Utility.findChild(_popupCameraObj, "BackShield");
            // The shield starts hidden and is shown only while a message box or detail window is
            // up.
            _setBackShield(false);
            _popupTransform = Utility.findChild(_popupCameraObj, "Popup").transform;
            _loading = Utility.findChild(_popupCameraObj, "Loading");
            _loading.SetActive(false);

            // Passing true includes inactive cards, so cards that an earlier Open hid still
            // receive callbacks.
            _random_root.GetComponentsInChildren<RandomItem>(true, _cardList);
            for (int i = 0; i < _cardList.Count; ++i)
            {
                _cardList[i].SetCallback(_completeCardOpen, _showTooltip);
            }

            // The returned registration is kept in _escapeInfo until OnDestroy releases it.
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
        }

        private void OnDestroy()
        {
            // Cleared first, so _setMessageBox stops capturing message boxes even when the world
            // is already gone.
            IsOpen = false;

            // The detail window and both camera objects are destroyed before the world check, so
            // they are removed even during shutdown. When World is gone, RandomClose, the
            // recommender update and the escape release below are skipped.
            _closeItemDetail();
            Destroy(_randomCameraobj);
            Destroy(_popupCameraObj);

            //화면 닫기 전에 월드가 정리되었을 경우
            if (World.Instance == null)
                return;

            RandomClose();

            // The recommender is updated only when this screen produced new items: it checks the
            // list and then moves to the next item.
            if (_updateList != null && _updateList.Count > 0)
            {
                World.Instance.GetGoodItemRecommander().CheckItemList(_updateList);
                World.Instance.GetGoodItemRecommander().NextItem();
            }

            _escapeInfo.Release();
            _escapeInfo = null;
        }

        private void CompletedOpenAni()
        {
            _button_group.SetActive(true);
            for (int i = 0; i < _cardList.Count; i++)
            {
                _cardList[i].ShowEffectAfterOpen();
            }
        }

        public void Close()
        {
            // Card callbacks are cleared first, so a card that finishes its animation during
            // teardown cannot call _completeCardOpen or _showTooltip on this UI.
            for (int i = 0; i < _cardList.Count; i++)
            {
                _cardList[i].SetCallback(null, null);
            }

            WorldMainUI worldMainUI = Manager.Instance.GetUIBase<WorldMainUI>();
            // Removes this screen from the main UI's middle layer. The item-get popup and the
            // camera restore below still run afterwards in this call.
            worldMainUI.DestroyUI<RandomOpenUI>(Manager.Layer.MIDDLE, PrefabName);

            List<PParamData_One.Data_Item> itemList = new List<PParamData_One.Data_Item>();
            // Each collected ItemData becomes its table row by PParamID, one row per entry, with
            // duplicates kept.
            for (int i = 0; i < _updateList.Count; i++)
            {
                ItemData itemData = _updateList[i];
                itemList.Add(PParam.Instance.GetData_Item(itemData.PParamID));
            }

            // 재화가 획득한 리스트에 포함되어 있을 때 재화 정보 읽어준다
            Singleton<BMPopupManager>.Instance.OpenBMPopupItemGet(itemList);

            // Shows the camera control area only if this screen hid it, and clears the flag so the
            // restore happens once.
            if (_restoreCameraControlArea)
            {
                _restoreCameraControlArea = false;
                worldMainUI.ShowGameObjAll();
            }
        }

        private void AllOpen(ButtonHandler touched)
        {
            // Only the first card opened in one sweep gets the first-effect flag, and hidden or
            // already open cards are skipped. With card 0 open and cards 1 and 2 closed, card 1
            // gets Open(true) and card 2 gets Open(false).
            bool isFirstFx = true;
            for (int i = 0; i < _cardList.Count; i++)
            {
                if (_cardList[i].gameObject.activeSelf == false)
                    continue;
                if (_cardList[i].IsOpen == true)
                    continue;

                _cardList[i].Open(isFirstFx);
                isFirstFx = false;
            }
        }

        private void Again(ButtonHandler touched)
        {
            // Nothing happens without a popup hook. The hook receives a confirm action and a
            // cancel action. Confirm starts the root's again animation, hides the buttons and the
            // shield, and plays the again sound 0.3 seconds later. Cancel only hides the shield.
            if (_setAgainPopup != null)
            {
                _setAgainPopup(() =>
                {
                    _random_root.Again();
                    _button_group.SetActive(false);
                    _setBackShield(false);

                    HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.3f, _PlayGamblingAgainSound);
                },
                () =>
                {
                    _setBackShield(false);
                });
            }
        }

        private void _PlayGamblingAgainSound()
        {
            SoundHelper.startSound("SndUI_Gambling_Again_01", null, transform.position, false, 0.0f, true, false);
        }

        /// <summary>
        /// Returns the root animator, every card and any CardEvents under each card to their
        /// starting state, and re-enables the all-open button. RequestAgain calls it before a new
        /// round.
        /// </summary>
        private void Reset()
        {
            _random_root.Reset();
            _allbutton.IsEnabledWithColor = true;
            for (int i = 0; i < _cardList.Count; ++i)
            {
                _cardList[i].Reset();

                var card = _cardList[i].GetComponentInChildren<CardEvents>();
                if (card != null)
                    card.Reset();
            }
        }

        public void OnTouchEscapeKey()
        {
        }

        /// <summary>
        /// checkAgainButton decides the again button's state once all cards are open. setAgainPopup
        /// shows a confirm step for Again. reqAgain runs after the again animation in place of
        /// Close.
        /// </summary>
        public void SetAgainCallback(Action<GameObject> checkAgainButton, Action<Action,Action> setAgainPopup, Action reqAgain)
        {
            _checkAgainButton = checkAgainButton;
            _setAgainPopup = setAgainPopup;
            _reqAgain = reqAgain;
        }

        /// <summary>
        /// Fills the cards from the draw results and starts the reveal. startGrade goes to every
        /// card as its starting grade, and updateItems supplies the inventory entries that item
        /// results were added to.
        /// </summary>
        public void Open(List<CostSet> uiResults, List<ItemData> updateItems, int startGrade)
        {
            //예외
            //1개, 5개, 11개
            if (uiResults.Count != 1 && uiResults.Count != 5 && uiResults.Count < 11)
            {
                Close();
                return;
            }

            // Counts of 1, 5, or 11 and above pass the check above, while any other count, such as
            // 3, closes the screen. The count given to the root is capped at 11, so 12 results
            // still play as 11 cards.
            int cardCount = Math.Min(uiResults.Count, 11);
            // highestGrade selects the anticipation effect in RandomUIRoot.SetInfo. A result whose
            // branch leaves grade at 0 does not raise it.
            int highestGrade = 0;
            // Inventory entries already claimed by earlier cards in this round, so two cards never
            // point at the same entry.
            List<ItemData> newItemDatas = new List<ItemData>();

            for (int i = 0; i < _cardList.Count; i++)
            {
                // Cards past the result count are hidden: with 5 results and 11 cards, cards 5 to
                // 10 are turned off. Results beyond the last card get no card.
                if (i >= uiResults.Count)
                {
                    _cardList[i].gameObject.SetActive(false);
                    continue;
                }

                _cardList[i].gameObject.SetActive(true);

                int grade = 0;
                int subGrade = 0;
                // The raw cost type and param are mapped to a currency kind, which selects the
                // branch below.
                CurrencyType costType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)uiResults[i].Type, uiResults[i].Param);
                _cardList[i].SetInfo(costType, uiResults[i].Param);

                if (costType == CurrencyType.Item)
                {
                    PParamData_One.Data_Item data = PParam.Instance.GetData_Item(uiResults[i].Param);
                    string name = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, data.ID); ;
                    // Equipment passes amount 0 instead of the result's amount, while other items
                    // pass the amount through.
                    int amount = (data.MainCategory == (int)PParamData_One.ItemMainCategory.IC_Main_Equipment) ? 0 : uiResults[i].Amount;
                    grade = data.Grade;
                    subGrade = data.EquipmentSubGrade;
                    _cardList[i].SetInfo(startGrade, data.Grade, subGrade, name, data.IconName, amount);

                    if (updateItems != null && updateItems.Count > 0)
                    {
                        // Matches inventory entries that have the same table ID, a stack above
                        // zero and no earlier claim, then takes the highest ItemIdx. Two draws of
                        // one ID with entries 40 and 41 give the first card 41 and the second card
                        // 40.
                        List<ItemData> list = updateItems.FindAll(v => v.PParamID == data.ID && !newItemDatas.Contains(v) && v.ItemStack > 0);
                        if (list.Count > 0)
                        {
                            list.Sort((a, b) => { return a.ItemIdx.CompareTo(b.ItemIdx); });
                            ItemData itemData = list[list.Count - 1];
                            newItemDatas.Add(itemData);
                            _cardList[i].SetItemIdx(itemData.ItemIdx);
                        }
                    }
                }
                else if (costType == CurrencyType.Wing)
                {
                    PParamData_One.Data_WingInfo data = PParam.Instance.GetData_WingInfo(uiResults[i].Param);
                    string name = StringTable.GetString((int)PParam._Table_ID.WingInfo, (int)PParam_WingInfo._Column.Name, data.ID);
                    _cardList[i].SetInfo(startGrade, data.Grade, subGrade, name, data.IconName, 0);
                    grade = data.Grade;
                }
                else if (costType == CurrencyType.Ride)
                {
                    PParamData_One.Data_RideInfo data = PParam.Instance.GetData_RideInfo(uiResults[i].Param);
                    // Rides use RideStar as their grade and take their name from a string ID
                    // rather than from a table column.
                    _cardList[i].SetInfo(startGrade, data.RideStar, subGrade, StringTable.GetString(data.Name), data.IconName, 0);
                    grade = data.RideStar;
                }
                else if (costType == CurrencyType.Costume)
                {
                    PParamData_One.Data_CostumeInfo data = PParam.Instance.GetData_CostumeInfo(uiResults[i].Param);
                    string name = StringTable.GetString((int)PParam._Table_ID.CostumeInfo, (int)PParam_CostumeInfo._Column.Name, data.ID);
                    // Costume cards, like fairy cards below, always show and count as grade 1.
                    grade = 1;
                    _cardList[i].SetInfo(startGrade, grade, subGrade, name, data.IconName, 0);
                }
                else if (costType == CurrencyType.Fairy)
                {
                    PParamData_One.Data_Fairy data = PParam.Instance.GetData_Fairy(uiResults[i].Param);
                    string name = StringTable.GetString((int)PParam._Table_ID.Fairy, (int)PParam_Fairy._Column.Name, data.ID);
                    grade = 1;
                    _cardList[i].SetInfo(startGrade, grade, subGrade, name, data.IconName, 0);
                }
                else
                {
                    // Other currencies show grade 1 but leave the local grade at 0, so they never
                    // raise highestGrade.
                    PParamData_One.Data_CostTypeInfo data = CurrencyContainer.GetCostTypeInfo(costType);
                    _cardList[i].SetInfo(startGrade, 1, subGrade, StringTable.GetString(data.Name), data.Icon, 0);
                }

                if (highestGrade < grade)
                    highestGrade = grade;
            }

            if (newItemDatas != null && newItemDatas.Count > 0)
                _updateList.AddRange(newItemDatas);

            // Before the reveal, only the all-open button is visible.
            _setButton(false);
            // The root needs the count and best grade before Play, which hands the count to its
            // animator. RandomOpen runs in between to quiet the world.
            _random_root.SetInfo(cardCount, highestGrade);
            RandomOpen();
            _random_root.Play();
        }

        public UIBackShield.DisplayInfo GetDisplayInfo()
        {
            UIPanel panel = GetComponent<UIPanel>();

            UIBackShield.DisplayInfo displayInfo = new UIBackShield.DisplayInfo();
            displayInfo.Depth = panel.depth;
            displayInfo.AlphaZero = false;
            displayInfo.CallbackTouch = null;
            return null;
        }

        /// <summary>
        /// Does nothing when the BackShield child was not found in the popup prefab.
        /// </summary>
        private void _setBackShield(bool active)
        {
            if (_popupBackShield == null)
                return;
            _popupBackShield.SetActive(active);
        }

        /// <summary>
        /// A reconnect hides the loading marker and hides the camera control area, marking it for
        /// Close to restore. A disconnect shows the marker.
        /// </summary>
        public void OnReconnectedGameServer()
        {
            if (_loading != null)
                _loading.SetActive(false);

            WorldMainUI worldMainUi = Manager.Instance.GetUIBase<WorldMainUI>();
            if (worldMainUi != null)
            {
                worldMainUi.HideGameObj("UIPrefab_CameraControlArea");
                _restoreCameraControlArea = true;
            }
        }

        public void OnDisconnectedGameServer()
        {
            if (_loading != null)
                _loading.SetActive(true);
        }

        /// <summary>
        /// Performs the same hide-and-mark step as a reconnect, for outside callers.
        /// </summary>
        public void HideCameraControlArea()
        {
            WorldMainUI worldMainUi = Manager.Instance.GetUIBase<WorldMainUI>();
            if (worldMainUi != null)
            {
                worldMainUi.HideGameObj("UIPrefab_CameraControlArea");
                _restoreCameraControlArea = true;
            }
        }

        public void SetShopSystemMsg(bool isShop)
        {
            _isShop = isShop;
        }

        /// <summary>
        /// Counterpart of RandomClose. It marks the screen open, calms the BGM and turns off the
        /// sound listener, pauses talk boxes, closes item and potion detail windows, hides the
        /// recommender, and routes new message boxes through _setMessageBox.
        /// </summary>
        private void RandomOpen()
        {
            IsOpen = true;

            //사운드 조정
            Singleton<SoundManager>.Instance.bgmCalmDown(BGMCalmDownType.Random);
            Singleton<SoundManager>.Instance.listenerEnable(false);

            //재생중인 말풍선 일시정지
            SingletonMB<TalkBoxManager>.Instance.Pause();

            //열린 정보창 닫기
            World.Instance.getMainUI().DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "");
            World.Instance.getMainUI().DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "");

            World.Instance.GetGoodItemRecommander().Hide();

            //메시지 박스
            SingletonMB<MessageBoxManager>.Instance.SetShowCallback(_setMessageBox);
        }

        /// <summary>
        /// Undoes RandomOpen step by step, checking each singleton first because any of them may
        /// already be destroyed.
        /// </summary>
        private void RandomClose()
        {
            //끄는 시점에 파괴가 됬을 경우
            if (Singleton<SoundManager>.Instance != null)
            {
                Singleton<SoundManager>.Instance.stopBGMCalmDown(BGMCalmDownType.Random);
                Singleton<SoundManager>.Instance.listenerEnable(true);
            }

            if (SingletonMB<TalkBoxManager>.Instance != null)
                SingletonMB<TalkBoxManager>.Instance.Resume();

            if (World.Instance != null)
                World.Instance.GetGoodItemRecommander().Show();

            //메시지박스 원복
            if (SingletonMB<MessageBoxManager>.Instance != null)
            {
                SingletonMB<MessageBoxManager>.Instance.SetShowCallback(null);
                // Only the top message box is moved back under the manager at its origin and at
                // unit scale, and its escape callback is cleared.
                MessageBox msgBox = SingletonMB<MessageBoxManager>.Instance.GetTop();
                if (msgBox != null)
                {
                    msgBox.transform.parent = SingletonMB<MessageBoxManager>.Instance.transform;
                    msgBox.transform.localPosition = Vector3.zero;
                    msgBox.transform.localScale = Vector3.one;
                    msgBox.SetCallbackTouchEscape(null);
                }
            }

            if (Manager.Instance != null)
                Manager.Instance.RefreshShieldHelper(null);

            //예약된 컷씬이 있는가? 뽑기가 끝나고 실행한다
            if (World.Instance != null)
                World.Instance.PlayReservedCutscene();
        }

        /// <summary>
        /// The show callback that RandomOpen installs. It parents each message box under the popup
        /// node while the screen is open.
        /// </summary>
        private void _setMessageBox(MessageBox msg)
        {
            if (IsOpen == false)
                return;

            _setBackShield(true);

            msg.transform.parent = _popupTransform;
            msg.transform.localPosition = Vector3.zero;
            msg.transform.localScale = Vector3.one;
            // When the message box finishes closing, the shield stays up if a detail window is
            // still open, because that window still needs it.
            msg.SetCallbackCloseFinished(() =>
            {
                if (_itemDetailObj != null)
                    return;
                _setBackShield(false);
            });
        }

        /// <summary>
        /// The root calls this when the again animation ends. It resets state, closes any detail
        /// window and hides every card until the root's show-cards callback reveals them. It then
        /// runs the host's again request, or closes the screen when none is set.
        /// </summary>
        private void RequestAgain()
        {
            Reset();
            _closeItemDetail();
            for (int i = 0; i < _cardList.Count; i++)
            {
                _cardList[i].gameObject.SetActive(false);
            }

            if (_reqAgain != null)
            {
                _reqAgain();
                return;
            }

            Close();
        }

        /// <summary>
        /// Activates every card in the list, whatever the last result count was.
        /// </summary>
        private void ShowCards()
        {
            for (int i = 0; i < _cardList.Count; i++)
            {
                _cardList[i].gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Runs after each card opens and rechecks the buttons. For shop draws with itemIdx above
        /// 0, equipment of grade 7 or above posts a proud chat message: sub grade 1 passes 3, sub
        /// grade 2 passes 6, and any other passes 1.
        /// </summary>
        private void _completeCardOpen(long itemIdx)
        {
            _checkCard();

            //상품 아이템의 경우 프로드를 보낸다
            if (itemIdx > 0 && _isShop == true)
            {
                Item item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemIdx);
                if (item != null && item.Data.Grade >= 7 && item.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment)
                {
                    if (item.SubGrade == 1)
                        Singleton<ChatManager>.Instance.ChatMessageProud(item, 3);
                    else if (item.SubGrade == 2)
                        Singleton<ChatManager>.Instance.ChatMessageProud(item, 6);
                    else
                        Singleton<ChatManager>.Instance.ChatMessageProud(item, 1);
                }
            }
        }

        /// <summary>
        /// Any active card that is still closed keeps the pre-open buttons. Exit and again appear
        /// only when every active card is open, and hidden cards do not count.
        /// </summary>
        private void _checkCard()
        {
            for (int i = 0; i < _cardList.Count; i++)
            {
                if (_cardList[i].gameObject.activeSelf == false)
                    continue;
                if (_cardList[i].IsOpen == false)
                {
                    _setButton(false);
                    return;
                }
            }

            _setButton(true);
        }

        /// <summary>
        /// With allOpen false, only the all-open button shows. With true, exit shows and the again
        /// hook decides the again button, which stays hidden when there is no hook.
        /// </summary>
        private void _setButton(bool allOpen)
        {
            bool checkNormal = !allOpen;
            bool checkSpecial = allOpen;

            if (_button_allopen != null)
                _button_allopen.SetActive(checkNormal);
            if (_button_exit != null)
                _button_exit.SetActive(checkSpecial);
            if (_button_again != null)
            {
                if (allOpen == true && _checkAgainButton != null)
                    _checkAgainButton(_button_again);
                else
                    _button_again.SetActive(false);
            }

            // Re-lays out the grid after the buttons' visibility has changed.
            _btngrid.Reposition();

            // The purchase-goods callback fires once, when all cards are open, and is then cleared
            // so later rounds do not fire it again.
            if (allOpen == true && Events.EventPurchaseGoodsCumulateCallback != null)
            {
                Events.EventPurchaseGoodsCumulateCallback();
                Events.EventPurchaseGoodsCumulateCallback = null;
            }
        }

        /// <summary>
        /// Opens one detail window per touch, replacing any earlier one, and raises the shield
        /// until that window's close callback runs. A type of None opens nothing.
        /// </summary>
        private void _showTooltip(CurrencyType type, int param, long itemIdx)
        {
            if (type == CurrencyType.None)
            {
                return;
            }

            _closeItemDetail();

            if (type == CurrencyType.Item)
            {
                PParamData_One.Data_Item data = PParam.Instance.GetData_Item(param);

                if (data.MainCategory == (int)PParamData_One.ItemMainCategory.IC_Main_Equipment)
                {
                    // Equipment is looked up by its inventory index, so the window shows that
                    // exact item. When the item is missing, the error is logged and nothing opens.
                    Item item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemIdx);
                    if (item == null)
                    {
                        Logger.error("뽑기로 인벤토리에 들어간 아이템인데, 찾을 수 없음 - itemIdx {0}", itemIdx);
                        return;
                    }
                    GameObject detailObj = _createItemDetail("UIPrefab_ItemDetailInfo");
                    _setBackShield(true);

                    ItemDetailInfo detailInfo = detailObj.GetComponent<ItemDetailInfo>();
                    detailInfo.SetItemDetailInfo(item, null, true);
                    detailInfo.SetMode(ItemDetailInfo.DISPLAY_MODE.DM_PREVIEW_ITEM, false, false);
                    detailInfo.SetCloseCallback(() =>
                    {
                        _setBackShield(false);
                    });
                }
                else
                {
                    // Non-equipment items use the potion window in simple mode with their table
                    // data.
                    GameObject detailObj = _createItemDetail("UIPrefab_PotionDetailInfo");
                    _setBackShield(true);

                    PotionDetailInfo detailInfo = detailObj.GetComponent<PotionDetailInfo>();
                    detailInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
                    detailInfo.SetPotionSimpleInfo(data, 0);
                    detailInfo.HideLockButtonObject(false);
                    detailInfo.SetCallbackClose(() =>
                    {
                        _setBackShield(false);
                    });
                }
            }
            else
            {
                // Any other currency uses the potion window, filled with the cost info for its
                // type.
                GameObject detailObj = _createItemDetail("UIPrefab_PotionDetailInfo");
                _setBackShield(true);

                PotionDetailInfo detailInfo = detailObj.GetComponent<PotionDetailInfo>();
                detailInfo.SetCostInfo(type);
                detailInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
                detailInfo.SetCallbackClose(() =>
                {
                    _setBackShield(false);
                });
            }
        }

        /// <summary>
        /// Clears the reference after destroying the window, so _setMessageBox no longer keeps the
        /// shield up for it.
        /// </summary>
        private void _closeItemDetail()
        {
            if (_itemDetailObj != null)
            {
                Destroy(_itemDetailObj);
                _itemDetailObj = null;
            }
        }

        /// <summary>
        /// Loads the prefab by path, names it after the prefab, centres it under the popup node at
        /// panel depth 10, and records it as the single current detail window.
        /// </summary>
        private GameObject _createItemDetail(string prefab_name)
        {
            GameObject obj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/" + prefab_name, true) as GameObject;
            obj.name = prefab_name;
            obj.transform.parent = _popupTransform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            obj.GetComponent<UIPanel>().depth = 10;
            _itemDetailObj = obj;
            return obj;
        }

        /// <summary>
        /// Turns both cameras' objects on or off. Searching inactive children lets a camera that
        /// was turned off earlier be found and turned back on.
        /// </summary>
        public void ActiveForPowerSaveMode(bool active)
        {
            Camera popupCam = _popupCameraObj.GetComponentInChildren<Camera>(true);
            if (popupCam != null)
            {
                popupCam.gameObject.SetActive(active);
            }
            Camera randomCam = _randomCameraobj.GetComponentInChildren<Camera>(true);
            if (randomCam != null)
            {
                randomCam.gameObject.SetActive(active);
            }
        }
    }
}
