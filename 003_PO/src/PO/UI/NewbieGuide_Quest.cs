/*
 * Makes a rectangle effect appear over the quest info window's action button while a hero of level
 * 10 or below has that window open. On the first active frame it captures the current main quest
 * and the window. A timer then decides when to find the button that matches the quest state and to
 * attach, show and size the effect on it. A close callback, registered once per opening, destroys
 * the effect and clears every cached field, so the next opening starts over with a fresh quest
 * lookup.
 */
using UnityEngine;
using PParam3;

namespace PO.UI
{
	class NewbieGuide_Quest : NewbieGuide
	{
		readonly float HIGHLIGHT_INTERVAL = 10f;

		/// <summary>
		/// Accumulates frame time toward HIGHLIGHT_INTERVAL; only the window close callback sets it
		/// back to 0.
		/// </summary>
		float		_currElapsedTime;
		QuestBase 	_questBase;
		WindowBase 	_questInfoWindow;
		bool		_isAddCallback = false;

		public override bool CheckActiveCondition ()
		{
			IsActiveGuide = false;

			// 10 레벨 이하
			if (Singleton<Account>.Instance.CurrentHeroData.Level <= 10)
				IsActiveGuide = true;

			return IsActiveGuide;
		}

		public override void DeactiveNewbieGuide ()
		{
			// 하이라이트 오브젝트 제거
			if (_fxHighlight != null)
			{
				GameObject.Destroy(_fxHighlight);
				_fxHighlight = null;
			}
		}

		public override GameObject FindTargetObject ()
		{
			GameObject targetObject = null;

			if (_questBase != null)
			{
				// 퀘스트 상태별 분기
				QuestState questState = _questBase.GetState ();
				string targetString = string.Empty;
				// Ready maps to "BtnProgress" and Achieve to "BtnComplete"; any other state leaves
				// targetString empty and the method returns null.
				switch (questState) {
				case QuestState.Ready:
					targetString = "BtnProgress";
					break;

				case QuestState.Achieve:
					targetString = "BtnComplete";
					break;
				}

				if (_questInfoWindow != null && !string.IsNullOrEmpty (targetString) && _questInfoWindow.transform.FindInChild (targetString) != null)
				{
					targetObject = _questInfoWindow.transform.FindInChild (targetString).gameObject;
				}
			}

			return targetObject;
		}

		public override void Init ()
		{
		}

		public override void Update (float elapsed_time)
		{
			// 조건에 따라 가이드를 활성화 시킨다
			if (CheckActiveCondition ()) 
			{
				var mainUI = SingletonMB<World>.Instance.getMainUI ();
				// Nothing happens while the QuestInfo window is closed, so the timer does not
				// advance then.
				if (mainUI != null && mainUI.GetWindowManager().IsActiveWindow(WinID.QuestInfo)) 
				{
					// _targetObject가 없으면 UI->메인퀘스트 타겟정보로
					// 대상 오브젝트 깜빡이 가이드를 만들어서 퀘스트 완료 버튼에 깜빡인다.
					if(_questBase == null)
					{
						// Quest and window are captured together and kept until the close callback
						// clears them; while the window stays open the quest is not fetched again.
						_questBase = Singleton<Account>.Instance.QuestContainer.FindCurrentMainQuest ();
						_questInfoWindow = mainUI.GetWindowManager().GetWindow (WinID.QuestInfo);
					}

					if (_questBase != null && _questInfoWindow != null)
					{
						QuestState questState = _questBase.GetState ();
						int prevMainQuestID = _questBase.GetPrevMainQuestPParamID ();

						// 수행중이거나 보상 요청 대기 상태 일때
						if(questState == QuestState.Ready || questState == QuestState.Achieve)
						{
							// 이전 메인 퀘스트가 존재하지 않는 최초 메인퀘스트일 경우 바로 10초로 맞춰준다.
							if (prevMainQuestID == 0)
							{
								// For the first main quest (previous ID 0) in Ready or Achieve,
								// the timer is forced to the interval every frame, so the
								// highlight block below runs on every frame, starting with the
								// first.
								_currElapsedTime = HIGHLIGHT_INTERVAL;
							}
						}

						_currElapsedTime += elapsed_time;

						if (_currElapsedTime >= HIGHLIGHT_INTERVAL) 
						{
							// Removes only the whole seconds and keeps the fraction: 10.03 becomes
							// 0.03, so the next pass comes about ten seconds later. Once shown,
							// the effect is not hidden here, so later passes only re-parent,
							// re-position and re-size it.
							_currElapsedTime -= (int)_currElapsedTime;

							// The button is searched for once per window opening and then stays
							// cached, even if the quest state later names the other button.
							if (_targetObject == null)
							{
								_targetObject = FindTargetObject ();
							}

							if (_targetObject != null)
							{
								if (_fxHighlight == null)
								{
									_fxHighlight = CreateHighlightFX(FXType.Rectangle);
									_fxHighlight.transform.Rotate(Vector3.up, 180f);

									_fxHighlight.SetActive(true);
								}

								if (_fxHighlight != null)
								{
									_fxHighlight.SetActive(true);

									_fxHighlight.transform.SetParent(_targetObject.transform, false);
									_fxHighlight.transform.position = _targetObject.transform.position;

									// GetComponentInChildren checks the button itself before its
									// children; that sprite's width and height plus 40 become the
									// effect's size.
									UISprite targetSprite = _targetObject.GetComponentInChildren<UISprite>();
									_SetHighlightFXSize (new Vector3 (targetSprite.width, targetSprite.height, 0f), 40);
								}
							}
						}

						if (_isAddCallback == false)
						{
							_isAddCallback = true;

							// The _isAddCallback flag stops this from being registered on every
							// frame; the callback clears the flag, so the next opening registers a
							// new one.
							_questInfoWindow.addCloseCallback (delegate(WindowBase window) {
								_isAddCallback = false;

								// 연출 제거
								_currElapsedTime = 0f;
								_targetObject = null;
								_questBase = null;
								_questInfoWindow = null;
								GameObject.Destroy(_fxHighlight);
								_fxHighlight = null;
							});
						}
					}
				}
			}
		}
	}
}
