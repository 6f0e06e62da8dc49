/*
 * Shows one guild raid boss in a reusable scroll list. UpdateData fills the cell from a
 * GuildRaidBossCellData, looking up the raid and reset tables for the boss's stage step, and
 * starts a fade-in. update then counts the remaining seconds down by the elapsed time and, about
 * once a second, redraws the timer label and the reset button state. The reset button opens a cost
 * dialog whose confirm handler checks the dia balance again before asking the guild territory
 * logic to force-spawn the boss.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class GuildRaidBossItem : UIReuseScrollViewCell
    {
        [SerializeField] private UILabel _name;
        [SerializeField] private UILabel _level;
        [SerializeField] private UILabel _resetCount;
        [SerializeField] private UILabel _remainderResetTime;
        [SerializeField] private GameObject _bossResetButton;
        [SerializeField] private UITexture _bossTexture;
        [SerializeField] private ItemSlot _itemSlot;

        private GuildRaidBossInfo _bossInfo;
        /// <summary>
        /// Seconds left on the boss timer. It is set from server data in UpdateData and lowered on
        /// every update, so it can go below zero.
        /// </summary>
        private double _remain_sec;
        /// <summary>
        /// Countdown to the next redraw. update sets it back to 1 whenever it reaches zero or
        /// below.
        /// </summary>
        private float _check_timer;

        private ButtonHandler _resetButtonHandle;
        private int _diaPrice;

        private TweenAlpha _alphaTween;
        /// <summary>
        /// When the time left is at or below this many seconds, the reset button takes its disabled
        /// color. The value comes from the reset table row.
        /// </summary>
        private int _resetLockTime;
        private UIWidget _uiWidget;

        private Color _red = new Color32(254, 93, 93, 255);
        private Color _green = new Color32(50, 182, 88, 255);

        #region constructors

        /// <summary>
        /// Passes UpdateType.Update to the base class; the update override below is what advances
        /// the countdown.
        /// </summary>
        public GuildRaidBossItem()
            : base(UpdateType.Update)
        { }

        #endregion constructors

        private void Awake()
        {
            // The reset button starts disabled, and update sets its real state on the first
            // redraw.
            _resetButtonHandle = ButtonHandler.Click(_bossResetButton, (e) => __ClickReset());
            _resetButtonHandle.IsEnabledWithColor = false;
            _uiWidget = GetComponent<UIWidget>();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            // A reused cell is left fully transparent, so the fade started in UpdateData is what
            // makes it visible again.
            _uiWidget.alpha = 0;
        }

        public override void update(float elapsed_time)
        {
            // With no boss bound there is nothing to count down.
            if (_bossInfo == null)
                return;
             
            _remain_sec -= elapsed_time;
            _check_timer -= elapsed_time;

            // Redraws at most about once per second of elapsed time. With 0.016 s frames, the
            // label changes roughly every 63 frames.
            if (_check_timer <= 0)
            {
                _check_timer = 1;

                // The order matters. A closed door wins over an expired timer, and only a running
                // timer shows the countdown text. Both earlier branches disable the button.
                if (_IsClosedDoor())
                {
                    _remainderResetTime.text = StringTable.GetString(756897);
                    _remainderResetTime.color = _red;
                    _resetButtonHandle.IsEnabledWithColor = false;
                }
                else if (_remain_sec <= 0)
                {
                    _remainderResetTime.text = StringTable.GetString(756892);
                    _remainderResetTime.color = _green;
                    _resetButtonHandle.IsEnabledWithColor = false;
                }
                else
                {
                    // With no resets left the button is disabled. Otherwise it stays enabled and
                    // only its color marks a lock. The lock applies when the time left is at or
                    // below _resetLockTime or the server reports that no reset is possible, e.g. a
                    // lock of 300 with 250 s left.
                    if (_bossInfo.Data.ResetCount == 0)
                    {
                        _resetButtonHandle.IsEnabledWithColor = false;
                    }
                    else
                    {
                        bool disable = (_remain_sec <= _resetLockTime || !_bossInfo.Data.ResetPossible);
                        _resetButtonHandle.IsDisableColor = disable;
                        _resetButtonHandle.IsEnabled = true;
                    }
                    // The cast drops the fraction, so 12.9 s left is shown as 12.
                    __ShowRemainTime((int)_remain_sec);
                }
            }
        }

        public override void UpdateData(IReuseCellData cellData)
        {
            var data = cellData as GuildRaidBossCellData;
            _bossInfo = data.BossInfo;

            // Picks the raid info row whose OpenStageStep equals the boss's stage step. Its
            // ResetID then selects the reset row that supplies the lock time, boss image and dia
            // price.
            PParam3.PParamData_One.Data_GuildRaidInfo guildRaidInfo = PParam.FindData<int, PParam3.PParamData_One.Data_GuildRaidInfo>(
                                    PParam.Instance.GetAllData_GuildRaidInfo(),
                                    (v) => v.OpenStageStep == _bossInfo.StageStep);
            PParam3.PParamData_One.Data_GuildRaidReset reset = PParam.Instance.GetData_GuildRaidReset(guildRaidInfo.ResetID);
            _resetLockTime = reset.ResetLockTime;

            // 길드 레이드 리셋 이미지 변경
            var tex = SingletonMB<ResourceManager>.Instance.GetUITexture(reset.ResetMonsterImage);
            // Keeps the current texture when the resource cannot be loaded.
            if (tex != null)
            {
                _bossTexture.mainTexture = tex;
            }

            PParam3.PParamData_One.Data_Monster infoMonster = PParam.Instance.GetData_Monster(_bossInfo.Data.RaidBossID);

            _name.text = StringTable.GetString((int)PParam._Table_ID.Monster, 0, infoMonster.ID);
            _level.text = string.Format(StringTable.GetString(300500), infoMonster.Level);  // "Lv. {0}"
            _diaPrice = reset.DiaPrice;
            _resetCount.text = StringTable.GetString(756101, _bossInfo.Data.ResetCount);      //"{0}회 재설정 가능"
            var elapsed = DateTime.UtcNow - _bossInfo.ReceivedTime;
            // Corrects the server's remaining time for the time passed since the data was
            // received, both in UTC: 600 s sent 45 s ago leaves 555 s.
            _remain_sec = _bossInfo.Data.RemainTimeSec - elapsed.TotalSeconds;

            _SetReward(_itemSlot, guildRaidInfo.Reward);

            // 알파값 조정 ( Tween )
            // 기본 이펙트 ( 열기 )
            _resetButtonHandle.IsEnabledWithColor = false;
            // Restarts the open effect: the cell goes transparent, any earlier tween is rewound,
            // and a new tween fades it to full alpha over 0.15 s. _check_timer is not reset here,
            // so the first redraw can come in under a second.
            _uiWidget.alpha = 0;
            if (_alphaTween != null)
            {
                _alphaTween.ResetToBeginning();
            }
            _alphaTween = TweenAlpha.Begin(gameObject, 0.15f, 1f, 0f);
        }

        private void _SetReward(ItemSlot itemSlot, int param)
        {
            // A reward ID of 0 leaves the slot empty.
            if (param == 0)
            {
                itemSlot.EmptySlot();
                return;
            }

            // Forces the icon to a centered 128 by 128 widget before the item is shown.
            var widgetScript = itemSlot.GetIconTexture().GetComponent<UIWidget>();
            widgetScript.pivot = UIWidget.Pivot.Center;
            widgetScript.SetDimensions(128, 128);

            PParam3.PParamData_One.Data_Item item = PParam.Instance.GetData_Item(param);
            itemSlot.EmptySlot();
            itemSlot.SetInfo(item);
            // Touching the slot opens the simple item view for the same reward ID.
            itemSlot.SetCallbackWhenTouch((slot) => ItemHelper.ShowSimpleView(PO.CurrencyType.Item, param, 0));
        }

        private void __ClickReset()
        {
            MessageBoxUseCost msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", 6);
            string text = StringTable.GetString(756089); //레이드 보스를 재설정 하시겠습니까?
            msgBox.setTitle(StringTable.GetString(757290)); //Title : 레이드 보스 재설정
            msgBox.init(CurrencyType.Dia, _diaPrice, text, true);
            // The cost text is white when the current dia balance covers _diaPrice and red when it
            // does not. The dialog opens in either case.
            if (Singleton<Account>.Instance.getCurrency(CurrencyType.Dia) >= _diaPrice)
                msgBox.SetCostTextColor(Color.white);
            else
                msgBox.SetCostTextColor(Color.red);
            msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM),
                () =>
                {
                    // The balance is checked again at the moment confirm is pressed. If the player
                    // is short of dias, the dia shop prompt is shown instead of sending the
                    // request.
                    if (Singleton<Account>.Instance.getCurrency(CurrencyType.Dia) < _diaPrice)
                    {
                        PO.Logic.GuildTerritory.ShowBoxForMoveDiaShop();
                        return;
                    }

                    PO.Logic.GuildTerritory.Req_ForceSpawnGuildRaidBoss(_bossInfo.Data.RaidBossID, _name.text);
                });
            msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
            // Confirm gets its enabled color only after the dialog's open animation has finished.
            msgBox.SetCallbackOpenFinished(()=> { msgBox.setButtonEnabledWithColor(MessageBox.ButtonType._1, true); });
        }
        
        /// <summary>
        /// 남은 시간 표시
        /// </summary>
        /// <param name="remainTime"></param>
        private void __ShowRemainTime(int remainTime)
        {
            if (remainTime < 0)
            {
                return;
            }

            _remainderResetTime.text = Utility.GetRemainTime(remainTime);
            _remainderResetTime.color = Color.white;
        }

        /// <summary>
        /// 입장 락?
        /// </summary>
        private bool _IsClosedDoor()
        {
            // Only door notification actions for this boss's stage step count. The door is closed
            // when the guild level or the guild's current stage is below what such an action
            // requires. It is open when no matching action says so.
            var eventList = Singleton<PO.Event.Register>.Instance.GetActionList().FindAll(v => v.Type == PO.Event.ActionType.GuildRaidDoorNoty);
            for (int i = 0; i < eventList.Count; ++i)
            {
                var guildRaid = eventList[i] as PO.Event.Action_GuildRaidDoorNoty;
                if (guildRaid.GetStageStep() == _bossInfo.StageStep)
                {
                    var guildRaidData = Singleton<Account>.Instance.GuildTerritoryContainer;
                    if (guildRaidData.GuildRaidInfo.GuildLevel < guildRaid.GetGuildLevel())
                    {
                        return true;
                    }
                    else if (guildRaidData.GuildRaidInfo.CurrentStage < guildRaid.GetStageStep())
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
