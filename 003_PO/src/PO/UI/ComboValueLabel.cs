/*
 * Shows the combo count on one of several per-step labels, or on a max sprite once the step runs
 * past them, and replays an appear animation on each change. Only one widget is visible at a time,
 * and _labelCurrentStep tracks which one that is.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO.UI
{
    public class ComboValueLabel : MonoBehaviour
    {
        [SerializeField] private UILabel countLabel;
        [SerializeField] private List<UILabel> _labelValueList;
        [SerializeField] private UISprite _spriteMax;
        [SerializeField] private Animation _apperAnimation;
        private UIWidget _labelCurrentStep;
        /// <summary>
        /// Lets _init run once, whichever of Awake or setCount(step, count) comes first.
        /// </summary>
        private bool _isInitialized = false;

        void Awake()
        {
            if (!_isInitialized)
            {
                _isInitialized = true;
                _init();
            }
        }
        private void _init()
        {
            countLabel.text = string.Empty;
            _labelCurrentStep = _labelValueList[0];
            for (int i = 0; i < _labelValueList.Count; i++) _labelValueList[i].enabled = false;
            _spriteMax.enabled = false;
        }
        /// <summary>
        /// Writes only the separate count label and does not run _init.
        /// </summary>
        public void setCount(int count)
        {
            countLabel.text = count.ToString();
        }

        public void setCount(int step, int count)
        {
            if (!_isInitialized)
            {
                _isInitialized = true;
                _init();
            }
            _labelCurrentStep.enabled = false;
            string strAnim = string.Empty;
            // With three step labels, step 3 or more shows the max sprite with no number, while
            // step 1 shows label 1 with the count.
            if (step >= _labelValueList.Count)
            {
                _spriteMax.enabled = true;
                _labelCurrentStep = _spriteMax;
                strAnim = "ComboMaxAppear";
            }
            else
            {
                _labelValueList[step].enabled = true;
                _labelValueList[step].text = count.ToString();
                _spriteMax.enabled = false;
                _labelCurrentStep = _labelValueList[step];
                strAnim = "ComboLabelAppear";
            }
            // Rewinding first makes the clip restart from its beginning even if it is still
            // playing.
            _apperAnimation.Rewind();
            _apperAnimation.Play(strAnim);
        }
    }
}
