/*
 * Shows the field raid result window, which has a result tab and a detail tab. Awake wires the
 * exit and tab buttons, and Open fills both tab widgets from the same RaidBossResult and
 * BossEventInfo, then selects the result tab. On the first Open after construction or InitData, it
 * also registers step-end callbacks on the animation controller, which chain the gauge bar
 * animation into the percent counter animation. InitData resets that flag and the result tab, so
 * callbacks are registered again on the next Open.
 */
using UnityEngine;
using UnityEngine.Serialization;
using Shared;

namespace PO.UI
{
    public class WinFieldRaidResult : WindowBase
    {
        [SerializeField] GameObject _objExitButton;
        [SerializeField] GameObject _objDetailTab;
        [SerializeField] GameObject _objResultTab;
        [SerializeField] GameObject _objWindow;
        [SerializeField] GameObject _objButtonResultTab;
        [SerializeField] GameObject _objButtonDetailTab;
        [SerializeField] UILabel _labelResultTab;
        [SerializeField] UILabel _labelDetailTab;
        [SerializeField] UISprite _spriteResultTabSelected;
        [SerializeField] UISprite _spriteDetailTabSelected;
        [SerializeField] WigFieldRaidResultDetailTab _wigDetailTab;
        [SerializeField] WigFieldRaidResultResultTab _wigResultTab;
        [SerializeField] Animation _animation;
        [SerializeField] DungeonResult_AnimationController _animationController;
        /// <summary>
        /// Lets _SetAniData run only once until InitData sets this back to true.
        /// </summary>
        private bool _isFirstShow = true;
        
        /// <summary>
        /// Each value is cast to int and used as the animation step index; only the first three
        /// steps get end callbacks here.
        /// </summary>
        public enum ANI_STEP
        {
            SHOW_UI,            //참가 버튼, 게이지바 등 ui 출력
            INCREASE_GAUZE_BAR, //게이지바 ani 재생, 보스 hp 숫자 ani 재생
            INCREASE_PERCENT,   //보스 퍼센트 숫자 ani 재생
            ACHIEVEMENT_DATA,   //업적 관련 정보 출력
            RAID_REWARD,        //레이드 보상 출력
            CONQUERER_DATA,     //공략자 관련 정보 출력
            BUTTON              //나가기, 결과/상세, 랭킹 보기 버튼 등 출력
        }
        
        public WinFieldRaidResult() : base(WinID.FieldRaidResult, UpdateType.None)
        {
        }
        
        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(_objExitButton, delegate(ButtonHandler v)
            {
                Close();
            });
            ButtonHandler.Click(_objButtonDetailTab, delegate(ButtonHandler e)
            {
                _OnClickDetailTab();
            });
            ButtonHandler.Click(_objButtonResultTab, delegate(ButtonHandler e)
            {
                _OnClickResultTab();
            });
        }        
        
        private void _SetAniData()
        {
            // Without an Animation the window object is not activated here and no callbacks are
            // registered.
            if (_animation == null)
            {
                return;
            }
            
            //ani stepA
            _objWindow.SetActive(true);
            _animationController.InitAniData(_animation);
            
            //ani stepB
            _animationController.AddAniStepEndCallback((int)ANI_STEP.SHOW_UI, () =>
            {
                _wigResultTab.IncreaseGauzeBar();
                // Step index 1 has the same value as INCREASE_GAUZE_BAR, so the gauge fill speed
                // matches that step's length.
                float time = _animationController.GetCurAniStepRangeSecond(1);
                _wigResultTab.SetSpeedGauzeBar(time);      
            });
            
            //ani stepC
            _animationController.AddAniStepEndCallback((int)ANI_STEP.INCREASE_GAUZE_BAR, () =>
            {
                // The gauge is forced to its final state before the percent counter starts, timed
                // by step index 2, which equals INCREASE_PERCENT.
                _wigResultTab.SetCompleteIGauzeBar();
                _wigResultTab.IncreasePercentNumber();
                float time2 = _animationController.GetCurAniStepRangeSecond(2);
                _wigResultTab.SetSpeedIncreasePercentNumber(time2);
            });
            
            //ani stepD
            _animationController.AddAniStepEndCallback((int)ANI_STEP.INCREASE_PERCENT, () =>
            {
                _wigResultTab.SetCompleteIncreasePercentNumber();
            });
        }
        
        public void InitData()
        {
            _isFirstShow = true;
            _wigResultTab.Init();
        }
        
        private void _OnClickDetailTab()
        {
            _objDetailTab.SetActive(true);
            _objResultTab.SetActive(false);

            // The selected tab's label is set to "FFFFFF" and the other tab's to "787878", and
            // only the selected tab's highlight sprite is enabled.
            _labelResultTab.color = Utility.hexToColor("787878");
            _labelDetailTab.color = Utility.hexToColor("FFFFFF");

            _spriteDetailTabSelected.enabled = true;
            _spriteResultTabSelected.enabled = false;
        }

        private void _OnClickResultTab()
        {
            _objDetailTab.SetActive(false);
            _objResultTab.SetActive(true);

            _labelResultTab.color = Utility.hexToColor("FFFFFF");
            _labelDetailTab.color = Utility.hexToColor("787878");

            _spriteDetailTabSelected.enabled = false;
            _spriteResultTabSelected.enabled = true;
        }
        
        public void Open(RaidBossResult result, BossEventInfo info)
        {
            Open(WinID.NONE);
            
            // Both tab objects are active while SetData runs; _OnClickResultTab then hides the
            // detail tab, so the window opens on the result tab.
            _objDetailTab.SetActive(true);
            _objResultTab.SetActive( true);
            
            _wigResultTab.SetData(result, info);
            _wigDetailTab.SetData(result, info);
            
            _OnClickResultTab();
            if (_isFirstShow)
            {
                _isFirstShow = false;
                _SetAniData();
            }
            
        }
        
        public enum VictoryType
        {
            None,
            Draw,      // 무승부
            Win,       // 승리
            Lose       // 패배
        }
    }

}
