/*
 * Shows one step of a quest conversation tied to a unit. It moves through the talk chain when the
 * player presses next, skip or escape, or when an auto-advance countdown runs out. Open registers
 * an escape listener once. For the first talk of a chain, Open hides the panel behind a fading
 * cover before _Open fills in the talker name and buttons, and CloseImmediately releases that
 * listener. lateUpdate drives the timers, and _NextTalk asks TalkBoxManager to show the next talk;
 * when there is none it hides the sub container and calls FinishedQuestTalk.
 */
using UnityEngine;
using PO.Logic;
using PParam3;

namespace PO.UI
{
    public class TalkBox_Quest : TalkBox ,IEscapeKeyListener
    {
        [SerializeField]
        private UILabel label_talkerName;
        [SerializeField]
        private UISprite sprite_talkerNameBg;
        [SerializeField]
        private GameObject btnNextTalk;
        [SerializeField]
        private GameObject btnSkipTalk;
        
        /// <summary>
        /// Handle from the escape manager, non-null while this box is registered, so Open adds a
        /// listener only once and CloseImmediately releases and clears it.
        /// </summary>
        private EscapeListenerInfo _escapeInfo;



        void Awake()
        {
            // UseOffset is turned off only for the next button; the skip button keeps its default.
            ButtonHandler.Click(btnNextTalk, delegate(ButtonHandler e) {
                _NextTalk();
            }).UseOffset = false;
            
            ButtonHandler.Click(btnSkipTalk, delegate (ButtonHandler e) {
                _SkipTalk();
            });
        }
        
        
        
        void Start()
        {
            // Runs after Awake has wired the buttons, swapping the skip sprite for the localized
            // name when the lookup returns one.
            _InitSkip();
        }
        


        public override void Open(TalkInfo info)
        {
            base.Open(info);
            
            // The listener survives successive Open calls for the chain's talks and is only added
            // when none is held.
            if (this._escapeInfo == null)
                this._escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);

            if (info.IsStartTalk)
            {
                // For the first talk the panel is invisible and content is filled in only in the
                // fade callback; IsBoxOpened is checked there because the box may have closed
                // during the 0.15s fade, in which case nothing is shown.
                this.GetComponent<UIPanel>().alpha = 0;
                Singleton<Manager>.Instance.ShowFadingCover(false, 0.15f, delegate() {
                    Singleton<Manager>.Instance.HideFadingCover(0.15f, null);
                    if (this.IsBoxOpened)
                    {
                        this.GetComponent<UIPanel>().alpha = 1;
                        this._Open(info);
                    }
                });
            }
            else
                this._Open(info);

            // Applied right away on both paths, before the delayed _Open of a start talk runs.
            PO.UI.UIResolutionSupport.SetResolutionOffset(gameObject);
        }
        
        

        private void _Open(TalkInfo info)
        {
            var owner = Singleton<UnitManager>.Instance.getUnit(info.UnitIDX);
            // If the owning unit can't be resolved, the quest link ID is logged and the box closes
            // without setting anything up.
            if (!Ref.check(owner))
            {
                Logger.error("퀘스트 대화의 소유 Unit을 알 수 없다, linkId:{0}", info.SimpleInfo.QuestPParamID);
                CloseImmediately();
                return;
            }


            this.label_talkerName.text = owner.get().Name;
            // Restarts both the auto-advance countdown from Config.TalkBoxQuestDuration and the
            // early-press window checked in _NextTalk.
            this._boxOpenTimer = 0;
            this._autoNextTalkTimer = Config.TalkBoxQuestDuration;
            this._OpenAnimation();

            // Skip is offered only when a further talk of the same box type follows.
            if(info.IsLastTalk || info.NextBoxTypeIsNotSame)
                this.btnSkipTalk.SetActive(false);
            else
                this.btnSkipTalk.SetActive(true);
            
            this.subContainer.SetActive(true);
            this.btnNextTalk.SetActive(true);
            NPC.TalkBoxOpenedCallback(info);
        }
        
        
        
        
        public override void lateUpdate(float elapsed_time)
        {
            if (!isActiveAndEnabled)
                return;

            // The open timer keeps running while auto-advance is paused, so the early-press guard
            // still expires; only the countdown stops.
            this._boxOpenTimer += elapsed_time;

            if (SingletonMB<TalkBoxManager>.Instance.PauseAutoNextTalk)
                return;


            if (this._autoNextTalkTimer > 0)
                this._autoNextTalkTimer -= elapsed_time;

            // Once the countdown passes zero it is clamped to 0, which fires _NextTalk once and
            // stops further triggers until _Open resets it. Example: 0.3s left and a 0.5s frame
            // gives -0.2, then 0.
            if (this._autoNextTalkTimer < 0)
            {
                this._autoNextTalkTimer = 0;
                this._NextTalk();
            }
        }
        
        
        
        void _OpenAnimation()
        {
            // Name and background start transparent and jump to alpha 1 after delays of 0.15s and
            // 0.2s, so the background appears just after the name; ignoreTimeScale false makes the
            // delays follow game time.
            this.label_talkerName.alpha = 0;
            var tAlpha = TweenAlpha.Begin(this.label_talkerName.gameObject, 0, 1, 0);
            tAlpha.ignoreTimeScale = false;
            tAlpha.delay = 0.15f;


            this.sprite_talkerNameBg.alpha = 0;
            tAlpha = TweenAlpha.Begin(this.sprite_talkerNameBg.gameObject, 0, 1, 0);
            tAlpha.ignoreTimeScale = false;
            tAlpha.delay = 0.2f;
        }





        protected override void _NextTalk(bool force = false)
        {
            // Non-forced calls within the first 5% of the duration are dropped; with a 10s
            // duration, presses in the first 0.5s do nothing.
            if (!force && this._boxOpenTimer <= (Config.TalkBoxQuestDuration * 0.05f))
                return;
            

            var nexTalkID = this.GetNextTalkID();
            if (nexTalkID != default(PParamData_One._ID_Talk))
            {
                // When the next talk uses another box type this box closes at once, without a
                // fade, before the manager shows the next one.
                if (this.CheckNextBoxTypeIsNotSame())
                    this.CloseImmediately();


                SingletonMB<TalkBoxManager>.Instance.Show(
                    this.GetNextTalkID(),
                    this.GetUnitHandle(),
                    this.GetQuestInfo(),
                    GetTalkID());
                return;
            }
            
            this.subContainer.SetActive(false);
            FinishedQuestTalk();
        }




        protected override void _SkipTalk()
        {
            // Shows the last talk of the current box type, then forces _NextTalk so the
            // early-press guard can't block it. With no such talk, only the skip button is hidden.
            var lastTalkID = this._GetLastTalk_InSameType();
            if (lastTalkID != default(PParamData_One._ID_Talk))
            {
                if (this.CheckNextBoxTypeIsNotSame())
                    this.CloseImmediately();


                SingletonMB<TalkBoxManager>.Instance.Show(
                    lastTalkID,
                    this.GetUnitHandle(),
                    this.GetQuestInfo(),
                    GetTalkID());
                
                this._NextTalk(true);
            }

            this.btnSkipTalk.SetActive(false);
        }
        
        
        
        
        



        public override void Close()
        {
            // Closes only after the 0.1s fade callback; CloseImmediately is the no-fade path.
            Singleton<Manager>.Instance.ShowFadingCover(false, 0.1f, delegate () {
                Singleton<Manager>.Instance.HideFadingCover(0.1f, null);
                this.CloseImmediately();
            });
        }


        public override void CloseImmediately()
        {
            // Deactivating stops lateUpdate via its isActiveAndEnabled check, and releasing the
            // listener lets a later Open register a fresh one.
            base.CloseImmediately();
            gameObject.SetActive(false);

            if (this._escapeInfo != null)
            {
                this._escapeInfo.Release();
                this._escapeInfo = null;
            }
        }





        public void OnTouchEscapeKey()
        {
            // Escape acts as the next button, but only while that button is shown and the talk
            // isn't force-closed; the early-press guard still applies.
            if (this.IsForceClosed())
                return;
                
            if (this.btnNextTalk.activeSelf)
                this._NextTalk();
        }





        private void _InitSkip()
        {
            var str = Utility.GetResourceLocalizationString(757498);
            if (str == null)
                return;


            var sprSkip = this.btnSkipTalk.GetComponentInChildren<UISprite>(true);
            if (sprSkip != null)
                sprSkip.spriteName = str;
        }

    }
}
