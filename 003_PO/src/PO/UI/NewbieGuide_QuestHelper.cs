/*
 * Draws a line-style highlight around the current main quest's helper card. This happens when a
 * hero of level 10 or below is in a field and quest auto play is not running. The card is looked
 * up again every frame, and the effect is created hidden. It appears only after SHOW_FX_DELAY
 * seconds of such frames have passed. When auto play takes over the quest, the delay restarts and
 * the effect is hidden.
 */
using System;
using UnityEngine;
using PParam3;

namespace PO.UI
{
	class NewbieGuide_QuestHelper : NewbieGuide
	{
		readonly float SHOW_FX_DELAY = 5f;

		float		_currDelay = 0f;

		public override bool CheckActiveCondition ()
		{
			IsActiveGuide = false;

			// 10 레벨 이하
			World world = SingletonMB<World>.Instance;
			if (Singleton<Account>.Instance.CurrentHeroData.Level <= 10 && world.getGameMode().Type == GameMode.Type.Field)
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

			var mainUI = SingletonMB<World>.Instance.getMainUI ();
			if (mainUI != null)
			{
				var helperCardMg = mainUI.GetHelperCardManager ();
				if (helperCardMg != null)
				{
					QuestBase quest = Singleton<Account>.Instance.QuestContainer.FindCurrentMainQuest ();
					if (quest != null)
					{
						SimpleQuestInfo questInfo = quest.GetSimpleInfo ();
						if (questInfo != null )
						{
							HelperCard_Quest helperCard_Quest = helperCardMg.FindQuestHelperCard (questInfo);
							if (helperCard_Quest != null)
								targetObject = helperCard_Quest.gameObject;
						}
					}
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
				// 메인 퀘스트에 깜빡이는 네모 (기본 생성 바운딩 크기정도, 다이렉트 바운딩 사이즈만큼 네모)를 만든다.
				// 오토 사용 여부 체크
				AutoPlayManager autoPlayManager = SingletonMB<World>.Instance.AutoPlayManager;
				// Guiding applies when there is no auto play at all or when quest auto play is
				// disabled.
				if (autoPlayManager.GetAutoPlay() == null || !autoPlayManager.IsEnabledQuest())
				{
					// Searched every frame, without caching, so a card that disappears simply
					// stops the delay from advancing.
					_targetObject = FindTargetObject();

					if (_targetObject != null)
					{
						if (_fxHighlight == null)
						{
							_fxHighlight = CreateHighlightFX(FXType.Line);
							_fxHighlight.transform.Rotate(Vector3.up, 180f);
							_fxHighlight.SetActive(false);
						}

						// The delay grows only on frames where a card was found. Once it reaches 5
						// seconds this branch never lowers it, so the effect is re-parented and
						// re-sized every frame after that.
						if (_fxHighlight != null && _currDelay >= SHOW_FX_DELAY)
						{
							_fxHighlight.SetActive(true);

							Collider boundCollider = _targetObject.GetComponent<Collider>();

							_fxHighlight.transform.SetParent(_targetObject.transform, false);
							// Parenting with worldPositionStays false and then setting the world
							// position puts the effect at the collider's bounds centre, which need
							// not be the card's pivot.
							_fxHighlight.transform.position = boundCollider.bounds.center;

							// 콜라이더의 로컬 바운드 크기 설정
							var boundingSize = boundCollider.transform.worldToLocalMatrix * boundCollider.bounds.size;
							var line = _fxHighlight.transform.FindInChild ("imgTopLine").GetComponent<UIWidget> ();
							// The bounds size was multiplied by worldToLocalMatrix as a Vector4
							// with w of 0, so only rotation and scale apply: a card scaled 0.01
							// with bounds 3 x 1.2 gives 300 x 120, plus the margin of 20.
							_SetHighlightFXSize (boundingSize, 20);
						}
						else
						{
							_currDelay += elapsed_time;
						}
					}
				}
				else
				{
					// Any frame with quest auto play running restarts the 5-second wait.
					_currDelay = 0f;

					if (_fxHighlight != null)
						_fxHighlight.SetActive (false);
				}
			}
		}
	}
}
