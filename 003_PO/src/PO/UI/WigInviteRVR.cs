/*
 * Popup inviting the player to a matching mode, with a ten-second countdown on the accept button
 * and a reward item slot. Show fills the texts, stores the mode and zone, starts the timer and
 * registers with the escape manager. update counts down every frame and closes the popup at zero.
 * Accept and Close both close and send ReqMatchingRecruitInviteHero with the answer, while timeout
 * and the escape key close without sending anything. Close destroys the reward slot and releases
 * the escape registration.
 */
using UnityEngine;
using Shared;
using static PParam;
using PParam3;

namespace PO.UI
{
    public class WigInviteRVR : Widget, IEscapeKeyListener
    {
        [SerializeField] private UIPanel _panel;
        [SerializeField] private UILabel _desc;
        [SerializeField] private UILabel _lblAccept;
        [SerializeField] private GameObject _btnAccept;
        [SerializeField] private GameObject _btnClose;

        [SerializeField] private Transform _itemSlotTrans;
        /// <summary>
        /// Countdown length in seconds.
        /// </summary>
        private const float INVITE_WAIT_TIME = 10f;
        private ItemSlot _itemSlot;
        private EscapeListenerInfo _escapeInfo;
        /// <summary>
        /// Remaining seconds; 0 means no countdown is running.
        /// </summary>
        private float _currTime;
        /// <summary>
        /// Whole second last written to the accept label.
        /// </summary>
        private int _currSecond;

        private byte _modeType;
        private int _zonePParamID;

        public WigInviteRVR() : base(UpdateType.Update) { }

        protected override void Awake()
        {
            base.Awake();
            // Close also works with no slot or escape handle, so here it only hides the popup.
            this.Close();

            ButtonHandler.Click(this._btnAccept, this._OnClickEAccept);
            ButtonHandler.Click(this._btnClose, this._OnClickClose);

            _panel.depth = 325;
        }

        public override void update(float elapsed_time)
        {
            // The clamp below yields exactly 0 on expiry, so the countdown stops after it reaches
            // 0.
            if (0 == _currTime)
                return;

            _currTime = Mathf.Clamp(_currTime - elapsed_time, 0, INVITE_WAIT_TIME);

            // The label is rewritten only when the rounded-up second changes: from 10, time 9.5
            // still rounds to 10, 8.99 shows 9, and reaching 0 closes the popup without replying.
            if (Mathf.CeilToInt(_currTime) != _currSecond)
            {
                _currSecond = Mathf.CeilToInt(_currTime);
                if (_currSecond == 0)
                {
                    this.Close();
                    return;
                }
                _lblAccept.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_ACCEPT_TIMER), _currSecond);
            }
        }

        public void Show(byte modeType, int zonePParamID, string modeName, Shared.CostSet costSet)
        {
            // A second invite is ignored while one is visible, so it neither resets the timer nor
            // replaces the pending mode and zone.
            if (this.gameObject.activeInHierarchy)
                return;

            // In power save mode the invite is dropped silently, and no answer is sent.
            if (Logic.PowerSaveMode.IsPowerSaveModeOn() == true)
            {
                return;
            }

            this.gameObject.SetActive(true);
            _currTime = INVITE_WAIT_TIME;
            _currSecond = (int)INVITE_WAIT_TIME;

            _modeType = modeType;
            _zonePParamID = zonePParamID;

            this._desc.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_MACHING_INVITE_NOTICE), modeName);
            this._lblAccept.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_ACCEPT_TIMER), _currTime);

            _CreateRewardItem(costSet);

            // The handle is kept so that Close can release this listener.
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
        }

        public void Close()
        {
            this.gameObject.SetActive(false);

            if (_itemSlot != null)
            {
                // The slot is destroyed so that the next Show creates a fresh one.
                Destroy(_itemSlot.gameObject);
                _itemSlot = null;
            }

            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
        }

        void _OnClickClose(ButtonHandler buttonHandle)
        {
            // Close does not clear _modeType or _zonePParamID, so the request after it still
            // carries the values from Show.
            this.Close();

            _ReqMatchingRecruitInviteHero(false);
        }

        void _OnClickEAccept(ButtonHandler buttonHandle)
        {
            this.Close();

            _ReqMatchingRecruitInviteHero(true);
        }

        void _ReqMatchingRecruitInviteHero(bool isAccept)
        {
            Logic.MultiMatch.ReqMatchingRecruitInviteHero(_modeType, _zonePParamID, isAccept, null);
        }

        private void _CreateRewardItem(Shared.CostSet costSet)
        {
            // The slot is created under _itemSlotTrans; if creation returns null, no reward is
            // shown.
            this._itemSlot = ItemHelper.CreateItemSlot(this._itemSlotTrans, 0.8f);

            if (this._itemSlot != null)
            {
                Logic.Items.SetReward(this._itemSlot, (PParamData_One.CostType)costSet.Type, costSet.Param, costSet.Amount);
            }
        }

        // Interface: IEscapeKeyListener
        public void OnTouchEscapeKey()
        {
            // The escape key only closes the popup, and no decline is sent.
            this.Close();
        }
    }
}
