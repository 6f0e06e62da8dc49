/*
 * Runs the bonus-exp part of the hall of heroes window: a button, a slider with an amount label,
 * and a badge. The button's start, interval and finish callbacks are forwarded to static actions
 * that other code assigns. UpdateUI sets the button, badge and slider from the awaken level,
 * whether the selected hero is owned, and the bonus exp. As a connection listener, it ends any
 * press in progress and disables the button on disconnect.
 */
using PO;
using PO.UI;
using System;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 명예의 전당 UI 관련 코드 정리
    /// WinHallOfHero으로부터 명예의 전당 UI 정보를 가져와서 분리해서 처리한다.
    /// 
    /// 경험치 정보 UI 처리 담당한다.
    /// </summary>
    public class WigHallOfHeroExpInfo : Widget, IConnectListner
    {
        public WigHallOfHeroExpInfo() : base(UpdateType.None) { }

        /// <summary>
        /// These actions are static, so all instances share them; when one is null, that press
        /// phase does nothing.
        /// </summary>
        public static System.Action OnPressExpBtn_Start;
        public static System.Action OnPressExpBtn_Interval;
        public static System.Action OnPressExpBtn_Finish;

        [SerializeField]
        private UISlider _sliderBonusExp;

        [SerializeField]
        private UILabel _labelBonusExpAmount;

        [SerializeField]
        private IntervalButton _expBtn;

        [SerializeField]
        private BadgeItem _badge;

        public static System.Action<PParam3.PParamData_One._ID_Hero> OnSelectHeroSlot;


        protected override void Awake()
        {
            base.Awake();
            _expBtn.SetCallback(_start, _interval, _finish);
        }

        private void _start()
        {
            if (OnPressExpBtn_Start != null)
                OnPressExpBtn_Start.Invoke();
        }
        private void _interval()
        {
            if (OnPressExpBtn_Interval != null)
                OnPressExpBtn_Interval.Invoke();
        }
        private void _finish()
        {
            if (OnPressExpBtn_Finish != null)
                OnPressExpBtn_Finish.Invoke();
        }

        /// <summary>
        /// The ratio is clamped to 0..1, so 150 of 100 fills the bar fully while the label still
        /// reads "150/100". This method always shows the label.
        /// </summary>
        private void _SetSlider(long curBonusExp, long maxBonusExp)
        {
            float progress = (float)curBonusExp / (float)maxBonusExp;
            progress = Mathf.Clamp01(progress);
            _sliderBonusExp.value = progress;

            _labelBonusExpAmount.gameObject.SetActive(true);
            _labelBonusExpAmount.text = string.Format(Utility.GetCultureInfo(), "{0:N0}/{1:N0}", curBonusExp, maxBonusExp);
        }

        /// <summary>
        /// Battle stance overrides the request, so the button is never enabled while the main hero
        /// is in battle.
        /// </summary>
        public void EnableBtn(bool enable)
        {
            if(SingletonMB<World>.Instance.getMainHero().@get().getBattleStance() == BattleStance.Battle)
            {
                enable = false;
            }

            _expBtn.Enable(enable);
            Utility.SetColorAtButtonSpriteAndLabel(_expBtn.gameObject, enable, true, "button_1_1", "button_1_2");
        }

        public void UpdateUI(PParam3.PParamData_One._ID_Hero seletedHeroID, long bonusExp)
        {
            var maxBonusExp = PO.Logic.Account.GetAwakenMaxBonusExp();

            // Below awaken level 1, everything is disabled. The label is hidden after _SetSlider,
            // because _SetSlider turns it back on.
            if (Account.Instance.AwakenData.AwakenLevel < 1)
            {
                EnableBtn(false);
                _SetBadge(false);
                _SetSlider(0, maxBonusExp);
                _labelBonusExpAmount.gameObject.SetActive(false);
                return;
            }
            
            // 버튼 UI는 현재 선택된 영웅이 현재 계정이 보유중인 영웅과 일치 할때만 활성화/ 현재 유저의 영웅리스트에 있는지 확인
            if (Account.Instance.CurrentHeroList.Exists((Shared.HeroSimpleData2 v) => v.PParamID == (int)seletedHeroID))
            {
                // Even for an owned hero, the button is enabled only when there is bonus exp to
                // spend.
                EnableBtn(bonusExp > 0);
            }
            else
            {
                EnableBtn(false);
            }
            
            // The badge shows once bonus exp reaches or passes the maximum, for example 100 of
            // 100.
            _SetBadge(bonusExp >= maxBonusExp);
            _SetSlider(bonusExp, maxBonusExp);
        }

        private void _SetBadge(bool active)
        {
            _badge.SetBadge(active ? BadgeState.New : BadgeState.Hide);
        }
        
        public void OnReconnectedGameServer()
        {
            // The button is re-enabled without rechecking the UpdateUI conditions.
            _expBtn.Enable(true);
        }

        public void OnDisconnectedGameServer()
        {
            // Finish is fired first so listeners can end a press in progress before the button is
            // disabled.
            _finish();
            _expBtn.Enable(false);
        }
    }
}
