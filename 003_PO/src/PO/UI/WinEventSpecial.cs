using PO;
using Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using PParam3;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WinEventSpecial : WindowBase
    {
        [SerializeField]
        private string _popup_start_fx;
        [SerializeField]
        private string _popup_loop_fx;
        [SerializeField]
        private string _reward_item_fx;
        [SerializeField]
        [ShowOnly]
        private UITexture _back_tex;
        [SerializeField]
        [ShowOnly]
        private UILabel _event_title;
        [SerializeField]
        [ShowOnly]
        private UILabel _event_desc;
        [SerializeField]
        [ShowOnly]
        private UILabel _remain_time;
        [SerializeField]
        [ShowOnly]
        private UILabel _copy_right;
        [SerializeField]
        [ShowOnly]
        private GameObject _btn_window_touch;
        private MessageBoxEventSpecial _msg_box;
        [SerializeField]
        private int _item_count = 7;
        private List<GameObject> _list_Fx_gameobject = new List<GameObject>();
        private List<Transform> _list_item_pos_holder = new List<Transform>();
        private List<PParamData_One.Data_SpecialAttendReward> _list_special_attend_reward;
        private List<string> _list_reward_item_name = new List<string>();
        private List<GameObject> _list_item_prefab_gameobject = new List<GameObject>();
        private string _event_title_str;
        private string _event_desc_str;
        private string _remain_time_str;
        private string _copyright_str;
        private string _reward_item_name;
        private string _reward_icon_name;
        private string _reward_item_desc;
        private string _reward_icon_back;
        [SerializeField]
        private float _first_scene_time = 2f;
        private GameObject _fx_reward_item;
        private GameObject _fx_reward_once;
        private GameObject _fx_reward_loop;
        private AttendEventData _attend_event_data;
        private bool _is_first_open;
        /// <summary>
        /// Guards the first-open touch so the delayed second scene is started once.
        /// </summary>
        private bool _is_window_clicked;
        /// <summary>
        /// The item at AttendCount, set by _setEventItems and completed on touch.
        /// </summary>
        private EventSpecialItem _cur_event_special_item;

        public WinEventSpecial()
          : base(WinID.EventSpecial, PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            _ReferenceChildComponents();
        }

        private void _ReferenceChildComponents()
        {
            _event_title = Utility.findChild(gameObject, "title", true, false).GetComponent<UILabel>();
            _back_tex = Utility.findChild(gameObject, "Texture", true, false).GetComponent<UITexture>();
            _event_desc = Utility.findChild(gameObject, "desc", true, false).GetComponent<UILabel>();
            _remain_time = Utility.findChild(gameObject, "remain_time", true, false).GetComponent<UILabel>();
            _btn_window_touch = Utility.findChild(gameObject, "btn_window_touch", true, false);
            _copy_right = Utility.findChild(gameObject, "copyright", true, false).GetComponent<UILabel>();
            // Holder names start at 1 (item_pos_holder_1) while list indexes start at 0. Their
            // sprites are disabled so only the placed items show.
            for (var index = 0; index < _item_count; index++)
            {
                var name = string.Format("item_pos_holder_{0}", index + 1);
                var child = Utility.findChild(gameObject, name, true, false);
                _list_item_pos_holder.Add(child.transform);
                child.GetComponent<UISprite>().enabled = false;
            }
        }

        protected override void Start()
        {
            base.Start();
        }

        public void SetInputData(AttendEventData attend_event_data, bool is_first_open)
        {
            _attend_event_data = attend_event_data;
            _is_first_open = is_first_open;
            _GetEventData_FromPParam();
            var component = gameObject.GetComponentInChildren<WindowFrame>();
            // A first open hides the close button, so the window can only be left through the
            // touch handler.
            if (is_first_open)
                component.EnableCloseButton(false);
            else
                component.EnableCloseButton(true);
        }

        private void _GetEventData_FromPParam()
        {
            // The list keeps the order FindDataList returns; positions in it are treated as
            // attendance days below.
            _list_special_attend_reward = PParam.FindDataList(PParam.Instance.GetAllData_SpecialAttendReward(), x => x.EventID == _attend_event_data.EventID);
            _list_reward_item_name.Clear();
            var rewardIndex = 0;
            // Produces colour-tagged names, e.g. colour c and name Sword give "[c]Sword[-]".
            var nameFormat = "[{0}]{1}[-]";
            foreach (var reward in _list_special_attend_reward)
            {
                var cost_type = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)reward.RewardType, reward.RewardParam);
                if (cost_type == CurrencyType.Item)
                {
                    var data_Item = PParam.Instance.GetData_Item(reward.RewardParam);
                    var itemName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, data_Item.ID);
                    _list_reward_item_name.Add(string.Format(nameFormat, reward.ItemNameColor, itemName));
                    // Only the reward at the current AttendCount fills the fields later shown in
                    // the message box.
                    if (rewardIndex == _attend_event_data.AttendCount)
                    {
                        _reward_item_name = itemName;
                        _reward_item_desc = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Desc, data_Item.ID);
                        _reward_icon_name = data_Item.IconName;
                        // Item rewards pick a slot frame by grade, e.g. grade 3 gives
                        // window_slot_3; the currency branch always uses window_slot_1.
                        _reward_icon_back = string.Format("window_slot_{0}", data_Item.Grade);
                    }
                }
                else if (cost_type == CurrencyType.Gold || cost_type == CurrencyType.Dia || cost_type == CurrencyType.Ruby)
                {
                    var costTypeInfo = CurrencyContainer.GetCostTypeInfo(cost_type);
                    var currencyName = StringTable.GetString(costTypeInfo.Name);
                    _list_reward_item_name.Add(string.Format(nameFormat, reward.ItemNameColor, currencyName));
                    if (rewardIndex == _attend_event_data.AttendCount)
                    {
                        _reward_item_name = currencyName;
                        _reward_item_desc = StringTable.GetString(costTypeInfo.Desc);
                        _reward_icon_name = costTypeInfo.Icon;
                        _reward_icon_back = "window_slot_1";
                    }
                }
                ++rewardIndex;
            }
            var attendCount = _attend_event_data.AttendCount;
            // Clamped so that once AttendCount reaches Rewards.Count the last reward still
            // supplies the title; with 7 rewards and AttendCount 7 the index is 6.
            var curIndex = Mathf.Min(attendCount, _attend_event_data.Rewards.Count - 1);
            var curReward = _list_special_attend_reward[curIndex];
            _event_title_str = StringTable.GetString(_ID_TextTable.EventSpecialAttendTitle, curReward.Index);
            _event_desc_str = StringTable.GetString(_ID_TextTable.EventSpecialAttendSubTitle, curReward.Index);
            _copyright_str = StringTable.GetString((_ID_TextTable)curReward.CopyRight);
            // With First set, the countdown names the reward after the one at AttendCount, e.g.
            // AttendCount 2 gives index 3. Otherwise it names the one at AttendCount itself.
            var nextIndex = _attend_event_data.First ? _attend_event_data.AttendCount + 1 : _attend_event_data.AttendCount;
            // Past the last reward there is no next day to count down to, so the remaining-time
            // label is hidden instead.
            if (nextIndex < _list_special_attend_reward.Count)
            {
                var nextReward = _list_special_attend_reward[nextIndex];
                _remain_time_str = StringTable.GetString(_ID_TextTable.T_MESSAGE_EVENT_TIME_LEFT, Utility.GetRemainTime(_attend_event_data.NextAttendRemainTime), StringTable.GetString(_ID_TextTable.EventSpecialAttendDayTitle, nextReward.Index));
            }
            else
                _remain_time.enabled = false;
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();
            // Reset so each opening accepts one touch.
            _is_window_clicked = false;
            // Hides effects left over from a previous opening before new ones are added.
            _inactiveFXObject();
            _refresh_Labels();
            _setEventItems();
            _setBackImage();
            ButtonHandler.Click(_btn_window_touch, t => _OnAttendWindowClick());
        }

        private void _OnAttendWindowClick()
        {
            if (_is_first_open)
            {
                // Repeated touches are ignored while the delayed second scene is pending.
                if (_is_window_clicked)
                    return;
                _is_window_clicked = true;
                // Nothing is left to claim, so only the event banner is turned off and the window
                // closes.
                if (_attend_event_data.AttendCount >= _attend_event_data.Rewards.Count)
                {
                    Logic.Events.UpdateEventBanner(PParamData_One.EventType.EventType_SpecialAttend, false);
                    Close(false);
                }
                else
                {
                    // The timer starts first, and the current item is then marked complete
                    // immediately, before the delay ends.
                    _startFirstScene();
                    if (!(_cur_event_special_item != null))
                        return;
                    _cur_event_special_item.Complete();
                }
            }
            else
                Close(false);
        }

        private void _inactiveFXObject()
        {
            // Drops entries whose objects were destroyed, such as the item effect removed in
            // OnCloseWindow, before hiding the rest.
            _list_Fx_gameobject.RemoveAll(t => t == null);
            foreach (var t in _list_Fx_gameobject)
            {
                if (t != null)
                    t.SetActive(false);
            }
        }

        private void _refresh_Labels()
        {
            _event_title.text = _event_title_str;
            _event_desc.text = _event_desc_str;
            _remain_time.text = _remain_time_str;
            _copy_right.text = _copyright_str;
        }

        private void _setEventItems()
        {
            for (var i = 0; i < _item_count; ++i)
            {
                var obj = _getOrCreateItem(i);
                // Item panels sit one depth above this window's panel so they draw over it.
                var depth = GetComponent<UIPanel>().depth;
                obj.GetComponent<UIPanel>().depth = depth + 1;
                var attend_reward = _list_special_attend_reward[i];
                var component = obj.GetComponent<EventSpecialItem>();
                component.SetTitle(StringTable.GetString(_ID_TextTable.EventSpecialAttendDayTitle, attend_reward.Index));
                component.SetDesc(_list_reward_item_name[i]);
                component.SetIcon(attend_reward.GoodsImage);
                var index = i;
                // Items before AttendCount show as completed and dimmed; the item at AttendCount
                // and later ones stay undimmed without the mark. E.g. AttendCount 2 marks indexes
                // 0 and 1.
                if (index == _attend_event_data.AttendCount)
                    _cur_event_special_item = component;
                if (index >= _attend_event_data.AttendCount)
                {
                    component.DisableCompleteComponents();
                    component.Dim(false);
                }
                else if (index < _attend_event_data.AttendCount)
                {
                    component.EnableCompleteComponent();
                    component.Dim(true);
                }
                // The reward effect is attached only to today's item, and only when First is set.
                if (_attend_event_data.First && index == _attend_event_data.AttendCount)
                {
                    _fx_reward_item = FXUIHelper.GetFxUI(_reward_item_fx, component.transform, component.GetTopWidget());
                    _list_Fx_gameobject.Add(_fx_reward_item);
                }
            }
        }

        private void _setBackImage()
        {
            // The background always comes from the first reward record.
            _back_tex.mainTexture = (Texture2D)SingletonMB<ResourceManager>.Instance.Load(_list_special_attend_reward[0].BackImage, false);
        }

        private GameObject _getOrCreateItem(int i)
        {
            GameObject gameObject;
            // Items are cached by index so reopening reuses them; a prefab is loaded only for
            // indexes beyond the cache.
            if (i >= _list_item_prefab_gameobject.Count)
            {
                gameObject = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Shop/UIPrefab_EventSpecialItem", false) as GameObject;
                _list_item_prefab_gameobject.Add(gameObject);
            }
            else
                gameObject = _list_item_prefab_gameobject[i];
            // Reparents under the matching holder with no offset and unit scale, so the holder
            // alone decides placement.
            gameObject.transform.parent = _list_item_pos_holder[i];
            gameObject.transform.localPosition = Vector3.zero;
            gameObject.transform.localScale = Vector3.one;
            return gameObject;
        }

        private void _startFirstScene()
        {
            // The second scene runs after the delay through the shared coroutine timer, not on
            // this object.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(_first_scene_time, () => _startSecondScene());
        }

        private void _startSecondScene()
        {
            // The window closes before the message box is shown.
            Close(false);
            // The message box is created once and only reactivated on later calls.
            if (_msg_box == null)
            {
                if (SingletonMB<MessageBoxManager>.Instance != null)
                    _msg_box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxEventSpecial>(eMessageBox.EventSpecial, SoundManager.SOUND_UI_POPUP_01);
                else
                    Logger.error("UI.MessageBoxManager.Instance가 null 이다!!!");
            }
            else
                _msg_box.gameObject.SetActive(true);
            _msg_box.setTitle(_event_title_str);
            _msg_box.SetIcon(_reward_icon_name);
            _msg_box.SetIconBack(_reward_icon_back);
            _msg_box.SetItemName(_reward_item_name);
            _msg_box.SetMainDesc(_reward_item_desc);
            _msg_box.SetSubDesc(StringTable.GetString(_ID_TextTable.T_MESSAGE_ATTEND_EVENT_TODAY_ATTEND_DONE, StringTable.GetString(_ID_TextTable.EventSpecialAttendDayTitle, _list_special_attend_reward[_attend_event_data.AttendCount].Index)));
            // When the box finishes closing, the event window reopens if GetTodayFirstOpenIndex
            // returns 0 or more.
            _msg_box.SetCallbackCloseFinished(() =>
            {
                if (Logic.EventSpecial.GetTodayFirstOpenIndex() < 0)
                    return;
                Logic.EventSpecial.OpenSpecialEventWindow();
            });
            if (_fx_reward_once == null)
            {
                _fx_reward_once = FXUIHelper.GetFxUI(_popup_start_fx, _msg_box.transform, _msg_box.GetTopWidget(), 0, 1);
                _list_Fx_gameobject.Add(_fx_reward_once);
            }
            else
            {
                // Existing effects are switched off and on so they play again from the start.
                _fx_reward_once.SetActive(false);
                _fx_reward_once.SetActive(true);
            }
            if (_fx_reward_loop == null)
            {
                _fx_reward_loop = FXUIHelper.GetFxUI(_popup_loop_fx, _msg_box.transform, _msg_box.GetBottomWidget(), 0, 1);
                _list_Fx_gameobject.Add(_fx_reward_loop);
            }
            else
            {
                _fx_reward_loop.SetActive(false);
                _fx_reward_loop.SetActive(true);
            }
            // Runs last, after the box has been filled using the current AttendCount.
            Logic.EventSpecial.AddAttendCountAfterReward();
        }

        public void CompleteMark()
        {
            // Does nothing before SetInputData has supplied data.
            if (_attend_event_data == null)
                return;
            // Marks the item at AttendCount, loading it through _getOrCreateItem if it is not
            // cached yet.
            _getOrCreateItem(_attend_event_data.AttendCount).GetComponent<EventSpecialItem>().EnableCompleteComponent();
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
            // Only the per-day item effect is destroyed; the popup effects on the message box stay
            // for reuse.
            Destroy(_fx_reward_item);
            _fx_reward_item = null;
        }

        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            var component = GetComponent<UIPanel>();
            // The back shield is drawn at this window's panel depth with non-zero alpha.
            return new UIBackShield.DisplayInfo()
            {
                Depth = component.depth,
                AlphaZero = false
            };
        }

        public override void OnEscapeKeyByListner()
        {
            // Escape behaves exactly like a touch on the window, including the first-open reward
            // flow.
            _OnAttendWindowClick();
        }
    }
}
