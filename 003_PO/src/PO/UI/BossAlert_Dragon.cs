/*
 * Runs a countdown alert for the dragon boss. An Init payload sets the total time and the count.
 * Show restarts the countdown from that total, and update then drains it each frame into a slider
 * and a one-decimal label until hide stops it.
 */
using UnityEngine;

namespace PO.UI
{
    public class BossAlert_Dragon : BossAlert
    {
        [SerializeField] private UISlider timeSlider;
        [SerializeField] private UILabel  timeLabel;
        [SerializeField] private UILabel  countLabel;

        private float _time;
        private float _remain_time;
        private bool  _started;

        public BossAlert_Dragon() : base(UpdateType.Update)
        {
            
        }
        
        /// <summary>
        /// Example: with a total of 30 and 12 seconds elapsed, the remaining 18 gives a slider
        /// value of 0.6 and the label "18.0". Remaining time stops at zero.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_started == false)
            {
                return;
            }

            _remain_time -= elapsed_time;
            if (_remain_time < 0f)
            {
                _remain_time = 0f;
            }
            float ratio = Mathf.Clamp(_remain_time / _time, 0f, 1f);
            timeSlider.value = ratio;
            timeLabel.text = _remain_time.ToString("F1");
        }

        public override void setup()
        {
            base.setup();
        }

        public override void show()
        {
            base.show();
            // Starts from the total set by data, so an Init payload must arrive before show.
            _remain_time = _time;
            _started = true;
        }

        public override void hide()
        {
            base.hide();
            _started = false;
        }

        public override void data(BossAlertData alert_data)
        {
            base.data(alert_data);
            // A payload of any other type gives null here, and the next line throws.
            BossAlertData_Dragon data = alert_data as BossAlertData_Dragon;
            if (data.ThisType == BossAlertData_Dragon.Type.Init)
            {
                _time = data.ValueF;
                countLabel.text = data.ValueI.ToString();    
            }
            else if (data.ThisType == BossAlertData_Dragon.Type.CountChanged)
            {
                countLabel.text = data.ValueI.ToString();
            }
        }
    }
}
