/*
 * Manages the main hero's mounts on the client. Each request (activate, evolve, grade up, equip,
 * display, mount, dismount) goes out through the game sender. Its reply callback stores the
 * returned ride and item data in the account's RideContainer, re-applies ride stats to the hero
 * and refreshes the ride windows. RideLimit is a shared flag set that blocks automatic mounting,
 * and most requests raise PacketProcess in it until their reply arrives. LoadRide, ReserveLoadRide
 * and UnLoadRide attach or detach the visible mount model for any hero, including other players
 * through the receive handlers. prepare must run before any request, since every request uses the
 * sender it fetches.
 */
using Shared;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using PParam3;
using static PParam3.PParamData_One;
using PO.UI;
using PO;


namespace PO.Logic
{
	/// <summary>
	/// PO : Riding Mount Logic
	/// </summary>
	public static class Ride
	{
		/// <summary>
		/// Holds the sender used by every request; it stays null until prepare assigns it, so a
		/// request sent before then fails on the null reference.
		/// </summary>
		static private PO.Network.IGameSender _game_Sender;
		
		/// <summary>
		/// Bit flags naming why mounting is blocked. They are combined in RideLimit, so several
		/// reasons can be active at once and each must be cleared on its own.
		/// </summary>
		[Flags]
		public enum RideLimitFlag
		{
			None							= 0x0000,

			Map								= 0x0000002,
			Area							= 0x0000004,
			Stable							= 0x0000008,
			PacketProcess					= 0x0000010,
			

			/// <summary>
			/// Sets every bit below the sign bit, so it covers all the flags above; deleting it
			/// clears every reason at once.
			/// </summary>
			All								= 0x7FFFFFFF
		}

		/// <summary>
		/// Current set of block reasons, shared by all callers; TryLoadRide mounts only while this
		/// is None. Example: with Map and PacketProcess both set, a reply clearing PacketProcess
		/// still leaves Map, so mounting stays blocked.
		/// </summary>
		static public RideLimitFlag RideLimit = RideLimitFlag.None;

		/// <summary>
		/// 탈것 서비스 준비
		/// </summary>
		static public void prepare()
		{
			// Must come before any Req method, because each one calls through this sender.
			_game_Sender = PO.Network.Interface.sender<PO.Network.IGameSender>();

			// 탈것 데이터를 초기화한다
			Singleton<PO.Account>.Instance.RideContainer.Init();
		}


		/// <summary>
		/// Stores a ride list received from the server and re-applies every stat group. With reward
		/// true it also reads battle power before and after the update, shows an acquire alarm and
		/// adds a badge for each ride, saves the badges once, and refreshes the menu badge.
		/// </summary>
		static public void UpdateRideDataList(List<Shared.RideData> rideDataList, bool reward = false)
		{
			// Both stay 0 unless reward is true, and they are only read on the reward path.
			int prevBattlePower	= 0;
			int currBattlePower = 0;

			HeroRef hero = World.Instance.getMainHero();

			if (reward)
			{
				// Read before the container update so that it reflects stats without the newly
				// received rides.
				prevBattlePower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
			}

			// 새로 갱신된 탈것 정보를 저장한다
			Singleton<PO.Account>.Instance.RideContainer.UpdateRideDataList(rideDataList);

			// 메인 UI가 생성되어 있는 상태라면 갱신한다. 
			// 보유내역 조회 응답을 받기 전에 UI가 생성되는 경우가 있으므로 UI가 존재하지 않으면
			// UI Open때 _rideContainer.RefreshRidePopup()을 호출하여 갱신한다.
			WorldMainUI mainUI = World.Instance.getMainUI();
			if (mainUI)
			{
				mainUI.ShowOrHideRideQuickButton();
			}

			// All groups are recomputed and the stats recalculated, so the battle power read just
			// below already includes the new rides.
			ApplyStat( true, true, true, true );
			
			if (reward)
			{
				currBattlePower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
			}

			// 획득하는 탈것을 기존의 탈것 정보와 비교해서 알람 출력
			if (reward && rideDataList.Count > 0 )
			{
				// Every alarm in the batch gets the same before and after pair, so each shows the
				// combined battle power change of the whole list, not the change from that one
				// ride.
				for( int i = 0; i < rideDataList.Count; ++i)
				{
					_showAcquireAlarm(rideDataList[i], prevBattlePower, currBattlePower);
					PO.UI.BadgeManager.AddBadge(PO.UI.BadgeType.Ride, rideDataList[i].PParamID);
				}
				// Saved once after the loop rather than once per added badge.
				PO.UI.BadgeManager.SaveData(PO.UI.BadgeType.Ride);
				RefreshBadge();
			}
		}

		/// <summary>
		/// Scans the whole ride element table and compares ElementID instead of using the table
		/// key; returns the first match, or null when no entry has that ElementID.
		/// </summary>
		static public Data_RideElement GetData_RideElementByElementID(int elementID)
		{
			foreach( var kv in PParam.Instance.GetAllData_RideElement() )
			{
				Data_RideElement data_RideElement = kv.Value;
				if ( data_RideElement.ElementID == elementID )
					return data_RideElement;
			}

			return null;
		}

		static public void OnOpenRideWindow(WindowBase winBase)
		{
			// Fetches the ride window from the main UI and re-initialises it each time this open
			// handler runs.
			var winRide = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinRideUI>(WinID.Ride);
			winRide.Init();
		}

		///
		/// 네트워크 요청 처리
		/// 
		static public void ReqActiveRide(int id)
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();

			var hero = World.Instance.getMainHero();
			// Captured before sending so that the reply closure can compare it with the battle
			// power after the update.
			var prevBattlePower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
			// Blocks TryLoadRide until the reply below removes the flag again.
			AddRideLimitFlag(RideLimitFlag.PacketProcess);

			_game_Sender.ReqActiveRide(id, (upateRideList, updateItemList) =>
			{
				DeleteRideLimitFlag(RideLimitFlag.PacketProcess);

				Singleton<Manager>.Instance.HideNetworkResponse();
				Singleton<PO.Account>.Instance.RideContainer.UpdateRideDataList(upateRideList);

				for (int i = 0; i < updateItemList.Count; i++)
				{
					ItemData itemData = updateItemList[i];

					// A stack of zero or less means the item was used up, so it is removed from
					// the container; any other stack overwrites the existing copy through
					// ReplaceSharedItem.
					if (itemData.ItemStack <= 0)
					{
						Singleton<PO.Account>.Instance.ItemContainer.RemoveItem(itemData.ItemIdx);

						// 가방 뱃지를 갱신한다.
						Items.RefreshBagBadge();

					} else {

						ItemHelper.ReplaceSharedItem(itemData);
					}
				}

				// Activation changes only the possession stats, so only that group is recomputed
				// before the stats are recalculated.
				ApplyStat( true, false, false, true );
				
				int currBattlePower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);

				// The alarm is passed as a callback, so it runs when the window finishes its
				// summon update. The activated ride is looked up by PParamID, so id is a table id
				// here; if the reply lacks it, Find gives null and _showAcquireAlarm shows
				// nothing.
				Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinRideUI>(WinID.Ride).UpdateSummonRide(
					() => { _showAcquireAlarm(upateRideList.Find(v => v.PParamID == id), prevBattlePower, currBattlePower); }
				);
			}
			);
		}

		/// <summary>
		/// Evolves the ride with the given server index, spending items and currency. On reply it
		/// refreshes stats, the displayed and mounted models, the badge and the ride window.
		/// </summary>
		static public void ReqEvolutionRide(long rideIdx)
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();
			var hero = World.Instance.getMainHero();
			var prevBattlePower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
			AddRideLimitFlag(RideLimitFlag.PacketProcess);

			_game_Sender.ReqEvolutionRide(rideIdx, (upateRideList, updateItemList, updateCostList) =>
			{
				DeleteRideLimitFlag(RideLimitFlag.PacketProcess);

				Singleton<Manager>.Instance.HideNetworkResponse();
				Singleton<PO.Account>.Instance.RideContainer.UpdateRideDataList(upateRideList);

				for (int i = 0; i < updateItemList.Count; ++i)
				{
					ItemData itemData = updateItemList[i];

					if (itemData.ItemStack <= 0)
					{
						Singleton<PO.Account>.Instance.ItemContainer.RemoveItem(itemData.ItemIdx);
					} else {
						ItemHelper.ReplaceSharedItem(itemData);
					}
				}

				// 윙크 갯수 재화 변경
				Items.updateCurrency(updateCostList, _ID_IMS_Action_ID.IMS_ACTION_RIDE_EVOLUTION);

				// Evolution changes the ride's table data, so possession, equip and load stats are
				// all recomputed.
				ApplyStat( true, true, true, true );

				// Read after the container update so that CurrentDataRideInfo already holds the
				// evolved data.
				RideInfo rideInfo = Singleton<PO.Account>.Instance.RideContainer.EquippedRideInfo;

				// When the evolved ride is the one on display, the hero's display info is set
				// again so that it picks up the new PParamID.
				if( Singleton<PO.Account>.Instance.RideContainer.DisplayRideIdx == rideIdx )
				{
					HeroRef displayHero = World.Instance.getMainHero();
					UnitRef unitRef = Singleton<UnitManager>.Instance.getUnit(displayHero.get().getHandle());
					displayHero.get().SetDisplayRideInfo(Singleton<PO.Account>.Instance.RideContainer.GetDisplayRidePParamID());
				}
				
				if(rideInfo != null){
					if( rideInfo.rideData.IsLoad )
					{
						// The model is reloaded only while mounted and only when the evolved ride
						// is the equipped or the displayed one.
						if( rideInfo.rideData.Idx == rideIdx || Singleton<PO.Account>.Instance.RideContainer.DisplayRideIdx == rideIdx )
						{
							HeroRef equippedHero = World.Instance.getMainHero();
							UnitRef unitRef = Singleton<UnitManager>.Instance.getUnit(equippedHero.get().getHandle());
							// Detaching first forces a reload even when the prefab name is
							// unchanged, because LoadRide returns early when the current prefab
							// has the same name.
							UnLoadRide(unitRef, false);
							LoadRide(unitRef, rideInfo.CurrentDataRideInfo, equippedHero.get().GetDisplayRideInfo(), false);
						}
					}
				}
				// The badge is added only if the reply contains the evolved ride, matched by its
				// server index.
				Shared.RideData upgradeRideData = upateRideList.Find(v => v.Idx == rideIdx);
				if (upgradeRideData != null)
				{
					PO.UI.BadgeManager.AddBadge(PO.UI.BadgeType.Ride, upgradeRideData.PParamID);
				}
				Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<PO.UI.WinRideUI>(WinID.Ride).UpdateEvolutionRide(prevBattlePower);

			}
			);
		}

		/// <summary>
		/// Grades up a ride's essence slot and refreshes stats, the ride window and the essence
		/// item window. The earlier battle power goes to the essence item window, not to the ride
		/// window.
		/// </summary>
		static public void ReqGradeUpRideEssence(long rideIdx, int id, int count)
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();
			var hero = World.Instance.getMainHero();
			var prevBattlePower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
			AddRideLimitFlag(RideLimitFlag.PacketProcess);

			_game_Sender.ReqGradeUpRideEssence(rideIdx, id, count, (upateRideList, updateItemList, updateCostList) =>
			{
				DeleteRideLimitFlag(RideLimitFlag.PacketProcess);

				Singleton<Manager>.Instance.HideNetworkResponse();
				Singleton<PO.Account>.Instance.RideContainer.UpdateRideDataList(upateRideList);

				for (int i = 0; i < updateItemList.Count; ++i)
				{
					ItemData itemData = updateItemList[i];

					if (itemData.ItemStack <= 0)
					{
						Singleton<PO.Account>.Instance.ItemContainer.RemoveItem(itemData.ItemIdx);

					} else {

						ItemHelper.ReplaceSharedItem(itemData);
					}
				}

				// 시드 갯수 재화 변경
				Items.updateCurrency(updateCostList, _ID_IMS_Action_ID.IMS_ACTION_GRADEUP_RIDEESSENCE);

				// Possession and equip stats are recomputed here; load stats are left as they are.
				ApplyStat( true, true, false, true );

				Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<PO.UI.WinRideUI>(WinID.Ride).UpdateGradeUpRideEssence();
				Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<PO.UI.WinRideEssenceItem>(WinID.RideEssenceItem).UpdateGradeUpRideEssence(prevBattlePower);
			}
			);
		}

		/// <summary>
		/// Combines ride element items; slot_index is not sent and is used only to pick where the
		/// composition effect plays in the open popup.
		/// </summary>
		static public void ReqGradeUpRideElement(int elementItemID, int count, int slot_index)
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();

			AddRideLimitFlag(RideLimitFlag.PacketProcess);

			_game_Sender.ReqGradeUpRideElement(elementItemID, count, (updateItemList, updateCostList) =>
			{
				DeleteRideLimitFlag(RideLimitFlag.PacketProcess);

				Singleton<Manager>.Instance.HideNetworkResponse();

				for (int i = 0; i < updateItemList.Count; ++i)
				{
					ItemData itemData = updateItemList[i];

					if (itemData.ItemStack <= 0)
					{
						Singleton<PO.Account>.Instance.ItemContainer.RemoveItem(itemData.ItemIdx);

					} else {

						// Unlike the other reply handlers here, a null result from
						// ReplaceSharedItem is handled: it means the item was not yet in the
						// container, so the newly made element is added as a new Item.
						Item replacedItem = ItemHelper.ReplaceSharedItem(itemData);
						if( replacedItem == null )
						{
							Item item = new Item(itemData);
							Singleton<PO.Account>.Instance.ItemContainer.AddItem(item);
						}
					}
				}

				// 조합에 필요한 원소 갯수 재화 변경
				Items.updateCurrency(updateCostList, _ID_IMS_Action_ID.IMS_ACTION_GRADEUP_RIDEELEMENT);
				ApplyStat( true, true, false, true );

				Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<PO.UI.WinRideUI>(WinID.Ride).UpdateGradeUpRideElement();
				#region 에너지 아이템 팝업
				WinRideEssenceItem winRideEssenceItem = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinRideEssenceItem>(WinID.RideEssenceItem);
				// Only one popup gets the result. The essence item window is checked first, and
				// each branch returns once it has updated its window.
				if (winRideEssenceItem.isActiveAndEnabled == true)
				{
					winRideEssenceItem.PlayCompositionFX(slot_index);
					winRideEssenceItem.UpdateCompositionUI();
					return;
				}
				#endregion
				#region 진화 팝업
				WinRideEvolution winRideEvolution = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinRideEvolution>(WinID.RideEvolution);
				if (winRideEvolution.isActiveAndEnabled == true)
				{
					winRideEvolution.PlayCompositionFX(slot_index);
					winRideEvolution.UpdateCompositionUI();
					return;
				}
				#endregion

				// Reached only when neither popup is active when the reply arrives.
				Logger.error("탈 것 아이템 조합 도중 UI가 닫힘!");
				return;
			});
		}

		/// <summary>
		/// Does nothing and sends nothing when the main hero is not valid. The unit captured here
		/// is reused inside the reply.
		/// </summary>
		static public void ReqEquipRide(long idx)
		{
			var unit = World.Instance.getMainHero().asUnit();
			if( ! Ref.check(unit) )
				return;

			var hero = World.Instance.getMainHero();
			var prevBattlePower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
			
			AddRideLimitFlag( RideLimitFlag.PacketProcess );
			Singleton<Manager>.Instance.ShowNetworkResponse();
			
			_game_Sender.ReqEquipRide(idx, (equipRideList) =>
			{
				DeleteRideLimitFlag( RideLimitFlag.PacketProcess );
				
				// 서버에서 UI를 막아놨으므로 실패를 받아도 UI체크는 하지 않도록 처리
				Singleton<Manager>.Instance.HideNetworkResponse();
				// Sets when the equip toggle may be used again, measured from the time the reply
				// arrives.
				activeToggleEquipTime = DateTime.Now.AddSeconds(Config.ActiveToggleEquipRideTime);
				
				Singleton<PO.Account>.Instance.RideContainer.UpdateRideDataList(equipRideList);
				
				// Equipping does not change possession stats, so only the equip and load groups
				// are recomputed.
				ApplyStat( false, true, true, true );

				WorldMainUI mainUI = World.Instance.getMainUI();
				if (mainUI)
				{
					mainUI.ShowOrHideRideQuickButton();
				}

				Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<PO.UI.WinRideUI>(WinID.Ride).UpdateEquip(prevBattlePower);
				// After any equip change the hero is dismounted, with no effect played; mounting
				// again goes through ReqLoadRide.
				UnLoadRide( unit, true );
				
				_showEquipEffect();
				
			});
		}

		/// <summary>
		/// Mirrors ReqEquipRide for removing the equipped ride, except that no equip effect is
		/// shown at the end.
		/// </summary>
		static public void ReqUnEquipRide(long idx)
		{
			var unit = World.Instance.getMainHero().asUnit();
			if( ! Ref.check(unit) )
				return;

			var hero = World.Instance.getMainHero();
			var prevBattlePower = (int)hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);

			AddRideLimitFlag( RideLimitFlag.PacketProcess );
			Singleton<Manager>.Instance.ShowNetworkResponse();

			_game_Sender.ReqUnEquipRide(idx, (unequipRideList) =>
			{
				DeleteRideLimitFlag( RideLimitFlag.PacketProcess );
				
				// 서버에서 UI를 막아놨으므로 실패를 받아도 UI체크는 하지 않도록 처리
				Singleton<Manager>.Instance.HideNetworkResponse();
				activeToggleEquipTime = DateTime.Now.AddSeconds(Config.ActiveToggleEquipRideTime);
				
				Singleton<PO.Account>.Instance.RideContainer.UpdateRideDataList(unequipRideList);

				ApplyStat(false, true, true, true);

				WorldMainUI mainUI = World.Instance.getMainUI();
				if (mainUI)
				{
					mainUI.ShowOrHideRideQuickButton();
				}

				Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinRideUI>(WinID.Ride).UpdateEquip(prevBattlePower);

				UnLoadRide(unit, true);
			});
		}

		/// <summary>
		/// Sets the displayed ride without adding PacketProcess, unlike the other requests here.
		/// The reply stores the index, refreshes the window, sets the display cooldown and updates
		/// the hero's display info.
		/// </summary>
		static public void ReqDisplayItem(long rideItemIdx)
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();

			_game_Sender.Req_ChangeDisplayItem(ItemType.Ride, rideItemIdx, ( success ) =>
			{
				// 서버에서 UI를 막아놨으므로 실패를 받아도 UI체크는 하지 않도록 처리
				Singleton<Manager>.Instance.HideNetworkResponse();

				Singleton<PO.Account>.Instance.RideContainer.DisplayRideIdx = rideItemIdx;
				Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinRideUI>(WinID.Ride).UpdateDisplay();
				activeToggleDisplayTime = DateTime.Now.AddSeconds(Config.ActiveToggleDisplayRideTime);

				HeroRef hero = World.Instance.getMainHero();

				hero.get().SetDisplayRideInfo(Singleton<PO.Account>.Instance.RideContainer.GetDisplayRidePParamID());

				// While mounted, the model is reloaded so the new display appears at once;
				// LoadRide prefers the display info over the equipped info.
				if( hero.get().GetRideMode() == UnitState.RideMode.On )
				{
					RideInfo rideInfo = Singleton<PO.Account>.Instance.RideContainer.EquippedRideInfo;
					if( rideInfo == null ) return;
					
					LoadRide(hero.asUnit(), rideInfo.CurrentDataRideInfo, hero.get().GetDisplayRideInfo(), false);
				}
			});
		}

		/// <summary>
		/// Sends the same display-change request as ReqDisplayItem; the difference is that the
		/// reply sets DisplayRideIdx to 0.
		/// </summary>
		static public void ReqUnDisplayItem(long rideItemIdx)
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();

			_game_Sender.Req_ChangeDisplayItem(ItemType.Ride, rideItemIdx, ( success ) =>
			{
				// 서버에서 UI를 막아놨으므로 실패를 받아도 UI체크는 하지 않도록 처리
				Singleton<Manager>.Instance.HideNetworkResponse();

				Singleton<PO.Account>.Instance.RideContainer.DisplayRideIdx = 0;
				Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinRideUI>(WinID.Ride).UpdateDisplay();
				activeToggleDisplayTime = DateTime.Now.AddSeconds(Config.ActiveToggleDisplayRideTime);

				HeroRef hero = World.Instance.getMainHero();

				hero.get().SetDisplayRideInfo(Singleton<PO.Account>.Instance.RideContainer.GetDisplayRidePParamID());

				if( hero.get().GetRideMode() == UnitState.RideMode.On )
				{
					RideInfo rideInfo = Singleton<PO.Account>.Instance.RideContainer.EquippedRideInfo;
					if( rideInfo == null ) return;
					
					LoadRide(hero.asUnit(), rideInfo.CurrentDataRideInfo, hero.get().GetDisplayRideInfo(), false);
				}
			});
		}

		// 탈것 탑승
		static public void ReqLoadRide(long rideIdx)
		{
			// Sets the block flag before showing the indicator, so TryLoadRide cannot send a
			// second mount request while this one is pending.
			AddRideLimitFlag( RideLimitFlag.PacketProcess );
			Singleton<Manager>.Instance.ShowNetworkResponse();

			_game_Sender.ReqLoadRide(rideIdx, (loadRideList) =>
			{
				DeleteRideLimitFlag( RideLimitFlag.PacketProcess );
				Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

				Singleton<PO.Account>.Instance.RideContainer.UpdateRideDataList(loadRideList);

				// Mounting changes only load stats, which also drive the move speed update inside
				// ApplyStat.
				ApplyStat( false, false, true, true );
				
				RideData equippedRideData = Singleton<PO.Account>.Instance.RideContainer.EquippedRideData;
				// If no ride is equipped after the update, the stats are still applied but no
				// model is attached.
				if( equippedRideData == null ) return;

				Data_RideInfo equippedDataRideInfo = PParam.Instance.GetData_RideInfo( equippedRideData.PParamID );

				HeroRef hero = World.Instance.getMainHero();
				// The model is taken from the table entry of the equipped ride's PParamID, and the
				// effect plays because isPlayFx defaults to true.
				LoadRide( Singleton<UnitManager>.Instance.getUnit( hero.get().getHandle() ), equippedDataRideInfo, hero.get().GetDisplayRideInfo());

				_showEquipEffect();
			});
		}

		// 탈것 하차
		static public void ReqUnLoadRide(long rideIdx, Action callback = null)
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();
			AddRideLimitFlag( RideLimitFlag.PacketProcess );

			// callback runs only after the reply has been handled and the model detached, never
			// before.
			_game_Sender.ReqUnLoadRide(rideIdx, (unloadRideList) =>
			{
				DeleteRideLimitFlag( RideLimitFlag.PacketProcess );
				Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

				Singleton<PO.Account>.Instance.RideContainer.UpdateRideDataList(unloadRideList);

				ApplyStat( false, false, true, true );
				
				HeroRef hero = World.Instance.getMainHero();
				UnLoadRide( Singleton<UnitManager>.Instance.getUnit( hero.get().getHandle() ) );

				_showEquipEffect();

				if (callback != null)
					callback();

			});
		}

		// 납치 및 UI 도중에 닫힘으로 인해 서버 응답 안받고 즉시 탈것 하차시킬 때 사용
		static public void ReqUnLoadRideImmediate(long rideIdx)
		{
			// The ride is marked unloaded and the hero dismounted locally before any reply, so the
			// change is immediate. The index must exist in the container, since the result is used
			// without a null check.
			Shared.RideData data = Singleton<PO.Account>.Instance.RideContainer.FindRideDataByServerIdx(rideIdx);
			data.IsLoad = false;
			List<Shared.RideData> rideDataList = new List<Shared.RideData>() { data };
			Singleton<PO.Account>.Instance.RideContainer.UpdateRideDataList(rideDataList);

			ApplyStat(false, false, true, true );

			HeroRef hero = World.Instance.getMainHero();
			UnLoadRide(Singleton<UnitManager>.Instance.getUnit(hero.get().getHandle()));

			_showEquipEffect();

			// The request is still sent so the server records the dismount. Its reply only clears
			// the flag and hides the indicator, and the returned ride list is not used.
			AddRideLimitFlag(RideLimitFlag.PacketProcess);

			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_Sender.ReqUnLoadRide(rideIdx, (unloadRideList) =>
			{
				DeleteRideLimitFlag(RideLimitFlag.PacketProcess);
				Singleton<Manager>.Instance.HideNetworkResponse();
			});
		}

		// 실제 모델 탈것 탑승
		static public void LoadRide(UnitRef unit, Data_RideInfo equippedRideInfo, Data_RideInfo displayRideInfo, bool isPlayFx = true)
		{
			if( ! Ref.check(unit) )
				return;

			Data_RideInfo selectedRideInfo = equippedRideInfo;
			if (displayRideInfo != null)
				selectedRideInfo = displayRideInfo;

			Hero hero = unit.asHero().get();
			UnitState state = unit.get().getCurrentState();

			// Auto나 특정 상태에서는 대기중(Reserved) 시킨다

			if( state.ThisType != UnitState.Type.Idle &&
				state.ThisType != UnitState.Type.Move &&
				state.ThisType != UnitState.Type.SpecialMove )
			{
				// Outside Idle, Move and SpecialMove the choice is stored on the hero instead of
				// attached, and a newer call replaces it with a new object.
				hero.reserveAttachRideInfo = new Hero.ReserveAttachRideInfo();
				hero.reserveAttachRideInfo.pparmaData = selectedRideInfo;
				hero.reserveAttachRideInfo.isPlayFX = isPlayFx;

				return;
			}

			// 탑승중이라면 현재 것과 비교해서 같다면 바꾸지 않고 리턴

			if( hero.GetRideMode() == UnitState.RideMode.On )
			{
				// Compared by prefab name, so the same prefab is kept as is and no effect plays
				// even if isPlayFx is true.
				if( hero.GetRideObject().Name == selectedRideInfo.PrefabName )
					return;

				// The old model is detached before the new one is created, so the hero never holds
				// two mounts.
				unit.asHero().get().DettachRide();
			}
			
			// 탑승 실행

			RideObject rideObject = new RideObject( unit, selectedRideInfo.PrefabName, selectedRideInfo.LabelHeight * Constants.DIVIDE_VALUE, selectedRideInfo.ApplySlope != 0, null );

			// The RideObject built above multiplies LabelHeight by Constants.DIVIDE_VALUE and
			// treats any nonzero ApplySlope as true.
			hero.EquipRide( rideObject );
			
			// 타이틀 높이 재조정
			UnitTagManager.Instance.SetUnitTagOffsetY(unit.get().GetUnitTagIdx(), UnitTagManager.GetUnitTagHeight(unit));

			if( isPlayFx )
			{
				// 보기흉하지만 메인캐릭터와 연합원들에게 탑승이펙트가 나와야 한다
				UnityEngine.Vector3 pos = hero.getPosition();
				FXHelper.startFX("FX_Item_Conveyance_Ride", pos, unit, false);
				SoundHelper.startSound(selectedRideInfo.SpawnSoundName, unit.get().getRootGameObject());
			}
			// The alliance effect refresh runs whether or not isPlayFx is set.
			Alliance.RefreshAliianceFX(unit.asHero());
		}
		
		// 실제 모델 대기탑승
		static public void ReserveLoadRide(UnitRef unit, Data_RideInfo rideInfo, bool isPlayFx = true)
		{
			if( ! Ref.check(unit) )
				return;

			Hero hero = unit.asHero().get();

			// 탑승중이라면 현재 것과 비교해서 같다면 바꾸지 않고 리턴

			if( hero.GetRideMode() == UnitState.RideMode.On )
			{
				if( hero.GetRideObject().Name == rideInfo.PrefabName )
					return;

				unit.asHero().get().DettachRide();
			}
			
			// 탑승 실행

			RideObject rideObject = new RideObject( unit, rideInfo.PrefabName, rideInfo.LabelHeight * Constants.DIVIDE_VALUE, rideInfo.ApplySlope != 0, null );

			hero.EquipRide( rideObject );
			
			// 타이틀 높이 재조정
			UnitTagManager.Instance.SetUnitTagOffsetY(unit.get().GetUnitTagIdx(), UnitTagManager.GetUnitTagHeight(unit));

			if( isPlayFx )
			{
				// 보기흉하지만 메인캐릭터와 연합원들에게 탑승이펙트가 나와야 한다
				UnityEngine.Vector3 pos = hero.getPosition();
				FXHelper.startFX("FX_Item_Conveyance_Ride", pos, unit, false);
				SoundHelper.startSound(rideInfo.SpawnSoundName, unit.get().getRootGameObject());
			}
			Alliance.RefreshAliianceFX(unit.asHero());

		}
		
		// 실제 모델 탈것 하차
		// 인위적이지 안고 사람중심으로 하차하기 찝찝하니 파라미터를 주고 PlayFX여부 결정하게 했는데 Ride 쪽에서 RefreshAliianceFX를 호출하고 있으니 결국 다
		// 실행될까...싶기도 하다
		static public void UnLoadRide(UnitRef unit, bool isPlayFx = true)
		{
			if( ! Ref.check(unit) )
				return;
				
			// Any pending reservation is cleared first, even when the hero is not mounted, so a
			// deferred mount cannot happen after a dismount.
			unit.asHero().get().reserveAttachRideInfo = null;

			if( unit.asHero().get().GetRideMode() == UnitState.RideMode.Off )
				return;

			unit.asHero().get().DettachRide();
			
			// 타이틀 높이 재조정
			UnitTagManager.Instance.SetUnitTagOffsetY(unit.get().GetUnitTagIdx(), UnitTagManager.GetUnitTagHeight(unit));

			if( isPlayFx )
			{
				// 보기흉하지만 메인캐릭터와 연합원들에게 하차이펙트가 나와야 한다
				FXHelper.startFX("FX_Item_Conveyance_GetOff", unit.asHero().get().getPosition(), unit, false);
				SoundHelper.startSound("SndPI_Ride_Spawn_End", unit.get().getRootGameObject());
			}
			Alliance.RefreshAliianceFX(unit.asHero());
		}

		// 다른 유저의 착용중인 탈것 정보 수신
		static public void Send_EquippedRide( int actor_unit_idx, RideData ride_data )
		{
			UnitRef unit = Singleton<UnitManager>.Instance.getUnit( actor_unit_idx );
			if( ! Ref.check(unit) )
				return;
				
			HeroRef target = unit.asHero();
			
			target.get().SetEquippedRideInfo( ride_data.IsLoad ? ride_data.PParamID : 0 );

			if( ride_data.IsLoad )
			{
				LoadRide(unit, target.get().GetEquippedRideInfo(), target.get().GetDisplayRideInfo(), true);
				return;
			}
				
			UnLoadRide( unit );	
		}
		
		// 다른 유저의 전시중인 탈것 정보 수신
		static public void Receive_SyncDisplayRideInfo(int actorUnitIdx, int ridePParamID)
		{
			// Searches every hero by UnitIdx. The main hero is skipped because its display is set
			// by the local display requests.
			HeroRef target = Singleton<UnitManager>.Instance.getAllHeroes().Find(x => x.get().UnitIdx == actorUnitIdx);
			if( ! Ref.check(target) )
				return;
				
			if(World.Instance.isMyHero(target))
				return;

			// An unchanged display id stops here, so repeated sync messages do not reload the
			// model.
			if (target.get().GetDisplayRideInfo() != null && target.get().GetDisplayRideInfo().ID == ridePParamID)
				return;

			target.get().SetDisplayRideInfo(ridePParamID);
			
			// 템만 바꾸고 타고 있진 않으면 그냥 리턴
			if( target.get().GetRideMode() == UnitState.RideMode.Off )
				return;

			LoadRide (target.asUnit(), target.get().GetEquippedRideInfo(), target.get().GetDisplayRideInfo(), false);
		}
		/// 
		/// 네트워크 요청 처리 끝
		/// 

		static public string GetAnimationName (string charAnimationName, HeroRef targetHero)
		{
			string aniName = string.Empty;
			RideObject rideobject = targetHero.get().GetRideObject();
			if( rideobject != null)
			{
				aniName = rideobject.GetResourceName() + charAnimationName;
			}

			return aniName;
		}

		/// <summary>
		/// 탈것으로 인한 스탯 계산 결과 초기화
		/// </summary>
		static public void ResetStat()
		{
			Singleton<PO.Account>.Instance.RideContainer.TotalPossessionStat.Clear();
			Singleton<PO.Account>.Instance.RideContainer.EquipStat.Clear();
			Singleton<PO.Account>.Instance.RideContainer.LoadStat.Clear();
		}

		// 탈것 스탯 적용
		static public void ApplyStat( bool applyPossessionStat, bool applyEquipStat, bool applyLoadStat, bool isNeedCalculate )
		{
			// 이전 스탯 계산 결과를 빼고, 새로운 결과로 갱신
			HeroRef hero = World.Instance.getMainHero();
			if (!Ref.check(hero))
				return;
			
			if( applyPossessionStat )
			{
				// 소유후 액티브했던 것에 의한 스탯 적용
				foreach ( KeyValuePair<_ID_StatInfo, int> _pair in Singleton<PO.Account>.Instance.RideContainer.TotalPossessionStat )
				{
					hero.get().getStat().decrease(_pair.Key, _pair.Value );
					hero.get().GetStatForBattlePower().decrease(_pair.Key, _pair.Value );
				}

				Singleton<PO.Account>.Instance.RideContainer.CalcTotalPossessionStat();

				foreach ( KeyValuePair<_ID_StatInfo, int> _pair in Singleton<PO.Account>.Instance.RideContainer.TotalPossessionStat )
				{
					hero.get().getStat().increase(_pair.Key, _pair.Value );
					hero.get().GetStatForBattlePower().increase(_pair.Key, _pair.Value );
				}
			}

			if( applyEquipStat )
			{
				// 장착중인 탈것에 의한 스탯 적용
				foreach ( KeyValuePair<_ID_StatInfo, int> _pair in Singleton<PO.Account>.Instance.RideContainer.EquipStat )
				{
					hero.get().getStat().decrease(_pair.Key, _pair.Value );
					hero.get().GetStatForBattlePower().decrease(_pair.Key, _pair.Value );
				}

				Singleton<PO.Account>.Instance.RideContainer.CaleEquipStat();

				foreach ( KeyValuePair<_ID_StatInfo, int> _pair in Singleton<PO.Account>.Instance.RideContainer.EquipStat )
				{
					hero.get().getStat().increase(_pair.Key, _pair.Value );
					hero.get().GetStatForBattlePower().increase(_pair.Key, _pair.Value );
				}
			}

			if( applyLoadStat )
			{
				// 장착후 승차중인 탈것에 의한 스탯 적용
				foreach ( KeyValuePair<_ID_StatInfo, int> _pair in Singleton<PO.Account>.Instance.RideContainer.LoadStat )
				{
					hero.get().getStat().decrease(_pair.Key, _pair.Value );
				}

				Singleton<PO.Account>.Instance.RideContainer.CaleLoadStat();

				foreach ( KeyValuePair<_ID_StatInfo, int> _pair in Singleton<PO.Account>.Instance.RideContainer.LoadStat )
				{
					hero.get().getStat().increase(_pair.Key, _pair.Value );
				}
			}
			
			// The check is made as object, so only a true null reference stops here; that also
			// skips the recalculation below.
			if( (object)hero.get().getMoveAgent() == null )
				return;
			
			if( applyLoadStat )
			{
				// The move speed is pushed again only when load stats, the group tied to mounting,
				// were recomputed.
				hero.get().getMoveAgent().setSpeed( hero.get().getMoveSpeed() );
			}

			if( isNeedCalculate )
			{
				// Stat Calculate
				hero.get().getStat().calculate();
				hero.get().GetStatForBattlePower().calculate();
		}
		}

		/// <summary>
		/// 월드 로딩 완료 후 탈것 스탯을 적용
		/// </summary>
		static public void ApplyStatAfterMapLoading()
		{
			ResetStat();
			// Passes false for isNeedCalculate, so recalculating the stats is left to later code.
			ApplyStat(true, true, true, false);
		}

		/// <summary>
		/// variable 에 단계를 대입하세요.
		/// eg. +99
		/// </summary>
		static public string ConvertEchantLeveText(int enchantLevel)
		{
			// Shows the level one-based: an enchantLevel of 0 puts 1 into string 300500.
			return string.Format( StringTable.GetString(300500), enchantLevel + 1);
		}

		/// <summary>
		/// 유저가 보유한 탈것의 새로 획득, 활성화 유무를 검색해서 뱃지를 갱신한다
		/// </summary>
		static public void RefreshBadge()
		{
			List<RideInfo> rideList = Singleton<PO.Account>.Instance.RideContainer.RideInfos;
			if (rideList == null)
				return;
			// A new badge takes priority over an active one; when neither exists, the badge is
			// hidden.
			bool isActiveBadge = rideList.Exists(v => v.IsActiveBadge);
			bool isNewBadge = rideList.Exists(v => v.IsNewBadge);

			// The badge state is worked out first, but nothing is set when the world or main UI is
			// missing.
			if ( World.Instance == null || World.Instance.getMainUI() == null ) return;
			WigMainMenu mainMenu = World.Instance.getMainUI().WigMainMenu;
			if ( mainMenu != null )
			{
				BadgeState state = BadgeState.Hide;
				if ( isNewBadge )
				{
					state = BadgeState.New;
				}
				else if ( isActiveBadge )
				{
					state = BadgeState.Always;
				}
				mainMenu.SetRideBadge( state );
			}
		}

		/// <summary>
		/// 콘텐츠 진입시 RideLimit 을 모두 초기화하고
		/// 기본값으로 설정합니다.
		/// </summary>
		static public void ResetRideFlag()
		{
			// 초기값으로 변경
			RideLimit = RideLimitFlag.None;

			// 탈것 활성화 상태 업데이트.
			WorldMainUI mainUI = World.Instance.getMainUI();
			if (mainUI)
			{
				mainUI.ChangeEnableRide();
			}
		}


		/// <summary>
		/// 월드 맵이 로드되거나, 진행 중인 조건이 변경되었을때 호출합니다.
		/// 술래잡기, AI끄기, 전쟁터 탑승 제한
		/// </summary>
		static public void EnableRide(bool isEnable, RideLimitFlag flag)
		{
			// Disabling dismounts the hero at once without waiting for a server reply, then adds
			// the flag; enabling removes only the given flag, so other reasons still block.
			if( isEnable == false )
			{
				// 탈 것에서 하차시킨다
				if( World.Instance.getMainHero().check() && World.Instance.getMainHero().get().GetRideMode() == UnitState.RideMode.On )
				{
					RideData rideData = Singleton<PO.Account>.Instance.RideContainer.EquippedRideData;
					if( rideData != null )
					{
						ReqUnLoadRideImmediate(rideData.Idx);
					}
				}

				// 탈것을 사용하려는 시도에 차단
				AddRideLimitFlag( flag );
			}
			else
			{
				// 탈것 사용에 차단을 해제
				DeleteRideLimitFlag(flag);
			}

			// 탈것 활성화 상태 업데이트.
			WorldMainUI mainUI = World.Instance.getMainUI();
			if (mainUI)
			{
				mainUI.ChangeEnableRide();
			}
		}


		/// <summary>
		/// 활성화될때 RideLimit, Flag 에 flag 를 추가합니다.
		/// </summary>
		/// <param name="flag"></param>
		static public void AddRideLimitFlag( RideLimitFlag flag )
		{
			// OR adds the bit and leaves the other reasons unchanged; adding a bit that is already
			// set has no effect.
			RideLimit |= flag;
		}


		/// <summary>
		/// 활성화될때 RideLimit, Flag 에 flag 를 제거합니다.
		/// </summary>
		/// <param name="flag"></param>
		static public void DeleteRideLimitFlag( RideLimitFlag flag )
		{
			// AND with the complement clears only these bits; clearing a bit that is not set
			// leaves RideLimit unchanged.
			RideLimit &= (~flag);
		}

		
		static public string GetTexGradeColor(int grade)
		{
			// Grades are one-based: grade 1 reads index 0, so grade must lie between 1 and the
			// color count.
			return Config.TxtGradeColors[(grade)-1];
		}
		
		static public string GetGradeName(int grade)
		{
			return ItemHelper.GetStringGrade((PParamData_One.ItemGrade)grade);
		}

		/// <summary>
		/// Sends a mount request for the equipped ride only when every check passes: no block
		/// reason, no cooldown left, an equipped ride that is not loaded, the auto move controller,
		/// a valid living hero outside battle and not researching.
		/// </summary>
		static public void TryLoadRide()
		{
			// 탑승불가 중 or 탑승중이면 실행하지 않는다
			if(new Func<bool>(() => {
				if (RideLimit != RideLimitFlag.None)
				{
					return false;
				}

				if (RemainRideCoolTime() > 0)
				{
					return false;
				}
			
				RideData rideData = Singleton<PO.Account>.Instance.RideContainer.EquippedRideData;
				if( rideData == null )
				{
					return false;
				}
			
				if( rideData.IsLoad )
				{
					return false;
				}

				if( Singleton<HeroController>.Instance.GetMoveController() != HeroController.Controller.Auto )
				{
					return false;
				}

				HeroRef mainHero = World.Instance.getMainHero();
				if( ! mainHero.check() )
				{
					return false;
				}
				
				if( mainHero.get().getBattleStance() == BattleStance.Battle )
				{
					return false;
				}
				
				if( mainHero.get().isCorpse() )
				{
					return false;
				}
				
				if( mainHero.get().getStateType() == UnitState.Type.Research )
				{
					// 연구 채집중
					return false;
				}
				return true;
			})())
			{
				RideData rideData = Singleton<PO.Account>.Instance.RideContainer.EquippedRideData;
				if (rideData != null)
				{
					Ride.ReqLoadRide(rideData.Idx);
				}
			}
		}


		static public void GetCourse(int selected_ride_id, int selected_ride_element_id, out List<MaterialGetNode> material_get_node_list)
		{
			// Always returns a new list, so callers get an empty one when the table is missing or
			// nothing matches.
			material_get_node_list = new List<MaterialGetNode>();
			
			var data_ItemGetContents = PParam.Instance.GetAllData_ItemGetContents();
			if ( data_ItemGetContents == null )
			{
				Logger.error("ItemGetContents 데이터를 얻을 수 없습니다");
				return;
			}

			MaterialGetNode materialGetNode = null;

			foreach ( var loop in data_ItemGetContents )
			{
				var pair = loop.Value;

				if ( pair.MaterialID == selected_ride_id || pair.MaterialID == selected_ride_element_id )
				{
					// An entry is kept if it has a positive content id or a GetContentsType of 5;
					// IsShop is true for any type other than 0.
					if ( pair.MaterialGetContentID > 0 || pair.GetContentsType == 5 )
					{
						materialGetNode = new MaterialGetNode();
						materialGetNode.GetContentsType = loop.Value.GetContentsType;
						materialGetNode.Desc = loop.Value.Desc;
						materialGetNode.MaterialGetContentsID = loop.Value.MaterialGetContentID;
						materialGetNode.MaterialGetContentIcon = loop.Value.MaterialGetContentIcon;
						materialGetNode.IsShop = pair.GetContentsType != 0;
						material_get_node_list.Add(materialGetNode);
					}
				}
			}
		}

		/// <summary>
		/// 탈것 이펙트 발생
		/// </summary>
		static private void _showEquipEffect()
		{
			// Does nothing when the quick button widget is absent.
			var rideQuickButton = World.Instance.getMainUI().GetWidget<WigRideQuickButton>();
			if (rideQuickButton != null)
			{
				rideQuickButton.ChangeEffect();
			}
		}

		/// <summary>
		/// 탈것 획득 알람 출력
		/// </summary>
		static private void _showAcquireAlarm(RideData newData, int prevBattlePower, int currBattlePower )
		{
			// A null ride or a missing table entry shows neither the alarm nor the battle power
			// effect.
			if( newData == null ) return;
			
			Data_RideInfo rideInfo = PParam.Instance.GetData_RideInfo( newData.PParamID );
			if( rideInfo != null )
			{
				// RideStar is one-based, like grade, and the name is wrapped in the color tag
				// followed by a closing [-].
				string title = string.Format("[{0}]{1}[-]", Config.TxtGradeColors[(rideInfo.RideStar - 1)], StringTable.GetString(rideInfo.Name));
				string content = StringTable.GetString(PParamData_One._ID_TextTable.T_ALARM_ACQUIRE_CONTENTS_RIDE);
				
				Singleton<PO.UI.Manager>.Instance.AlarmPopupManager.AddContentsAcquireAlarm(title, rideInfo.IconName, content);
				Heroes.BattlePowerFX(prevBattlePower, currBattlePower);
			}
		}

		/// <summary>
		/// 탈것 탑승 시도 타이머 시작
		/// </summary>
		static public void StartRideCoolTime()
		{
			// Stores an absolute time in game seconds. Example: at time 100 with a cooldown of 5
			// it stores 105.
			Remainder_ride_ActiveTime = UnityEngine.Time.time + Config.RideCoolTime;
		}

		/// <summary>
		/// 탈것 탑승 가능까지 남은 시간
		/// </summary>
		static public float RemainRideCoolTime()
		{
			// Continuing the example: at time 102 it returns 3, and from 105 on it returns 0
			// because of the clamp.
			return UnityEngine.Mathf.Max(Remainder_ride_ActiveTime - UnityEngine.Time.time, 0);
		}

		/// <summary>탈것 버프가 다시 활성화되는 시간</summary>
		static public DateTime activeToggleEquipTime;
		/// <summary>탈것 표시 버프가 다시 활성화되는 시간</summary>
		static public DateTime activeToggleDisplayTime;

		/// <summary>
		/// Starts at 0, so no cooldown applies before StartRideCoolTime is first called.
		/// </summary>
		static public float Remainder_ride_ActiveTime;
	}
}
