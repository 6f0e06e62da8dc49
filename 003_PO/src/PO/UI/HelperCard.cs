/*
 * Base component for one card in the helper list. It carries an id and a card type, plays a
 * slide-in tween, and shows a flare effect that its own per-frame update switches off after a
 * fixed delay. ShowStartFX creates the flare under the effect container on first use and arms a
 * 0.7-second countdown. The update, driven by the managed update loop, counts that down and hides
 * the flare at zero. ShowProgressFX and HideProgressFX are empty virtual hooks for derived cards.
 */
using UnityEngine;

namespace PO.UI
{
    public class HelperCard : ManagedMonoBehaviour
    {
        /// <summary>
        /// Each named value is a distinct bit (1, 2, 4 up to 0x80), but the manager only switches
        /// on or compares single values for equality.
        /// </summary>
        public enum Type
        {
            // 사용되지 않음.
            None = 0x00,

            Quest = 0x01,
            Achievement = 0x02,

            PartyNoticeInvite = 0x04,
            PartyNoticeJoin = 0x08,

            EliteDungeonJoinAsk = 0x10,
            
            // 사용되지 않음.
            GroupMatching = 0x20,

            Event = 0x40,
            EventQuest = 0x80
        };

        public int Id { get; set; }
        public Type CardType { get; set; }

        [SerializeField] protected GameObject _animationContainer = null;
        [SerializeField] protected Transform _fxContainer = null;

        private GameObject _startFX = null;             // 최초 표시될때 효과
        private float _startFxLiftTime = 0.0f;          // 이펙트 강제 종료까지의 남은 시간

        /// <summary>
        /// Plain cards update under UpdateType.Update; derived cards pass their own update flags
        /// through the second constructor.
        /// </summary>
        public HelperCard() : base(UpdateType.Update) { }
        public HelperCard( UpdateType type ) : base( type ) { }

        public override void update(float elapsed_time)
        {
            // 시작 이펙트 강제 종료
            if (_startFxLiftTime > 0)
            {
                // Counts down from the 0.7 set in ShowStartFX, e.g. at about 0.016 s per frame the
                // flare is hidden after roughly 44 frames; clamping to zero stops further checks.
                _startFxLiftTime -= elapsed_time;
                if (_startFxLiftTime <= 0)
                {
                    _startFxLiftTime = 0.0f;
                    // _startFX is non-null here because the countdown is only armed after the
                    // flare was confirmed to exist.
                    _startFX.SetActive(false);
                }
            }
        }

        // 등장 애니메이션
        public void PlayIntroAnimation()
        {
            if(_animationContainer != null)
            {
                // The card starts 400 units to the right of its rest point and eases back to zero
                // over 0.5 s with CubicOut, so it slides in from the right.
                _animationContainer.transform.localPosition = new Vector3(400, 0);
                TweenPosition.Begin(_animationContainer, 0.5f, Vector3.zero).method = UITweener.Method.CubicOut;
            }
        }

        // 등장시 효과
        public void ShowStartFX()
        {
            // While loading, an existing flare is hidden and no countdown is armed; the flare is
            // not created then either.
            if (SingletonMB<Loading>.Instance.NowLoading())
            {
                if (_startFX != null)
                    _startFX.SetActive(false);

                return;
            }

            // 이펙트 세팅
            if (_fxContainer != null && _startFX == null)
            {
                // The flare needs a UILabel child as its widget argument; without one nothing is
                // created and the next call tries again.
                var widget = GetComponentInChildren<UILabel>();
                if (widget != null)
                {
                    _startFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Quest_Flare", _fxContainer, widget);
                }
            }

            if (_startFX != null)
            {
                _startFX.SetActive(true);
                // Each call re-arms the full 0.7 s, so calling again while the flare is visible
                // extends it.
                _startFxLiftTime = 0.7f;
            }
        }

        public virtual void ShowProgressFX()
        {

        }

        public virtual void HideProgressFX()
        {

        }

    } // class HelperCard
}
