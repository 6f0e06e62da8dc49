/*
 * Quick-slot button that tells a tap from a long press, shows a cooldown overlay, and on slot _1
 * toggles automatic use of a magic stone item. NGUI's OnPress message records the press. The
 * update adds up press time and raises the static LongPressed once Config.SlotPressTime_QuickSlot
 * is reached; a release before that raises Pressed. The update also counts down the cooldown set
 * by StartCoolTime and clears cooldown and effect state while the slot is not equipped.
 * _useMagicStone pushes the auto state to the quick-slot widget and the pocket item area. The
 * static events are shared by every instance, which passes its own QuickslotID.
 */
using UnityEngine;

namespace PO.UI
{
    public class ItemQuickslotButton : ManagedMonoBehaviour
    {
        public static System.Action<QuickslotID, bool> Pressed = null;
        public static System.Action<QuickslotID> LongPressed = null;

        [SerializeField]
        private UITexture iconTexture = null;
        [SerializeField]
        private UITexture coolTimeTexture = null;
        [SerializeField]
        private UILabel coolTimeLabel = null;
        [SerializeField]
        private QuickslotID quickslotID = QuickslotID.None;
        [SerializeField]
        private GameObject _loopFX = null;
        [SerializeField]
        private UILabel labelItemStack = null;

        [SerializeField]
        private GameObject dismountTextrue = null;

        /// <summary>
        /// Auto state for the slot; IsUsingMagicStone also requires the slot to be equipped.
        /// </summary>
        private bool _usingMagicStone = false;

        private float _remainCoolTime = 0.0f;
        private float _coolTime = 0.0f;

        private bool _press = false;
        private float _pressTime = 0.0f;

        private bool _isEquip = false;

        public ItemQuickslotButton() : base(PO.UpdateType.Update | PO.UpdateType.WithAlwaysUpdate)
        {

        }

        private void Awake()
        {
            if (_loopFX != null)
            {
                _loopFX.SetActive(false);
            }

            if (labelItemStack != null)
            {
                labelItemStack.gameObject.SetActive(false);
            }
        }

        private void OnPress(bool press)
        {
            if (true == press)
            {
                _press = press;
                // Each press restarts the timer, so long-press timing starts from the moment of
                // touch.
                _pressTime = 0.0f;
            }
            else
            {
                // After a long press the update has already cleared _press, so this release is
                // ignored and no tap follows.
                if (false == _press)
                    return;

                _press = press;

                // A release during cooldown does nothing, not even Pressed.
                if (0.0f < _remainCoolTime)
                {
                    return;
                }

                // A tap is a release before the long-press threshold, e.g. a threshold of 0.5 s
                // and a release at 0.3 s.
                if (Config.SlotPressTime_QuickSlot > _pressTime)
                {
                    if (QuickslotID._1 == quickslotID && true == _isEquip)
                    {
                        // On an equipped slot _1 whose item is owned, a tap flips auto. The
                        // request carries the item id when turning on and 0 when turning off, and
                        // the 1 s cooldown blocks an instant re-toggle. Pressed is still raised
                        // afterwards.
                        int itemID = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[(int)QuickslotID._1];
                        bool itemHaveCheck = Singleton<Account>.Instance.ItemContainer.IsHaveItem(itemID);
                        if (itemHaveCheck)
                        {
                            _usingMagicStone = !_usingMagicStone;
                            PO.Logic.Items.ReqUseItem_MagicStone((_usingMagicStone && itemHaveCheck) ? itemID : 0);
                            _useMagicStone(_usingMagicStone);
                            StartCoolTime(1.0f, 1.0f);
                        }
                    }
                    if (null != Pressed)
                        Pressed(quickslotID, true);
                }
            }
        }

        public override void update(float elapsed_time)
        {
            if (_press == true)
            {
                _pressTime += elapsed_time;
                // The long press fires while the finger is still down; clearing _press makes the
                // later release a no-op.
                if (Config.SlotPressTime_QuickSlot <= _pressTime)
                {
                    if (null != LongPressed)
                        LongPressed(quickslotID);
                    _pressTime = 0.0f;
                    _press = false;
                }
            }

            if (0.0f < _coolTime)
            {
                // The cooldown only counts down when both the overlay texture and the label exist.
                if (null != coolTimeLabel && null != coolTimeTexture)
                {
                    _remainCoolTime -= elapsed_time;
                    if (0.0f >= _remainCoolTime)
                    {
                        coolTimeTexture.fillAmount = 0.0f;
                        coolTimeLabel.gameObject.SetActive(false);
                    }
                    else
                    {
                        // Example: 2.5 s left of 4 gives a fill of 0.625 and the label 2
                        // (truncated). Below one second the label shows one decimal, e.g. 0.4.
                        coolTimeTexture.fillAmount = _remainCoolTime / _coolTime;
                        if (1.0f > _remainCoolTime)
                        {
                            coolTimeLabel.text = _remainCoolTime.ToString("N1");
                        }
                        else
                        {
                            coolTimeLabel.text = ((int)_remainCoolTime).ToString();
                        }
                    }
                }
            }
            else
            {
                coolTimeTexture.fillAmount = 0.0f;
                coolTimeLabel.gameObject.SetActive(false);
            }

            // An unequipped slot has its cooldown wiped every frame. Slot _1 also has its auto
            // turned off once: _useMagicStone(false) clears _usingMagicStone, so this branch does
            // not repeat.
            if (false == _isEquip)
            {
                if (quickslotID == QuickslotID.None )
                {
                    if(_loopFX != null)
                    {
                        _loopFX.SetActive(false);
                    }
                }
                else if (quickslotID == QuickslotID._1 && _usingMagicStone == true)
                {
                    _useMagicStone(false);
                }

                if (coolTimeTexture != null)
                {
                    _remainCoolTime = 0.0f;
                    _coolTime = 0.0f;
                    coolTimeTexture.fillAmount = 0.0f;
                }

                if (coolTimeLabel != null)
                {
                    coolTimeLabel.gameObject.SetActive(false);
                }
            }
        }

        // 슬롯의 쿨타임이 있다면 호출한다.
        public void StartCoolTime(float reminder, float cooltime)
        {
            // Nothing happens unless both overlay parts exist.
            if (null == coolTimeTexture || null == coolTimeLabel)
            {
                return;
            }

            if (false == _isEquip )
            {
                _remainCoolTime = 0.0f;
                _coolTime = 0.0f;
                coolTimeTexture.fillAmount = 0.0f;
                coolTimeLabel.gameObject.SetActive(false);
                return;
            }

            // The countdown value comes from CooltimeManager when it tracks this slot's item id,
            // otherwise from reminder. The first fill below still uses reminder, and the update
            // recomputes the fill from the countdown on the next frame.
            int id = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[(int)quickslotID];
            if (Singleton<CooltimeManager>.Instance.HasCoolTime(id))
            {
                _remainCoolTime = Singleton<CooltimeManager>.Instance.GetCoolTime(id);
            }
            else
            {
                _remainCoolTime = reminder;
            }
            _coolTime = cooltime;
            // A cooltime of zero or less hides the overlay instead of dividing by it.
            if ( 0 >= _coolTime )
            {
                _remainCoolTime = 0.0f;
                coolTimeTexture.fillAmount = 0.0f;
                coolTimeLabel.gameObject.SetActive( false );
            }
            else
            {
                if (null != coolTimeTexture)
                {
                    coolTimeTexture.fillAmount = reminder / _coolTime;
                }

                if (null != coolTimeLabel)
                {
                    coolTimeLabel.gameObject.SetActive(true);
                    if (1.0f > _remainCoolTime)
                    {
                        coolTimeLabel.text = _remainCoolTime.ToString("N1");
                    }
                    else
                    {
                        coolTimeLabel.text = ((int)_remainCoolTime).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Only an equipped slot with QuickslotID.None shows or hides its loop effect here.
        /// </summary>
        public void SetAutoEffect(bool isActive)
        {
            if (false == _isEquip)
                return;

            if (quickslotID == QuickslotID.None)
            {
                if (null != _loopFX)
                    _loopFX.SetActive(isActive);
            }
        }

        public void SetItemStack(int count)
        {
            if (count > Config.ItemSlotDisplayMaxCount)
            {
                // Counts above the display limit are capped with a plus sign, e.g. with a limit of
                // 99, a count of 150 shows 99+.
                labelItemStack.text = string.Format("{0}+", Config.ItemSlotDisplayMaxCount);
            }
            else
            {
                labelItemStack.text = count.ToString();
            }

        }

        public void SetActiveItemStack(bool isActive)
        {
            labelItemStack.gameObject.SetActive(isActive);
        }


        public void SetIcon(Texture2D texture, bool gray = false)
        {
            // A null texture hides the icon instead of drawing an empty one.
            iconTexture.enabled = (null != texture);
            iconTexture.mainTexture = texture;
            iconTexture.SetGray(gray);
        }

        public void Equip(bool isEquip)
        {
            _isEquip = isEquip;
        }

        /// <summary>
        /// The loop effect is lit only when use is true and the slot is equipped. The quick-slot
        /// widget gets the auto info only when equipped, but the pocket item area is told in every
        /// case once the main UI exists. _usingMagicStone is set last, so the stored state always
        /// matches the last request.
        /// </summary>
        public void _useMagicStone(bool use)
        {
            if (null == SingletonMB<World>.Instance ||
                null == SingletonMB<World>.Instance.getMainUI())
                return;

            var mainUI = SingletonMB<World>.Instance.getMainUI().GetWidget<WigItemQuickslot>();
            if (true == use && true == _isEquip )
            {                
                if (null != _loopFX)
                    _loopFX.SetActive(true);
            }
            else
            {
                if (null != _loopFX)
                    _loopFX.SetActive(false);
            }            
            
            //퀵슬롯에 오토 정보 세팅.
            if (null != mainUI && true == _isEquip)
            {                              
                mainUI.SetAutoInfo(quickslotID, use);
            }

            // 포켓에 정보 세팅.
            var pocketItemArea = World.Instance.getMainUI().GetWidget<WigPocketItemArea>();
            if (null != pocketItemArea)
            {
                pocketItemArea.UseMagicStone(use);
            }
            
            _usingMagicStone = use; //버튼이 오토 버튼인지
        }

        /// <summary>
        /// Only slot _1 is handled: it reloads the auto flag from the quick-slot widget and applies
        /// it only if the item is owned. An item id of 0 counts as not owned, so auto is switched
        /// off.
        /// </summary>
        public void MSAutoCheck()
        {
            if( quickslotID == PO.UI.QuickslotID._1 )
            {
                var mainUI = SingletonMB<World>.Instance.getMainUI().GetWidget<WigItemQuickslot>();
                if (null != mainUI)
                {
                    bool haveItem = false;
                    int itemID = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[(int)QuickslotID._1];                    
                    _usingMagicStone = mainUI.GetAutoInfo(PO.UI.QuickslotID._1).IsAuto;
                    if( itemID != 0 )
                    {
                        haveItem = Singleton<Account>.Instance.ItemContainer.IsHaveItem(itemID);
                    }
                    _useMagicStone(_usingMagicStone & haveItem);
                }
            }
        }

        public bool IsUsingMagicStone()
        {
            return _usingMagicStone && _isEquip;
        }

        public void DismountItem(PParam3.PParamData_One._ID_Item pparamItemID, System.Action callBack = null)
        {       
            // Releases the item through the bag window and shows the dismount overlay. The
            // assigned callback replaces any earlier one, runs callBack, then hides the overlay.
            var ui = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow( WinID.Bag) as WinBag;
            ui.ReleasePocketItem(pparamItemID);
            
            SetDismountTexture(true);
            PO.Logic.Items._callbackRequestChangeSlotItem = delegate ()
            {
                if (null != callBack) callBack();
                SetDismountTexture(false); 
            };
        }

        public void SetDismountTexture(bool active)
        {
            if (null != dismountTextrue)
            {
                dismountTextrue.SetActive(active);
            }
        }
    }

}
