/*
 * Plays the guild-created success screen with the account's guild emblem and name. Awake creates
 * the emblem effect once and hides it. Init fills the data, fades in the emblem and two
 * description widgets in staggered order, and after _duration seconds fades the whole panel out
 * and deactivates the object. Emblem symbol and background are looked up in PParam, and a
 * background ID of zero hides the background texture.
 */
using UnityEngine;
using DG.Tweening;
using PO;

namespace PO.UI
{
    class WigGuildCreateSuccess : Widget
    {
        [SerializeField] private UIWidget       _uiWidgetEmblem;
        [SerializeField] private UIWidget       _uiWidgetCenterDesc;
        [SerializeField] private UIWidget       _uiWidgetBottomDesc;
        [SerializeField] private UIPanel        _panel;
        [SerializeField] private UITexture      _texEmblem;
        [SerializeField] private UITexture      _texEmblemBg;
        [SerializeField] private UILabel        _lblGuildName;
        /// <summary>
        /// Seconds the screen stays up before the panel fade starts; 5 unless set in the inspector.
        /// </summary>
        [SerializeField] private float          _duration = 5.0f;
        GameObject          _fxEmblem;

        public WigGuildCreateSuccess() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            // Created once per widget instance and reused on every Init.
            _fxEmblem = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Guild_SetUp", _panel.transform, _texEmblem);
            _fxEmblem.transform.position = _uiWidgetEmblem.transform.position;
            _fxEmblem.SetActive(false);
        }

        public void Init()
        {
            // Data is set before activating, so the first visible frame already shows the guild's
            // emblem and name.
            _SetData();
            this.gameObject.SetActive(true);

            // The faded widgets start at zero alpha and the panel at one, so every Init plays from
            // the same starting state.
            _uiWidgetEmblem.alpha = 0.0f;
            _uiWidgetCenterDesc.alpha = 0.0f;
            _uiWidgetBottomDesc.alpha = 0.0f;
            _panel.alpha = 1.0f;
            _fxEmblem.SetActive(false);

            var tweenEmblem = _uiWidgetEmblem.GetComponent<TweenAlpha>();
            var tweenCenterDesc = _uiWidgetCenterDesc.GetComponent<TweenAlpha>();
            var tweenBottomDesc = _uiWidgetBottomDesc.GetComponent<TweenAlpha>();
            var tweenPanel = _panel.GetComponent<TweenAlpha>();

            // Disabled so the panel fade stays idle until the timer starts it.
            tweenPanel.enabled = false;

            tweenEmblem.ResetToBeginning();
            tweenCenterDesc.ResetToBeginning();
            tweenBottomDesc.ResetToBeginning();
            tweenPanel.ResetToBeginning();

            _fxEmblem.SetActive(true);
            // The center text starts 0.3 seconds after the emblem, and the bottom text 0.6 seconds
            // after.
            tweenCenterDesc.delay = 0.3f;
            tweenBottomDesc.delay = 0.6f;

            tweenEmblem.PlayForward();
            tweenCenterDesc.PlayForward();
            tweenBottomDesc.PlayForward();

            // After _duration seconds the panel fades, and the object deactivates when that fade
            // finishes.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(_duration, () =>
            {
                _TweenPanel(tweenPanel);
            });
        }

        void _TweenPanel(TweenAlpha tweenPanel)
        {
            if (tweenPanel != null)
            {
                tweenPanel.PlayForward();

                tweenPanel.AddOnFinished(() =>
                {
                    this.gameObject.SetActive(false);
                });
            }
            else
            {
                Logger.error("WigGuildCreateSuccess의 tweenPanel이 null 이다!!!");
            }
        }

        /// <summary>
        /// Closing the window also hides this screen.
        /// </summary>
        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            this.gameObject.SetActive(false);
        }

        void _SetData()
        {
            _SetEmblem(Singleton<Account>.Instance.GuildContainer.MyGuildData.EmblemSymbol, Singleton<Account>.Instance.GuildContainer.MyGuildData.EmblemBackground);
            _lblGuildName.text = Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildName;
        }

        /// <summary>
        /// The symbol texture is disabled when its PParam data is missing. A background of 0 hides
        /// the background object and skips its lookup; any other value is loaded the same way as
        /// the symbol.
        /// </summary>
        void _SetEmblem(int emblemSymbol, int emblemBackground)
        {
            var pp = PParam.Instance.GetData_GuildEmblemInfo(emblemSymbol);

            if (pp != null)
            {
                _texEmblem.enabled = true;
                _texEmblem.mainTexture = ResourceManager.Instance.GetIcon(pp.EmblemImage);
            }
            else 
            {
                _texEmblem.enabled = false;
                Logger.error("길드엠블럼을 데이타를 찾을수 없다. emblemSymbol:{0}", emblemSymbol);
            }

            if (emblemBackground == 0)
            {
                _texEmblemBg.gameObject.SetActive(false);
                return;
            }
            else
            {
                _texEmblemBg.gameObject.SetActive(true);
            }

            pp = PParam.Instance.GetData_GuildEmblemInfo(emblemBackground);

            if (pp != null)
            {
                _texEmblemBg.enabled = true;
                _texEmblemBg.mainTexture = ResourceManager.Instance.GetIcon(pp.EmblemImage);
            }
            else
            {
                _texEmblemBg.enabled = false;
                Logger.error("길드엠블럼을 데이타를 찾을수 없다. emblemBackground:{0}", emblemBackground);
            }
        }
    }
}
