/*
 * A portrait dialogue box with the speaker's name, which moves on by timer or by its next button.
 * The manager keeps one shared instance and calls lateUpdate every frame. Open sets the portrait,
 * the name and the timers. lateUpdate counts down to _NextTalk unless the manager is paused.
 * _NextTalk ignores non-forced skips made just after opening. When the next talk uses the same box
 * type, this instance stays open and Show opens it again with the new talk. Closing deactivates
 * the box and unloads its portrait texture.
 */
using UnityEngine;
using _ID_Talk = PParam3.PParamData_One._ID_Talk;
using _ID_Hero = PParam3.PParamData_One._ID_Hero;

namespace PO.UI
{
	public class TalkBox_MiniPortrait : TalkBox
	{
        // 캐릭터 얼굴 이미지 (주인공 용)
        [SerializeField] UILabel label_talkerName;
        [SerializeField] UITexture texture_portrait;
        [SerializeField] GameObject btnNextTalk;

        /// <summary>
        /// The fade-out tween that Close last started. It is kept so that Open and CloseImmediately
        /// can clear its finish handlers.
        /// </summary>
        TweenAlpha _tweenOut;

		Vector3 _originPos;

		/// <summary>
		/// Stores the content's resting position, which the open and close animations measure their
		/// offsets from. The button calls _NextTalk without force, so the fast-skip limit applies
		/// to it.
		/// </summary>
		private void Awake()
		{
			_originPos = subContainer.transform.localPosition;

            ButtonHandler.Click(btnNextTalk, delegate(ButtonHandler ev)
            {
                _NextTalk();
            });
		}

		public override void Open(TalkInfo info)
		{
			base.Open(info);

            _SetPortraitImg(info.SpeakerName1);

            // The speaker "MyHero" is replaced by the current hero's name and uses a different
            // label color from the other speakers.
            if (info.TalkerName1 == "MyHero")
            {
                label_talkerName.text = Singleton<Account>.Instance.CurrentHeroData.HeroName;
                label_talkerName.color = Utility.hexToColor("A5FFBD");
            }
            else
            {
                label_talkerName.text = info.TalkerName1;
                label_talkerName.color = Utility.hexToColor("FFC333");
            }


            // The open timer starts at zero for the fast-skip check, and the auto timer gets the
            // full duration.
            _boxOpenTimer = 0.0f;
            _autoNextTalkTimer = Config.TalkBoxMiniPortraitDuration;

            // Removes any pending finish handlers from an earlier fade-out, so reopening this
            // shared instance is not followed by a late close.
            if (_tweenOut != null)
            {
                _tweenOut.onFinished.Clear();
            }

			_OpenAnimation();

            PO.Logic.NPC.TalkBoxOpenedCallback(info);
        }
        
        public override void lateUpdate(float elapsed_time)
        {
            // Returns early while the box is inactive, so neither timer runs when no talk is
            // showing.
            if (!this.isActiveAndEnabled)
            {
                return;
            }

            // Counts up even while auto-advance is paused, so a paused box can still get past the
            // fast-skip limit.
            _boxOpenTimer += elapsed_time;

            //스킵한번막음...
            if(SingletonMB<TalkBoxManager>.Instance.PauseAutoNextTalk)
            {
                return;
            }

            //터치 없이 자동으로 다음 대사 처리.
            if (_autoNextTalkTimer > 0.0f)
            {
                _autoNextTalkTimer -= elapsed_time;
            }

            //타이머가 끝나면 다음 토크가 있으면 토크 변경, 없으면 완료 처리
            if (_autoNextTalkTimer < 0.0f)
            {
                _autoNextTalkTimer = 0.0f;
                _NextTalk();
            }
        }

        /// <summary>
        /// For "MyHero" or "MyHeroUltra", it first tries the portrait studio's Current texture or
        /// its Second texture, each cropped to the mini-portrait UV rect. If that texture is not
        /// available, it falls back to an icon chosen by hero class. Any other name is loaded as an
        /// icon under the same name.
        /// </summary>
        void _SetPortraitImg(string portraitName)
        {
            string res_name = portraitName;

            //주인공의 경우... 경우를 분류해서 작업해준다.
            if (portraitName == "MyHero" || portraitName == "MyHeroUltra")
            {
                //N Json에서 읽은 Texture2D의 Portrait를 넣어주자.
                if (SingletonMB<HeroPortraitStudio>.Instance != null)
                {
                    if (portraitName == "MyHero" &&
                        SingletonMB<HeroPortraitStudio>.Instance.Current != null)
                    {
                        SingletonMB<HeroPortraitStudio>.Instance.setMiniPortraiUVrect();
                        texture_portrait.mainTexture = SingletonMB<HeroPortraitStudio>.Instance.Current;
                        texture_portrait.uvRect = new Rect(
                            SingletonMB<HeroPortraitStudio>.Instance.MiniPortraitU,
                            SingletonMB<HeroPortraitStudio>.Instance.MiniPortraitV,
                            SingletonMB<HeroPortraitStudio>.Instance.MiniPortraitWidth,
                            SingletonMB<HeroPortraitStudio>.Instance.MiniPortraitHeight);

                        return;
                    }
                    else if (portraitName == "MyHeroUltra" &&
                        SingletonMB<HeroPortraitStudio>.Instance.Second != null)
                    {
                        SingletonMB<HeroPortraitStudio>.Instance.shotSecond();
                        SingletonMB<HeroPortraitStudio>.Instance.setMiniPortraiUVrect();
                        texture_portrait.mainTexture = SingletonMB<HeroPortraitStudio>.Instance.Second;
                        texture_portrait.uvRect = new Rect(
                            SingletonMB<HeroPortraitStudio>.Instance.MiniPortraitU,
                            SingletonMB<HeroPortraitStudio>.Instance.MiniPortraitV,
                            SingletonMB<HeroPortraitStudio>.Instance.MiniPortraitWidth,
                            SingletonMB<HeroPortraitStudio>.Instance.MiniPortraitHeight);

                        return;
                    }
                }

                // A hero ID not covered here leaves res_name as the original portrait name.
                if (Singleton<Account>.Instance.CurrentHeroID == _ID_Hero.H_Warrior)
                {
                    res_name = "Npc/talk_quest_character_01";
                }
                else if (Singleton<Account>.Instance.CurrentHeroID == _ID_Hero.H_Assassin)
                {
                    res_name = "Npc/talk_quest_character_02";
                }
                else if (Singleton<Account>.Instance.CurrentHeroID == _ID_Hero.H_Mage)
                {
                    res_name = "Npc/talk_quest_character_03";
                }
                else if (Singleton<Account>.Instance.CurrentHeroID == _ID_Hero.H_Gunslinger)
                {
                    res_name = "Npc/talk_quest_Charles";
                }
            }


            //HeroPortraitStudio 에서 미니 포트폴리오에 대해서 UV를 넣어주지 않기 위해서 . 테이블에 넣어준 다게서 1 , 1 넣어줍니다.
            texture_portrait.uvRect = new Rect(0, 0, 1, 1);
            // Resets the UV rect to the full texture before loading an icon. An empty name leaves
            // the previous texture in place.
            if (string.IsNullOrEmpty(res_name))
            {
                return;
            }


            Texture2D res = SingletonMB<ResourceManager>.Instance.GetIcon(res_name);
            texture_portrait.mainTexture = res;
        }

		/// <summary>
		/// The tweens have zero duration, so the box shows at once at full alpha, with the content
		/// 10 units above its resting position.
		/// </summary>
		void _OpenAnimation()
		{
			GetComponent<UIPanel>().alpha = 0.0f;
			subContainer.transform.localPosition = _originPos;

			TweenAlpha ta = TweenAlpha.Begin(gameObject, 0.0f, 1.0f, 0.0f);
            ta.method = UITweener.Method.CubicIn;
			ta.ignoreTimeScale = false;

            TweenPosition tp = TweenPosition.Begin(subContainer, 0.0f, new Vector3(_originPos.x, _originPos.y + 10.0f, _originPos.z));
			tp.method = UITweener.Method.CubicIn;
			tp.ignoreTimeScale = false;

            UIResolutionSupport.SetResolutionOffset(gameObject);
		}

		/// <summary>
		/// A non-forced call is ignored while open time is at or below duration ×
		/// FAST_SKIP_BLOCK_RATE. For example, a duration of 4 s blocks skips for the first 0.2 s.
		/// With no next talk, the box closes.
		/// </summary>
		protected override void _NextTalk(bool force = false)
		{
            //수정할수있는 상수 Config데이터가 난립하는건 피하자...Config.TalkBoxMiniPortraitDuration * 0.05f
			if (!force &&
				_boxOpenTimer <= Config.TalkBoxMiniPortraitDuration * TalkBoxManager.FAST_SKIP_BLOCK_RATE)
			{
				return;
			}

			// When the next talk uses a different box type, this box closes first. Otherwise Show
			// opens this same instance again with the next talk, and no closed callback fires for
			// the current talk.
			if (GetNextTalkID() != _ID_Talk.NONE)
            {
                //다음 토크에서 타입을 바꾸는 경우.
                if (CheckNextBoxTypeIsNotSame())
                {
                    Close();
                }

                //다음 토크 정보 연결.
                SingletonMB<TalkBoxManager>.Instance.Show(GetNextTalkID(), GetUnitHandle(), GetQuestInfo(), GetTalkID());
			}
			else
			{
				Close();
			}
		}

		/// <summary>
		/// With duration 0, the box closes at once, and the alpha tween and the tween sliding it
		/// 1500 units left start and finish in the same moment. A nonzero duration would instead
		/// close the box when the fade ends.
		/// </summary>
		public override void Close()
		{
			float duration = 0.0f;

			_tweenOut = TweenAlpha.Begin(gameObject, duration, 0.0f, 0.0f);
			_tweenOut.ignoreTimeScale = false;

			if (duration == 0.0f)
			{
				CloseImmediately();
			}
			else
			{
			    _tweenOut.onFinished.Add(new EventDelegate(CloseImmediately));
			}

			_tweenOut.method = UITweener.Method.CubicOut;

			TweenPosition tp = TweenPosition.Begin(subContainer, duration, new Vector3(_originPos.x - 1500f, subContainer.transform.localPosition.y, _originPos.z));
			tp.method = UITweener.Method.CubicOut;
			tp.ignoreTimeScale = false;
		}
		
		/// <summary>
		/// After the base close runs the callback, this clears the fade's pending handlers,
		/// deactivates the box, and unloads the current portrait texture.
		/// </summary>
		public override void CloseImmediately()
		{
            base.CloseImmediately();

			if (_tweenOut != null)
			{
				_tweenOut.onFinished.Clear();
			}

            gameObject.SetActive(false);

            ResourceManager.unloadTexture(texture_portrait.mainTexture);
        }
    }
}
