/*
 * Highlights the story window's enter button for a hero of level 10 or below in a field, but only
 * while the window has the guided dungeon selected. Each frame with the window open, it re-reads
 * the window and picks Grass_0102_Normal if the hero's level can enter it, otherwise
 * Grass_0101_Normal. It then shows the rectangle effect when the window's SelectDungeonPParamID
 * matches that pick.
 */
using System;
using UnityEngine;
using PParam3;

namespace PO.UI
{
	class NewbieGuide_StoryDungeon : NewbieGuide
	{
		WinStory		_storyWindow;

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

			if (_storyWindow != null)
			{
				targetObject = _storyWindow.transform.FindInChild ("EnterButton").gameObject;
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
				// Unity's object-to-bool conversion is false for a null or destroyed main UI, so
				// the window manager is only reached through a live object.
				if (mainUI && mainUI.GetWindowManager().IsActiveWindow(WinID.Story))
				{
					// 스토리 윈도우가 뜨면
					_storyWindow = (WinStory)mainUI.GetWindowManager().GetWindow(WinID.Story);
					if (_storyWindow != null) 
					{
						// 진입 가능한 최대 등급 스토리 던전을 확인한다
						PParamData_One._ID_DungeonInfo dungeon = PParamData_One._ID_DungeonInfo.Grass_0101_Normal;
						// Unlike the dungeon result guide, the fallback here is Grass_0101_Normal
						// without checking whether that dungeon is enterable.
						if(Singleton<Account>.Instance.DungeonManager.EnterableDungeonPortalCheck(PParamData_One._ID_DungeonInfo.Grass_0102_Normal, Singleton<Account>.Instance.CurrentHeroData.Level))
						{
							dungeon = PParamData_One._ID_DungeonInfo.Grass_0102_Normal;
						}

						// The enter button is found once and then reused on later frames.
						if (_targetObject == null)
						{
							_targetObject = FindTargetObject ();
						}

						if (_targetObject != null)
						{
							if (_fxHighlight == null)
							{
								_fxHighlight = CreateHighlightFX(FXType.Rectangle);
								_fxHighlight.transform.SetParent(_targetObject.transform, false);
								_fxHighlight.transform.Rotate(Vector3.forward, 90f);
								_fxHighlight.transform.position = _targetObject.transform.position;
							}

							if (_fxHighlight != null)
							{
								UISprite targetSprite = _targetObject.GetComponent<UISprite>();
								// Height and width are swapped to match the 90-degree turn about Z
								// made at creation; visibility follows the window's current
								// selection, so switching dungeons toggles the effect.
								_SetHighlightFXSize (new Vector3 (targetSprite.height, targetSprite.width, 0f), 40);
							
								// 연출 마지막 스토리 던전에 맞춰서 연출 보여줌
								_fxHighlight.SetActive(_storyWindow.SelectDungeonPParamID == (int)dungeon);
							}
						}
					}
				}
			}
		}
	}
}
