/*
 * Plays a cutscene for the talk and then moves on to the next talk when the cutscene finishes.
 * Open hides the panel until a fade cover ends, then starts the cutscene and reserves _NextTalk
 * with the manager, and the cutscene's finish handler runs that reservation.
 */
using UnityEngine; 

using PParam3; 
using _ID_Talk = PParam3.PParamData_One._ID_Talk;


namespace PO.UI
{
	public class TalkBox_CutScene : TalkBox
	{
        public override void Open(TalkInfo info)
        {
            base.Open(info);

			GetComponent<UIPanel>().alpha = 0.0f;

			Singleton<Manager>.Instance.ShowFadingCover(false, 0.2f, delegate
			{
				GetComponent<UIPanel>().alpha = 1.0f;

				_Open(info);
			});
        }

		private void _Open(TalkInfo info)
		{
			//컷신 재생
			SingletonMB<World>.Instance.PlayCutscene(GetCutSceneFileName(), GetCutSceneName(), _CutsceneFinished, true, (int)info.NextTalkID);
			PO.Logic.NPC.TalkBoxOpenedCallback(info);
			// Reserved rather than called directly, so the next talk starts only when
			// ExecuteReservedNextTalk runs from _CutsceneFinished.
			SingletonMB<TalkBoxManager>.Instance.ReserveNextTalkCallback = _NextTalk;
		}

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

		private void _CutsceneFinished()
		{
			SingletonMB<TalkBoxManager>.Instance.ExecuteReservedNextTalk();
		}

        public override void CloseImmediately()
        {
            base.CloseImmediately();

            gameObject.SetActive(false);
        }
    }
}
