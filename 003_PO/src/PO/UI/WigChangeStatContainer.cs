/*
 * Plays a staggered list of stat-increase labels from a fixed pool of UILabel objects used as a
 * ring. The expected order is Init to hide and rewind the labels, AddChangedStat once per stat to
 * fill their text, then StartEffect to show the container. update then reveals one label and plays
 * its animation every 0.2 seconds until all added stats are shown. About 2.5 seconds later it
 * fades the labels out and hides the container.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO.UI
{
    public class WigChangeStatContainer : Widget
    {
        [SerializeField]
        private List<UILabel> statLabels = new List<UILabel>();

        public WigChangeStatContainer() : base(UpdateType.Update) { }

        /// <summary>
        /// _max_index counts every stat added since Init; _count counts labels revealed since
        /// StartEffect.
        /// </summary>
        private int _current_index = 0;
        private int _max_index = 0;
        private int _count = 0;

        /// <summary>
        /// A negative value marks the effect as done and stops update from doing anything.
        /// </summary>
        private float _time = 0.0f;

        public const string PrefabName = "UIPrefab_ChangeStatContainer";

        protected override void Awake()
        {
            base.Awake();

            UIPanel panel = GetComponent<UIPanel>();
            if (panel != null)
                panel.depth = 640;

            for (int i = 0; i < statLabels.Count; i++)
            {
                statLabels[i].gameObject.SetActive(false);
            }
        }

        public override void update(float elapsed_time)
        {
            if (_time < 0.0f)
                return;

            _time += elapsed_time;

            // Reveal steps win while labels remain, so the fade branch is only reached after the
            // last reveal; e.g. with three stats the labels appear near 0.2, 0.4 and 0.6 seconds
            // and the fade starts near 3.1.
            if (_time >= 0.2f && _count < _max_index)
            {
                statLabels[_current_index].gameObject.SetActive(true);
                statLabels[_current_index].gameObject.GetComponent<Animation>().Play();
                _current_index++;
                _count++;

                if (_current_index >= statLabels.Count)
                    _current_index = 0;

                // Subtracting instead of zeroing carries the leftover time into the next step.
                _time -= 0.2f;
            }
            else if (_time >= 2.5f)
            {
                // Only the first _max_index labels are faded, capped at statLabels.Count since
                // labels are reused in a ring once more stats than labels were added.
                int fade_count = Mathf.Min(_max_index, statLabels.Count);
                for (int i = 0; i < fade_count; i++)
                {
                    TweenAlpha tween = TweenAlpha.Begin(statLabels[i].gameObject, 0.2f, 0.0f, 0.0f);
                    if (i == fade_count - 1)
                        tween.AddOnFinished(delegate()
                        {
                            // Only the last tween hides the container, once all labels have faded.
                            this.Hide();
                        });
                }
                _time = -1.0f;
            }
        }

        public void Init()
        {
            _current_index = 0;
            _max_index = 0;
            for (int i = 0; i < statLabels.Count; i++)
            {
                statLabels[i].gameObject.SetActive(false);
                statLabels[i].gameObject.GetComponent<Animation>()["LevelupStatLabel"].time = 0.0f;
            }
        }

        /// <summary>
        /// Restarts the reveal at label 0, where AddChangedStat began filling after Init;
        /// _max_index is kept, so every added stat is shown.
        /// </summary>
        public void StartEffect()
        {
            _current_index = 0;
            _count = 0;
            _time = 0.0f;
            Show();
        }

        public void AddChangedStat(string stat_name, long value)
        {
            int index = _current_index;
            _current_index += 1;
            _max_index += 1;

            // With more stats than labels the index wraps and earlier text is overwritten.
            if (_current_index >= statLabels.Count)
                _current_index = 0;

            statLabels[index].text = string.Format("{0} +{1}", stat_name, value);
        }

        public void Show()
        {
            if (IsShow()) return;

            gameObject.SetActive(true);
        }

        public void Hide()
        {
            if (IsShow() == false) return;

            gameObject.SetActive(false);
        }

        public bool IsShow()
        {
            return gameObject.activeSelf;
        }
    }
    
}
