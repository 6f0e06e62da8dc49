/*
 * Shows the equipped wing's ether bar, the total ether bar, the ether button with its badge, and
 * the effects on the wing bar. Outside code pushes values in through SetWingEther, SetTotalEther,
 * SetWingDisable and DisableWingEther. Presses on the ether button go out through three static
 * Action<int> hooks, and each hook is passed the wing ID stored by the last SetWingEther call.
 * Level-up and charge effects are built on first use, cached in fields, and switched off and on to
 * replay. A window close switches the effects off, and a game server disconnect ends the press
 * sequence.
 */
using UnityEngine;
using System;

namespace PO
{
    namespace UI
    {
        // 날개 컨트롤 - 날개 경험치, 에테르 경험치 바에대한 처리
        public class WigWingEtherInfo : Widget, IConnectListner
        {
            // static
            public static Action<int> OnPressEtherBtn_Start;
            /// <summary>
            /// The three hooks are static, so every instance of this widget raises the same
            /// subscribers. Each hook receives _currentWingPParamID, which stays 0 until
            /// SetWingEther has run.
            /// </summary>
            public static Action<int> OnPressEtherBtn_Interval;
            public static Action<int> OnPressEtherBtn_Finish;

            // 날개 에테르 바, 날개 없으면 set false
            [SerializeField]
            private GameObject _wingEtherRoot;
            // 날개 에테르 슬라이더
            [SerializeField]
            private UISlider _wingEtherSlider;
            // 날개 에테르 수치
            [SerializeField]
            private UILabel _wingEtherAmount;

            // 토탈 에테르 슬라이더
            [SerializeField]
            private UISlider _totalEtherSlider;
            // 토탈 에테르 수치
            [SerializeField]
            private UILabel _totalEtherAmount;

            // 에테르 버튼
            [SerializeField]
            private IntervalButton _etherBtn;

            // 에테르 버튼에 표시될 배지
            [SerializeField]
            private BadgeItem _etherBadge;

            // 에테르 바 대신 보여줄 날개 없음 문구
            [SerializeField]
            private GameObject _notHaveLabel;

            // =================================================================
            // FX_Anchor
            // =================================================================
            [SerializeField]
            private UIWidget _fx_anchor_wingExp;
            /// <summary>
            /// The level-up and front charge effects are created under _fx_anchor_wingExp, and the
            /// back charge effect under this anchor. DisableWingEther destroys every child of both
            /// anchors.
            /// </summary>
            [SerializeField]
            private UIWidget _fx_anchor_etherExp;

            // =================================================================
            // Value
            // =================================================================

            // 현재 장착중인 날개 PParamID
            private int _currentWingPParamID;

            // =================================================================
            // FX Name
            // =================================================================
            private const string FX_NAME_LEVELUP = "FX/Prefabs/FXUI/FX_UI_Wing_LevelUp";
            /// <summary>
            /// These resource paths are passed to FXUIHelper.GetFxUI. ShowChargeFX creates and
            /// replays the two charge effects together.
            /// </summary>
            private const string FX_NAME_CHARGE_WINGEXP_FRONT = "FX/Prefabs/FXUI/FX_UI_Wing_Bar_Charge";
            private const string FX_NAME_CHARGE_ETHEREXP_BACK = "FX/Prefabs/FXUI/FX_UI_Wing_Bar_Charge_02";

            // =================================================================
            // FX
            // =================================================================
            private GameObject _levelupFXGO = null;
            /// <summary>
            /// Cached effect instances, null until first shown. Unity reports a destroyed object as
            /// null, so if DisableWingEther destroyed one, the Show methods build a new one.
            /// </summary>
            private GameObject _wingExpFXGO = null;
            private GameObject _etherAddFXGO = null;

            public WigWingEtherInfo() : base(UpdateType.None)
            {

            }

            // 에테르 버튼 press 로 콜백
            protected override void Awake()
            {
                base.Awake();
                // The three handlers are handed to the ether button in start, interval, finish
                // order. Each one only forwards to its matching static hook.
                _etherBtn.SetCallback(_start, _interval, _finish);
            }

            private void _start()
            {
                // The null check skips the call when nothing is subscribed, so a press then has no
                // effect outside this widget.
                if (OnPressEtherBtn_Start != null)
                {
                    OnPressEtherBtn_Start(_currentWingPParamID);
                }
            }

            private void _interval()
            {
                if (OnPressEtherBtn_Interval != null)
                {
                    OnPressEtherBtn_Interval(_currentWingPParamID);
                }
            }

            private void _finish()
            {
                if (OnPressEtherBtn_Finish != null)
                {
                    OnPressEtherBtn_Finish(_currentWingPParamID);
                }
            }

            // 날개 경험치바를 가득 채우고 전달된 문구 표시
            public void SetWingDisable(string msg)
            {
                // _currentWingPParamID is left as it was, so presses after this still report the
                // wing from the last SetWingEther.
                _wingEtherSlider.value = 1f;
                _wingEtherAmount.text = msg;
                _wingEtherRoot.SetActive(true);
                _notHaveLabel.SetActive(false);
            }

            public void DisableWingEther()
            {
                // FX clear
                int childCount = 0;
                // Each pass destroys child 0. DestroyImmediate removes it at once, so the next
                // child moves to index 0, and the childCount read before the loop equals the
                // number of passes; indexing by i would skip every other child.
                childCount = _fx_anchor_wingExp.transform.childCount;
                for (int i = 0; i < childCount; ++i)
                {
                    DestroyImmediate(_fx_anchor_wingExp.transform.GetChild(0).gameObject);
                }

                childCount = _fx_anchor_etherExp.transform.childCount;
                for (int i = 0; i < childCount; ++i)
                {
                    DestroyImmediate(_fx_anchor_etherExp.transform.GetChild(0).gameObject);
                }

                // Hides the bar and shows the no-wing label instead. The stored wing ID and the
                // button are untouched.
                _wingEtherRoot.SetActive(false);
                _notHaveLabel.SetActive(true);
            }

            // 날개 경험치바 설정
            public void SetWingEther(int currentWingPParamID, int curEther, int maxEther)
            {
                // The ID is stored first so that any later ether button press reports this wing.
                _currentWingPParamID = currentWingPParamID;
                _wingEtherRoot.SetActive(true);
                _notHaveLabel.SetActive(false);

                // The ratio is clamped to 0..1 for the slider only, and the label prints the raw
                // numbers. For example, 1500 of 1000 gives a full bar, and in a culture with comma
                // separators the text reads 1,500/1,000.
                float percent = (float)curEther / maxEther;
                percent = Mathf.Clamp01(percent);

                _wingEtherSlider.value = percent;
                _wingEtherAmount.text = string.Format(Utility.GetCultureInfo(), "{0:N0}/{1:N0}", curEther, maxEther);
            }

            // 에테르 토탈 바 설정
            public void SetTotalEther(int curEther, int maxEther)
            {
                // Same clamping as the wing bar: 250 of 1000 sets the slider to 0.25 and the label
                // to 250/1,000.
                float percent = (float)curEther / maxEther;
                percent = Mathf.Clamp01(percent);

                _totalEtherSlider.value = percent;
                _totalEtherAmount.text = string.Format(Utility.GetCultureInfo(), "{0:N0}/{1:N0}", curEther, maxEther);
            }

            public void SetEtherBadge(bool active)
            {
                // The badge is optional, and with none assigned the call does nothing. True maps
                // to BadgeState.New and false to BadgeState.Hide.
                if (_etherBadge != null)
                {
                    BadgeState state = active ? BadgeState.New : BadgeState.Hide;
                    _etherBadge.SetBadge(state);
                }
            }

            public void EnableEtherBtn(bool enable)
            {
                // Enables the IntervalButton, then restyles its sprite and label through Utility
                // using the two sprite names.
                _etherBtn.Enable(enable);
                Utility.SetColorAtButtonSpriteAndLabel(_etherBtn.gameObject, enable, true, "button_1_1", "button_1_2");
            }

            // =================================================================
            // FX
            // =================================================================
            public void ShowLevelUpFX()
            {
                if (_levelupFXGO == null)
                {
                    // Built on first use and kept; later calls reuse the cached object.
                    _levelupFXGO = FXUIHelper.GetFxUI(FX_NAME_LEVELUP, _fx_anchor_wingExp.transform, _fx_anchor_wingExp, 0, 1);
                }

                // 애니메이션 보장을 위해
                _levelupFXGO.SetActive(false);
                _levelupFXGO.SetActive(true);
            }

            public void ShowChargeFX()
            {
                if (_wingExpFXGO == null)
                {
                    _wingExpFXGO = FXUIHelper.GetFxUI(FX_NAME_CHARGE_WINGEXP_FRONT, _fx_anchor_wingExp.transform, _fx_anchor_wingExp, 0, 1);
                }

                // 애니메이션 보장을 위해
                _wingExpFXGO.SetActive(false);
                // Both charge effects replay together: the front one under the wing bar anchor and
                // the back one under the ether anchor.
                _wingExpFXGO.SetActive(true);

                if (_etherAddFXGO == null)
                {
                    _etherAddFXGO = FXUIHelper.GetFxUI(FX_NAME_CHARGE_ETHEREXP_BACK, _fx_anchor_etherExp.transform, _fx_anchor_etherExp, 0, -1);
                }

                // 애니메이션 보장을 위해
                _etherAddFXGO.SetActive(false);
                _etherAddFXGO.SetActive(true);
            }

            // 윈도우가 닫힌후 FX 를 무조건 꺼준다
            public override void OnCloseWindowDone()
            {
                // This only deactivates the cached effects, so the next Show call reuses them
                // instead of rebuilding them.
                base.OnCloseWindowDone();

                if (_levelupFXGO != null)
                {
                    _levelupFXGO.SetActive(false);
                }

                if (_wingExpFXGO != null)
                {
                    _wingExpFXGO.SetActive(false);
                }

                if (_etherAddFXGO != null)
                {
                    _etherAddFXGO.SetActive(false);
                }
            }

            /// <summary>
            /// Reconnecting does nothing, so a press sequence that a disconnect ended is not
            /// resumed.
            /// </summary>
            public void OnReconnectedGameServer()
            {

            }

            // 날개 에테르 지급 중 접속 열화시
            public void OnDisconnectedGameServer()
            {
                // 연타 중지
                _finish();
            }

        }
    }
}
