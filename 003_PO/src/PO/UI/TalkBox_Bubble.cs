/*
 * A per-unit speech bubble that follows its unit's tag on screen and moves on to the next talk by
 * itself after a set time. Open finds the owning unit and its tag, sets the draw depth, starts the
 * auto timer, and plays the pop-in animation. The manager's lateUpdate then counts the timer down
 * and updates the bubble's visibility, position and distance-based scale from the tag. Closing
 * deactivates the bubble, and the manager destroys it later.
 */
using UnityEngine;
using _ID_Talk = PParam3.PParamData_One._ID_Talk;

namespace PO.UI
{
	public class TalkBox_Bubble : TalkBox
	{
		[SerializeField] Transform _bubblePivot;
		[SerializeField] Transform _bubbleBottomPoint;

        // 적은 카메라 밖에있으면 끄는처리를했으니 내말풍선도 상대적으로 바뀌도록 하겠다..

        UnitTag _unitTagBase;
        /// <summary>
        /// The DistRatio last used for scaling, so the scale is only worked out again when the
        /// ratio changes. A new clone starts at 0.
        /// </summary>
        float _preDistRatio;

		public override void Open(TalkInfo info)
		{
			base.Open(info);

            // Depth for another player's bubble is 130 + 100 × DistRatio, cast to int. For
            // example, a ratio of 0.5 gives 180. The own party's bubbles use 230, and so does any
            // unit with no tag.
            const float DEPTH_VALUE = 230.0f;
            const float DEPTH_VALUE_OTHER_HERO = 130.0f;
            const float DEPTH_VALUE_OTHER_HERO_ADD_BY_DIST = 100.0f;

            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(info.UnitIDX);
            // A bubble with no owning unit closes at once.
            if(!Ref.check(unit))
            {
                Logger.error("말풍선의 소유 Unit을 알 수 없다.");
                CloseImmediately();
                return;
            }

            _unitTagBase = Singleton<UnitTagManager>.Instance.GetUnitTagBase(unit.get().GetUnitTagIdx());

            float depth = DEPTH_VALUE;

            //내 파티원의 말풍선이 아닌경우 뎁스를 보정.
            if (!SingletonMB<World>.Instance.isMyHero(unit))
            {
                if(_unitTagBase == null)
                {
                    Logger.error("말풍선을 생성하는데 UnitIdx : {0} 인 유닛의 TagBase가 없다.", info.UnitIDX);
                }
                else
                {
                    depth = DEPTH_VALUE_OTHER_HERO + DEPTH_VALUE_OTHER_HERO_ADD_BY_DIST * _unitTagBase.DistRatio;
                }
            }
            

            // Overrides the depth of 230 that _CreateTalkBox set for bubbles.
            GetComponent<UIPanel>().depth = (int)depth;


            //말풍선은 대화를 넘기는데 터치 필요 없음.
            _autoNextTalkTimer = Config.TalkBoxBubbleDuration;

            _OpenAnimation();

            PO.Logic.NPC.TalkBoxOpenedCallback(info);
		}

        /// <summary>
        /// The manager calls this directly, not through Unity, so the countdown keeps going while
        /// the bubble is hidden or inactive. The countdown fires only when the timer drops below
        /// zero. For example, a 3 s duration with 0.5 s frames runs _NextTalk on the seventh frame,
        /// at -0.5.
        /// </summary>
        public override void lateUpdate(float elapsed_time)
        {
            if (_autoNextTalkTimer > 0.0f)
            {
                _autoNextTalkTimer -= elapsed_time;
            }

            if (_autoNextTalkTimer < 0.0f)
            {
                _autoNextTalkTimer = 0.0f;
                _NextTalk();
            }

            // sceneManager -> tag로 transform를 call하기엔..터치가 너무 콜이 많이 들어감 
            // 버블토크는 자주 생기진않기때문에 버블이 살아있을때만좀 call해주자.
            if (_unitTagBase != null)
            {
                // The bubble is visible only when its tag is on camera, its DistRatio is not 0,
                // and the tag is enabled. The hide flag forces the bubble off, but the position
                // and scale are still updated.
                bool active = _unitTagBase.CameraEnable;

                //먼 과녁을 향하고 있는 우리 캐릭터들은 꺼준다.
                if (_unitTagBase.DistRatio == 0f) // 과녁이 죽으면 우리 캐릭터들 CameraEnable이 멀리있어서 꺼진다.
                {
                    active = false;
                }

                if (_unitTagBase.IsEnabled == false)
                {
                    active = false;
                }

                //터치시에 숨겨준다.
                if (SingletonMB<TalkBoxManager>.Instance.IsHideBubble)
                {
                    gameObject.SetActive(false);
                }
                else if (gameObject.activeSelf != active)
                {
                    gameObject.SetActive(active);
                }

                if (active == false)
                {
                    return;
                }

                _bubblePivot.localPosition = new Vector3(-_bubbleBottomPoint.localPosition.x, 0f, 0f);

                transform.position = _unitTagBase.TagUIPos;

                //거리에 따른 scale 조정
                if (_preDistRatio != _unitTagBase.DistRatio)
                {
                    _preDistRatio = _unitTagBase.DistRatio;

                    // Mathf.Lerp clamps the ratio to 0..1, so the scale stays between the
                    // configured min and max. A ratio of 0.5 gives their midpoint.
                    transform.localScale = Vector3.one * Mathf.Lerp(Config.ChatBubbleScale_Min, Config.ChatBubbleScale_Max, _preDistRatio);
                }
            }
        }
           
		/// <summary>
		/// Starts the panel at alpha 0 and then fades it in, moves the content up 56 units, and
		/// stretches its height from 0.6 to full. Each tween lasts 0.15 s after a 0.05 s delay and
		/// follows game time scale.
		/// </summary>
		void _OpenAnimation()
		{
			GetComponent<UIPanel>().alpha = 0.0f;
			TweenAlpha ta = TweenAlpha.Begin(gameObject, 0.15f, 1.0f, 0.0f);
            ta.delay = 0.05f;
            ta.ignoreTimeScale = false;


			TweenPosition tp = TweenPosition.Begin(subContainer, 0.15f, new Vector3(0.0f, 56.0f, 0.0f));
            tp.delay = 0.05f;
            tp.method = UITweener.Method.SineOut;
            tp.ignoreTimeScale = false;

			subContainer.transform.localScale = new Vector3(1.0f, 0.6f, 1.0f);
			TweenScale ts = TweenScale.Begin(subContainer, 0.15f, new Vector3(1.0f, 1.0f, 1.0f));
            ts.method = UITweener.Method.BounceIn;
            ts.delay = 0.05f;
            ts.ignoreTimeScale = false;

		}

		/// <summary>
		/// Closing first sends this bubble to the destroy queue. Show then makes a new bubble for
		/// the next talk, for the same unit and quest, with this talk as its previous talk.
		/// </summary>
		protected override void _NextTalk(bool force = false)
		{
			Close();

            if (GetNextTalkID() != _ID_Talk.NONE)
            {
                //다이얼로그 출력(다음 토크)
                SingletonMB<TalkBoxManager>.Instance.Show(GetNextTalkID(), GetUnitHandle(), GetQuestInfo(), GetTalkID());
            }
		}

		public override void Close()
		{
			CloseImmediately();
		}

        /// <summary>
        /// Clears the tag reference, so lateUpdate stops moving and showing this bubble while it
        /// waits to be destroyed.
        /// </summary>
        public override void CloseImmediately()
        {
            base.CloseImmediately();
            _unitTagBase = null;
            gameObject.SetActive(false);
        }
	}
}
