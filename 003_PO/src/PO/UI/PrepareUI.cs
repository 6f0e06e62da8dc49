/*
 * Controls the preparation/loading screen: a normal loading view, a video loading view, a progress
 * bar, and version, progress, step and error labels. Start hides both views and the progress UI
 * and shows the short version. Init then turns on the view for the chosen mode. The progress and
 * error setters skip unassigned labels, so those may be left empty in the scene. OnDestroy unloads
 * every texture held in _storyTextureList.
 */
using PO;

using UnityEngine;

using System.Collections.Generic;

namespace PO.UI
{
    public class PrepareUI : MonoBehaviour
    {
        public const string GameObjectName = "PrepareUI";

        /// <summary>
        /// Init handles only Noraml and Video, so Init(Story) leaves the views as they are.
        /// </summary>
        public enum Mode
        {
            Noraml,
            Story,
            Video
        }

        [SerializeField]
        private GameObject _NomalLoadingView;

        [SerializeField]
        private WigVideoLoadingView _wigVideoLoadingView;

        [SerializeField]
        private GameObject _progressUI;

        [SerializeField]
        private GameObject _loadingCircle;

        [SerializeField]
        private UIProgressBar _progressBar;

        [SerializeField]
        private UILabel _labelTotalProgress;

        [SerializeField]
        private UILabel _labelVersion;
        [SerializeField]
        private UILabel _labelInternalVersion;

        [SerializeField]
        private UILabel _labelCurrentProgress;

        [SerializeField]
        private UILabel copyRightLabel;

        [SerializeField]
        private UILabel errMsgLabel;

        [SerializeField]
        private UILabel _lblStepMessage;

        /// <summary>
        /// Every texture in this list is unloaded and the list cleared in OnDestroy.
        /// </summary>
        private List<Texture2D> _storyTextureList = new List<Texture2D>();

        void Start()
        {
            _NomalLoadingView.SetActive(false);
            _wigVideoLoadingView.gameObject.SetActive(false);
            _progressUI.SetActive(false);

            _labelVersion.gameObject.SetActive(true);
            _labelVersion.text = string.Format("Ver {0}", Version.Simple);
            _labelInternalVersion.gameObject.SetActive(false);
        }

        void OnDestroy()
        {
            for (int i = 0; i < _storyTextureList.Count; i++)
            {
                ResourceManager.unloadTexture(_storyTextureList[i]);
            }
            _storyTextureList.Clear();
        }

        /// <summary>
        /// Start deactivates both views and the progress UI. If Init runs before Start, its changes
        /// are undone when Start runs. The dev parameter is not read.
        /// </summary>
        public void Init(Mode mode, bool dev = false)
        {
            switch (mode)
            {
                // Normal mode leaves the progress UI in whatever state it already has.
                case Mode.Noraml:
                    _NomalLoadingView.SetActive(true);
                    _wigVideoLoadingView.gameObject.SetActive(false);
                    break;
                // Only video mode turns on the progress UI, and it starts the videos through the
                // view's Init.
                case Mode.Video:
                    _NomalLoadingView.SetActive(false);
                    _wigVideoLoadingView.gameObject.SetActive(true);
                    _progressUI.gameObject.SetActive(true);

                    _wigVideoLoadingView.Init();
                    break;
            }
        }

        /// <summary>
        /// Unlike Start, this also shows the internal version in brackets next to the short one.
        /// </summary>
        public void refreshVersion()
        {
            _labelVersion.gameObject.SetActive(true);
            _labelVersion.text = string.Format("Ver {0}", Version.Simple);
            _labelInternalVersion.gameObject.SetActive(true);
            _labelInternalVersion.text = string.Format("({0})", Version.Internal);
        }

        public void SetTotalProgressValue(float value)
        {
            if (_progressBar != null)
            {
                _progressBar.value = value;
            }
        }

        public void SetTotalProgressLabelValue(float progressValue)
        {
            if (_labelTotalProgress != null)
            {
                // The argument is a percentage and is rounded to a whole number, so 42.6 shows as
                // "43 %".
                _labelTotalProgress.text = string.Format("{0:0} %", progressValue);
            }
        }

        public void SetCurrentProgressLabelValue(float downRate, float unzipRate, int currentDownCnt, int totalDownCnt)
        {
            if (_labelCurrentProgress != null)
            {
                // For example, 12.5, 0, 3 and 20 give "Down:12.50% Extract:0.00% (003/020)".
                _labelCurrentProgress.text = string.Format("Down:{0:0.00}% Extract:{1:0.00}% ({2:000}/{3:000})", downRate, unzipRate, currentDownCnt, totalDownCnt);
            }
        }

        public void ShowLoadingCircle(bool isShow)
        {
            _loadingCircle.SetActive(isShow);
        }

        /// <summary>
        /// The text is only replaced when showing, so hiding keeps the last message.
        /// </summary>
        public void ShowStepMessage(bool isShow, string msg = null)
        {
            _lblStepMessage.gameObject.SetActive(isShow);

            if (isShow)
            {
                _lblStepMessage.text = msg;
            }
        }

        private const int DEFAULT_TITLE_INDEX = 0;
        private const int JAPAN_TITLE_INDEX = 1;

        /// <summary>
        /// Nothing in this class hides the error label again once it has been shown.
        /// </summary>
        public void SetErrMsgLabel(string msg)
        {
            if (errMsgLabel != null)
            {
                errMsgLabel.gameObject.SetActive(true);
                errMsgLabel.text = msg;
            }
        }

        public System.Action<bool, System.Action<int, string, string>> pageMoveCallback;
    }
}
