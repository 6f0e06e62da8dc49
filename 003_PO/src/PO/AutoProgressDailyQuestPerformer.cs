/*
 * Runs a list of daily quests one after another while auto-play works each quest, on an object
 * kept alive across scene loads. _Init registers the object with the world's AutoPlayManager and
 * starts a coroutine. The coroutine marks each quest as priority and waits until it is Completed
 * or Achieve, then closes the quest menu and the caller window. _StopQuestPlayCoroutine clears the
 * manager's references, stops the coroutine and destroys the object. It is called when the list
 * ends, when auto-play stops doing quests, or from Update.
 */
using System.Collections;
using System.Collections.Generic;
using PO.UI;
using PO.Auto;
using UnityEngine;

namespace PO
{
	public class AutoProgressDailyQuestPerformer : MonoBehaviour
	{
		Coroutine _autoProgressCoroutine;
		SimpleQuestInfo _processingQuestInfo;
		public GameObject _winAutoProgressDailyQuestObject;
		public List<SimpleQuestInfo> _autoProgressQuestSimpleInfo;
		private bool autoProgressQuestStart = false;

		/// <summary>
		/// Because &amp;&amp; binds tighter than ||, this stops the run whenever the game mode is
		/// not Field, even before _Init. Otherwise it stops only after start, once the manager no
		/// longer points at a performer.
		/// </summary>
		void Update()
		{
			//필드이외에서는 멈추게 한다.
			if (autoProgressQuestStart && SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer == null
				|| SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.Field)
			{
				_StopQuestPlayCoroutine(true);
			}
		}


		public void _Init(GameObject caller, List<SimpleQuestInfo> autoProgressQuestSimpleInfo)
		{
			DontDestroyOnLoad(this.gameObject);
			_autoProgressQuestSimpleInfo = autoProgressQuestSimpleInfo;
			// Set before the coroutine starts because Update stops the run once this reference is
			// null. StartCoroutine runs the first quest's setup at once, up to its first yield.
			SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer = this.gameObject;
			_autoProgressCoroutine = StartCoroutine(_AutoProgressQuestStart(autoProgressQuestSimpleInfo));
			_winAutoProgressDailyQuestObject = caller;
			autoProgressQuestStart = true;
		}

		IEnumerator _AutoProgressQuestStart(List<SimpleQuestInfo> simpleInfoList)
		{
			for (int i = 0; i < simpleInfoList.Count; i++)
			{
				_processingQuestInfo = simpleInfoList[i];
				WinAutoProgressDailyQuest.AutoProgressQuestStartCallback(simpleInfoList[i]);

				Singleton<Account>.Instance.QuestContainer.SetPriorityQuest(simpleInfoList[i], true);
				var quest = Singleton<Account>.Instance.QuestContainer.Find(simpleInfoList[i]);
				var questState = Logic.Quest.CheckQuestStateForUI(quest.GetTargetType(), quest.GetState());
				while (questState != QuestState.Completed && questState != QuestState.Achieve)
				{
					var autoPlay = SingletonMB<World>.Instance.AutoPlayManager.GetAutoPlay();
					// If auto-play is off or busy with a non-quest category, the quest gets one
					// frame to finish. If it is still not done, the whole run is stopped and this
					// object destroyed.
					if (autoPlay == null || !autoPlay.IsEnabled() || autoPlay.GetCategory() != Category.Quest)
					{
						yield return null;
						quest = Singleton<Account>.Instance.QuestContainer.Find(simpleInfoList[i]);
						questState = Logic.Quest.CheckQuestStateForUI(quest.GetTargetType(), quest.GetState());
                        if (questState == QuestState.Completed || questState == QuestState.Achieve)
                        {
                            break;
                        }

						_StopQuestPlayCoroutine(true);
					}
					yield return null;
					questState = Logic.Quest.CheckQuestStateForUI(quest.GetTargetType(), quest.GetState());
				}

				yield return null;
				_WindowClose(true);
			}
			// Every quest is done, so quest auto-play is switched off before the object removes
			// itself.
			SingletonMB<World>.Instance.AutoPlayManager.DisableQuest(true);

			_StopQuestPlayCoroutine(true);
		}

		public void _StopQuestPlayCoroutine(bool windowClose)
		{
			_autoProgressQuestSimpleInfo = null;
			SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer = null;
			SingletonMB<World>.Instance.AutoPlayManager._autoProcessingQuestCellInfo = null;

			if (_autoProgressCoroutine != null)
			{
				StopCoroutine(_autoProgressCoroutine);
				_autoProgressCoroutine = null;
			}

			if (windowClose)
			{
				_WindowClose(true);
			}

			Destroy(this.gameObject);
		}


		public SimpleQuestInfo _GetProcessingQuestInfo()
		{
			return _processingQuestInfo;
		}

		public void _GetCaller(GameObject caller)
		{
			_winAutoProgressDailyQuestObject = caller;
		}

		private void _WindowClose(bool close)
		{
			if (close)
			{
				var questMenu = SingletonMB<World>.Instance.getMainUI().GetWindow<WinQuestMenu>(WinID.QuestMenu);
				if (questMenu != null)
					questMenu.Close(false);
				if (_winAutoProgressDailyQuestObject && _winAutoProgressDailyQuestObject.activeSelf)
					_winAutoProgressDailyQuestObject.GetComponent<WinAutoProgressDailyQuest>()._WindowClose();
			}
		}
	}
}
