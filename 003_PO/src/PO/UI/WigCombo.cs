/*
 * Combo display driven by three callbacks registered with Combo in Awake: started fades the panel
 * in, changed shows the count and its effect step, and finished fades it out. A small state
 * machine in update runs the fades from a countdown timer. Once the state is Disappeared, the next
 * update deactivates the game object, which started reactivates. Steps come from the combo effect
 * table, whose LastCombo row marks the step from which the combo text is hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using PO;
using PParam3;

namespace PO.UI
{
    public class WigCombo : Widget
    {
        [SerializeField] private GameObject _rootContainer;
        [SerializeField] private UIWidget container;
        [SerializeField] private GameObject backGroundGO;
        [SerializeField] private GameObject ciriticalContainerGO;
        [SerializeField] private UILabel criticalLabel;
        [SerializeField] private GameObject comboTextGO;

        [SerializeField] private GameObject _currentComboStepObj;
        [SerializeField] private ComboValueLabel valueLabel;
        [SerializeField] private UISprite combo_image;
        [SerializeField] private UISprite critical_image;

        enum State
        {
            Appearing,
            Appeared,
            Disappearing,
            Disappeared
        }

        private const float COMBO_APPEAR_TIME = 0.05f;
        private const float COMBO_DISAPPEAR_TIME = 0.1f;

        private State _state = State.Disappeared;
        private int _comboCount = 0;
        private float _timer = 0;
        /// <summary>
        /// Default used when no combo effect row has LastCombo equal to 1.
        /// </summary>
        private int _maxStep = 10;

        public WigCombo() : base(UpdateType.Update)
        {

        }

        protected override void Awake()
        {
            base.Awake();
            Combo.init(started, finished, changed);
            _initImageText();
            _clear();
            _setMaxStep();
        }
		public void MoveByPartyWidget(int partyMemberCount)
		{
			if (partyMemberCount >= 3)
			{
				_rootContainer.transform.SetLocalPositionX(-280f);
			}
			else
			{
				_rootContainer.transform.SetLocalPositionX(-313f);
			}
		}
        override public void update(float elapsed_time)
        {
            switch (_state)
            {
                case State.Appearing:
                    _timer -= elapsed_time;
                    if (_timer <= 0.0f)
                    {
                        _state = State.Appeared;
                        _timer = 0.0f;
                    }
                    // Mathf.Lerp clamps t to 0..1, so with 0.025 s left of 0.05 the alpha is 1 -
                    // 0.5 = 0.5, reaching 1 when the timer hits zero.
                    container.alpha = 1.0f - Mathf.Lerp(0, 1, _timer / COMBO_APPEAR_TIME);
                    break;
                case State.Disappearing:
                    _timer -= elapsed_time;
                    if (_timer <= 0.0f)
                    {
                        // _clear sets the timer to zero and the state to Disappeared, so the alpha
                        // computed below is 0 and the next update deactivates the object.
                        _clear();
                    }
                    container.alpha = Mathf.Lerp(0, 1, _timer / COMBO_DISAPPEAR_TIME);
                    break;
                case State.Disappeared:
                    gameObject.SetActive(false);
                    break;
                case State.Appeared:
                    break;
            }
        }


        public void started()
        {
            // Activated first because the Disappeared state deactivates the object on its next
            // update.
            gameObject.SetActive(true);

            // _clear resets everything to Disappeared; the lines after it switch to Appearing and
            // show the background, text and step objects again.
            _clear();
            _comboCount = 0;
            _state = State.Appearing;
            _timer = COMBO_APPEAR_TIME;
            container.alpha = 0;

            backGroundGO.SetActive(true);
            comboTextGO.SetActive(true);
            _currentComboStepObj.SetActive(true);
        }

        public void finished(int last_count)
        {
            _state = State.Disappearing;
            _timer = COMBO_DISAPPEAR_TIME;
        }

        public void changed(int count)
        {
            _comboCount = count;
            int step = _step(count);
            valueLabel.setCount(step, count);
            // The combo text is hidden once the step reaches the table's last-combo step.
            if (step < _maxStep)
            {
                comboTextGO.SetActive(true);
            }
            else
            {
                comboTextGO.SetActive(false);
            }
        }

        public void criticalEffect(string percent)
        {
            // Toggling the object off and on again makes anything on it that runs on enable start
            // over for each critical hit.
            ciriticalContainerGO.SetActive(false);
            ciriticalContainerGO.transform.SetLocalPositionX(-60.0f);
            ciriticalContainerGO.SetActive(true);
            criticalLabel.text = string.Format("{0}%", percent);
        }
        private int _step(int count)
        {
            // Assumes rows come in ascending ComboCount order. The result is the Index of the last
            // row whose ComboCount is at most count, or 1 when count is below the first row. With
            // rows at 10, 20 and 30 indexed 1 to 3, a count of 25 gives step 2.
            int step = 1;
            foreach (KeyValuePair<int, PParamData_One.Data_ComboEffect> it in PParam.Instance.GetAllData_ComboEffect())
            {
                PParamData_One.Data_ComboEffect info = it.Value;
                if (info.ComboCount > count)
                {
                    break;
                }
                else
                {
                    step = info.Index;
                }
            }
            return step;
        }
        private void _clear()
        {
            _comboCount = 0;
            _state = State.Disappeared;
            _timer = 0.0f;

            container.alpha = 0;

            backGroundGO.SetActive(false);
            ciriticalContainerGO.SetActive(false);
            comboTextGO.SetActive(false);

            _currentComboStepObj.SetActive(false);
        }
        private void _setMaxStep()
        {
            foreach (KeyValuePair<int, PParamData_One.Data_ComboEffect> it in PParam.Instance.GetAllData_ComboEffect())
            {
                PParamData_One.Data_ComboEffect info = it.Value;
                // The first row flagged LastCombo 1 wins, and later ones are ignored.
                if (info.LastCombo == 1)
                {
                    _maxStep = info.Index;
                    break;
                }
            }
        }
        private void _initImageText()
        {
            //	한/영/일/중 텍스쳐 셋팅
            string combo_imgStr = Utility.GetResourceLocalizationString(757497);
            // A null or empty localized name keeps the sprite set in the inspector.
            if (combo_imgStr != null && combo_imgStr != string.Empty)
            {
                combo_image.spriteName = combo_imgStr;
            }
            string critical_imgStr = Utility.GetResourceLocalizationString(757522);
            if (critical_imgStr != null && critical_imgStr != string.Empty)
            {
                critical_image.spriteName = critical_imgStr;
            }
        }

    }
}
