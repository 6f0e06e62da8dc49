/*
 * Requests a switch of the current hero's second class and applies the server's answer locally.
 * Received_ChangeSecondClass either reports the error and closes the class change window, or
 * applies item and currency changes, stops auto battle and reads the chosen class from that
 * window. It then writes the class ID into the account data and the live unit, rebuilds the skill
 * property container through ChangeSecondClassSkill, and refreshes effects, costume and UI.
 * Received_Send_ChangeSecondClass applies the same visual change to any unit the server names.
 * prepare must run first, because it fills the sender that Request_ChangeSecondClass uses.
 */
using PO;
using PO.Logic;
using PO.Network;
using PO.UI;
using PO.Skill;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PO.Logic
{
	public static class ChangeClass
	{
		/// <summary>
		/// Null until prepare runs.
		/// </summary>
		private static IGameSender _game_sender;

		public static void prepare()
		{
			_game_sender = Interface.sender<IGameSender>();
		}

		/// <summary>
		/// Only sends the request; the outcome arrives later through Received_ChangeSecondClass.
		/// </summary>
		public static void Request_ChangeSecondClass(int secondClassID)
		{
			_game_sender.Req_ChangeSecondClass(secondClassID);
		}

		/// <summary>
		/// Any result other than SUCCESS ends after the error notice. On success itemDatas and
		/// costDatas are applied before any class state changes.
		/// </summary>
		public static void Received_ChangeSecondClass(Shared.Error_ChangeSecondClass errInfo, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			if (errInfo != Shared.Error_ChangeSecondClass.SUCCESS)
			{
				Logger.error("Received_ChangeSecondClass, {0}", errInfo.ToString());
				MessageBox mb = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				mb.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE));
				// The description shown is the error enum's name, not a looked-up text.
				mb.setDesc(errInfo.ToString());

				// The window is closed on failure too, so the player does not stay on a pending
				// selection.
				SingletonMB<World>.Instance.getMainUI().GetWindow<WinChangeHeroClass>(WinID.ClassChange).Close(false);

				return;
			}

			Items.updateItems(itemDatas, true);
			Items.updateCurrency(costDatas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_ITEM_USE);

			{
				// The auto battle button is switched off through the UI first, and then the battle
				// state is disabled and cleared.
				if (SingletonMB<World>.Instance.AutoPlayManager.IsActiveBattleButton)
				{
					SingletonMB<World>.Instance.getMainUI().WigBattleController.ClickAutoBattle(false);
				}
				SingletonMB<World>.Instance.AutoPlayManager.DisableBattle();
				SingletonMB<World>.Instance.AutoPlayManager.Clear();

				int newSecondClassID = 0;

				// The new class ID is not part of the reply; it is read from the window's current
				// selection, so the window must still exist here and is read before Close.
				var winChangeHeroClass = SingletonMB<World>.Instance.getMainUI().GetWindow<WinChangeHeroClass>(WinID.ClassChange);
				newSecondClassID = (int)winChangeHeroClass.SelectedSecondClassID;

				winChangeHeroClass.Close(false);

				// The same ID is written in three places: the account's current hero data, the
				// matching entry in the hero list (found by PParamID) and the live main hero unit.
				Singleton<PO.Account>.Instance.CurrentHeroData.SecondClassID = newSecondClassID;
				Singleton<PO.Account>.Instance.CurrentHeroList.Find(v => v.PParamID == Singleton<PO.Account>.Instance.CurrentHeroData.PParamID).SecondClassID = newSecondClassID;
				SingletonMB<World>.Instance.getMainHero().get().SecondClassID = newSecondClassID;

				// Stores the dress view option as on, both in PlayerPrefs and on the main hero.
				ChangeClass.SetDressViewOptionValue(true);

				// 영웅 초상화 갱신
				WigHeroPortrait wigHeroPortrait = SingletonMB<World>.Instance.getMainUI().WigHeroPortrait;
				if (wigHeroPortrait != null)
				{
					wigHeroPortrait.InitHeroInfo(SingletonMB<World>.Instance.getMainHero());
				}

				// Picks the social action row owned by this hero whose Order is 3; if the table
				// has no such row, the action is skipped.
				PParam3.PParamData_One.Data_SocialActionInfo data = PParam.FindData<int, PParam3.PParamData_One.Data_SocialActionInfo>(PParam.Instance.GetAllData_SocialActionInfo(),
						x => (x.OwnerHero == Singleton<PO.Account>.Instance.CurrentHeroData.PParamID &&
							  x.Order == 3));
				if (data != null)
				{
					SocialAction.ReqUseSocialAction(data.ID);
				}

				SoundHelper.startSound("SndUI_Class_Change");
				_ShowChangeClassFX(Singleton<PO.Account>.Instance.CurrentUnitIdx);
				// The front banner is finished asynchronously in _UI_ClassChangeFront_LoadDone,
				// which reads the class ID set above.
				SingletonMB<ResourceManager>.Instance.LoadAsync("UI/Prefabs", "UIPrefab_ClassChangeFront", _UI_ClassChangeFront_LoadDone);

				// ChangeSecondClassSkill reads SecondClassID from CurrentHeroData, so it must run
				// after the assignment above. The skill window is then refreshed from the
				// container that call installs.
				ChangeClass.ChangeSecondClassSkill();
				WinSkill winSkill = SingletonMB<World>.Instance.getMainUI().GetWindow<WinSkill>(WinID.Skill);
				if (winSkill != null)
				{
					winSkill.RefreshToSecondSkillID(SingletonMB<World>.Instance.getSkillPropertyContainer());
				}

				// quick_slot
				RefreshUI.QuickSlotIcon();

				Costume.ShowSecondClassDress(SingletonMB<World>.Instance.getMainHero(), true, false);
			}
		}

		public static void Received_Send_ChangeSecondClass(int actorUnitIdx, int secondClassID)
		{
			// Plays the effect on the named unit; unlike the local path, this one makes no server
			// request and touches no account data.
			_ShowChangeClassFX(actorUnitIdx);

			var change_class_hero = Singleton<UnitManager>.Instance.getUnit(actorUnitIdx).asHero();
			// Forces the second class dress to be visible and stores the class on the unit.
			change_class_hero.get().SecondDressViewInfo.IsView = true;
			change_class_hero.get().SecondClassID = secondClassID;

			long hero_idx = change_class_hero.get().HeroIdx;
			// The cached remote data is updated too when the RemoteInfoManager holds an entry for
			// this hero.
			Shared.RemoteData remote_info = SingletonMB<World>.Instance.RemoteInfoManager.GetRemoteInfo(hero_idx);
			if (remote_info != null) {
				remote_info.SecondClassID = secondClassID;
				remote_info.HeroVisibleData.ShowSecondClassDress = 1;
			}

			Costume.ShowSecondClassDress(change_class_hero, true, false);

			// 파티 멤버인 경우 포르투이이미지 갱신
			if (Singleton<PO.Account>.Instance.PartyDataContainer.IsPartyMember(hero_idx)) {
				WigPartyMemberPortrait wig_party_member_portrait = SingletonMB<World>.Instance.getMainUI().GetWidget<WigPartyMemberPortrait>();
				if (wig_party_member_portrait != null) {
					PartyMemberPortrait member_portrait = wig_party_member_portrait.GetMemberPortrait(hero_idx);
					if (member_portrait != null) {
						member_portrait.SetPortrait(change_class_hero.get().PParamID, secondClassID);
					}
				}
			}
		}

		// 2차 스킬을 서버로 요청을 새요청 하지 않고, 단순함수변경으로만 처리
		public static void ChangeSecondClassSkill()
		{
			// Rebuilds the hero's skill set for its current second class locally, with no server
			// round trip. Skill IDs and quick slot IDs are mapped through the replace table, and a
			// new property container is built and installed in place of the old one.
			int secondClassID = Singleton<PO.Account>.Instance.CurrentHeroData.SecondClassID;

			SkillLearnData.setup(Singleton<PO.Account>.Instance.CurrentHeroData.SecondClassID, true);
			SkillLearnData.selectCurrent(Singleton<PO.Account>.Instance.CurrentHeroID);

			List<Shared.SkillData> toSecondSkillDataList = new List<Shared.SkillData>(Singleton<PO.Account>.Instance.CurrentHeroData.SkillDataList.Count);
			List<Shared.SkillData> currentSkillDataList = Singleton<PO.Account>.Instance.CurrentHeroData.SkillDataList;

			for (int i = 0; i < currentSkillDataList.Count; ++i)
			{
				// Copies only PParamID, Level and AddLevel into new objects, so remapping IDs
				// below leaves the account's own SkillDataList untouched.
				Shared.SkillData srcSkillData = new Shared.SkillData();
				srcSkillData.PParamID = currentSkillDataList[i].PParamID;
				srcSkillData.Level = currentSkillDataList[i].Level;
				srcSkillData.AddLevel = currentSkillDataList[i].AddLevel;

				toSecondSkillDataList.Add(srcSkillData);
			}

			// toSecondSkillDataList를 2차 아이디로 변경
			for (int i = 0; i < toSecondSkillDataList.Count; ++i)
			{
				var toSecondSkillID = ConvertToSecondSkillID(secondClassID, (PParam3.PParamData_One._ID_Skill)toSecondSkillDataList[i].PParamID);
				// A result of 0 means no replace row exists, and the original skill ID is kept.
				if (toSecondSkillID != 0)
				{
					toSecondSkillDataList[i].PParamID = (int)toSecondSkillID;
				}
			}

			// 퀵슬롯 변경
			var toSecondQuickSlotPParamIDs = new List<int>(Singleton<PO.Account>.Instance.CurrentHeroData.SkillQuickSlotPParamIDs);
			for (int i = 0; i < toSecondQuickSlotPParamIDs.Count; ++i)
			{
				var toSecondSkillID = ConvertToSecondSkillID(secondClassID, (PParam3.PParamData_One._ID_Skill)toSecondQuickSlotPParamIDs[i]);

				if (toSecondSkillID != 0)
				{
					toSecondQuickSlotPParamIDs[i] = (int)toSecondSkillID;
					continue;
				}

				// 2차 스킬의 1차 스킬을 가공하고, 2차 스킬을들에게만 변환 처리.
				var preSrcSkillID = PParam.GetSrcSkillID((PParam3.PParamData_One._ID_Skill)toSecondQuickSlotPParamIDs[i]);
				toSecondSkillID = ConvertToSecondSkillID(secondClassID, preSrcSkillID);

				if (toSecondSkillID != 0)
				{
					toSecondQuickSlotPParamIDs[i] = (int)toSecondSkillID;
				}
			}

			PropertyContainer mainPropertyCont = SingletonMB<World>.Instance.getSkillPropertyContainer();
			// The dodge skill is read from the old container before it is replaced. It is then
			// carried into the new container and handed to the main controller below.
			var prevDodgeSkill = mainPropertyCont.getProperty(Heroes.GetCurrentHeroDodgeSkillID());

			var newSkillPropertyCont = PropertyContainer.Create(Singleton<PO.Account>.Instance.CurrentHeroID, toSecondSkillDataList, toSecondQuickSlotPParamIDs);
			newSkillPropertyCont.ChangeDodgeSkill(Singleton<PO.Account>.Instance.CurrentHeroID, prevDodgeSkill);
			newSkillPropertyCont.ChangedSecondClass = true;
			
			SingletonMB<World>.Instance.ChangeMainSkillPropertyContainer(newSkillPropertyCont);

			// The normal attack list and the passive effects come from the new container and data,
			// so they are set only after the swap.
			Singleton<HeroController>.Instance.setNormalAttackSkill(newSkillPropertyCont.getNormalAttackList());

			PassiveSkill.SetPassiveSkillEffect(SingletonMB<World>.Instance.getMainHero(), Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList, true);

			{
				// 지정해둔 회피스킬을 변경시켜주자
				WigMainController wigMainController = SingletonMB<World>.Instance.getMainUI().WigMainController;
				if (wigMainController != null)
				{
					wigMainController.ReferencingDodgeSkill(prevDodgeSkill);
				}
			}
		}

		public static void SetDressViewOptionValue(bool isView)
		{
			// Key is "{AccountIDX}_{CurrentHeroID}_{option name}", so the setting is kept per
			// account and per hero; the value is 1 or 0.
			PlayerPrefs.SetInt(string.Format("{0}_{1}_{2}",
											Singleton<PO.Account>.Instance.AccountIDX, 
											Singleton<PO.Account>.Instance.CurrentHeroID, 
											PParam3.PParamData_One.GameOptionType.Option_Game_SecondClassDressView.ToString()),
					isView == true ? 1 : 0);

			// The PlayerPrefs write always happens; the live hero is only updated when the World
			// and a valid main hero exist.
			if (SingletonMB<World>.Instance != null)
			{
				HeroRef hero = SingletonMB<World>.Instance.getMainHero();
				if (Ref.check(hero))
				{
					hero.get().SecondDressViewInfo.IsView = isView;
				}
			}
		}

		/// <summary>
		/// Returns the RelaceID of the row matching both the class and the source skill, or default
		/// (0) when there is none. Callers treat 0 as no replacement. Example: with a row
		/// SecondClass 2, SrcID 100, RelaceID 200, the input (2, 100) gives 200 and (3, 100) gives
		/// 0.
		/// </summary>
		public static PParam3.PParamData_One._ID_Skill ConvertToSecondSkillID(int secondClassID, PParam3.PParamData_One._ID_Skill preClassSkillID)
		{
			PParam3.PParamData_One.Data_RelaceSkill data = PParam.FindData<int, PParam3.PParamData_One.Data_RelaceSkill>(PParam.Instance.GetAllData_RelaceSkill(),
					v => (v.SecondClass == secondClassID && v.SrcID == (int)preClassSkillID));

			if (data != null)
			{
				return (PParam3.PParamData_One._ID_Skill)data.RelaceID;
			}

			return default(PParam3.PParamData_One._ID_Skill);
		}

		private static void _ShowChangeClassFX(int destActorUnitIdx)
		{
			UnitRef actor = Singleton<UnitManager>.Instance.getUnit(destActorUnitIdx);
			// Stops silently when the unit index does not resolve to a valid unit.
			if (!Ref.check(actor))
			{
				// 몬스터의 경우에는 hero 로 casting 할 수 없으므로, unit으로 처리
				return;
			}

			PParam3.PParamData_One.Data_Hero _data = PParam.Instance.GetData_Hero(actor.get().PParamID);

			FXHelper.eFxLodLevel fxLod = FXHelper.eFxLodLevel.High;

			// The effect is fetched at a fixed High level of detail, then parented to the unit's
			// root object and kept in its own rotation.
			FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX("FX_CM_UpgradeJob", fxLod, false);
			if (fx != null)
			{
				fx.setParent(actor.get().getRootGameObject());
				fx.keepRotation();
			}
		}

		private static void _UI_ClassChangeFront_LoadDone(UnityEngine.Object loadedObj)
		{
			var displayFront = loadedObj as GameObject;

			// Without a main UI there is nowhere to attach the loaded banner, so it is destroyed
			// at once.
			if (SingletonMB<World>.Instance.getMainUI() == null)
			{
				UnityEngine.Object.DestroyImmediate(displayFront);
				return;
			}

			// The banner is parented under the main UI at local Y 126 and full scale.
			displayFront.transform.parent = SingletonMB<World>.Instance.getMainUI().transform;
			displayFront.transform.SetLocalPositionY(126);

			displayFront.transform.localScale = Vector3.one;

			var classChangeFrontUI = displayFront.GetComponent<ClassChangeFront>();

			if (classChangeFrontUI != null)
			{
				PParam3.PParamData_One.Data_SecondClass secondClassData = PParam.Instance.GetData_SecondClass(Singleton<PO.Account>.Instance.CurrentHeroData.SecondClassID);

				// Column 0 of the SecondClass string table holds the name and column 1 the
				// description, both keyed by the current hero's class ID.
				string stringSecondClassName = StringTable.GetString((int)PParam._Table_ID.SecondClass, 0, secondClassData.ID);
				classChangeFrontUI.SetName(stringSecondClassName);

				string stringSecondClassDesc = StringTable.GetString((int)PParam._Table_ID.SecondClass, 1, secondClassData.ID);
				classChangeFrontUI.SetDesc(stringSecondClassDesc);
			}
			else
			{
				// A prefab without a ClassChangeFront component is destroyed instead of being
				// shown.
				UnityEngine.Object.DestroyImmediate(displayFront);
			}
		}
	}
}
