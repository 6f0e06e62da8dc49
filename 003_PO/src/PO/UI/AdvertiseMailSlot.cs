/*
 * Drives one reusable scroll-list row for an advertisement mail, whose reward can be claimed once
 * a cooldown has ended and an ad has loaded. UpdateData looks the mail up by the cell data's id,
 * caches its remaining claim count and cooldown flag, asks AdManager to load an ad if none is
 * ready, and then fills the labels, reward slot and button. lateUpdate then polls the cooldown and
 * the ad-load state each frame, and it refreshes the button only when either one changes. Touching
 * the button sends a receive request whose callback replaces the cached advertise data and redraws
 * the row; touching the reward slot opens a preview of the rewards.
 */
using UnityEngine;
using System;
using Newtonsoft.Json;
using PParam3;

namespace PO.UI
{
    public class AdvertiseMailSlot : UIReuseScrollViewCell
    {
        [SerializeField] private UITexture          LetterIconTexture;
        [SerializeField] private UILabel            TitleLabel;
        [SerializeField] private UILabel            RewardInfoLabel;
        [SerializeField] private Transform          CostSlotTr;
        [SerializeField] private GameObject         ReceiveButton;
        [SerializeField] private GameObject         ReceiveButtonIcon;
        [SerializeField] private UILabel            ReceiveButtonLabel;

        /// <summary>
        /// Created in Awake from ReceiveButton; _setState toggles its enabled look.
        /// </summary>
        private ButtonHandler                       ReceiveBtn;
        private AdvertiseMailCellData               _refMailCellData;
        /// <summary>
        /// Mail record from the account's mail container. Its advertiseData is replaced after each
        /// successful receive, so later polling reads the new values.
        /// </summary>
        private Shared.AdvertiseMailData            _advertiseMailData;
        private ItemSlot                            _costSlot;

        /// <summary>
        /// Claims left, computed as maxCount minus curCount; for example, maxCount 5 and curCount 3
        /// leave 2. At zero or less, lateUpdate stops polling.
        /// </summary>
        private int                                 _remainCount;
        private bool                                _isCoolTimeDone;

        private string                              _letterTex = string.Empty;
        /// <summary>
        /// Last ad-load state seen, compared each frame to detect a change.
        /// </summary>
        private bool                                _adLoadComplete;
        private int                                 _remainTime;

        /// <summary>
        /// Passes LateUpdate as the update type to the base cell, matching the lateUpdate override
        /// below.
        /// </summary>
        public AdvertiseMailSlot() : base(PO.UpdateType.LateUpdate) { }

        public void Awake()
        {
            // Builds the reward slot at 0.7 scale under CostSlotTr; touching it shows the reward
            // details.
            _costSlot   = ItemHelper.CreateItemSlot(CostSlotTr, 0.7f);
            _costSlot.SetCallbackWhenTouch((t) => { ShowCostInfo(); });
            ReceiveBtn = ButtonHandler.Click(ReceiveButton, (e) => { OnTouchReceiveButton(); });
        }

        public override void lateUpdate(float elapsed_time)
        {
            // Nothing runs until UpdateData has bound cell data, and nothing runs once no claims
            // remain.
            if(_refMailCellData != null)
            {
                if(_remainCount > 0)
                {
                    if( !_isCoolTimeDone )
                    {
                        // Reads the cooldown from the cached advertise data each frame. The first
                        // time it is zero or below, the flag latches true and the button state is
                        // refreshed once.
                        _remainTime = _advertiseMailData.advertiseData.remainTime;
                        if (_remainTime <= 0)
                        {
                            _isCoolTimeDone = true;
                            _setState();
                        }
                    }

                    // Keeps the previous ad-load state so _setState runs only on a change, not
                    // every frame.
                    bool loadState = _adLoadComplete;
                    _adLoadComplete = SingletonMB<AdManager>.Instance.IsLoadedAd();
                    if (loadState != _adLoadComplete)
                        _setState();

                    // Called every frame so the countdown text stays current while the cooldown
                    // runs.
                    _setRemainTimeLabel();
                }   
            }
        }

        private void ShowCostInfo()
        {
            if (null == _advertiseMailData) return;

            // Several rewards open a package preview that lists each one; a single reward opens
            // the simple item view for Rewards[0].
            if(_advertiseMailData.Rewards.Count > 1)
            {
                PParam3.PParamData_One.Data_PostInfo data_postInfo = PParam.Instance.GetData_PostInfo(_advertiseMailData.PostInfoPParamID);
                ShopPreviewPackage preview_package = SingletonMB<World>.Instance.getMainUI().CreateUI<ShopPreviewPackage>("UIPrefab_ShopPreviewPackage", Manager.Layer.MIDDLE);
                // The letter icon follows the cooldown: Icon_O once it is done, Icon_N while it
                // runs.
                string iconName = _isCoolTimeDone ? data_postInfo.Icon_O : data_postInfo.Icon_N;
                preview_package.gameObject.SetActive(true);
                preview_package.Init(iconName, StringTable.GetString(data_postInfo.PostTitle), StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_MAIL_TOOLTIP_NOTICE));

                for (int i = 0; i < _advertiseMailData.Rewards.Count; ++i)
                {
                    // Each reward's raw Type and Param are converted to a CurrencyType before
                    // being added as a preview row.
                    CurrencyType currency_type = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)_advertiseMailData.Rewards[i].Type, _advertiseMailData.Rewards[i].Param);
                    preview_package.AddContentsProduct(currency_type, _advertiseMailData.Rewards[i].Type, _advertiseMailData.Rewards[i].Param, _advertiseMailData.Rewards[i].Amount);
                }
            }
            else
            {
                ItemHelper.ShowSimpleView
                (
                    CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)_advertiseMailData.Rewards[0].Type, _advertiseMailData.Rewards[0].Param),
                    _advertiseMailData.Rewards[0].Param,
                    _advertiseMailData.Rewards[0].Amount,
                    true,
                    WinID.Mail,
                    955
                );
            }
        }

        private void OnTouchReceiveButton()
        {
            // Claiming is refused while the cooldown runs; the ad-load state and the remaining
            // count are not checked here.
            if(!_isCoolTimeDone)
                return;

            // The request takes the post info id; the callback receives the updated advertise
            // data.
            Logic.Mail.ReqReceiveAdvertiseMail(_advertiseMailData.PostInfoPParamID, (newAdvertiseData) => 
            {    
                // Recomputes the local counters from the response, then writes the response back
                // into the cached mail so lateUpdate polls the new remainTime.
                _remainCount       = newAdvertiseData.maxCount - newAdvertiseData.curCount;
                _isCoolTimeDone    = newAdvertiseData.remainTime <= 0;
                _remainTime        = newAdvertiseData.remainTime;
                _advertiseMailData.advertiseData = newAdvertiseData;

                SoundHelper.startSound("SndUI_Mail_Get");
                _setState();
                _setRemainTimeLabel();
            });
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            AdvertiseMailCellData mailData = CellData as AdvertiseMailCellData;
            // Cell data of another type is ignored, and the row keeps its previous contents.
            if (mailData == null) return;

            _refMailCellData            = mailData;
            Shared.AdvertiseMailData advertiseMailData = Account.Instance.MailContainer.GetAdvertiseMail(_refMailCellData.advertisPparamID);
            // Returns without drawing when the account has no mail for this id.
            if (advertiseMailData == null) return;

            _adLoadComplete             = SingletonMB<AdManager>.Instance.IsLoadedAd();
            // Starts an ad load when none is ready; lateUpdate notices when it completes and
            // refreshes the button.
            if(!_adLoadComplete)
                SingletonMB<AdManager>.Instance.LoadAd();
            
            _advertiseMailData          = advertiseMailData;
            _remainCount                = advertiseMailData.advertiseData.maxCount - advertiseMailData.advertiseData.curCount;
            _isCoolTimeDone             = advertiseMailData.advertiseData.remainTime <= 0;

            _setInfo();
        }

        /// <summary>
        /// Title and description come from the post info text ids. The reward slot, the button
        /// state and the label are then drawn in that order.
        /// </summary>
        private void _setInfo()
        {
            if (null == _advertiseMailData) return;

            PParamData_One.Data_PostInfo	data_postInfo = PParam.Instance.GetData_PostInfo(_advertiseMailData.PostInfoPParamID);
            string title = StringTable.GetString(data_postInfo.PostTitle);
            string description = StringTable.GetString(data_postInfo.PostDesc);

            TitleLabel.text                 = title;
            RewardInfoLabel.text            = description;

            _setCost();
            _setState();
            _setRemainTimeLabel();
        }

        private void _setCost()
        {
            // Only the first reward is shown in the slot.
            byte costType = _advertiseMailData.Rewards[0].Type;
            int pparam = _advertiseMailData.Rewards[0].Param;
            int amount = _advertiseMailData.Rewards[0].Amount;
            CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)costType, pparam);

            // Items fill the slot from item data. Wing, Costume, Ride and Fairy rewards use their
            // own icon name with a white count label, and every other currency type is set by its
            // numeric value.
            if (currencyType == CurrencyType.Item)
            {
                PParamData_One.Data_Item data_item = PParam.Instance.GetData_Item(pparam);
                _costSlot.SetInfo(data_item, amount, 0, 0, false);
            }
            else if (currencyType == CurrencyType.Wing)
            {
                PParamData_One.Data_WingInfo data = PParam.Instance.GetData_WingInfo(pparam);
                _costSlot.SetIcon(data.IconName);
                _costSlot.SetCountLabel(amount, "FFFFFFFF");
            }
            else if (currencyType == CurrencyType.Costume)
            {
                PParamData_One.Data_CostumeInfo data = PParam.Instance.GetData_CostumeInfo(pparam);
                _costSlot.SetIcon(data.IconName);
                _costSlot.SetCountLabel(amount, "FFFFFFFF");
            }
            else if (currencyType == CurrencyType.Ride)
            {
                PParamData_One.Data_RideInfo data = PParam.Instance.GetData_RideInfo(pparam);
                _costSlot.SetIcon(data.IconName);
                _costSlot.SetCountLabel(amount, "FFFFFFFF");
            }
            else if (currencyType == CurrencyType.Fairy)
            {
                PParamData_One.Data_Fairy data = PParam.Instance.GetData_Fairy(pparam);
                _costSlot.SetIcon(data.IconName);
                _costSlot.SetCountLabel(amount, "FFFFFFFF");
            }
            else
            {
                _costSlot.SetInfo((int)currencyType, amount);
            }
        }

        private void _setState()
        {
            PParamData_One.Data_PostInfo data_postInfo      = PParam.Instance.GetData_PostInfo(_advertiseMailData.PostInfoPParamID);
            // The button is live only when the cooldown is done, an ad is loaded and at least one
            // claim remains. For example, with 2 claims left and the cooldown over but no ad
            // loaded, it stays off.
            bool buttonOn                                   = (_isCoolTimeDone && _adLoadComplete && (_remainCount > 0));
            ReceiveButtonIcon.SetActive(buttonOn);
            // Exactly one of the icon and the label is visible, so the status label replaces the
            // icon while the button is off.
            ReceiveButtonLabel.gameObject.SetActive(!buttonOn);
            ReceiveBtn.IsEnabledWithColor                   = buttonOn;

            LetterIconTexture.mainTexture                   = buttonOn ? SingletonMB<ResourceManager>.Instance.GetIcon(data_postInfo.Icon_O) : SingletonMB<ResourceManager>.Instance.GetIcon(data_postInfo.Icon_N);
        }

        private void _setRemainTimeLabel()
        {
            // Checks run in priority order: no claims left, then the cooldown countdown, then the
            // ad still preparing. When all three pass, the label is left unchanged, since
            // _setState has hidden it.
            if (_remainCount <= 0)
            {
                ReceiveButtonLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_BUTTON_DESC_ADVERTISE_WATCH_COMPLETE);
                return;
            }

            if (!_isCoolTimeDone)
            {
                ReceiveButtonLabel.text = Utility.GetRemainTime(_remainTime);
                return;
            }

            if (!_adLoadComplete)
            {
                ReceiveButtonLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_ADVERTISE_PREPARING);
                return;
            }
        }
    }
}
