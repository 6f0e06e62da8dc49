/*
 * Shows a line of talk-table dialogue in a UI box, acts as the shared base for every box type, and
 * tells the owner when the box closes. Open chooses one of up to five text and voice pairs at
 * random, starts the voice unless the talk is muted, and writes the text into the label.
 * Subclasses call base.Open first and then set their own timers and animations. CloseImmediately
 * clears the talk's state flags and then calls ClosedCallback one time. The other methods read
 * values out of the TalkInfo that the most recent Open stored.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PParam3;
using _ID_Talk = PParam3.PParamData_One._ID_Talk;

namespace PO.UI
{
	public abstract class TalkBox : MonoBehaviour
    {
		[SerializeField] protected GameObject subContainer;
		[SerializeField] protected UILabel label_desc;

        /// <summary>
        /// Set only by Open. Every getter and CloseImmediately reads it, so they expect Open to
        /// have run first.
        /// </summary>
        TalkInfo _info;

		protected float _boxOpenTimer;
        protected float _autoNextTalkTimer;

        /// <summary>
        /// Only TalkBox reads this callback. CloseImmediately sets it back to null after calling
        /// it, so a box that closes twice reports only one close.
        /// </summary>
        public Action<TalkBox, TalkInfo> ClosedCallback { private get; set; }

        public bool IsBoxOpened { get; private set; }

		public virtual void Open(TalkInfo info)
		{
            _info = info;
            _info.IsOpening = true;
            _info.IsFinishedQuestTalk = false;

            IsBoxOpened = true;

            // Holds the slot numbers of the non-empty texts. For example, if only Desc and
            // RandomDesc2 are filled, the list is {0, 2}, so the box shows one of those two texts,
            // each with its own sound.
            List<int> randomList = new List<int>();

            if (!string.IsNullOrEmpty(info.Desc))
            {
                randomList.Add(0);
            }
            if (!string.IsNullOrEmpty(info.RandomDesc1))
            {
                randomList.Add(1);
            }
            if (!string.IsNullOrEmpty(info.RandomDesc2))
            {
                randomList.Add(2);
            }
            if (!string.IsNullOrEmpty(info.RandomDesc3))
            {
                randomList.Add(3);
            }
            if (!string.IsNullOrEmpty(info.RandomDesc4))
            {
                randomList.Add(4);
            }

            int randomIndex = randomList.Random();

            string desc = string.Empty;
            string sound = string.Empty;

            // If the chosen number is not 0 to 4, both desc and sound stay empty, so the label is
            // cleared and nothing plays.
            switch (randomIndex)
            {
                case 0:
                    desc = info.Desc;
                    sound = info.SoundName;
                    break;
                case 1:
                    desc = info.RandomDesc1;
                    sound = info.SoundName1;
                    break;
                case 2:
                    desc = info.RandomDesc2;
                    sound = info.SoundName2;
                    break;
                case 3:
                    desc = info.RandomDesc3;
                    sound = info.SoundName3;
                    break;
                case 4:
                    desc = info.RandomDesc4;
                    sound = info.SoundName4;
                    break;
            }

            // The manager's option sound code is added to the end of the sound name before it
            // plays. The manager keeps only one talk sound at a time.
            if (info.IsMute == false && false == string.IsNullOrEmpty(sound))
            {
                SingletonMB<TalkBoxManager>.Instance.PlaySound(sound + Options.GetSoundCode(Options.SoundCodeType.TalkBox));
            }

            label_desc.text = desc;

            // Zero means no auto-advance. Subclasses that advance by themselves set their own
            // duration after calling this base Open.
            _autoNextTalkTimer = 0.0f;
		}

        public virtual void lateUpdate(float elapsed_time) {}

		protected virtual void _SkipTalk() {}

		/// <summary>
		/// Clears the flags before calling the callback, so the handler sees IsOpening and
		/// IsFinishedQuestTalk already false.
		/// </summary>
		public virtual void CloseImmediately()
		{
            _info.IsFinishedQuestTalk = false;
            _info.IsOpening = false;

			IsBoxOpened = false;

			if (ClosedCallback != null)
			{
				ClosedCallback(this, _info);
                ClosedCallback = null;
			}
        }

        public abstract void Close();

		protected abstract void _NextTalk(bool force = false);

		//TalkBoxManager에놔둬도 되나 UpdateQuest에서 강제로 TalkBox를 Close시킬 공간이 필요해서 여기다 놮다
		public void SetForceClosed() { _info.IsForceClosed = true; }

		public bool IsForceClosed()
        {
            return _info.IsForceClosed;
        }

        public _ID_Talk GetTalkID() 
        {
            return _info.TalkID;
        }

        public _ID_Talk GetNextTalkID()
        {
            return _info.NextTalkID;
        }

        /// <summary>
        /// Follows the NextTalkID links from this talk while each next talk uses this box type, and
        /// returns the last talk in that run. Example: talk A links to B, which has the same type,
        /// and B links to C, which has another type; the result is B. It returns 0 if a linked talk
        /// is missing from the table or if the chain runs more than 100 steps.
        /// </summary>
        protected _ID_Talk _GetLastTalk_InSameType()
        {
            int current_ID = (int)_info.TalkID;
            int next_ID = (int)_info.NextTalkID;

            int count = 0;
            while (true)
            {
                //다음이 없는 경우.
                if (next_ID == 0)
                {
                    //다름 Talk가 없음 자기 자신이 마지막 Talk..
                    return (_ID_Talk)current_ID;
                }

                //다타이에 연결된 다음의 Talk 정보를 가져온다.
                PParamData_One.Data_Talk next_talk = PParam.Instance.GetData_Talk(next_ID);
                // GetData_Talk returned null for a linked ID, so the walk stops and returns 0
                // instead of a talk from the chain.
                if (next_talk == null)
                {
                    // 피파람에서 안찾아짐..
                    Logger.error("마지막 TalkID를 구하려는데 TalkID {0}에 연결된것 중 TalkID {1}의 데이터를 피파람에서 가져오는데 실패했다. ", _info.TalkID, next_ID);
                    //맨처음 토크 리턴
                    return 0;
                }

                //아직 gettype넣기전이라 TalkBoxType으로 가져옴 gettype으로 바꾸어도 무방함..
                if (next_talk.TalkBoxType != (int)GetBoxType())
                {
                    // The next talk belongs to a different box type, so the current talk ends this
                    // box's run.
                    return (_ID_Talk)current_ID;
                }

                //다음으로
                current_ID = next_talk.ID;
                next_ID = next_talk.NextTalkID;

                ++count;
                // The count goes up once per step, so the 101st step ends the walk. This also ends
                // a walk whose links loop back on themselves.
                if (count > 100)
                {
                    Logger.error("마지막 TalkID를 구하려는데 TalkID {0}에 연결된 토크가 100개 보다 많다!! Talk테이블의 연결정보를 확인해라", _info.TalkID);
                    return 0;
                }
            }
        }

                
        public _ID_Talk GetPrevTalkID() 
        {
            return _info.PrevTalkID;
        }
        
        public eTalkBoxType GetBoxType()
        {
            return _info.BoxType;
        }

        public int GetUnitHandle()
        {
            return _info.UnitIDX;
        }

        public SimpleQuestInfo GetQuestInfo()
        {
            return _info.SimpleInfo;
        }

        public bool CheckNextBoxTypeIsNotSame()
        {
            return _info.NextBoxTypeIsNotSame;
        }

        public string GetCutSceneFileName()
        {
            return _info.CutSceneFileName;
        }

        public string GetCutSceneName()
        {
            return _info.CutSceneName;
        }
        
        /// <summary>
        /// Marks the quest talk as finished and sends the NPC logic the same notification it gets
        /// when a box opens. Open and CloseImmediately both reset this flag to false.
        /// </summary>
        public void FinishedQuestTalk()
        {
            _info.IsFinishedQuestTalk = true;
            PO.Logic.NPC.TalkBoxOpenedCallback(_info);
        }
	}
}
