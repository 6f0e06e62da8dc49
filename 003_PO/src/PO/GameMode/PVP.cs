/*
 * Holds the behaviour shared by the deathmatch modes. mapLoadCompleted takes the deathmatch
 * widgets, disables hero control and creates the countdown UI. startGame runs the countdown and,
 * when it finishes, turns on control, the camera mode and battle stance. ending stops control,
 * excludes every hero from searching and removes the countdown. The two sides are told apart by
 * the static Player1_HeroIdx and Player2_HeroIdx. Puase and Resume drive the timer and disconnect
 * widgets while play is held. A disconnect removes the other heroes, and when they reappear
 * _setPlayer sees _pause and puts the camera straight into battle.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;
using PO.UI;

namespace PO.GameMode
{
	public abstract class PVP : Base
	{
		public PVP(Type type) : base(type)
		{
		}

		/// <summary>
		/// Counts _playTime down by the frame time, never below zero.
		/// </summary>
		public override void update(float elapsed_time)
		{
			if (this._playTime > 0f)
			{
				this._playTime -= elapsed_time;
				if (this._playTime <= 0f)
				{
					this._playTime = 0f;
				}
			}
		}

		/// <summary>
		/// Returns true only on the first call, because nothing here resets the flag. Callers use
		/// it to handle a result once.
		/// </summary>
		public bool ReceiveGameResult()
		{
			if (!this._receiveResult)
			{
				this._receiveResult = true;
				return true;
			}
			return false;
		}

		public HeroRef GetEnemyHero()
		{
			return this._enemyHero;
		}

		public override void prepare()
		{
			// The map row comes from a fixed id in the parameter tables, and its ID is exposed as
			// ZonePParamID.
			PParamData_One.Data_Map dataMap = PParam.Instance.GetData_Map(29981);
			this.ZonePParamID = dataMap.ID;
			PO.Logic.GameModeCommon.resetSkillChargeCount();
			this._disconnectCount = 0;
		}

		public void SetBattlePower(long heroIdx, int battlePower)
		{
			if (this._wigDeathMatch == null)
			{
				Logger.error("데스매치 로딩 후 전투력을 셋팅 하려는데 WigDeathMatch 가 null 이다.");
				return;
			}
			// Any index other than Player1_HeroIdx is treated as the second player's side.
			this._wigDeathMatch.SetBattlePower(heroIdx == PVP.Player1_HeroIdx, battlePower);
		}

		public override void clear()
		{
			PO.Logic.GameModeCommon.resetSkillChargeCount();
			// The countdown is cancelled before its prefab is destroyed, so its completion
			// callback does not run against a cleared mode.
			if (null != this._countDownUI)
			{
				this._countDownUI.Cancel();
				this._countDownUI = null;
				SingletonMB<World>.Instance.getMainUI().DestroyUI<CountDownDeathmatch>(UI.Manager.Layer.TOP, "UIPrefab_CountDownDeathmatch");
			}
		}

		public override void unitAppear(UnitRef unit)
		{
			this._setPlayer(unit);
		}

		public override void unitDisappear(UnitRef unit)
		{
			if (Singleton<UI.Manager>.Instance != null && Singleton<UI.Manager>.Instance.UnitLabelManager != null)
			{
				Singleton<UI.Manager>.Instance.UnitLabelManager.DeleteLabel(unit.get().GetUnitTagIdx());
			}
		}

		public override void ChangeHp(UnitRef unit)
		{
			// unit is assumed to be a hero once the reference is valid.
			if (!Ref.check(unit))
			{
				return;
			}
			if (null != this._wigDeathMatch)
			{
				Hero hero = unit.asHero().get();
				this._wigDeathMatch.ChangeHp(hero.HeroIdx, (int)hero.getHP(), (int)hero.getMaxHP());
			}
		}

		public override void loadMainUI(Action completeCallback)
		{
			Singleton<UI.Manager>.Instance.Setup(UI.Manager.UIType.DeathMatch, true, completeCallback);
		}

		public override void mapLoadCompleted()
		{
			WorldMainUI uibase = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>();
			if (uibase != null)
			{
				this._wigDeathMatch = uibase.GetWidget<WigDeathMatch>();
				this._disconnectUI = uibase.GetWidget<WigDeathmatchDisconnect>();
				this._wigModeStateMessage = uibase.GetWidget<UI.WigModeStateMessage>();
			}
			else
			{
				Logger.error("데스매치 맵 로딩이 완료 되었는데 메인UI가 셋팅되 있지 않다.");
			}
			// Control stays off until the countdown completes in startGame.
			this._started = false;
			Singleton<HeroController>.Instance.disable();
			// The countdown UI is created here but only shown by startGame.
			this._countDownUI = SingletonMB<World>.Instance.getMainUI().CreateUI<CountDownDeathmatch>("UIPrefab_CountDownDeathmatch", UI.Manager.Layer.TOP, 965, "");
			SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.Deathmatch);
			WigCameraMode widget = Singleton<UI.Manager>.Instance.UIBase.GetWidget<WigCameraMode>();
			if (widget != null)
			{
				// The label shows the camera mode the player last used in deathmatch. startGame
				// switches to that mode.
				widget.SetCameraModeLabel(SingletonMB<CameraAnchor>.Instance.getLastDeathmatchCameraMode());
			}
		}

		public override void heroLoadComplete(UnitRef loaded_unit)
		{
			if (!Ref.check(loaded_unit))
			{
				return;
			}
			loaded_unit.get().enableAlwaysAnimate();
		}

		public override void enterWaiting(int remain_sec)
		{
			if (null != this._wigModeStateMessage)
			{
				this._wigModeStateMessage.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_MODE_START_WAITING), 1f);
			}
		}

		public override void readyGame(int remain_sec)
		{
			this._isReadyGame = true;
		}

		public override void startGame(int remain_sec)
		{
			if (null != this._wigModeStateMessage)
			{
				this._wigModeStateMessage.Hide();
			}
			if (null != this._wigDeathMatch)
			{
				// The 3-second countdown is taken off the match timer. A remaining 183 s shows
				// 180.
				this._wigDeathMatch.SetTimer(remain_sec - 3);
			}
			if (null == this._countDownUI)
			{
				return;
			}
			this._countDownUI.gameObject.SetActive(true);
			// Everything below waits until the countdown finishes, or never runs if ending or
			// clear cancels it first.
			this._countDownUI.ShowCount(delegate
			{
				if (null != this._wigDeathMatch)
				{
					this._wigDeathMatch.Enable(true);
				}
				this._started = true;
				Singleton<HeroController>.Instance.enable(true);
				CameraMode lastDeathmatchCameraMode = SingletonMB<CameraAnchor>.Instance.getLastDeathmatchCameraMode();
				// If the saved mode is Deathmatch, the current camera is kept and its battle flag
				// cleared. Any other saved mode is switched to and made to follow the main hero.
				if (lastDeathmatchCameraMode == CameraMode.Deathmatch)
				{
					SingletonMB<CameraAnchor>.Instance.SetDeathmatchBattle(false);
				}
				else
				{
					SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, lastDeathmatchCameraMode);
					SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode(Singleton<Account>.Instance.CurrentHeroID, lastDeathmatchCameraMode);
					SingletonMB<CameraAnchor>.Instance.setFollowTarget(SingletonMB<World>.Instance.getMainHero(), true);
				}
				if (null != this._countDownUI)
				{
					this._countDownUI.gameObject.SetActive(false);
				}
				HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
				if (Ref.check(mainHero))
				{
					Hero hero = mainHero.get();
					hero.setBattleStance(BattleStance.Battle, true);
				}
			});
			// This removes the network overlay that OnReConnectedGameServer may have shown.
			Singleton<UI.Manager>.Instance.HideNetworkResponse();
			this._pause = false;
		}

		public override void ending(int remain_sec)
		{
			if (null != this._wigModeStateMessage)
			{
				this._wigModeStateMessage.Hide();
			}
			MultipleDamageDisplay.clear();
			SingletonMB<World>.Instance.AutoPlayManager.StopAll(false);
			Singleton<HeroController>.Instance.stop();
			Singleton<HeroController>.Instance.disable();
			List<HeroRef> allHeroes = Singleton<UnitManager>.Instance.getAllHeroes();
			// Each hero is excluded from searching under the game-mode-end key, so no unit keeps
			// targeting after the match.
			for (int i = 0; i < allHeroes.Count; i++)
			{
				HeroRef heroRef = allHeroes[i];
				if (Ref.check(heroRef))
				{
					Hero hero = heroRef.get();
					hero.excludeSearching(UnitExcludeKey.GameModeEnd, true);
				}
			}
			if (null != this._countDownUI)
			{
				this._countDownUI.Cancel();
				this._countDownUI = null;
				SingletonMB<World>.Instance.getMainUI().DestroyUI<CountDownDeathmatch>(UI.Manager.Layer.TOP, "UIPrefab_CountDownDeathmatch");
			}
		}

		public override void endGame(int remain_sec)
		{
			WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
			if (null == mainUI)
			{
				Logger.error("데스매치 EndGame상태를 받았는데 MainUI = null 이다.");
				return;
			}
			DeathMatchResult ui = mainUI.GetUI<DeathMatchResult>(UI.Manager.Layer.TOP, "UIPrefab_DeathMatchResult");
			if (null != ui)
			{
				ui.SetTimer(remain_sec);
			}
		}

		public void Puase(int remainTime, int waitTime)
		{
			this._pause = true;
			if (null != this._wigDeathMatch)
			{
				this._wigDeathMatch.SetTimer(remainTime);
				this._wigDeathMatch.Enable(false);
			}
			if (null != this._disconnectUI)
			{
				// The counter is incremented before display, so the first pause shows 1.
				this._disconnectUI.Show(++this._disconnectCount, waitTime);
			}
		}

		public void Resume(int remainTime)
		{
			this._pause = false;
			if (null != this._wigDeathMatch)
			{
				this._wigDeathMatch.SetTimer(remainTime);
				this._wigDeathMatch.Enable(true);
			}
			if (null != this._disconnectUI)
			{
				this._disconnectUI.Hide();
			}
			if (null != this._wigDeathMatch)
			{
				this._wigDeathMatch.Enable(true);
			}
			Singleton<UI.Manager>.Instance.HideNetworkResponse();
		}

		public override void OnReConnectedGameServer()
		{
			if (SingletonMB<World>.Instance.NowPlaying)
			{
				// Skill cooldowns are reset only when a match is in progress.
				PO.Logic.Combat.resetAllSkillCooltime();
			}
			// The overlay stays until startGame or Resume hides it.
			Singleton<UI.Manager>.Instance.ShowNetworkResponse();
		}

		public override void OnDisconnectedGameServer()
		{
			this._pause = true;
			List<HeroRef> allHeroes = Singleton<UnitManager>.Instance.getAllHeroes();
			// Every hero other than the player's is removed. When they reappear, unitAppear sends
			// them back through _setPlayer while _pause is still set.
			for (int i = 0; i < allHeroes.Count; i++)
			{
				if (!SingletonMB<World>.Instance.isMyHero(allHeroes[i]))
				{
					Singleton<UnitManager>.Instance.disappear(allHeroes[i].get().getHandle());
				}
			}
			if (null != this._wigDeathMatch)
			{
				this._wigDeathMatch.Enable(false);
			}
			Singleton<UI.Manager>.Instance.ShowNetworkResponse();
		}

		public float GetRemainTime()
		{
			return this._playTime;
		}

		protected void _setPlayer(UnitRef unit)
		{
			HeroRef heroRef = unit.asHero();
			// Only heroes are registered. Any other unit is logged and ignored.
			if (!Ref.check(heroRef))
			{
				Logger.error("데스매치 로드에 나타난 유닛이 영웅이 아니다! unitType : {0} HeroIdx : {1}", new object[]
				{
					unit.get().getType(),
					null
				});
				return;
			}
			if (this._wigDeathMatch != null)
			{
				// A hero matching neither static index returns here and skips the camera setup
				// below.
				if (PVP.Player1_HeroIdx == heroRef.get().HeroIdx)
				{
					this._wigDeathMatch.SetPlayer1(heroRef.get().HeroIdx, (PParam3.PParamData_One._ID_Hero)heroRef.get().PParamID, heroRef.get().Name, heroRef.get().getLevel(), heroRef.get().SecondClassID);
				}
				else if (PVP.Player2_HeroIdx == heroRef.get().HeroIdx)
				{
					this._wigDeathMatch.SetPlayer2(heroRef.get().HeroIdx, (PParam3.PParamData_One._ID_Hero)heroRef.get().PParamID, heroRef.get().Name, heroRef.get().getLevel(), heroRef.get().SecondClassID);
				}
				else
				{
					Logger.error("플레이어 등록이 되지 않은 영웅이 로드됬다. name : {0}, HeroIdx : {1}", new object[]
					{
						heroRef.get().Name,
						heroRef.get().HeroIdx
					});
					return;
				}
			}
			else
			{
				Logger.error("데스매치에서 영웅이 로드 됬는데 wigDeathMatch가 없는 상태이다.");
			}
			// The player's own hero sets the camera side. Its facing is turned +90° for player 1
			// or -90° for player 2, so the camera looks at the fight from the side.
			if (SingletonMB<World>.Instance.isMyHero(heroRef))
			{
				if (heroRef.get().HeroIdx == PVP.Player1_HeroIdx)
				{
					Vector3 directionRotateY = Quaternion.Euler(0f, 90f, 0f) * heroRef.get().getDirection();
					SingletonMB<CameraAnchor>.Instance.SetDeathmatchRotationDirection(directionRotateY, true);
				}
				else
				{
					Vector3 directionRotateY2 = Quaternion.Euler(0f, -90f, 0f) * heroRef.get().getDirection();
					SingletonMB<CameraAnchor>.Instance.SetDeathmatchRotationDirection(directionRotateY2, false);
				}
				SingletonMB<CameraAnchor>.Instance.setDofHeroFocus(heroRef.get());
			}
			else
			{
				this._enemyHero = heroRef;
				if (SingletonMB<CameraAnchor>.Instance.getCurrentMode() == CameraMode.Deathmatch)
				{
					SingletonMB<CameraAnchor>.Instance.SetDeathmatchTarget(unit);
				}
				// On a first appearance the camera circles the arena, and after BattleStanceTime
				// (1 s) both heroes enter battle stance. On a reappearance after a disconnect, the
				// camera goes straight to battle and the pause is cleared.
				if (!this._pause)
				{
					if (SingletonMB<CameraAnchor>.Instance.getCurrentMode() == CameraMode.Deathmatch)
					{
						SingletonMB<CameraAnchor>.Instance.SetDeathmatchAround();
					}
					HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1f, delegate
					{
						this._BattleStanceToBattle(unit);
					});
				}
				else
				{
					if (SingletonMB<CameraAnchor>.Instance.getCurrentMode() == CameraMode.Deathmatch)
					{
						SingletonMB<CameraAnchor>.Instance.SetDeathmatchBattle(true);
						SingletonMB<CameraAnchor>.Instance.EnableDeathmatchCameraUpdate();
					}
					this._pause = false;
				}
			}
		}

		private void _BattleStanceToBattle(UnitRef unit)
		{
			if (SingletonMB<World>.Instance != null)
			{
				HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
				if (Ref.check(mainHero))
				{
					mainHero.get().setBattleStance(BattleStance.Battle, false);
				}
				else
				{
					Logger.error("내 히어로가 null 이다!!!");
				}
			}
			else
			{
				Logger.error("World.Instance가 null 이다!!!");
			}
			if (Ref.check(unit))
			{
				unit.get().setBattleStance(BattleStance.Battle, false);
			}
			else
			{
				Logger.error("데스매치 로드에 나타난 상대 유닛이 null 이다!!!");
			}
		}

		public long GetEnemyHeroIdx()
		{
			// Returns 0 when the current hero is neither registered player.
			long hidx = Singleton<Account>.Instance.CurrentHeroData.HIDX;
			if (hidx == PVP.Player1_HeroIdx)
			{
				return PVP.Player2_HeroIdx;
			}
			if (hidx == PVP.Player2_HeroIdx)
			{
				return PVP.Player1_HeroIdx;
			}
			return 0L;
		}

		public int ZonePParamID { get; private set; }

		public bool IsStartGame
		{
			get
			{
				return this._started;
			}
		}

		public bool IsReadyGame
		{
			get
			{
				return this._isReadyGame;
			}
		}

		protected HeroRef _enemyHero;

		protected WigDeathMatch _wigDeathMatch;

		private CountDownDeathmatch _countDownUI;

		private const float BattleStanceTime = 1f;

		private const int COUNTDOWN = 3;

		private float _playTime;

		private bool _receiveResult;

		protected bool _started;

		private bool _pause;

		private WigDeathmatchDisconnect _disconnectUI;

		private int _disconnectCount;

		private bool _isReadyGame;

		/// <summary>
		/// Hero indexes of the two sides. They are static, so they are shared by every PVP
		/// instance.
		/// </summary>
		public static long Player1_HeroIdx;

		public static long Player2_HeroIdx;

		private WigModeStateMessage _wigModeStateMessage;

		/// <summary>
		/// Flags that the server reported the match as invalid.
		/// </summary>
		public bool RecvInvalidGame;
	}
}
