/*
 * Shows a tutorial line with a small portrait and talker name, and steps through the talk chain on
 * a next-button press or when an auto-advance countdown expires. Open sets the portrait and name,
 * resets both timers, and notifies the NPC only when a unit index was given. _NextTalk hands the
 * next talk ID to TalkBoxManager, and at the end of the chain the box closes only if
 * SetAutoClose(true) was called. Closing just deactivates the object.
 */
using UnityEngine;
using JsonFx.Json;
using PO.Logic;
using PParam3;
using static PParam3.PParamData_One;

namespace PO.UI
{
    internal class TalkBox_TutorialMiniPortrait : TalkBox
    {
        [SerializeField]
        private UILabel label_talkerName = null;
        [SerializeField]
        private UITexture texture_portrait = null;
        [SerializeField]
        private GameObject btnNextTalk = null;


        private ButtonHandler _nextTalkButtonHandler = null;
        /// <summary>
        /// Set only through SetAutoClose; decides whether running out of talks closes the box or
        /// leaves the last line on screen.
        /// </summary>
        private bool _bAutoClose = false;

        void Awake()
        {
            _nextTalkButtonHandler = ButtonHandler.Click(btnNextTalk, delegate (ButtonHandler e) {
                this._NextTalk();
            });
            _nextTalkButtonHandler.UseOffset = false;
        }
        
        
        public override void Open(TalkInfo info)
        {
            base.Open(info);
            
            this._SetPortraitImg(info.SpeakerName1);

            // "MyHero" in the data stands for the player's own hero: the current hero name is
            // shown, in a different color from other talkers.
            if (info.TalkerName1 == "MyHero")//이렇게 되어 있으니 그대로
            {
                this.label_talkerName.text = Singleton<Account>.Instance.CurrentHeroData.HeroName;
                this.label_talkerName.color = Utility.hexToColor("A5FFBD");
            }
            else
            {
                this.label_talkerName.text = info.TalkerName1;
                this.label_talkerName.color = Utility.hexToColor("FFC333");
            }

            this._boxOpenTimer = 0;
            // Restarts the auto-advance countdown and the early-press window checked in _NextTalk.
            this._autoNextTalkTimer = Config.TalkBoxMiniPortraitDuration;


            
            // 첫 순간에만 
            if(info.UnitIDX != int.MaxValue)
                NPC.TalkBoxOpenedCallback(info);
        }




        /// <summary>
        /// Same timing as the quest box: the open timer runs even while auto-advance is paused, and
        /// the countdown fires _NextTalk once when it passes zero, then stays at 0 until Open
        /// resets it.
        /// </summary>
        public override void lateUpdate(float elapsed_time)
        {
            if (!isActiveAndEnabled)
                return;


            this._boxOpenTimer += elapsed_time;


            if (SingletonMB<TalkBoxManager>.Instance.PauseAutoNextTalk)
                return;


            if (this._autoNextTalkTimer > 0)
                this._autoNextTalkTimer -= elapsed_time;

            if (this._autoNextTalkTimer < 0)
            {
                this._autoNextTalkTimer = 0;
                this._NextTalk();
            }
        }




        public override void Close()
        {
            this.CloseImmediately();
        }

        public override void CloseImmediately()
        {
            // Closing only deactivates the object, which makes lateUpdate return early through its
            // isActiveAndEnabled check.
            gameObject.SetActive(false);
        }

        public void SetAutoClose(bool bAutoProgress)
        {
            this._bAutoClose = bAutoProgress;
        }





        private void _SetPortraitImg(string portraitName)
        {
            var pnName = portraitName;
            // For "MyHero" the portrait path is picked from the current hero class for the three
            // classes listed.
            if (portraitName == "MyHero")
            {
                if(Singleton<Account>.Instance.CurrentHeroID == _ID_Hero.H_Warrior)
                    pnName = "Npc/talk_quest_character_01";
                else if(Singleton<Account>.Instance.CurrentHeroID == _ID_Hero.H_Assassin)
                    pnName = "Npc/talk_quest_character_02";
                else if(Singleton<Account>.Instance.CurrentHeroID == _ID_Hero.H_Mage)
                    pnName = "Npc/talk_quest_character_03";
            }


            // A null or empty name leaves the previously shown texture in place.
            if (string.IsNullOrEmpty(pnName))
                return;
            

            var portraitImg = SingletonMB<ResourceManager>.Instance.GetIcon(pnName);
            this.texture_portrait.mainTexture = portraitImg;
        }




        protected override void _NextTalk(bool force = false)
        {
            // Non-forced calls within the first 5% of Config.TalkBoxMiniPortraitDuration are
            // dropped; with a 4s duration that is the first 0.2s.
            if (!force && this._boxOpenTimer <= (Config.TalkBoxMiniPortraitDuration * 0.05f))
                return;

            var nexTalkID = this.GetNextTalkID();
            if (nexTalkID != default(_ID_Talk))
            {
                // Close is immediate here, so a box of another type replaces this one without a
                // fade.
                if (this.CheckNextBoxTypeIsNotSame())
                    this.Close();


                SingletonMB<TalkBoxManager>.Instance.Show(
                    this.GetNextTalkID(),
                    this.GetUnitHandle(),
                    this.GetQuestInfo(),
                    GetTalkID());
            }
            else
            {
                if(this._bAutoClose)
                    this.Close();
            }
        }
        
    }
}
