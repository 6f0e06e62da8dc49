/*
 * Drives one auto-use potion option row: a toggle turns automatic use on or off, and plus and
 * minus buttons step a threshold percentage. Awake reads both values from the WigItemQuickslot
 * widget, keyed by the serialized quickslotID, and every later change is written back to that
 * widget. CheckAutoState must be called from outside to set the equipped and owned flags. Until it
 * is, a toggle click does nothing because _isEquip stays false. All ratio changes pass through
 * _CheckAutoRatio, which updates the buttons, the label, the progress bar and the stored value
 * together.
 */
using DG.Tweening;
using System.Collections.Generic;                   // List<>
using UnityEngine;

namespace PO.UI {
    public class AutoPocketItem : MonoBehaviour {
        // <===== Variable =====
        [SerializeField]
        private GameObject activeRoot;
        [SerializeField]
        private string titleName;
        [SerializeField]
        private GameObject btnAutoCheck;
        [SerializeField]
        private GameObject btnPlus;
        [SerializeField]
        private GameObject btnMinus;
        [SerializeField]
        private UILabel lable_ratio;
        [SerializeField]
        private UISprite spriteAutoCheck;
        [SerializeField]
        private GameObject optionSet;
        [SerializeField]
        private QuickslotID quickslotID = QuickslotID.None;
        [SerializeField]
        private UIProgressBar progressBar;                      // 진행바

        private ButtonHandler _buttonAutoCheck;
        private ButtonHandler _buttonPlus;
        private ButtonHandler _buttonMinus;
        private bool _bAuto;
        /// <summary>
        /// Threshold percentage; the click handlers clamp it to Config.AutoUsePotionRatio_Min and
        /// _Max, but the value loaded in Awake is used as read.
        /// </summary>
        private int _curr_autoRatio;
        private bool _isEquip;
        private bool _isHave;
        private WigItemQuickslot _wig_itemQuickslot;


        // <===== Cycle =====

        private void Awake() {
            // Looked up once; when the widget is missing, the row still updates its own visuals
            // but nothing is read from or stored to the quickslots.
            _wig_itemQuickslot = Manager.Instance.UIBase.GetWidget<WigItemQuickslot>();
            _buttonAutoCheck = ButtonHandler.Click(this.btnAutoCheck, e => {
                _ClickAutoCheck();
            });
            _buttonPlus = ButtonHandler.Click(this.btnPlus, e => {
                _ClickPlus();
            });
            _buttonMinus = ButtonHandler.Click(this.btnMinus, e => {
                _ClickMinus();
            });
            if (_wig_itemQuickslot != null) {
                _bAuto = _wig_itemQuickslot.GetAutoInfo(this.quickslotID).IsAuto;
                _curr_autoRatio = _wig_itemQuickslot.GetAutoInfo(this.quickslotID).AutoRatio;
            }
            // Runs even without the widget, so the label, bar and buttons show the starting ratio,
            // which is 0 when nothing was loaded.
            _CheckAutoRatio(_curr_autoRatio);
        }

        // <===== AutoCheck =====
        public void CheckAutoState(bool isEquipped, bool isHave) {
            activeRoot.SetActive(true);
            _isEquip = isEquipped;
            _isHave = isHave;
            if (_wig_itemQuickslot != null) {
                // Re-read here so the toggle shows the stored state rather than the last local
                // click.
                _bAuto = _wig_itemQuickslot.GetAutoInfo(this.quickslotID).IsAuto;
            }
            // An unequipped item shows as off. Because _isEquip is false in that case, the stored
            // IsAuto is not overwritten, so a later call with isEquipped true shows the saved
            // value again.
            if (isEquipped == true) {
                _CheckAutoActive(_bAuto, _isHave);
            }
            else {
                _CheckAutoActive(false, _isHave);
            }
        }

        private void _CheckAutoActive(bool isAuto, bool isHave) {
            spriteAutoCheck.enabled = isAuto;
            optionSet.SetActive(true);
            // The auto effect is updated on every call, but the stored flag only while the item is
            // equipped.
            if (_wig_itemQuickslot != null) {
                _wig_itemQuickslot.SetAutoEffect(this.quickslotID, isAuto);
                if (_isEquip == true)
                    _wig_itemQuickslot.SetAutoInfo(this.quickslotID, isAuto);
            }
            // The HP potion slot background is highlighted only when the item is owned and auto is
            // on.
            if (isHave == false) {
                Manager.Instance.UIBase.GetWidget<WigPocketItemArea>().SetHpPotionSlotBackground(false);
            }
            else {
                Manager.Instance.UIBase.GetWidget<WigPocketItemArea>().SetHpPotionSlotBackground(isAuto);
            }
        }

        // <===== AutoRatio =====
        private void _CheckAutoRatio(int curr_auto_ratio) {
            // At the maximum only plus is disabled, and at the minimum only minus; any value in
            // between re-enables both.
            if (curr_auto_ratio >= Config.AutoUsePotionRatio_Max) {
                _buttonPlus.IsEnabledWithColor = false;
            }
            else if (curr_auto_ratio <= Config.AutoUsePotionRatio_Min) {
                _buttonMinus.IsEnabledWithColor = false;
            }
            else {
                _buttonPlus.IsEnabledWithColor = true;
                _buttonMinus.IsEnabledWithColor = true;
            }
            lable_ratio.text = string.Format("{0} {1}%", this.titleName, curr_auto_ratio);
            // Maps the percentage to the bar's 0 to 1 range, e.g. 30 becomes 0.3.
            progressBar.value = curr_auto_ratio * 0.01f;


            // Stores the ratio through the int overload of SetAutoInfo, separate from the bool
            // flag.
            if (_wig_itemQuickslot != null)
                _wig_itemQuickslot.SetAutoInfo(this.quickslotID, curr_auto_ratio);
        }

        // <===== Collback =====
        private void _ClickAutoCheck() {
            // Ignored until CheckAutoState has marked the item equipped.
            if (_isEquip == false)
                return;
            _bAuto = _bAuto == true ? false : true;
            _CheckAutoActive(_bAuto, _isHave);
        }

        private void _ClickPlus() {
            // Steps by Config.AutoUsePotionRatio and clamps. For example, with a step of 10 and a
            // max of 50, 45 becomes 55 and is then cut to 50.
            _curr_autoRatio += Config.AutoUsePotionRatio;
            if (_curr_autoRatio >= Config.AutoUsePotionRatio_Max) {
                _curr_autoRatio = Config.AutoUsePotionRatio_Max;
            }
            _CheckAutoRatio(_curr_autoRatio);
        }
        private void _ClickMinus() {
            // Mirror of _ClickPlus: a step below the minimum lands exactly on
            // Config.AutoUsePotionRatio_Min.
            _curr_autoRatio -= Config.AutoUsePotionRatio;
            if (_curr_autoRatio <= Config.AutoUsePotionRatio_Min) {
                _curr_autoRatio = Config.AutoUsePotionRatio_Min;
            }
            _CheckAutoRatio(_curr_autoRatio);
        }

    }
}
