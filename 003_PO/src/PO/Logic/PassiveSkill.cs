/*
 * Manages the current hero's passive skills: choosing them, applying their stat effects, resetting
 * them and buying passive skill points. While PassiveContainer.PassiveApplyComplete is false, the
 * UI touch callbacks edit the account's PassiveDataList. ReqSetPassiveSkills sends that list to
 * the server, and its response sets levels, applies effects and sets the flag.
 * SetPassiveSkillEffect adds stat deltas and records them in PassiveContainer, so that
 * ResetPassiveSkillEffect can later subtract exactly the same amounts. prepare must run before any
 * request method, because it supplies the sender that every server call goes through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shared;
using UnityEngine;

namespace PO.Logic
{
	public static class PassiveSkill
	{
		/// <summary>
		/// Set only by prepare. Every Req* method dereferences it inside its button or response
		/// lambdas.
		/// </summary>
		private static Network.IGameSender _game_Sender = null;

		#region Logics
		/// <summary>
		/// Fetches the game sender and wires the two UI touch hooks to this class's handlers. It
		/// needs to run once before the skill window is used.
		/// </summary>
		public static void prepare()
		{
			_game_Sender = PO.Network.Interface.sender<PO.Network.IGameSender>();

			PO.UI.WigAbilityInfo.OnTouchPassiveSlotCallback = OnTouchPassiveSlotCallback;
			PO.UI.WigAbilitySkillList.OnTouchPassiveItemCallback = OnTouchPassiveItemCallback;
		}

		/// <summary>
		/// Redraws the skill window only when it is active. Callers can therefore invoke it after
		/// any state change without opening the window.
		/// </summary>
		public static void RefreshSkillWindowUI()
		{
			var windowSkill = SingletonMB<World>.Instance.getMainUI().GetWindow<PO.UI.WinSkill>(PO.UI.WinID.Skill);
			if (windowSkill.IsActive()) windowSkill.Refresh();
		}

		/// <summary>
		/// Touching a filled slot has two meanings. After the set is applied, it only selects that
		/// passive for display. While editing, it removes the passive from the selection, provided
		/// the hero has reached PASSIVE_USE_HERO_LEVEL.
		/// </summary>
		public static void OnTouchPassiveSlotCallback(PassiveData passiveData)
		{
			if(passiveData == null) { return; }

			// The displayed info is built from the touched slot's own data, so its Level and
			// AddLevel match what the slot shows.
			if (Singleton<PO.Account>.Instance.PassiveContainer.PassiveApplyComplete)
				Singleton<PO.Account>.Instance.PassiveContainer.PassiveSelectInfo = new PassiveInfo(PassiveType.Stat, passiveData.ID, passiveData.Level, passiveData.AddLevel);
			else
			{
				if (Singleton<PO.Account>.Instance.CurrentHeroData.Level < SharedConstants.PASSIVE_USE_HERO_LEVEL) return;

				// The match is by ID, not by reference, so the copy in the hero's list is the one
				// removed.
				PassiveData foundPassive = Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList.Find(x => x.ID == passiveData.ID);
				if(foundPassive != null)
				{
					Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList.Remove(foundPassive);
				}
			}

			RefreshSkillWindowUI();
		}

		/// <summary>
		/// Selecting an item from the list always updates the displayed selection. In edit mode,
		/// for a Stat passive at or above the use level, it also toggles that passive in or out of
		/// the hero's selection list.
		/// </summary>
		public static void OnTouchPassiveItemCallback(PassiveType type, int value)
		{
			// These stay 0 for non-Stat types, or for a Stat passive the hero has not selected, so
			// the info shows level 0.
			int level = 0, AddLevel = 0;
			if (type == PassiveType.Stat)
			{
				var foundPassive = Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList.Find(x => x.ID == value);
				if (foundPassive != null)
				{
					level = foundPassive.Level;
					AddLevel = foundPassive.AddLevel;
				}
			}

			Singleton<PO.Account>.Instance.PassiveContainer.PassiveSelectInfo = new PassiveInfo(type, value, level, AddLevel);

			if (Singleton<PO.Account>.Instance.PassiveContainer.PassiveApplyComplete == false &&
				Singleton<PO.Account>.Instance.CurrentHeroData.Level >= SharedConstants.PASSIVE_USE_HERO_LEVEL &&
				type == PassiveType.Stat)
			{
				List<PassiveData> passives = Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList;
				var removedPassive = passives.Find(x => x.ID == value);
				// A passive that is already selected is deselected. Touching it twice therefore
				// adds it and then removes it.
				if (removedPassive != null)
				{
					passives.Remove(removedPassive);
				}
				else
				{
					// A new passive is added only while fewer than PASSIVE_SET_COUNT are chosen,
					// at Level 0 and AddLevel 0. Once the list is full, touching an unselected
					// passive changes nothing.
					if (passives.Count < SharedConstants.PASSIVE_SET_COUNT)
					{
						PassiveData passive = new PassiveData();
						passive.ID = value;
						passive.Level = 0;
						passive.AddLevel = 0;
						passives.Add(passive);
					}
				}

				// passives is the same list instance that was just edited, so this assignment
				// leaves the contents unchanged.
				Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList = passives;
			}

			RefreshSkillWindowUI();
		}

		/// <summary>
		/// Applies a passive list given for the unit at unitIdx. It first copies each entry's
		/// AddLevel into the account's own list by ID. It then reapplies effects from the given
		/// list, using its Level and AddLevel values, with a full reset beforehand.
		/// </summary>
		public static void Send_UpdatePassiveSkills(int unitIdx, List<PassiveData> passiveDatas)
		{
			UnitRef _ref = Singleton<UnitManager>.Instance.getUnit(unitIdx);

			SetPassiveAddLevelDataSync(passiveDatas);
			SetPassiveSkillEffect(_ref.asHero(), passiveDatas, true);
		}

		/// <summary>
		/// Recomputes a hero's passive stat bonus and bonus-group skill, then records them in
		/// PassiveContainer. It returns without doing anything when heroRef fails Ref.check.
		/// </summary>
		public static void SetPassiveSkillEffect(HeroRef heroRef, List<PassiveData> passiveDatas, bool isResetPassiveEffect = true)
		{
			if (!Ref.check(heroRef)) return;

			UnitRef unitRef = heroRef.asUnit();
			Unit unit = unitRef.get();

			// With a reset, the previously recorded stat deltas are subtracted first. Without one,
			// the recorded info is only dropped and the party skill cleared, while the stats keep
			// whatever was added before.
			if (isResetPassiveEffect)
			{
				ResetPassiveSkillEffect(heroRef);
			}
			else
			{
				Singleton<PO.Account>.Instance.PassiveContainer.RemovePassiveEffectInfo(heroRef);

				//Reset Party Skill if exist
				if (SingletonMB<World>.Instance.isMyHero(heroRef) == true)
				{
					SingletonMB<World>.Instance.getSkillPropertyContainer(PParam3.PParamData_One._ID_Hero.H_Empty).ClearPartySkill();
				}
			}

			var stat = unit.getStat();
			UnitStat statForNBInformation = null;
			// Only the player's own hero keeps a second stat object for battle power. It receives
			// the same deltas so that both stay in step.
			if (SingletonMB<World>.Instance.isMyHero(heroRef) == true)
			{
				statForNBInformation = heroRef.get().GetStatForBattlePower();
			}

			Dictionary<int, PParam3.PParamData_One.Data_Passive> passivePParamDatas = PParam.Instance.GetAllData_Passive();

			PassiveEffectInfo passiveEffectInfo = new PassiveEffectInfo();

			// During an auto-reconnect zone entry no stats are added, so dicStatEffect stays empty
			// and a later reset subtracts nothing.
			if (SingletonMB<World>.Instance.AutoReconnEnterZone == false)
			{
				for (int i = 0; i < passiveDatas.Count; i++)
				{
					// Passives whose ID has no parameter row are skipped and contribute nothing.
					PParam3.PParamData_One.Data_Passive passiveData = PParam.FindData<int, PParam3.PParamData_One.Data_Passive>(passivePParamDatas, x => x.ID == passiveDatas[i].ID);
					if (passiveData == null) continue;

					var statInfo = (PParam3.PParamData_One._ID_StatInfo)passiveData.StatType;
					// Each level adds StatValue once. For example, with StatValue 5, Level 2 and
					// AddLevel 1, the value is 5 × (2 + 1) = 15. At Level 0, as freshly selected
					// entries are, the value is 0.
					var value = passiveData.StatValue * (passiveDatas[i].Level + passiveDatas[i].AddLevel);

					// Deltas are summed per stat type. If two passives both raise the same stat by
					// 15 and 10, the recorded entry is 25, which ResetPassiveSkillEffect later
					// subtracts in one step.
					if (passiveEffectInfo.dicStatEffect.ContainsKey(statInfo))
						passiveEffectInfo.dicStatEffect[statInfo] += value;
					else
						passiveEffectInfo.dicStatEffect.Add(statInfo, value);

					stat.increase(statInfo, value);

					if(statForNBInformation != null)
					{
						statForNBInformation.increase(statInfo, value);
					}
				}

				// Recalculates derived values once, after all increases are in place.
				stat.calculate();
				if (statForNBInformation != null) statForNBInformation.calculate();
			}

			List<int> passiveParamIDs = new List<int>();
			for (int i = 0; i < passiveDatas.Count; i++)
			{
				passiveParamIDs.Add(passiveDatas[i].ID);
			}

			// A bonus applies when a bonus group's three passive IDs are all in the list. The
			// skill ID is stored in the effect info either way.
			if (IsBingo(passiveParamIDs))
			{
				PParam3.PParamData_One.Data_PassiveBonusGroup bonusEffect = GetBonusEffect(passiveParamIDs);
				passiveEffectInfo.skillID = (PParam3.PParamData_One._ID_Skill)bonusEffect.BonusSkill;

				// IsPassiveSkill equal to 1 casts the bonus skill on the hero itself. Any other
				// value registers it as the party skill, but only for the player's own hero.
				if (bonusEffect.IsPassiveSkill == 1)
				{
					var casting = CastingInfo.createForceTarget(unitRef, unitRef);
					PO.Skill.Executor.execute(unitRef, casting, passiveEffectInfo.skillID);
				}
				else
				{
					// set party skill
					if (SingletonMB<World>.Instance.isMyHero(unitRef) == true)
						SingletonMB<World>.Instance.getSkillPropertyContainer(PParam3.PParamData_One._ID_Hero.H_Empty).SetPartySkill(passiveEffectInfo.skillID);
				}
			}

			// Storing the info here is what allows ResetPassiveSkillEffect to undo exactly these
			// deltas later.
			Singleton<PO.Account>.Instance.PassiveContainer.SetPassiveEffectInfo(heroRef, passiveEffectInfo);
		}

		/// <summary>
		/// Undoes what SetPassiveSkillEffect recorded for this hero: it subtracts each stored stat
		/// delta, recalculates, deactivates the stored buff and drops the record. Without a record,
		/// the stats are left untouched.
		/// </summary>
		public static void ResetPassiveSkillEffect(HeroRef heroRef)
		{
			var stat = heroRef.get().getStat();

			UnitStat statForNBInformation = null;
			if (SingletonMB<World>.Instance.isMyHero(heroRef) == true)
			{
				statForNBInformation = heroRef.get().GetStatForBattlePower();
			}


			PassiveEffectInfo passiveEffectInfo = Singleton<PO.Account>.Instance.PassiveContainer.GetPassiveEffectInfo(heroRef);

			if (passiveEffectInfo != null)
			{
				foreach (var effect in passiveEffectInfo.dicStatEffect)
				{
					// The own hero's battle-power stat is decreased by the same amounts it was
					// increased by, keeping the two stat objects equal.
					stat.decrease(effect.Key, effect.Value);

					if(statForNBInformation != null)
					{
						statForNBInformation.decrease(effect.Key, effect.Value);
					}
				}

				stat.calculate();
				if (statForNBInformation != null) statForNBInformation.calculate();

				//Remove Bonus Effect
				if (passiveEffectInfo.buffID != PParam3.PParamData_One._ID_Buff.B_None)
				{
					heroRef.get().getBuffManager().deactivate(passiveEffectInfo.buffID, 0);
				}

				Singleton<PO.Account>.Instance.PassiveContainer.RemovePassiveEffectInfo(heroRef);
			}

			//Reset Party Skill if exist
			if (SingletonMB<World>.Instance.isMyHero(heroRef) == true)
			{
				SingletonMB<World>.Instance.getSkillPropertyContainer(PParam3.PParamData_One._ID_Hero.H_Empty).ClearPartySkill();
			}
		}

		/// <summary>
		/// Asks the user to confirm the current selection and sends it to the server. The selection
		/// must hold exactly PASSIVE_SET_COUNT passives, and the player must hold at least that
		/// many points. Otherwise it logs an error and returns without showing a dialog.
		/// </summary>
		public static void ReqSetPassiveSkills(Action callback)
		{
			List<PassiveData> passiveDataList = Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList;
			if (passiveDataList.Count != SharedConstants.PASSIVE_SET_COUNT)
			{
				Logger.error("패시브 스킬 셋팅 오류 - passiveDataList.Count : {0} != SharedConstants.PASSIVE_SET_COUNT : {1}", passiveDataList.Count, SharedConstants.PASSIVE_SET_COUNT);
				return;
			}

			int pointAmount = Singleton<PO.Account>.Instance.getCurrency(CurrencyType.PassiveSkillPoint);
			if (pointAmount < SharedConstants.PASSIVE_SET_COUNT)
			{
				Logger.error("패시브 스킬 셋팅 오류 - 패시브 스킬 포인트가 {0}개 보다 더 적게 있다. 현재 패시브 스킬포인트 : {1},", SharedConstants.PASSIVE_SET_COUNT, pointAmount);
				return;
			}

			string title = PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_SKILL_PASSIVECONFIRMATION);
			string desc = PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_SKILL_PASSIVECONFIRMATION);

			List<int> passiveParamIDs = new List<int>();
			for (int i = 0; i < passiveDataList.Count; i++)
			{
				passiveParamIDs.Add(passiveDataList[i].ID);
			}

			// When the chosen passives complete no bonus group, the confirmation text is replaced
			// by one for a set without a bonus skill.
			if(IsBingo(passiveParamIDs) == false)
			{
				desc = PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_PASSIVE_SETPASSIVE_NOT_BONUSSKILL);
			}

			PO.UI.MessageBox messageBox = SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(title, desc, PO.UI.eMessageBox.YesNo, "SndUI_Popup_01",SoundManager.SOUND_EFFECT_CHANNEL_INDEX.UI, true, 980);
			messageBox.setButtonInfo(PO.UI.MessageBox.ButtonType._1, PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
			{
				Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
				// Only the passive IDs are sent. The response delivers the remaining skill points
				// and the server's passive data.
				_game_Sender.ReqSetPassiveSkills(passiveParamIDs, (skillPoint, passives) =>
				{
					Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

					var passiveDatas = Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList;
					for (int i = 0; i < passiveDatas.Count; i++)
					{
						// Each committed passive starts at Level 1, which makes its stat
						// contribution StatValue × (1 + AddLevel).
						passiveDatas[i].Level = 1;
					}
					// The AddLevel from the server is synced before the apply pass, so stats
					// reflect it right away.
					SetPassiveAddLevelDataSync(passives);
					SetPassiveSkillEffect(SingletonMB<World>.Instance.getMainHero(), passiveDatas, true);
					Singleton<PO.Account>.Instance.CurrencyContainer.SetCurrency(CurrencyType.PassiveSkillPoint, skillPoint, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_PASSIVE_SET);

					UI.ValueNotification.Notification(UI.ValueNotification.Type.PassiveSkillPoint, skillPoint);

					// Setting this flag ends edit mode. From then on, slot and item touches only
					// change the displayed selection.
					Singleton<PO.Account>.Instance.PassiveContainer.PassiveApplyComplete = true;
					Singleton<PO.Account>.Instance.PassiveContainer.PassiveSelectInfo = null;

					RefreshSkillWindowUI();
					RefreshUI.mainHeroHP();
					RefreshUI.QuickSlotIcon();
					ActiveSkill.RefreshSkillBadge();

					HeroRef hero = SingletonMB<World>.Instance.getMainHero();
					if (Ref.check(hero))
					{
						hero.get().GetStatForBattlePower().CalculateBattlePower();
					}

					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE, PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_SKILL_PASSIVE_CONFIRM, PO.UI.eMessageBox.OK, "SndUI_Popup_01", SoundManager.SOUND_EFFECT_CHANNEL_INDEX.UI, true, 980);
				});
			});
			messageBox.setButtonInfo(PO.UI.MessageBox.ButtonType._2, PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
			// The caller's callback runs when the confirmation dialog finishes closing, whether
			// the user chose Yes or No.
			messageBox.SetCallbackCloseFinished(callback);
		}

		//PassiveSkillResetGold = (	SkillResetGoldTemp[Now Level -1] + (99999/(Now Level^1.4))	) * 0.1) * 10  
		//if Now Level == 45 then SkillResetGoldTemp[44] = 2 else SkillResetGoldTemp = PassiveSkillResetGold
		private static int _calcResetGold(int level)
		{
			double result = 0;

			if (level == SharedConstants.PASSIVE_USE_HERO_LEVEL)
			{
				result = SharedConstants.PASSIVE_RESET_DEFAULT_VALUE;
			}
			else if (level > SharedConstants.PASSIVE_USE_HERO_LEVEL)
			{
				result = Math.Round((_calcResetGold(level - 1) + SharedConstants.PASSIVE_RESET_PARAM_1 / Math.Pow(level, SharedConstants.PASSIVE_RESET_PARAM_2)) * 0.1) * 10;
			}

			return (int)result;
		}

		/// <summary>
		/// Shows a gold-cost dialog for clearing all passives. The cost is computed once, from the
		/// hero's level when the dialog opens.
		/// </summary>
		public static void ReqResetPassiveSkills(Action callback)
		{
			int needCurrency = _calcResetGold(Singleton<PO.Account>.Instance.CurrentHeroData.Level);

			var msgBox = SingletonMB<PO.UI.MessageBoxManager>.Instance.Show<PO.UI.MessageBoxUseCost>(PO.UI.eMessageBox.UseCost, "SndUI_Popup_01", SoundManager.SOUND_EFFECT_CHANNEL_INDEX.UI, true, 980);
			msgBox.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_SKILL_T_WINDOW_SKILL_RESETPASSIVESKILL));
			msgBox.init(PO.CurrencyType.Gold, needCurrency, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_SKILL_T_WINDOW_SKILL_RESETPASSIVESKILL), true);

			Color color = Color.white;
			// The cost text turns red when the player cannot afford it. The confirm button is
			// enabled or disabled separately, once the dialog has finished opening.
			if (needCurrency > Singleton<PO.Account>.Instance.getCurrency(CurrencyType.Gold))
			{
				color = Color.red;
			}
			msgBox.SetCostTextColor(color);

			msgBox.SetCallbackOpenFinished(() =>
			{
				// 재화가 부족하면 갯수 부분이 빨간색으로 표시 된다.
				msgBox.setButtonEnabledWithColor(PO.UI.MessageBox.ButtonType._1, needCurrency <= Singleton<PO.Account>.Instance.getCurrency(CurrencyType.Gold));
			});

			msgBox.setButtonInfo(PO.UI.MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
			{
				// Gold is checked again at the moment of confirmation, because it may have changed
				// while the dialog was open.
				if (needCurrency > Singleton<PO.Account>.Instance.getCurrency(CurrencyType.Gold))
				{
					return;
				}

				Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
				_game_Sender.ReqResetPassiveSkills((gold, skillpoint) =>
				{
					Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

					Singleton<PO.Account>.Instance.CurrencyContainer.SetCurrency(CurrencyType.Gold, gold, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_PASSIVE_SKILL_RESET);
					UI.ValueNotification.Notification(UI.ValueNotification.Type.Gold, gold);

					Singleton<PO.Account>.Instance.CurrencyContainer.SetCurrency(CurrencyType.PassiveSkillPoint, skillpoint, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_PASSIVE_SKILL_RESET);
					UI.ValueNotification.Notification(UI.ValueNotification.Type.PassiveSkillPoint, skillpoint);

					Singleton<PO.Account>.Instance.PassiveContainer.PassiveApplyComplete = false;
					Singleton<PO.Account>.Instance.PassiveContainer.PassiveSelectInfo = null;

					// The list is emptied before effects are reset. ResetPassiveSkillEffect reads
					// only the stored effect info, not this list.
					Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList.Clear();
					ResetPassiveSkillEffect(SingletonMB<World>.Instance.getMainHero());

					// The callback can be reached from this response, from Cancel, or from the
					// close-finished hook. Nulling it after the first call ensures it runs once.
					if (callback != null)
					{
						callback();
						callback = null;
					}

					RefreshUI.mainHeroHP();
					RefreshUI.QuickSlotIcon();
					ActiveSkill.RefreshSkillBadge();
					RefreshSkillWindowUI();

					HeroRef hero = SingletonMB<World>.Instance.getMainHero();
					if (Ref.check(hero))
					{
						hero.get().GetStatForBattlePower().CalculateBattlePower();
					}

					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE, PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_SKILL_PASSIVE_RESETDONE, PO.UI.eMessageBox.OK, "SndUI_Popup_01", SoundManager.SOUND_EFFECT_CHANNEL_INDEX.UI, true, 980);
				});
			});
			msgBox.setButtonInfo(PO.UI.MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), () =>
			{
				if (callback != null)
				{
					callback();
					callback = null;
				}
			});
			msgBox.SetCallbackCloseFinished(() =>
			{
				if (callback != null)
				{
					callback();
					callback = null;
				}
			});
		}

		/// <summary>
		/// Sends a level-up for one passive. After the server replies, it raises that passive's
		/// local Level by one and reapplies all effects with a reset.
		/// </summary>
		public static void ReqPassiveSkillLevelUp(int pparamID, Action callback)
		{
			Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
			_game_Sender.ReqPassiveSkillLevelUp(pparamID, (skillPoint) =>
			{
				Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

				// The lookup is by ID in the hero's current list, so the passive must be selected
				// there.
				Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList.Find(x => x.ID == pparamID).Level++;
				// The displayed selection is raised as well, so its shown level stays equal to the
				// list entry.
				if (Singleton<PO.Account>.Instance.PassiveContainer.PassiveSelectInfo != null) Singleton<PO.Account>.Instance.PassiveContainer.PassiveSelectInfo.Level++;
				SetPassiveSkillEffect(SingletonMB<World>.Instance.getMainHero(), Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList, true);
				Singleton<PO.Account>.Instance.CurrencyContainer.SetCurrency(CurrencyType.PassiveSkillPoint, skillPoint, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_PASSIVE_SKILL);

				UI.ValueNotification.Notification(UI.ValueNotification.Type.PassiveSkillPoint, skillPoint);

				PO.UI.BadgeManager.RemoveBadge(PO.UI.BadgeType.PassiveSkill, pparamID);
				ActiveSkill.RefreshSkillBadge();

				RefreshSkillWindowUI();

				if (callback != null)
				{
					callback();
					callback = null;
				}

				HeroRef hero = SingletonMB<World>.Instance.getMainHero();
				if (Ref.check(hero))
				{
					hero.get().GetStatForBattlePower().CalculateBattlePower();
				}
			});
		}

		/// <summary>
		/// Points still purchasable at the current level: the tier limit minus the points spent on
		/// passive levels, minus the points held, floored at 0. For example, with a limit of 30, 9
		/// levels spent and 5 points held, the result is 16. With 40 spent and held, the result is
		/// 0.
		/// </summary>
		public static int CalcPurchaseablePoint()
		{
			int usePoint = 0;
			List<PassiveData> passiveDataList = Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList;
			for (int i = 0; i < passiveDataList.Count; i++)
			{
				usePoint += passiveDataList[i].Level;
			}

			int limitPoint = CalcLimitPoint();
			int buyablePoint = limitPoint - usePoint;

			int retainedPoint = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.PassiveSkillPoint);

			return Mathf.Clamp(buyablePoint - retainedPoint, 0, Int32.MaxValue);
		}

		/// <summary>
		/// Estimates the points bought so far as spent + held − earned from level rewards. For
		/// example, with 9 spent, 5 held and 12 earned, the result is 2. It returns 0 below
		/// PASSIVE_USE_HERO_LEVEL.
		/// </summary>
		public static int CalcPurchasePointSum()
		{
			int purchasePointSum = 0;

			if (Singleton<PO.Account>.Instance.CurrentHeroData.Level < SharedConstants.PASSIVE_USE_HERO_LEVEL)
				return purchasePointSum;

			int usePoint = 0;
			List<PassiveData> passiveDataList = Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList;
			for (int i = 0; i < passiveDataList.Count; i++)
			{
				usePoint += passiveDataList[i].Level;
			}

			int levelUpPoint = 0;
			// Only reward rows at or below the hero's level count as earned.
			List<PParam3.PParamData_One.Data_HeroLevelPerReward> currenHeroRewardDatas =
				PParam.FindDataList<int, PParam3.PParamData_One.Data_HeroLevelPerReward>(PParam.Instance.GetAllData_HeroLevelPerReward(),
					x => x.Level <= Singleton<PO.Account>.Instance.CurrentHeroData.Level);
			for (int i = 0; i < currenHeroRewardDatas.Count; i++)
			{
				levelUpPoint += currenHeroRewardDatas[i].PassiveSkillPointAmount;
			}

			purchasePointSum = usePoint + Singleton<PO.Account>.Instance.getCurrency(CurrencyType.PassiveSkillPoint) - levelUpPoint;

			return purchasePointSum;
		}

		/// <summary>
		/// Sums the passive points from every level-reward row, whatever the hero's level, and
		/// subtracts the LimitPoint of the last purchase-table entry in enumeration order.
		/// </summary>
		public static int GetMaxPurchasePoint()
		{
			int userHeroLimitPoint = 0;
			Dictionary<int, PParam3.PParamData_One.Data_HeroLevelPerReward> heroLevelPerRewardDatas = PParam.Instance.GetAllData_HeroLevelPerReward();
			foreach (var data in heroLevelPerRewardDatas)
			{
				userHeroLimitPoint += data.Value.PassiveSkillPointAmount;
			}

			Dictionary<int, PParam3.PParamData_One.Data_PurchasePassiveSkillPoint> passiveSkillPurchaseDatas = PParam.Instance.GetAllData_PurchasePassiveSkillPoint();
			PParam3.PParamData_One.Data_PurchasePassiveSkillPoint maxLimitPointPurchaseData = passiveSkillPurchaseDatas.Last().Value;
			if(maxLimitPointPurchaseData != null)
			{
				userHeroLimitPoint -= maxLimitPointPurchaseData.LimitPoint;
			}

			return userHeroLimitPoint;
		}

		/// <summary>
		/// Returns the LimitPoint of the last purchase-table entry, in enumeration order, whose
		/// Level the hero has reached. If the entries ascend by Level, this is the highest unlocked
		/// tier. If none match, it returns 0.
		/// </summary>
		public static int CalcLimitPoint()
		{
			int limitPoint = 0;

			Dictionary<int, PParam3.PParamData_One.Data_PurchasePassiveSkillPoint> passiveSkillPurchaseDatas = PParam.Instance.GetAllData_PurchasePassiveSkillPoint();
			foreach (var data in passiveSkillPurchaseDatas)
			{
				PParam3.PParamData_One.Data_PurchasePassiveSkillPoint purchaseData = data.Value;
				if (Singleton<PO.Account>.Instance.CurrentHeroData.Level >= purchaseData.Level)
				{
					limitPoint = purchaseData.LimitPoint;
				}
			}

			return limitPoint;
		}

		/// <summary>
		/// The tier limit minus the points earned from level rewards up to the current level. With
		/// a limit of 30 and 12 earned, the result is 18.
		/// </summary>
		public static int CalcBuyLimitPoint()
		{
			int buyLimitPoint = CalcLimitPoint();

			List<PParam3.PParamData_One.Data_HeroLevelPerReward> heroRewardDatas = PParam.FindDataList<int, PParam3.PParamData_One.Data_HeroLevelPerReward>(PParam.Instance.GetAllData_HeroLevelPerReward(),
				x => x.Level <= Singleton<PO.Account>.Instance.CurrentHeroData.Level);
			for (int i = 0; i < heroRewardDatas.Count; i++)
			{
				buyLimitPoint -= heroRewardDatas[i].PassiveSkillPointAmount;
			}

			return buyLimitPoint;
		}

		public static void ReqPurchasePassiveSkillPoint(System.Action callback)
		{
			int buyalbePoint = CalcPurchaseablePoint();
			// When nothing can be bought, a system message is pushed instead of opening the
			// purchase dialog.
			if (buyalbePoint == 0)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(300563);
				return;
			}

			string title = PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_SKILL_BUYPASSIVEPOINT);

			PO.UI.MessageBoxPurchasePassivePoint msgBox = SingletonMB<PO.UI.MessageBoxManager>.Instance.Show<PO.UI.MessageBoxPurchasePassivePoint>(PO.UI.eMessageBox.PurchasePassivePoint, "SndUI_Popup_01", SoundManager.SOUND_EFFECT_CHANNEL_INDEX.UI, true, 980);
			msgBox.setTitle(title);
			msgBox.Init(buyalbePoint, PassiveSkill.CalcPurchasePointSum());
			msgBox.setButtonInfo(PO.UI.MessageBox.ButtonType._1, PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
			{
				int purchasePointAmount = msgBox.GetCost();

				// Amounts of 0, or above the purchasable count computed when the dialog opened,
				// are ignored and the dialog stays as it is.
				if (purchasePointAmount == 0 || purchasePointAmount > buyalbePoint) return;

				PParam3.PParamData_One.Data_ContentsCostInfo costInfo = PParam.Instance.GetData_ContentsCostInfo((int)PParam3.PParamData_One.ContentType.BuyPassiveSkillPoint);

				// The paying currency comes from the content cost table. The total charged is the
				// amount times CostAmount. For example, 4 points at 50 each costs 200.
				var currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)costInfo.CostType, costInfo.CostParam);

				if (purchasePointAmount * costInfo.CostAmount > Singleton<PO.Account>.Instance.getCurrency(currencyType))
				{
					// When the player cannot afford the purchase, a Yes/No prompt is shown instead
					// of a request, and Yes opens the Dia currency shop.
					PO.UI.MessageBox insufficientMsgBox = SingletonMB<PO.UI.MessageBoxManager>.Instance.Show<PO.UI.MessageBox>(PO.UI.eMessageBox.YesNo, "SndUI_Popup_01", SoundManager.SOUND_EFFECT_CHANNEL_INDEX.UI, true, 980);
					insufficientMsgBox.setTitleAndDesc(PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
					insufficientMsgBox.setButtonInfo(PO.UI.MessageBox.ButtonType._1, PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
					{
						Shop.OpenCurrencyShop(PO.CurrencyType.Dia);
					});
					insufficientMsgBox.setButtonInfo(PO.UI.MessageBox.ButtonType._2, PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
					return;
				}

				Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
				_game_Sender.ReqPurchasePassiveSkillPoint(purchasePointAmount, (skillPoint, dia) =>
				{
					Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

					string newTitle = PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_SKILL_BUYPASSIVEPOINT);
					string desc = string.Format(PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_SKILL_BUYSKILLPOINT_COMPLETE), purchasePointAmount);

					PO.UI.MessageBox completePurchaseMsgBox = SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(newTitle, desc, PO.UI.eMessageBox.OK, "SndUI_Popup_01", SoundManager.SOUND_EFFECT_CHANNEL_INDEX.UI, true, 980);
					completePurchaseMsgBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Charged_Contents");

					Singleton<PO.Account>.Instance.CurrencyContainer.SetCurrency(PO.CurrencyType.PassiveSkillPoint, skillPoint, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_PASSIVE_POINT_BUY);
					// The second value in the response is written to the currency type chosen from
					// the cost table.
					Singleton<PO.Account>.Instance.CurrencyContainer.SetCurrency(currencyType, dia, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_PASSIVE_POINT_BUY);

					PO.UI.ValueNotification.Notification(PO.UI.ValueNotification.Type.PassiveSkillPoint, skillPoint);
					PO.UI.ValueNotification.Notification(PO.UI.ValueNotification.Type.Dia, dia);

					ActiveSkill.RefreshSkillBadge();

					if (callback != null)
					{
						callback();
						callback = null;
					}
				});
			});
			msgBox.setButtonInfo(PO.UI.MessageBox.ButtonType._2, PO.StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
		}

		/// <summary>
		/// Maps a group index to a skill index: 8 + groupIdx, minus 8 per hero offset. For example,
		/// group 1 gives 9 for a Warrior and 1 for an Assassin. Hero IDs outside the three listed
		/// use offset 0.
		/// </summary>
		public static int GetSkillIdx(int groupIdx)
		{
			int skillIdx = 9 + groupIdx - 1;
			int heroConstIdx = 0;

			switch (Singleton<PO.Account>.Instance.CurrentHeroID)
			{
				case PParam3.PParamData_One._ID_Hero.H_Warrior: heroConstIdx = 0; break;
				case PParam3.PParamData_One._ID_Hero.H_Assassin: heroConstIdx = 1; break;
				case PParam3.PParamData_One._ID_Hero.H_Mage: heroConstIdx = 2; break;
			}

			return skillIdx - heroConstIdx * 8;
		}

		/// <summary>
		/// True when the list holds at least three IDs and some bonus group has all three of its
		/// passive IDs somewhere in the list. The list may hold other IDs as well, and their order
		/// does not matter.
		/// </summary>
		public static bool IsBingo(List<int> passivePParamIDList)
		{
			int passiveSetCount = 3;
			if (passivePParamIDList.Count < passiveSetCount)
			{
				return false;
			}

			Dictionary<int, PParam3.PParamData_One.Data_Passive> allPassivePParamDatas = PParam.Instance.GetAllData_Passive();

			List<int> passiveSkillIDList = new List<int>();
			for (int i = 0; i < passivePParamIDList.Count; i++)
			{
				PParam3.PParamData_One.Data_Passive passivePParamData = PParam.FindData<int, PParam3.PParamData_One.Data_Passive>(allPassivePParamDatas, x => x.ID == passivePParamIDList[i]);
				if (passivePParamData != null)
				{
					string pparamIDStr = ((PParam3.PParamData_One._ID_Passive)passivePParamData.ID).ToString();
					passiveSkillIDList.Add(Int32.Parse(pparamIDStr[pparamIDStr.Length - 1].ToString()));
				}
			}

			// The first bonus group whose three IDs are all contained in the list decides the
			// result.
			var bonusGroupData = PParam.FindData<int, PParam3.PParamData_One.Data_PassiveBonusGroup>(PParam.Instance.GetAllData_PassiveBonusGroup(),
				x => passivePParamIDList.Contains(x.PassiveID_1) && passivePParamIDList.Contains(x.PassiveID_2) && passivePParamIDList.Contains(x.PassiveID_3));
			if (bonusGroupData == null)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Uses the same match as IsBingo but without the minimum-count check. The caller in this
		/// class invokes it only after IsBingo has returned true.
		/// </summary>
		public static PParam3.PParamData_One.Data_PassiveBonusGroup GetBonusEffect(List<int> passivePparamIDList)
		{
			return PParam.FindData<int, PParam3.PParamData_One.Data_PassiveBonusGroup>(PParam.Instance.GetAllData_PassiveBonusGroup(),
				x => passivePparamIDList.Contains(x.PassiveID_1) && passivePparamIDList.Contains(x.PassiveID_2) && passivePparamIDList.Contains(x.PassiveID_3));
		}

		/// <summary>
		/// Maps a bonus index in 1..9 to one cell index. The lists it builds are the rows (1–3),
		/// columns (5–7) and diagonals (4, 8) of a 3×3 grid numbered 1 to 9 row by row. Rows return
		/// the last cell, and the other lines return the first cell.
		/// </summary>
		public static int GetBingoStartIdx(int bonusEffectIdx)
		{
			int row = 3;
			int rule = 0;
			// Indices 4 and 8 are the diagonals, with steps 2 and 4. For example, 4 builds [3, 5,
			// 7] and returns 3, while 8 builds [1, 5, 9] and returns 1.
			if (bonusEffectIdx % (row + 1) == 0)
			{
				rule = bonusEffectIdx / 2;
			}
			else if (bonusEffectIdx <= row)
			{
				rule = 1;
			}
			else
			{
				// Indices 5 to 7 are columns with step 3. For example, 6 builds 6 + 3i − 4, giving
				// [2, 5, 8], and returns 2.
				rule = row;
			}

			List<int> resultIdxList = new List<int>();
			for (int i = 0; i < row; i++)
			{
				int resultIdx = 0;
				if (rule != 1)
				{
					resultIdx = bonusEffectIdx + rule * i - (3 * (rule - 1) - 2);
				}
				else
				{
					resultIdx = bonusEffectIdx + rule * i + (bonusEffectIdx - 1) * 2;
				}
				resultIdxList.Add(resultIdx);
			}

			if (rule == 1)
			{
				return resultIdxList.Last();
			}
			else
			{
				return resultIdxList.First();
			}
		}

		/// <summary>
		/// Copies AddLevel by ID from the given list into the hero's own list. Own entries with no
		/// match get AddLevel 0. Entries that exist only in the given list are ignored, and list
		/// membership and Level are never changed.
		/// </summary>
		public static void SetPassiveAddLevelDataSync(List<PassiveData> passiveDataList)
		{
			List<PassiveData> passiveDatas = Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList;
			for (int i = 0; i < passiveDatas.Count; i++)
			{
				PassiveData findPassive = passiveDataList.Find(x => x.ID == passiveDatas[i].ID);
				if (findPassive != null)
				{
					passiveDatas[i].AddLevel = findPassive.AddLevel;
				}
				else
				{
					passiveDatas[i].AddLevel = 0;
				}
			}
		}
		#endregion
	}
}
