/*
 * Runs the client side of an elite or event dungeon session. prepare picks the dungeon ID. When
 * the map loads, mapLoadCompleted wires up the minimap, exit button, countdown and party list, and
 * the unit callbacks keep those widgets in step as units appear, die, disappear or change HP.
 * While the dungeon runs, the Add methods collect gold, exp, ether and dropped items for the
 * result screen to read. ending freezes hero control, records level and exp progress, and stops
 * the dungeon timer. The disconnect and reconnect handlers pause or resume that timer, or send the
 * player back to the last field map once the game has ended.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.GameMode
{
	public sealed class Dungeon_Elite : Base
	{
		/// <summary>
		/// Set by ending or SetGameEnd. Once true, the exit button does nothing, disconnect
		/// handling is skipped and reconnection leads out of the dungeon.
		/// </summary>
		private bool _gameEnd;

		private int _goldGainAtDungeon;

		private int _expGainAtDungeon;

		private int _etherAtDungeon;

		private int _goldGainAatDungeonFinish;

		private int _etherGainAtDungeonFinish;

		/// <summary>
		/// One entry per PParamID, holding the latest absolute stack the server reported. The
		/// entries are the incoming drop objects themselves, and their ItemStack is overwritten in
		/// place on later drops.
		/// </summary>
		private List<Shared.ItemData> _itemGainAtDungeon_total = new List<Shared.ItemData>();

		/// <summary>
		/// One entry per PParamID, holding only the amount gained inside the dungeon, measured
		/// against the stack the account already held when the item first dropped.
		/// </summary>
		private List<Shared.ItemData> _itemGainAtDungeon_diff = new List<Shared.ItemData>();

		private UI.WorldMainUI _mainUI;

		private UI.WigCountDown _countDown;

		/// <summary>
		/// The four WhenEndGame values are captured in ending so the result screen can show the
		/// hero's state at the moment the run finished.
		/// </summary>
		private int _whenEndGameLevel;

		private int _whenEndGameAwakenLevel;

		private int _whenEndGameStartExp;

		private int _whenEndGameBoundExp;

		private Action _dungeonResultCallback;

		private bool _isExitState;

		private PParam3.PParamData_One._ID_DungeonInfo _dungeonID;

		public PParam3.PParamData_One._ID_DungeonInfo DungeonID { get; set; }

		public int ZonePParamID { get; private set; }

		public int PlayTimeSec { get; set; }

		private UI.WigSimplePartyMemeberList _memberInfoList;

		/// <summary>
		/// When the game has ended and this is set, reconnection schedules _ReserveExit after 3
		/// seconds instead of showing the leave message box.
		/// </summary>
		public bool ReserveExit { private get; set; }

		public int WhenEndGameLevel
		{
			get
			{
				return this._whenEndGameLevel;
			}
		}

		public int WhenEndGameAwakenLevel
		{
			get
			{
				return this._whenEndGameAwakenLevel;
			}
		}

		public int WhenEndGameStartExp
		{
			get
			{
				return this._whenEndGameStartExp;
			}
		}

		public int WhenEndGameBoundExp
		{
			get
			{
				return this._whenEndGameBoundExp;
			}
		}

		public bool IsExit
		{
			get
			{
				return this._isExitState;
			}
		}

		/// <summary>
		/// Seeded in mapLoadCompleted as Level plus BeyondLevel, then replaced by the HeroLevel of
		/// every level-up message received while subscribed.
		/// </summary>
		public int EnterPriviousLevel { get; private set; }

		public Dungeon_Elite() : base(Type.Dungeon_Elite)
		{
			this.ReserveExit = false;
		}

		public override void update(float elapsed_time)
		{
		}

		/// <summary>
		/// The elite dungeon ID wins when both sources are nonzero. If both are zero, an error is
		/// logged and DungeonID keeps whatever value it already had.
		/// </summary>
		public override void prepare()
		{
			if (PO.Logic.EliteDungeon.CurrentPairIDInfo.DungeonID == 0 && PO.Logic.EventDungeon.CurrentPairIDInfo.DungeonID == 0)
			{
				Logger.error("엘리트던전에 들어왔는데 EliteDungeon,EventDungeon 의 DungeonID 가 둘다 0이다", Array.Empty<object>());
			}
			else if (PO.Logic.EliteDungeon.CurrentPairIDInfo.DungeonID != 0)
			{
				this.DungeonID = PO.Logic.EliteDungeon.CurrentPairIDInfo.DungeonID;
			}
			else
			{
				this.DungeonID = PO.Logic.EventDungeon.CurrentPairIDInfo.DungeonID;
			}
			PO.Logic.GameModeCommon.resetSkillChargeCount();
			// Subscribes to level-up messages; clear removes this observer.
			Singleton<MessageCenter>.Instance.Add<Message_HeroLevelUp>(new MessageCenter.Observer<Message_HeroLevelUp>(this._heroLevelChanged), null, false);
		}

		private void _heroLevelChanged(object sender, Message_HeroLevelUp msg)
		{
			this.EnterPriviousLevel = msg.HeroLevel;
		}

		/// <summary>
		/// Returns early during an auto-reconnect zone entry, so the observer, tallies and dungeon
		/// IDs survive the re-entry.
		/// </summary>
		public override void clear()
		{
			if (SingletonMB<World>.Instance.AutoReconnEnterZone)
			{
				return;
			}
			Singleton<MessageCenter>.Instance.Remove<Message_HeroLevelUp>(new MessageCenter.Observer<Message_HeroLevelUp>(this._heroLevelChanged));
			UI.WorldMainUI uibase = SingletonMB<World>.Instance.getMainUI();
			if (uibase != null)
			{
				UI.WigMinimap widget = uibase.GetWidget<UI.WigMinimap>();
				if (widget != null)
				{
					widget.ResetMinimapObject();
				}
			}
			PO.Logic.GameModeCommon.resetSkillChargeCount();
			this._itemGainAtDungeon_total.Clear();
			this._itemGainAtDungeon_diff.Clear();
			this._goldGainAtDungeon = 0;
			this._expGainAtDungeon = 0;
			this._etherAtDungeon = 0;
			this._whenEndGameLevel = 0;
			this._whenEndGameAwakenLevel = 0;
			this._isExitState = false;
			this._goldGainAatDungeonFinish = 0;
			this._etherGainAtDungeonFinish = 0;
			this._dungeonResultCallback = null;
			if (this._countDown != null)
			{
				this._countDown.Hide();
			}
			PO.Logic.EliteDungeon.CurrentPairIDInfo.Clear();
			PO.Logic.EventDungeon.CurrentPairIDInfo.Clear();
			this.DungeonID = 0;
		}

		public override void heroLoadComplete(UnitRef unit)
		{
			if (!Ref.check(unit))
			{
				return;
			}
			// Applies the mode's level correction before resetHP, so HP is reset against the
			// corrected stats.
			PO.Logic.Heroes.SetHeroLevelCorretionPerMode(unit.asHero());
			unit.get().resetHP();
		}

		public void AddGainGold(int gold)
		{
			this._goldGainAtDungeon += gold;
		}

		public void setExitStateTrue()
		{
			this._isExitState = true;
		}

		public void AddGainGoldAtDungeonFinish(int gold)
		{
			this._goldGainAatDungeonFinish += gold;
		}

		/// <summary>
		/// Assigns rather than adds, so only the last value passed is kept.
		/// </summary>
		public void AddGainEtherAtDungeonFinish(int ether)
		{
			this._etherGainAtDungeonFinish = ether;
		}

		/// <summary>
		/// Drop reports carry absolute stack counts, and items are matched by PParamID. Example:
		/// the first report for an item says stack 7 while the inventory entry with that ItemIdx
		/// holds 5, so total stores 7 and diff stores 2. A later report of 10 gives a gain of 3, so
		/// total becomes 10 and diff becomes 5. If the item is not in the inventory, diff starts at
		/// the full reported stack.
		/// </summary>
		public void AddDropGainItem(List<Shared.ItemData> items)
		{
			for (int i = 0; i < items.Count; i++)
			{
				Shared.ItemData dropItem = items[i];
				Shared.ItemData itemData = this._itemGainAtDungeon_total.Find((Shared.ItemData x) => x.PParamID == dropItem.PParamID);
				if (itemData == null)
				{
					this._itemGainAtDungeon_total.Add(dropItem);
					Item itemByIdx = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(items[i].ItemIdx);
					int itemStack = 0;
					if (itemByIdx != null)
					{
						itemStack = dropItem.ItemStack - itemByIdx.ItemStack;
					}
					else
					{
						itemStack = dropItem.ItemStack;
					}
					Shared.ItemData item = new Shared.ItemData
					{
						ItemIdx = dropItem.ItemIdx,
						PParamID = dropItem.PParamID,
						ItemStack = itemStack,
						UniqueOptionDataList = dropItem.UniqueOptionDataList,
						OptionSkillDataList = dropItem.OptionSkillDataList,
						SubGrade = dropItem.SubGrade,
						AcquireType = dropItem.AcquireType,
						ExtraLevel = dropItem.ExtraLevel,
						ExtraEnchantPoint = dropItem.ExtraEnchantPoint
					};
					this._itemGainAtDungeon_diff.Add(item);
				}
				else
				{
					int gainedStack = dropItem.ItemStack - itemData.ItemStack;
					itemData.ItemStack = dropItem.ItemStack;
					// Diff should always hold a partner for every total entry, because both are
					// added together; a missing partner is only logged.
					Shared.ItemData itemData2 = this._itemGainAtDungeon_diff.Find((Shared.ItemData x) => x.PParamID == dropItem.PParamID);
					if (itemData2 != null)
					{
						itemData2.ItemStack += gainedStack;
					}
					else
					{
						Logger.error("정예던전 획득아이템 Total 엔 있는데 Diff 에 없다고????~~~~!!! {0}", new object[]
						{
							dropItem.PParamID
						});
					}
				}
			}
		}

		public bool IsGameEnd()
		{
			return this._gameEnd;
		}

		public void SetGameEnd()
		{
			this._gameEnd = true;
		}

		public void AddGainEther(int gainEther)
		{
			this._etherAtDungeon += gainEther;
		}

		public void AddAfterResultGainEther(int gainEther)
		{
		}

		public void AddGainExp(int exp)
		{
			this._expGainAtDungeon += exp;
		}

		public void SetShowDungeonResultCallback(Action callback)
		{
			this._dungeonResultCallback = callback;
		}

		/// <summary>
		/// One-shot: the callback is cleared after it runs, so a second call does nothing until a
		/// new one is set.
		/// </summary>
		public void ShowDungeonResultCallback()
		{
			if (this._dungeonResultCallback != null)
			{
				this._dungeonResultCallback();
				this._dungeonResultCallback = null;
			}
		}

		public List<Shared.ItemData> GetItems_Total()
		{
			return this._itemGainAtDungeon_total;
		}

		public List<Shared.ItemData> GetItems_Diff()
		{
			return this._itemGainAtDungeon_diff;
		}

		public int GetGold()
		{
			return this._goldGainAtDungeon;
		}

		public int GetGainGoldAtDungeonFinish()
		{
			return this._goldGainAatDungeonFinish;
		}

		public int GetExp()
		{
			return this._expGainAtDungeon;
		}

		public int GetEtherAfterDungeonResult()
		{
			return this._etherGainAtDungeonFinish;
		}

		public int GetEther()
		{
			return this._etherAtDungeon;
		}

		public override void loadMainUI(Action completeCallback)
		{
			Singleton<UI.Manager>.Instance.Setup(UI.Manager.UIType.Dungeon, true, completeCallback);
		}

		public override void mapLoadCompleted()
		{
			this._mainUI = Singleton<UI.Manager>.Instance.GetUIBase<UI.WorldMainUI>();
			// The exit confirmation is ignored once the game has ended. Otherwise it posts ModeEnd
			// and then sends the exit request through the event or elite logic depending on the
			// map type. If map data is missing, only ModeEnd is posted.
			this._mainUI.GetWidget<UI.WigRightTopDungeon>().SetExitConfirmAction(delegate
			{
				if (this._gameEnd)
				{
					return;
				}
				Singleton<MessageCenter>.Instance.Post<Message_ModeEnd>(SingletonMB<World>.Instance, new Message_ModeEnd());
				PParam3.PParamData_One.Data_Map data_Map = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);
				if (data_Map != null)
				{
					if (data_Map.Type == 12)
					{
						PO.Logic.EventDungeon.ReqExit();
					}
					else
					{
						PO.Logic.EliteDungeon.ReqExit();
					}
				}
			});
			MapCollider mapCollider = SingletonMB<World>.Instance.GetMapCollider();
			UI.WigMinimap widget = this._mainUI.GetWidget<UI.WigMinimap>();
			if (widget != null && mapCollider != null)
			{
				Vector3 center = mapCollider.GetCenter();
				Vector3 size = mapCollider.GetSize();
				// The minimap gets the collider's corner with the smallest x and largest z, and
				// the opposite corner. Example: center (10,0,20) and size (40,_,60) give
				// (-10,0,50) and (30,0,-10).
				Vector3 vector = new Vector3(center.x - size.x / 2f, 0f, center.z + size.z / 2f);
				Vector3 vector2 = new Vector3(center.x + size.x / 2f, 0f, center.z - size.z / 2f);
				PParam3.PParamData_One.Data_Map data_Map2 = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);
				widget.Init(StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, data_Map2.ID), data_Map2.MiniMapNormal, data_Map2.MiniMapLarge, vector, vector2, data_Map2.MapRoateAngle);
				// The collider is deactivated once its bounds have been passed to the minimap.
				mapCollider.gameObject.SetActive(false);
				// Every trigger portal in the area manager is placed on the minimap by type, name
				// and transform.
				List<Area_TriggerPortal> areas = Singleton<AreaManager>.Instance.getAreas<Area_TriggerPortal>();
				for (int i = 0; i < areas.Count; i++)
				{
					widget.AddPortalObject(areas[i].GetPortalType(), areas[i].GetAreaName(), areas[i].getTransform());
				}
			}
			this._countDown = this._mainUI.GetWidget<UI.WigCountDown>();
			this._memberInfoList = this._mainUI.GetWidget<UI.WigSimplePartyMemeberList>();
			this.EnterPriviousLevel = Singleton<Account>.Instance.CurrentHeroData.Level + Singleton<Account>.Instance.CurrentHeroData.BeyondLevel;
		}

		/// <summary>
		/// Every hero, NPC or monster is added to the minimap. Only heroes other than the player's
		/// own also go into the party list, which adds them once, marks them loaded and refreshes
		/// their HP.
		/// </summary>
		public override void unitAppear(UnitRef unit)
		{
			UI.WigMinimap widget = Singleton<UI.Manager>.Instance.UIBase.GetWidget<UI.WigMinimap>();
			switch (unit.get().getType())
			{
			case UnitType.Hero:
				widget.AddHeroObject(unit.asHero());
				break;
			case UnitType.Npc:
				widget.AddNpcObject(unit.asNpc());
				break;
			case UnitType.Monster:
				widget.AddMonsterObject(unit.asMonster());
				break;
			}
			if (unit.Is<Hero>())
			{
				HeroRef heroRef = unit.asHero();
				if (SingletonMB<World>.Instance.isMyHero(heroRef))
				{
					return;
				}
				if (this._memberInfoList != null)
				{
					if (!this._memberInfoList.IsPartyMember(heroRef.get().HeroIdx))
					{
						this._memberInfoList.AddPartyMember(heroRef.get().HeroIdx, heroRef.get().PParamID, heroRef.get().SecondClassID, heroRef.get().getLevel(), heroRef.get().Name);
					}
					this._memberInfoList.LoadComplete(unit.asHero().get().HeroIdx);
					this._memberInfoList.RefreshPlayerState(unit.asHero().get().HeroIdx, unit.get().getHP(), unit.get().getMaxHP(), false);
				}
			}
		}

		public bool IsPartyMember(long heroidx)
		{
			return !(this._memberInfoList == null) && this._memberInfoList.IsPartyMember(heroidx);
		}

		/// <summary>
		/// Only monsters leave the minimap on death. Heroes and NPCs stay until unitDisappear.
		/// </summary>
		public override void unitDead(UnitRef unit)
		{
			if (unit.get().getType() == UnitType.Monster)
			{
				Singleton<UI.Manager>.Instance.UIBase.GetWidget<UI.WigMinimap>().DeleteMinimapObj(unit.get().UnitIdx);
			}
		}

		/// <summary>
		/// Removes the unit's minimap icon, label and simple target, and marks a departing hero as
		/// disconnected in the party list.
		/// </summary>
		public override void unitDisappear(UnitRef unit)
		{
			Singleton<UI.Manager>.Instance.UIBase.GetWidget<UI.WigMinimap>().DeleteMinimapObj(unit.get().UnitIdx);
			if (Singleton<UI.Manager>.Instance != null && Singleton<UI.Manager>.Instance.UnitLabelManager != null)
			{
				Singleton<UI.Manager>.Instance.UnitLabelManager.DeleteLabel(unit.get().GetUnitTagIdx());
			}
			if (Singleton<UI.Manager>.Instance != null && Singleton<UI.Manager>.Instance.SimpleTargetManager != null)
			{
				Singleton<UI.Manager>.Instance.SimpleTargetManager.Delete(unit.get().UnitIdx);
			}
			if (unit.Is<Hero>() && this._memberInfoList != null)
			{
				this._memberInfoList.DisConnect(unit.asHero().get().HeroIdx);
			}
		}

		/// <summary>
		/// Non-hero units stop at the HeroRef check, so only heroes refresh their HP in the party
		/// list.
		/// </summary>
		public override void ChangeHp(UnitRef unit)
		{
			if (!Ref.check(unit))
			{
				return;
			}
			HeroRef heroRef = unit.asHero();
			if (!Ref.check(heroRef))
			{
				return;
			}
			if (this._memberInfoList != null)
			{
				this._memberInfoList.RefreshPlayerState(heroRef.get().HeroIdx, heroRef.get().getHP(), heroRef.get().getMaxHP(), false);
			}
		}

		/// <summary>
		/// Starts the pre-game countdown one second above the remaining time. It shows the
		/// dungeon's representative currency balance in the top-right widget and disables hero
		/// control until startGame. If the dungeon ID is not in the table, it returns early and
		/// control stays enabled.
		/// </summary>
		public override void readyGame(int remain_sec)
		{
			if (this._countDown != null)
			{
				this._countDown.StartCount(remain_sec + 1, 10, null);
			}
			PParam3.PParamData_One.Data_DungeonInfo data_DungeonInfo = PParam.Instance.GetData_DungeonInfo((int)this.DungeonID);
			if (data_DungeonInfo == null)
			{
				Logger.error("정예던전 readyGame 상태가 되었는데 DungeonID : {0}는 테이블에 없는 값이다.", new object[]
				{
					this.DungeonID
				});
				return;
			}
			CurrencyType type = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)data_DungeonInfo.RepresentCurrency, 0);
			int currency = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(type);
			UI.WigRightTopDungeon widget = this._mainUI.GetWidget<UI.WigRightTopDungeon>();
			widget.Init(data_DungeonInfo.StartParam > 0, currency, type, true);
			Singleton<HeroController>.Instance.disable();
		}

		/// <summary>
		/// Ends the countdown, starts the dungeon timer from the remaining seconds, sets it running
		/// and gives control back to the hero.
		/// </summary>
		public override void startGame(int remain_sec)
		{
			if (this._countDown != null)
			{
				this._countDown.FinishAndGo();
			}
			DungeonManager dungeonManager = Singleton<Account>.Instance.DungeonManager;
			dungeonManager.InitDungeonLimitTime(remain_sec);
			dungeonManager.StartDungeonTimer();
			dungeonManager.TimeGo();
			Singleton<HeroController>.Instance.enable(false);
		}

		/// <summary>
		/// Stops auto play and hero control first, so no further input or actions happen while the
		/// result values are captured.
		/// </summary>
		public override void ending(int remain_sec)
		{
			MultipleDamageDisplay.clear();
			SingletonMB<World>.Instance.AutoPlayManager.StopAll(false);
			Singleton<HeroController>.Instance.stop();
			Singleton<HeroController>.Instance.disable();
			this._gameEnd = true;
			HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
			this._whenEndGameLevel = mainHero.get().getLevel();
			this._whenEndGameAwakenLevel = Singleton<Account>.Instance.AwakenData.AwakenLevel;
			// Three brackets exist. At max hero level, awaken exp is used. At or above the exp
			// table size, beyond exp is used. Otherwise normal exp is used. Start is the progress
			// within the current bracket and Bound is the bracket's width. Example: exp 1500 with
			// start 1000 and end 3000 gives 500 and 2000.
			if (this._whenEndGameLevel >= PO.Logic.Account.GetHeroMaxLevel())
			{
				this._whenEndGameStartExp = (int)(Singleton<Account>.Instance.AwakenData.AwakenExp - PO.Logic.Account.GetAwakenStartExp());
				this._whenEndGameBoundExp = (int)(PO.Logic.Account.GetAwakenEndExp() - PO.Logic.Account.GetAwakenStartExp());
			}
			else
			{
				Dictionary<int, PParam3.PParamData_One.Data_ExpTable> allData_ExpTable = PParam.Instance.GetAllData_ExpTable();
				if (mainHero.get().getLevel() >= allData_ExpTable.Count)
				{
					this._whenEndGameStartExp = (int)(mainHero.get().getBeyondExp() - mainHero.get().getStartBeyondExp());
					this._whenEndGameBoundExp = (int)(mainHero.get().getEndBeyondExp() - mainHero.get().getStartBeyondExp());
				}
				else
				{
					this._whenEndGameStartExp = mainHero.get().getExp() - mainHero.get().getStartExp();
					this._whenEndGameBoundExp = mainHero.get().getEndExp() - mainHero.get().getStartExp();
				}
			}
			// Every valid hero is excluded from searching under the GameModeEnd key.
			List<HeroRef> allHeroes = Singleton<UnitManager>.Instance.getAllHeroes();
			for (int i = 0; i < allHeroes.Count; i++)
			{
				HeroRef heroRef = allHeroes[i];
				if (Ref.check(heroRef))
				{
					heroRef.get().excludeSearching(UnitExcludeKey.GameModeEnd, true);
				}
			}
			Singleton<Account>.Instance.DungeonManager.EndDungeonTimer();
			if (this._countDown != null)
			{
				this._countDown.Hide();
			}
		}

		/// <summary>
		/// After the game has ended, this either schedules the reserved exit or calls
		/// EliteDungeon.Exit and shows a timed leave box. Otherwise it resumes the dungeon timer,
		/// but only if the world is playing.
		/// </summary>
		public override void OnReConnectedGameServer()
		{
			if (this._gameEnd)
			{
				if (this.ReserveExit)
				{
					HideSingletonMB<CoroutineDelegate>.Instance.startTimer(3f, new CoroutineDelegate.Callback(this._ReserveExit));
					return;
				}
				PO.Logic.EliteDungeon.Exit();
				this._SetMsgBoxAfterReconnection();
				return;
			}
			else
			{
				bool nowPlaying = SingletonMB<World>.Instance.NowPlaying;
				if (Singleton<Account>.Instance.DungeonManager != null & nowPlaying)
				{
					Singleton<Account>.Instance.DungeonManager.TimeGo();
				}
				return;
			}
		}

		/// <summary>
		/// Clears the reservation, cancels any loading screen and prepares the change to the last
		/// field map. A missing Loading or World instance is logged, and a missing World skips the
		/// map change.
		/// </summary>
		private void _ReserveExit()
		{
			this.ReserveExit = false;
			if (SingletonMB<Loading>.Instance != null)
			{
				SingletonMB<Loading>.Instance.LoadCancel(false);
			}
			else
			{
				Logger.error("Loading.Instance가 null 이다!!!", Array.Empty<object>());
			}
			if (SingletonMB<World>.Instance != null)
			{
				PO.Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo, null);
				return;
			}
			Logger.error("World.Instance가 null 이다!!!", Array.Empty<object>());
		}

		/// <summary>
		/// Does nothing after the game has ended. Otherwise it hides the countdown and pauses the
		/// timer while playing. It also removes every monster and every hero except the account's
		/// current unit, presumably so the server can resend them on reconnect.
		/// </summary>
		public override void OnDisconnectedGameServer()
		{
			if (this._gameEnd)
			{
				return;
			}
			if (this._countDown != null)
			{
				this._countDown.Hide();
			}
			bool nowPlaying = SingletonMB<World>.Instance.NowPlaying;
			if (Singleton<Account>.Instance.DungeonManager != null & nowPlaying)
			{
				Singleton<Account>.Instance.DungeonManager.TimeStop();
			}
			List<MonsterRef> allMonsters = Singleton<UnitManager>.Instance.getAllMonsters();
			for (int i = 0; i < allMonsters.Count; i++)
			{
				Singleton<UnitManager>.Instance.disappear(allMonsters[i].get().getHandle());
			}
			List<HeroRef> allHeroes = Singleton<UnitManager>.Instance.getAllHeroes();
			for (int j = 0; j < allHeroes.Count; j++)
			{
				int handle = allHeroes[j].get().getHandle();
				if (handle != Singleton<Account>.Instance.CurrentUnitIdx)
				{
					Singleton<UnitManager>.Instance.disappear(handle);
				}
			}
		}

		public void HideCountDown()
		{
			if (this._countDown != null)
			{
				this._countDown.Hide();
			}
		}

		/// <summary>
		/// Shows a 3-second timer box that cannot be closed with the back key. The timer action and
		/// the leave button run the same steps: clear ReserveExit, cancel loading, and change to
		/// the last field map.
		/// </summary>
		private void _SetMsgBoxAfterReconnection()
		{
			Action action = null;
			action = delegate
			{
				this.ReserveExit = false;
				SingletonMB<Loading>.Instance.LoadCancel(false);
				PO.Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo, null);
			};
			string title = StringTable.GetString(15041);
			string text = string.Format(StringTable.GetString(114824), (object)3f);
			UI.MessageBoxGameModeTimer messageBoxGameModeTimer = SingletonMB<UI.MessageBoxManager>.Instance.Show<UI.MessageBoxGameModeTimer>(UI.eMessageBox.GameModeTimer, "SndUI_Popup_03", 1, false, 980);
			messageBoxGameModeTimer.SetInfo(title, text, 3f, true, true, action);
			messageBoxGameModeTimer.SetUseBackKey(false);
			messageBoxGameModeTimer.setButtonInfo(UI.MessageBox.ButtonType._1, PParam3.PParamData_One._ID_TextTable.T_MODE_DUNGEON_POPUP_LEAVE_TITLE, delegate
			{
				this.ReserveExit = false;
				SingletonMB<Loading>.Instance.LoadCancel(false);
				PO.Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo, null);
			});
		}
	}
}
