/*
 * Guides a hero of level 10 or below through a single-player dungeon, with the condition checked
 * again on every Update call. Each frame it marks the main controller's auto-battle button with a
 * circle effect, which is visible only while the auto play manager's IsActiveBattleButton is
 * false. Once the single-dungeon result window is open, it also marks that window's exit button
 * with a rectangle effect. Both effects are created once, parented under their buttons and
 * afterwards only toggled or resized; the buttons found are kept in fields so later frames skip
 * the search.
 */
using System;
using UnityEngine;
using PParam3;

namespace PO.UI
{
	class NewbieGuide_InDungeon : NewbieGuide
	{
		DungeonResult_Single	_dungeonResult_Single;
		GameObject				_autoBattleObject;
		GameObject				_fxAutoBattleObject;

		public override bool CheckActiveCondition ()
		{
			IsActiveGuide = false;

			// 10 레벨 이하
			World world = SingletonMB<World>.Instance;
			// Both conditions must hold: hero level at most 10 and a Dungeon_Single game mode;
			// otherwise IsActiveGuide ends false.
			if (Singleton<Account>.Instance.CurrentHeroData.Level <= 10 && world.getGameMode().Type == GameMode.Type.Dungeon_Single)
				IsActiveGuide = true;

			return IsActiveGuide;
		}

		public override void DeactiveNewbieGuide ()
		{
		}

		public override GameObject FindTargetObject ()
		{
			GameObject targetObject = null;

			// 최종 마지막 결과창에 알맞은 타겟 오브젝트 찾아와서 지정하기
			if (_dungeonResult_Single != null)
			{
				targetObject = _dungeonResult_Single.transform.FindInChild ("ButtonExit").gameObject;
			}

			return targetObject;
		}

		public override void Init ()
		{
		}

		/// <summary>
		/// Does nothing unless CheckActiveCondition passes and the main UI exists; the two checks
		/// below run in this order each frame and do not depend on each other.
		/// </summary>
		public override void Update (float elapsed_time)
		{
			// 조건에 따라 가이드를 활성화 시킨다
			if (CheckActiveCondition ()) 
			{
				var mainUI = SingletonMB<World>.Instance.getMainUI ();
				if (mainUI != null) 
				{
					_ChekcAutoBattle (mainUI);
					_ChekcDungeonResult (mainUI);
				}
			}
		}

		/// <summary>
		/// The mainUI argument is not read; the controller widget is fetched again from World, and
		/// "AutoBattleButton" is searched for only while _autoBattleObject is still null.
		/// </summary>
		void 	_ChekcAutoBattle(WorldMainUI mainUI)
		{
			// 일단 오른쪽의 오토 버튼에 하이라이트가 가도록 셋팅
			var controllerWig = SingletonMB<World>.Instance.getMainUI().WigMainController;

			// controller가 존재하면
			if (controllerWig != null) {
				if (_autoBattleObject == null) {
					// 타겟 오브젝트를 잡아준다
					_autoBattleObject = controllerWig.transform.FindInChild ("AutoBattleButton").gameObject;
				}

				if (_autoBattleObject != null) {
					if (_fxAutoBattleObject == null) {
						// 빨간 카일 FX오브젝트를 만들고 바로 자식으로 넣어줌
						_fxAutoBattleObject = CreateHighlightFX(FXType.Circle_AutoBattle);
						_fxAutoBattleObject.transform.SetParent(_autoBattleObject.transform, false);
						// Parented with worldPositionStays false, then turned -90 degrees about Z
						// and moved onto the button's world position; it starts hidden until the
						// auto play check below decides.
						_fxAutoBattleObject.transform.Rotate(Vector3.forward, -90f);
						_fxAutoBattleObject.transform.position = _autoBattleObject.transform.position;

						_fxAutoBattleObject.SetActive (false);
					}

					if (_fxAutoBattleObject != null) {
						AutoPlayManager autoPlayManager = SingletonMB<World>.Instance.AutoPlayManager;
						if (autoPlayManager != null) {
							// Shown exactly while IsActiveBattleButton is false; with no auto play
							// manager the effect keeps its last state.
							_fxAutoBattleObject.SetActive (!autoPlayManager.IsActiveBattleButton);
						}
					}
				}
			}
		}
		void 	_ChekcDungeonResult(WorldMainUI mainUI)
		{
			// Fetched every frame, so _dungeonResult_Single is null on frames where the result
			// window is not found on the TOP layer.
			_dungeonResult_Single = mainUI.GetUI<DungeonResult_Single> (Manager.Layer.TOP, "UIPrefab_DungeonResult_Single");

			if (_dungeonResult_Single != null) 
			{
				// 최종 결과창
				if(_targetObject == null)
				{
					_targetObject = FindTargetObject();
				}

				if (_targetObject != null)
				{
					if (_fxHighlight == null)
					{
						_fxHighlight = CreateHighlightFX(FXType.Rectangle);
						// Adding an NGUI UIPanel makes the effect render through its own panel at
						// the given depth.
						_fxHighlight.AddComponent<UIPanel>().depth = 880;

						_fxHighlight.transform.SetParent(_targetObject.transform, false);
						_fxHighlight.transform.Rotate(Vector3.forward, 90f);
						_fxHighlight.transform.position = _targetObject.transform.position;

						_fxHighlight.SetActive(false);
					}

					if (_fxHighlight != null)
					{
						UISprite targetSprite = _targetObject.GetComponent<UISprite>();

						// Height and width go in swapped because the effect was turned 90 degrees
						// about Z, so its widget width lies along the button's height; a 200 x 60
						// button yields a 100 x 240 widget with the margin of 40.
						_SetHighlightFXSize (new Vector3 (targetSprite.height, targetSprite.width, 0f), 40);

						if (Singleton<Account>.Instance.DungeonManager.ResultData != null)
						{
							// 진입 가능한 최대 등급 스토리 던전
							PParamData_One._ID_DungeonInfo dungeon = (PParamData_One._ID_DungeonInfo)0;
							// The target starts as 0. It becomes Grass_0102_Normal if the hero's
							// level can enter it, otherwise Grass_0101_Normal if that one is
							// enterable. The exit highlight shows only when the last result's
							// DungeonID equals the target, so if neither is enterable it shows
							// only for a DungeonID of 0.
							if(Singleton<Account>.Instance.DungeonManager.EnterableDungeonPortalCheck(PParamData_One._ID_DungeonInfo.Grass_0102_Normal, Singleton<Account>.Instance.CurrentHeroData.Level))
							{
								dungeon = PParamData_One._ID_DungeonInfo.Grass_0102_Normal;
							}
							else if(Singleton<Account>.Instance.DungeonManager.EnterableDungeonPortalCheck(PParamData_One._ID_DungeonInfo.Grass_0101_Normal, Singleton<Account>.Instance.CurrentHeroData.Level))
							{
								dungeon = PParamData_One._ID_DungeonInfo.Grass_0101_Normal;
							}

							// 던전 참여로 결과창에 진입한 던전 강조 이펙트 뒤에 보여주고 돌아오기
							_fxHighlight.SetActive((int)dungeon == Singleton<Account>.Instance.DungeonManager.ResultData.DungeonID);
						}
					}
				}
			}
		}
	}
}
