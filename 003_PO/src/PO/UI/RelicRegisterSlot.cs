/*
 * Drives one slot of the relic window through five display states, reconfiguring the slot's
 * sprites, labels, button and badge in SetState and recolouring or counting down in the per-frame
 * update. A caller feeds data first with SetTitle, SetRemainTime, SetExtandDia, SetTextureItem and
 * SetCompleteCallback, and then calls SetState. The order matters because the EXIST branch of
 * SetState looks up open info with the id that SetTitle stored. In EXIST, update derives the
 * remaining time from an absolute target time and refreshes the labels once per whole second. When
 * the time reaches zero, the slot switches itself to COMPLETE and fires the stored completion
 * callback once.
 */
namespace PO.UI
{
    using System;
    using UnityEngine;

    /// <summary>유물창에 사용되는 슬롯 클래스</summary>
    public class RelicRegisterSlot : ManagedMonoBehaviour
    {
        /// <summary>
        /// Slot position in the window. It is overwritten by SetIndex and read back through Index.
        /// </summary>
        [SerializeField] private int _index;
        [SerializeField] private UILabel _labelTitle;
        [SerializeField] private UILabel _labelRemainTime;
        [SerializeField] private UILabel _labelNeedDia;
        [SerializeField] private UITexture _textureNeedDia;
        [SerializeField] private GameObject _goNeedDiaBG;
        [SerializeField] private UISprite _spriteCircleBG;
        [SerializeField] private UILabel _labelButtonText;
        [SerializeField] private UISprite _spriteButtonBG;
        [SerializeField] private UITexture _textureRelicItem;
        [SerializeField] private GameObject _objBoxColliderSlot;
        [SerializeField] private UISprite _spriteLock;
        [SerializeField] private UITexture _textureDiaIcon;
        [SerializeField] private GameObject _objOpenCompleteBG;
        [SerializeField] private BadgeItem _badge;

        /// <summary>
        /// Fired by update when the countdown ends. It is then set to null, so it runs at most once
        /// per SetCompleteCallback call.
        /// </summary>
        private System.Action _completeCallback;

        /// <summary>
        /// Starts as NONE until a caller sets a state, so update takes the cost-colouring branch
        /// from the first frame.
        /// </summary>
        private State _curState = State.NONE;

        /// <summary>
        /// Item id stored by SetTitle. SetState(EXIST) uses it to look up open info, and
        /// RefreshRemainTime uses it to compute the current open cost.
        /// </summary>
        private int _ppramId;
        /// <summary>
        /// Seconds left on the open timer. update recomputes it each frame from _nextOpenTime.
        /// </summary>
        private float _curRemainTime;
        /// <summary>
        /// Whole-second value last shown, so RefreshRemainTime runs only when the integer part of
        /// _curRemainTime changes.
        /// </summary>
        private float _preRemainTime;
        private float _maxTime;
        /// <summary>
        /// Absolute end time set by SetRemainTime. The countdown is derived from it rather than
        /// summed from elapsed_time, so frame timing does not make the count drift.
        /// </summary>
        private DateTime _nextOpenTime;
        private int _grade;
        private int _openNeeedDia = -1;
        /// <summary>
        /// Cost shown by update in the NONE, LOCK and EMPTY states. It stays -1 until SetExtandDia
        /// is called.
        /// </summary>
        private int _needDia = -1;
        /// <summary>
        /// Currency that update and RefreshRemainTime compare against. It is assigned only in the
        /// EXIST branch of SetState.
        /// </summary>
        private CurrencyType _needCurrencyType;

        public int Index => _index;
        public State CurState => _curState;

        public RelicRegisterSlot() : base(PO.UpdateType.Update)
        {
        }

        /// <summary>
        /// Called each frame. COMPLETE does nothing, the three non-timer states recolour the cost
        /// label, and EXIST runs the countdown.
        /// </summary>
        public override void update(float elapsed_time)
        {
            // COMPLETE is final for update; the slot stays unchanged until SetState is called
            // again.
            if (_curState == State.COMPLETE)
            {
                return;
            }


            // These states have no timer, so only the affordability colour of _needDia is
            // refreshed. For example, with a balance of 80 and _needDia of 100 the label gets the
            // colour markup, while a balance of 150 shows a plain "100".
            if (_curState == State.EMPTY ||
                _curState == State.LOCK ||
                _curState == State.NONE)
            {
                if (Account.Instance == null)
                {
                    return;
                }

                // While no currency type has been set, the label text written by SetState is left
                // as it is.
                if (_needCurrencyType == CurrencyType.None)
                {
                    return;
                }

                if (Account.Instance.getCurrency(_needCurrencyType) < _needDia)
                {
                    // Wraps the number in NGUI colour markup to mark that the balance falls short.
                    _labelNeedDia.text = string.Format("[FE5D5D]{0}[-]", _needDia);
                }
                else
                {
                    _labelNeedDia.text = string.Format("{0}", _needDia);
                }

                return;
            }

            //초단위 갱신
            TimeSpan remainDT = _nextOpenTime - DateTime.Now;
            // The remaining time is updated only while positive. A slot given 0 seconds skips this
            // block and completes on its first EXIST frame.
            if (_curRemainTime > 0)
            {
                _curRemainTime = (float)remainDT.TotalSeconds;
                // Compares whole seconds. After SetRemainTime(60), a frame at 59.98 truncates to
                // 59, which differs from 60, so the labels refresh and 59 is stored. A later frame
                // at 59.4 also truncates to 59 and is skipped.
                if (_preRemainTime != (int)_curRemainTime)
                {
                    RefreshRemainTime();
                    _preRemainTime = (int)_curRemainTime;
                }
            }

            // Clamps the time to zero after switching state, and clears the callback after
            // invoking it so it cannot fire twice.
            if (_curRemainTime <= 0)
            {
                SetState(State.COMPLETE);
                _curRemainTime = 0;
                if (_completeCallback != null)
                {
                    _completeCallback();
                    _completeCallback = null;
                }
            }

        }

        /// <summary>
        /// Computes the cost to open now from the item id and remaining seconds, then colours it
        /// against the current balance of _needCurrencyType. It also writes the formatted remaining
        /// time.
        /// </summary>
        private void RefreshRemainTime()
        {
            var costDia = ItemHelper.GetCurrentNeedCost(_ppramId, _curRemainTime);
            int amount = Account.Instance.getCurrency(_needCurrencyType);

            if (amount < costDia)
            {
                _labelNeedDia.text = string.Format("[FE5D5D]{0}[-]", costDia);
            }
            else
            {
                _labelNeedDia.text = string.Format("{0}", costDia);
            }
            _labelRemainTime.text = Utility.GetRemainTime(_curRemainTime);
        }


        public void SetButtonText(string text)
        {
            _labelButtonText.text = text;
        }

        /// <summary>
        /// Lets WigRelicRegisterSlots anchor the slot-extension effect to this button sprite.
        /// </summary>
        public UISprite GetButtonSprite()
        {
            return _spriteButtonBG;
        }

        /// <summary>
        /// Sets the Dia icon as the initial cost icon. Each SetState call replaces it.
        /// </summary>
        private void Awake()
        {
            _SetCurrencyTexture(CurrencyType.Dia);
        }

        /// <summary>
        /// Looks up the cost info for the currency type and loads its icon into the cost texture.
        /// </summary>
        private void _SetCurrencyTexture(CurrencyType type)
        {
            var costInfo = CurrencyContainer.GetCostTypeInfo(type);
            Texture2D costIcon = ResourceManager.Instance.GetIcon(costInfo.Icon);
            _textureDiaIcon.mainTexture = costIcon;
        }

        // #3. UI작업.
        // 해당 코드의 책임 분리이다.
        // "SetTitle"
        // 위의 함수의 이름을 보고
        // Title이라는 UI라고 표시되면 Color_Grade도 결속되기를 바란다.
        public void SetTitle(string name, int grade, int ppramId)
        {
            // The id and grade are kept for later lookups. SetTitle must run before
            // SetState(EXIST), because that branch reads _ppramId.
            _ppramId = ppramId;
            _grade = grade;

            //02. 의도를 파악하기 위해서 만들때
            //    동일한 변수를 주입 해야 한다.
            //    이유는 의도를 파악하기 위해서 이다
            //    즉, 언제든 의도를 파악하기 위해서
            //    자기 자신 또는 다른 사람이
            //    이해하기 쉽도록 만들어 놓는다.
            int gZeroBase =
            ItemHelper.GetItemGradeNumberZeroBase(
                (PParam3.PParamData_One.ItemGrade)grade);

            // The grade becomes a zero-based index into the configured colour strings, and the
            // name is wrapped in that colour's markup.
            string color = Config.TxtGradeColors[gZeroBase];

            _labelTitle.text = $"[{color}]{name}[-]";
        }

        public void SetRemainTime(float second, int needDia, float maxSecond)
        {
            // Seeds both the current and previous remaining time with the same value, so the first
            // whole-second drop triggers a refresh.
            _curRemainTime = second;
            _preRemainTime = _curRemainTime;
            _maxTime = maxSecond;
            _openNeeedDia = needDia;

            // The countdown target is fixed here. Calling this again restarts the timer from the
            // current time.
            _nextOpenTime = DateTime.Now.AddSeconds(second);

        }

        public void SetExtandDia(int needDia)
        {
            // Sets the cost that update displays and colours outside the EXIST and COMPLETE
            // states.
            _needDia = needDia;
        }
        public void SetTextureItem(string iconName)
        {

            // Enables the texture after loading the icon. The LOCK, EMPTY and NONE branches of
            // SetState disable it again.
            Texture2D itemIcon = ResourceManager.Instance.GetIcon(iconName);
            _textureRelicItem.mainTexture = itemIcon;
            _textureRelicItem.enabled = true;
        }

        public void SetIndex(int index)
        {
            _index = index;
        }

        public void SetCompleteCallback(Action action)
        {
            // Replaces any earlier callback, so only the last action set is kept.
            _completeCallback = action;
        }

        public void SetState(State state)
        {
            // The state is stored before the visuals change, so the next update already follows
            // the new state.
            _curState = state;
            // Slot-extension cost info. It supplies the default cost icon and the amount shown in
            // LOCK and NONE.
            var constantData = PParam.Instance.GetData_ContentsCostInfo((int)PParam3.PParamData_One._ID_ContentsCostInfo.RELICSLOT);
            _SetCurrencyTexture(CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)constantData.CostType, constantData.CostParam));
            switch (state)
            {
                // LOCK is the slot that can be extended now. It shows the extension cost and
                // extend text, and deactivates the slot collider object.
                case State.LOCK:
                    _spriteLock.enabled = true;
                    _textureRelicItem.enabled = false;
                    _spriteCircleBG.spriteName = "Relic_back_2";
                    _textureNeedDia.enabled = true;
                    _labelNeedDia.enabled = true;

                    _labelNeedDia.text = constantData.CostAmount.ToString();

                    _spriteButtonBG.spriteName = "button_1_3";
                    _labelRemainTime.enabled = false;
                    _labelButtonText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_EXTEND);
                    _labelButtonText.color = Color.black;
                    _goNeedDiaBG.SetActive(true);
                    _labelTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_RELIC_REGISTER_EXTEND);
                    _objBoxColliderSlot.SetActive(false);
                    _objOpenCompleteBG.SetActive(false);
                    break;

                // EMPTY is an unlocked slot with no relic. Cost widgets are hidden and the
                // collider object is activated.
                case State.EMPTY:
                    _spriteLock.enabled = false;
                    _textureRelicItem.enabled = false;
                    _spriteCircleBG.spriteName = "Relic_back_2";
                    _textureNeedDia.enabled = false;
                    _labelNeedDia.enabled = false;
                    _spriteButtonBG.spriteName = "window_07";
                    _labelRemainTime.enabled = false;
                    _goNeedDiaBG.SetActive(false);
                    _labelButtonText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_REGISTER_ENABLE);
                    _labelButtonText.color = Color.white;
                    _labelTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_RELIC_REGISTER);
                    _objBoxColliderSlot.SetActive(true);
                    _objOpenCompleteBG.SetActive(false);
                    break;

                // EXIST is a relic being opened. Its open currency comes from open info keyed by
                // _ppramId, and is stored for update and RefreshRemainTime before replacing the
                // cost icon.
                case State.EXIST:
                    var relicTime = PParam.Instance.GetData_RelicOpenInfo(_ppramId);//유물 개봉시간을 가져옴 
                    _needCurrencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)relicTime.OpenCostType, relicTime.CostParam);//유물개봉 재화타입

                    _spriteLock.enabled = false;
                    _textureRelicItem.enabled = true;
                    _spriteCircleBG.spriteName = "Relic_back_1";

                    _SetCurrencyTexture(_needCurrencyType);

                    _textureNeedDia.enabled = true;
                    _labelNeedDia.enabled = true;
                    _spriteButtonBG.spriteName = "button_1_3";
                    _labelRemainTime.enabled = true;
                    _labelButtonText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_IMMEDIATELY_OPEN);
                    _labelButtonText.color = Color.black;
                    _goNeedDiaBG.SetActive(true);
                    _objBoxColliderSlot.SetActive(false);
                    _objOpenCompleteBG.SetActive(false);
                    break;

                // COMPLETE replaces the cost number with completion text and shows the
                // open-complete background.
                case State.COMPLETE:
                    _spriteLock.enabled = false;
                    _textureRelicItem.enabled = true;
                    _spriteCircleBG.spriteName = "Relic_back_1";
                    _textureNeedDia.enabled = false;
                    _labelNeedDia.enabled = true;
                    _labelNeedDia.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_OPEN_COMPLETE);
                    _spriteButtonBG.spriteName = "button_1_5";
                    _labelRemainTime.enabled = false;
                    _labelButtonText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_OPEN_ENABLE);
                    _labelButtonText.color = Color.white;
                    _goNeedDiaBG.SetActive(true);
                    _objBoxColliderSlot.SetActive(false);
                    _objOpenCompleteBG.SetActive(true);
                    break;

                // NONE uses the same lock and cost display as LOCK, but with the window_07 button
                // sprite, white text and an active collider object.
                case State.NONE:
                    _spriteLock.enabled = true;
                    _textureRelicItem.enabled = false;
                    _spriteCircleBG.spriteName = "Relic_back_2";
                    _textureNeedDia.enabled = true;
                    _labelNeedDia.enabled = true;

                    _labelNeedDia.text = constantData.CostAmount.ToString();

                    _spriteButtonBG.spriteName = "window_07";
                    _labelRemainTime.enabled = false;
                    _labelButtonText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_EXTEND);
                    _labelButtonText.color = Color.white;
                    _labelTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_RELIC_REGISTER_EXTEND);
                    _objBoxColliderSlot.SetActive(true);
                    _objOpenCompleteBG.SetActive(false);
                    break;
            }
            // The badge is shown as New only in COMPLETE; all other states hide it.
            _badge.SetBadge(state == State.COMPLETE ? BadgeState.New : BadgeState.Hide);    //유물슬롯이 비어있을때는 뱃지가 아예 없음.
        }

        /// <summary>
        /// WigRelicRegisterSlots assigns slots in order: data-backed slots get EMPTY, EXIST or
        /// COMPLETE, the first slot after them gets LOCK, and any later slot gets NONE.
        /// </summary>
        public enum State
        {
            NONE,		//비활성화.
            LOCK,
            EMPTY,
            EXIST,
            COMPLETE
        }

        protected override void OnDestroy()
        {
            // Base teardown runs first; the serialized widget references are released afterwards.
            base.OnDestroy();

            _labelTitle = null;
            _labelRemainTime = null;
            _labelNeedDia = null;
            _textureNeedDia = null;
            _spriteCircleBG = null;
            _labelButtonText = null;
            _spriteButtonBG = null;
            _textureRelicItem = null;
            _spriteLock = null;
            _objOpenCompleteBG = null;
            _objBoxColliderSlot = null;
        }
    }
}
