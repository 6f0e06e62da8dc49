/*
 * Shows a reconnection pause notice. It hides itself in Awake. Show activates it, writes the
 * attempt number against Config.MaxReconnectionTryCount and starts a wait countdown; Hide
 * deactivates it.
 */
using PO;
using PO.UI;
using static PParam;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    public class WigDeathmatchDisconnect : Widget
    {
        [SerializeField]
        private UILabel _disconnectCountLabel = null;

        [SerializeField]
        private UILabel _remainTimeLabel = null;

        private float _remainTime;

        public WigDeathmatchDisconnect() : base(UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            Hide();
        }

        /// <summary>
        /// Calling Show again updates the attempt text and restarts the countdown at waitTime.
        /// </summary>
        public void Show( int disconnectCount, int waitTime )
        {
            gameObject.SetActive(true);

            _disconnectCountLabel.text = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_RECONNECTION_PAUSE), disconnectCount, Config.MaxReconnectionTryCount); // 재연결 시도 {0}회차 / 전체 {1}회 기회         
            _remainTime = waitTime;
        }

        public void Hide()
        {
            gameObject.SetActive(false);
            
        }

        /// <summary>
        /// Redraws every frame with the fractional time clamped at zero; a 3 s wait after a 0.5 s
        /// frame passes 2.5 to Utility.GetRemainTime. The label hides at 0.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_remainTime > 0.0f)
            {
                _remainTime -= elapsed_time;
                if (_remainTime < 0.0f)
                {
                    _remainTime = 0.0f;
                }
                _remainTimeLabel.text = Utility.GetRemainTime(_remainTime);
                _remainTimeLabel.enabled = true;
            }
            else
            {
                _remainTimeLabel.enabled = false;
            }
        }
    }
}
