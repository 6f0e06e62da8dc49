/*
 * Shows each line of a conversation as two portrait textures, left and right, with name plates, an
 * optional background prefab over a black backdrop, and Escape bound to Next. Open loads or clears
 * the background and registers an escape listener and a shield helper, then fills the box (after a
 * fade on the first line). It also starts an auto-advance countdown that lateUpdate turns into
 * _NextTalk calls. When the conversation ends through _NextTalk or _SkipTalk,
 * FinalTalkCloseCallback receives the current talk ID once and is cleared. CloseImmediately
 * releases the loaded textures, the shield helper and the escape listener.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PParam3;

namespace PO.UI
{
    public class TalkBox_Portrait : TalkBox, IBackShieldHelper, IEscapeKeyListener
    {
        [SerializeField]
        private UISprite sprite_talkerNameBg_L;
        [SerializeField]
        private UILabel label_talkerName_L;

        [SerializeField]
        private UISprite sprite_talkerNameBg_R;
        [SerializeField]
        private UILabel label_talkerName_R;

        [SerializeField]
        private UITexture _portraitTextreLeft;
        [SerializeField]
        private UITexture _portraitTextreRight;

        [SerializeField]
        private GameObject _portraitContainerLeft;
        [SerializeField]
        private GameObject _portraitContainerRight;

		[SerializeField]
		private GameObject btnNextTalk;

        [SerializeField]
        private GameObject btnSkipTalk;

        [SerializeField]
        private GameObject _blackBG;

        private TweenPosition _tweenOut;

        /// <summary>
        /// Non-null from the first Open until CloseImmediately releases it, which keeps the box
        /// from registering more than once per open cycle.
        /// </summary>
        private EscapeListenerInfo _escapeInfo;

        /// <summary>
        /// The background instance created from the current row's BgPrefabPath, destroyed before a
        /// replacement is loaded or when a row has no path.
        /// </summary>
        GameObject _bgPrefab;

        /// <summary>
        /// Called with the current talk ID when the conversation ends, then set to null so it fires
        /// once.
        /// </summary>
        public System.Action<int> FinalTalkCloseCallback { get; set; }

        private void Awake()
        {
			ButtonHandler.Click(btnNextTalk, e => _NextTalk()).UseOffset = false;
			ButtonHandler.Click(btnSkipTalk, e => _SkipTalk());

            // Textures assigned in the scene are unloaded and cleared, so the first _SetTexutre
            // call always loads a fresh portrait.
            ResourceManager.unloadTexture(_portraitTextreLeft.mainTexture);
            ResourceManager.unloadTexture(_portraitTextreRight.mainTexture);

            _portraitTextreLeft.mainTexture = null;
            _portraitTextreRight.mainTexture = null;

            _InitSkip();
        }
        
        public override void Open(TalkInfo info)
        {
            base.Open(info);
            // On the map whose resource ID is 767288, shotSecond is called when the studio already
            // holds a Second texture.
            if (SingletonMB<World>.Instance.CurrentMapResourceID == 767288 && SingletonMB<HeroPortraitStudio>.Instance.Second != null)
            {
                SingletonMB<HeroPortraitStudio>.Instance.shotSecond();
            }

            if (string.IsNullOrEmpty(info.BgPrefabPath) == false)
            {
                // The black backdrop is shown whenever a path is given, even if loading the prefab
                // then fails.
                _blackBG.SetActive(true);

                if (_bgPrefab != null)
                {
                    // A destroyed object compares equal to null in Unity, so this check also works
                    // after an earlier destroy.
                    DestroyImmediate(_bgPrefab);
                }
				
                _bgPrefab = SingletonMB<ResourceManager>.Instance.Load(info.BgPrefabPath) as GameObject;
                if (_bgPrefab != null)
                {
                    // The background is placed under subContainer at its local origin with unit
                    // scale.
                    _bgPrefab.transform.parent = subContainer.transform;
                    _bgPrefab.transform.localPosition = Vector3.zero;
                    _bgPrefab.transform.localScale = Vector3.one;
                    _bgPrefab.SetActive(true);
                }
				else
				{
					global::PO.Logger.error("대화용 배경을 찾을수 없다, {0}", info.BgPrefabPath);
				}
            }
            else
            {
                _blackBG.SetActive(false);

                if (_bgPrefab != null)
                {
                    DestroyImmediate(_bgPrefab);
                }
            }

            // add Escape Info
            if (_escapeInfo == null)
            {
                _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
            }

            // change opening procedure
            if (info.IsStartTalk) {
                // The first line is hidden behind a 0.1 s fading cover. The content is built only
                // if the box is still open when the cover callback runs.
                this.GetComponent<UIPanel>().alpha = 0;
                Singleton<Manager>.Instance.ShowFadingCover(false, 0.1f, () => {
                    Singleton<Manager>.Instance.HideFadingCover(0.1f, null);
                    if (IsBoxOpened) {
                        this.GetComponent<UIPanel>().alpha = 1;
                        _Open(info);
                    }
                });
            } else {
                _Open(info);
            }

            // The resolution offset is applied on every Open, after the content setup has started.
            UIResolutionSupport.SetResolutionOffset(gameObject);

            // 대화 상호작용 쉴드
            Singleton<Manager>.Instance.OnShieldHelperAppear(this);
        }

        private void _Open(TalkInfo info)
        {
            _OpenAnimation(info);
            _boxOpenTimer = 0;
            _autoNextTalkTimer = Config.TalkBoxPortraitDuration;

            // animation
            if (_tweenOut != null)
                _tweenOut.onFinished.Clear();

            btnNextTalk.SetActive(true);

            if (info.IsLastTalk || info.NextBoxTypeIsNotSame)
            {
                btnSkipTalk.SetActive(false);
            }
            else
            {
                btnSkipTalk.SetActive(true);
            }
            
            // Talk Open Done Callback
            PO.Logic.NPC.TalkBoxOpenedCallback(info);
        }
		

        private void _InitSkip()
        {
            // The localized string for resource 757498 is used as the sprite name of the first
            // UISprite under the Skip button, inactive children included.
            string skipTxt_Kr = Utility.GetResourceLocalizationString(757498);	// 읽기 끄기
            if (skipTxt_Kr != null)
            {
                UISprite skipTxt = btnSkipTalk.GetComponentInChildren<UISprite>(true);
                if (skipTxt != null)
                {
                    skipTxt.spriteName = skipTxt_Kr;
                }
            }
        }

        #region Auto Next  Timer-----------
        public override void lateUpdate(float elapsed_time)
        {
            if (isActiveAndEnabled == false)
                return;

            // The open timer runs even while auto-advance is paused, so the tap guard in _NextTalk
            // still expires.
            _boxOpenTimer += elapsed_time;

            if (SingletonMB<TalkBoxManager>.Instance.PauseAutoNextTalk)
                return;

            // Counts down from the configured portrait duration. Once it goes below zero it is
            // pinned at 0 and _NextTalk runs once, until the next _Open resets it.
            if (_autoNextTalkTimer > 0) { _autoNextTalkTimer -= elapsed_time; }
            if (_autoNextTalkTimer < 0)
            {
                _autoNextTalkTimer = 0;
                _NextTalk();
            }
        }
        #endregion -------------------


        void _OpenAnimation(TalkInfo info)
        {
            // 현재 말하는사람(왼,오)이 이전 대화에서도 말한지 체크
            // 이전 대화에서 활성화된 여부
            bool sameleft = false;
            bool sameRight = false;

            bool sameactive_left = false;
            bool sameactive_right = false;

            if (GetPrevTalkID() != 0)
            {
                var prevData = PParam.Instance.GetData_Talk((int)GetPrevTalkID());
                // A side counts as the same speaker only when both names are non-empty and equal;
                // without a previous ID all flags stay false.
                if (string.IsNullOrEmpty(prevData.SpeakerName1) == false &&string.IsNullOrEmpty(info.SpeakerName1) == false)
                {
                    if (prevData.SpeakerName1 == info.SpeakerName1)
                    {
                        sameleft = true;
                    }
                }

                if (string.IsNullOrEmpty(prevData.SpeakerName2) == false && string.IsNullOrEmpty(info.SpeakerName2) == false) 
                { 
                    if (prevData.SpeakerName2 == info.SpeakerName2)
                    {
                        sameRight = true;
                    }
                }
				
                // The stored int 1 means active; the flag is true when the active state matches
                // the previous row.
                if ((prevData.SpeakerActive1 == 1) == info.SpeakerActive1) {
                    sameactive_left = true;
                }
                
                if ((prevData.SpeakerActive2 == 1)== info.SpeakerActive2) {
                    sameactive_right = true;
                }
            }

            // Set Talker Name
            _SetTalkerName(label_talkerName_L, sprite_talkerNameBg_L, info.TalkerName1, info.SpeakerActive1);

			// Set busts
			_SetTexutre(_portraitTextreLeft, info.SpeakerName1, info.SpeakerActive1, sameleft & sameactive_left);
            if (info.SpeakerActive1 == true)
            {
                // Both branches place the container at x 0; without the immediate flag, a
                // zero-length tween goes from 0 to 0.
                _SetPortraitPosition(_portraitContainerLeft, 0, 0, (sameleft & sameactive_left));
            }
            else //disactive
            {
                _SetPortraitPosition(_portraitContainerLeft, 0, 0, (sameleft & sameactive_left));
            }
            // Set Talker Name
            _SetTalkerName(label_talkerName_R, sprite_talkerNameBg_R, info.TalkerName2, info.SpeakerActive2);
                       
            _SetTexutre(_portraitTextreRight, info.SpeakerName2, info.SpeakerActive2, sameRight & sameactive_right);
            if (info.SpeakerActive2 == true)
            {
                _SetPortraitPosition(_portraitContainerRight, 0, 0, (sameRight & sameactive_right));
            }
            else //disactive
            {
                _SetPortraitPosition(_portraitContainerRight, 0, 0, (sameRight & sameactive_right));
            }

        }
        
        void _SetTalkerName(UILabel nameLabel, UISprite nameBg, string name, bool enable)
        {
			// An empty name hides the background. "MyHero" becomes the current hero's name, and
			// the active flag picks the highlighted colour and sprite or the grey ones.
			if ( ! string.IsNullOrEmpty(name)) {
                nameBg.gameObject.SetActive(true);

                if (name == "MyHero") {
                    nameLabel.text = Singleton<Account>.Instance.CurrentHeroData.HeroName;
                } else {
                    nameLabel.text = name;
                }

                if (enable == true)
                {
                    nameLabel.color = Utility.hexToColor("#7888fd");
                    nameBg.spriteName = "talk_name_1";
                }
                else
                {
                    nameLabel.color = Utility.hexToColor("#787878");
                    nameBg.spriteName = "talk_name_2";
                }
            } else {
                nameBg.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// uiTexture에 portraitName 에 해당하는 초상화를 로딩해서 출력한다.
        /// 만약 portraitName 이 없는 경우라면 초상화 표시 안함.
        /// </summary>
        void _SetTexutre(UITexture uiTexture, string portraitName, bool active, bool immediately)
        {
            string trueportraitName = portraitName;
            
            // "MyHero" and "MyHeroUltra" use the studio's Current and Second textures. If those
            // are null, the texture already on the widget is kept.
            if (portraitName == "MyHero")
            {
                if(SingletonMB<HeroPortraitStudio>.Instance.Current != null)
                {
                    uiTexture.mainTexture = SingletonMB<HeroPortraitStudio>.Instance.Current;
                }
            }
            else if (portraitName == "MyHeroUltra")
            {
                if(SingletonMB<HeroPortraitStudio>.Instance.Second != null)
                {
                    uiTexture.mainTexture = SingletonMB<HeroPortraitStudio>.Instance.Second;
                }
            }
            else if (string.IsNullOrEmpty(trueportraitName) == false)
            {
                Texture iconTex = null;

                // A portrait is loaded only when the widget is empty or holds another texture. The
                // texture's name is compared with portraitName minus its first four characters, so
                // names here must be at least four characters long. Example: a name "abcdXYZ"
                // keeps a texture named "XYZ".
                if (uiTexture.mainTexture == null)
                {
                    iconTex = SingletonMB<ResourceManager>.Instance.GetIcon(trueportraitName);
                }
                else if (uiTexture.mainTexture.name != trueportraitName.Remove(0, 4))
                {
                    _ReleasePortrait(uiTexture);
                    iconTex = SingletonMB<ResourceManager>.Instance.GetIcon(trueportraitName);
                }
									
                // If GetIcon returns null, the widget keeps whatever it has, which is null after a
                // release.
                if (iconTex != null)
                {
                    uiTexture.mainTexture = iconTex;
                }
            }

            // An empty portraitName hides the widget; any other name shows it, even when no
            // texture could be set.
            if (string.IsNullOrEmpty(portraitName) == false)
            {
                uiTexture.enabled = true;

                // 즉시 출력
                if (immediately == true)
                {
                    if (active == true)
                    {
                        uiTexture.color = Color.white;
                    }
                    else
                    {
                        uiTexture.color = Color.gray;
                    }
                    return;
                }

				// Without the immediate flag, the colour starts at the opposite shade and a
				// zero-length TweenColor moves it to white if active, or grey if not.
				if (active) {
					uiTexture.color = Color.gray;
					TweenColor.Begin(uiTexture.gameObject, 0f, Color.white);
				} else {
					uiTexture.color = Color.white;
					TweenColor.Begin(uiTexture.gameObject, 0f, Color.gray);
				}
            }
            else
            {
                uiTexture.enabled = false;
            }
        }


        void _SetPortraitPosition(GameObject portrait, float fromX, float toX, bool immediately)
        {
            // 즉시 출력
            if (immediately == true)
            {
                // The immediate path also zeroes y and z; the tween path sets only x before
                // tweening.
                portrait.transform.localPosition = new Vector3(toX, 0, 0);
                return;
            }
            
            ExtensionMethods.SetLocalPositionX(portrait.transform, fromX);
            // CubicOut easing over zero duration on scaled time.
            var pos = TweenPosition.Begin(portrait, 0f, new Vector3(toX, 0, 0));
            pos.method = UITweener.Method.CubicOut;
            pos.ignoreTimeScale = false;
        }
		
        
        protected override void _NextTalk(bool force = false)
        {
			if (force == false) {
				// Calls that are not forced return early during the first 5% of the portrait
				// duration. Example: with 8 s, taps in the first 0.4 s do nothing.
				if (_boxOpenTimer <= Config.TalkBoxPortraitDuration * 0.05f) {
					return;
				}
			}

            if ( GetNextTalkID() != 0)
            {
                // When the next line uses another box type, this box closes at once, with no fade,
                // before the manager shows that line.
                if (CheckNextBoxTypeIsNotSame())
                {
                    CloseImmediately();
                }

                SingletonMB<TalkBoxManager>.Instance.Show(GetNextTalkID(), GetUnitHandle(),GetQuestInfo(), GetTalkID());
            }
            else
            {
                Close();

                // Runs right after Close is called, and is cleared so a later end of the
                // conversation cannot fire it twice.
                if (FinalTalkCloseCallback != null)
                {
                    FinalTalkCloseCallback((int)this.GetTalkID());
                    FinalTalkCloseCallback = null;
                }
            }
        }

        protected override void _SkipTalk()
        {
            // Jumps to the last talk of the same type, then forces _NextTalk past the open-time
            // guard. With no such talk it ends the conversation and fires the final callback like
            // _NextTalk does.
            var lastTalk = _GetLastTalk_InSameType();
            if (lastTalk != 0)
            {
                if (CheckNextBoxTypeIsNotSame())
                {
                    CloseImmediately();
                }

                SingletonMB<TalkBoxManager>.Instance.Show(lastTalk, GetUnitHandle(), GetQuestInfo(), GetTalkID());

                _NextTalk(true);
            }
            else
            {
                Close();

                if (FinalTalkCloseCallback != null)
                {
                    FinalTalkCloseCallback((int)this.GetTalkID());
                    FinalTalkCloseCallback = null;
                }
            }
            btnSkipTalk.SetActive(false);
        }

        public override void Close()
        {
            btnNextTalk.SetActive(false);
            btnSkipTalk.SetActive(false);

            // A zero fade-out time snaps both containers off-screen and goes straight to _Close.
            float fadeoutTime = 0f;

            _tweenOut = TweenPosition.Begin(_portraitContainerLeft, fadeoutTime, new Vector3(-1000, 0, 0));
            _tweenOut.method = UITweener.Method.SineInOut;
            _tweenOut.ignoreTimeScale = false;

            _tweenOut = TweenPosition.Begin(_portraitContainerRight, fadeoutTime, new Vector3(1000, 0, 0));
            _tweenOut.method = UITweener.Method.SineInOut;
            _tweenOut.ignoreTimeScale = false;

            if (fadeoutTime == 0)
            {
                _Close();
                return;
            }

            _tweenOut.onFinished.Add(new EventDelegate(_Close));
        }

        void _Close()
        {
            // A 0.1 s fading cover wraps the teardown; CloseImmediately runs in its callback.
            Singleton<Manager>.Instance.ShowFadingCover(false, 0.1f, () =>
            {
                Singleton<Manager>.Instance.HideFadingCover(0.1f, null);
                CloseImmediately();
            });
        }

        public override void CloseImmediately()
		{
			base.CloseImmediately();

			// Clears any pending _Close callback on the last close tween.
			if (_tweenOut != null)
				_tweenOut.onFinished.Clear();

            gameObject.SetActive(false);

            // Both loaded portrait textures are released on close; _SetTexutre loads them again on
            // the next open.
            _ReleasePortrait(_portraitTextreLeft);
            _ReleasePortrait(_portraitTextreRight);

            // 대화 상호작용 쉴드
            Singleton<Manager>.Instance.OnShieldHelperDisappear(this);

            // The listener is released and nulled, so the next Open registers a new one.
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
        }

        private void _ReleasePortrait(UITexture uiTexture)
        {
            Texture tex = uiTexture.mainTexture;
            // Current and Second belong to HeroPortraitStudio and are only detached here; any
            // other texture is unloaded.
            if (tex != SingletonMB<HeroPortraitStudio>.Instance.Current && tex != SingletonMB<HeroPortraitStudio>.Instance.Second)
            {
                ResourceManager.unloadTexture(tex);
            }
            uiTexture.mainTexture = null;
        }

        public void OnTouchEscapeKey()
        {
            // Escape acts as Next only while the Next button is visible, from _Open until Close,
            // and it is still subject to the open-time guard.
            if (btnNextTalk.activeSelf == true)
            {
                _NextTalk();
            }
        }

        // Interactable Shield Helper
        public UIBackShield.DisplayInfo GetDisplayInfo()
        {
            // Same depth as the model box, but with AlphaZero false.
            return new UIBackShield.DisplayInfo() { Depth = 615, AlphaZero = false, CallbackTouch = null };
        }
        // -----------
    }
}
