/*
 * Runs a power save mode for the game: entering it dims the screen, caps the frame rate at 15 and
 * limits rendering, and leaving it restores the UI, brightness, frame rate and rendering. A shared
 * idle timer is advanced by fixedUpdate and reset by touches, so a touch can restore brightness
 * and the screen dims again once the require time passes. While the mode runs, experience, gold
 * and items build up in static totals. ResetPowerSaveMode uses the session length to decide
 * whether to flag them for display, and ShowAquiredList opens the result window with them and then
 * clears them.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;
using PO;
using PO.UI;
using Shared;


namespace PO.Logic
{
	public static class PowerSaveMode
	{
		/// <summary>
		/// Idle seconds counted against _requireTime; zeroed by touches, mode changes and each
		/// rollover.
		/// </summary>
		static float _elapsedTime = 0f;
		static bool isOnPowerSave = false;
		/// <summary>
		/// Set only by ResetPowerSaveMode when the session lasted long enough; cleared whenever the
		/// totals are cleared.
		/// </summary>
		static bool isShowAcquired = false;
		/// <summary>
		/// Totals for the result window, all reset together in _ClearAcquiredList.
		/// </summary>
		static List<ItemData> AcquiredList = new List<ItemData>();
		static int AcquiredExp = 0;
		static long AcquireBeyondExp = 0;
		static int AcquiredGold = 0;
		/// <summary>
		/// Stamped on entering power save and read on leaving it to measure the session length.
		/// </summary>
		private static DateTime StartedTime;
		/// <summary>
		/// Idle seconds before the screen dims again, loaded from the option table by
		/// InitRequireTime.
		/// </summary>
		private static float _requireTime = 0f;
		public static float RequireTime { get { return _requireTime; } set { _requireTime = value; } }
		
		/// <summary>
		/// Resets the timer, flags and totals to a fresh state; it only changes flags and does not
		/// touch brightness or frame rate.
		/// </summary>
		public static void prepare()
		{
			InitRequireTime();
			_elapsedTime = 0f;
			isShowAcquired = false;
			isOnPowerSave = false;
			_ClearAcquiredList();

		}
		
		/// <summary>
		/// This is the only place the idle timer grows, so it must be called every fixed step for
		/// dimming to happen.
		/// </summary>
		public static void fixedUpdate( float delta_time )
		{
			_elapsedTime += delta_time;
			// Reaching the require time restarts the count and, in power save, dims the screen
			// again after a touch brightened it.
			if( _elapsedTime >= _requireTime )
			{
				_elapsedTime = 0f;
				if( isOnPowerSave )
					_SetScreenBrightness(false);
            }
		}
		
		/// <summary>
		/// Callers pass an optional callBack, which runs after the state is set but before the
		/// render limit is applied; the previous session's totals are cleared here.
		/// </summary>
		public static void InitPowerSaveMode(System.Action callBack = null)
		{
            //　画面の明るさを下げる
			TalionUtilPlugin.SetScreenValue(Config.PowerSaveBrightness);
			
			/// game loopを15に制限
            Options.temporaryLimitFPS(Options.Framerate.Frame_15);

            _elapsedTime = 0f;//tap検出用をリスタート
			isOnPowerSave = true;

			_ClearAcquiredList();
			StartedTime = DateTime.Now;
			isShowAcquired = false;
			
			callBack?.Invoke();

            Options.temporaryLimitRender( "InitPowerSaveMode", true );
        }

        public static void ResetPowerSaveMode(System.Action callBack = null)
        {
            // With no Manager instance the UI restoration is skipped, but brightness, frame rate
            // and rendering are still restored.
            Manager ui = Singleton<Manager>.Instance;
            if( ui != null )
            {
                ui.ShowUI();
                ui.DamageFlotter.EnabledFlot = true; // float text
                ui.UnitLabelManager.ShowAll();
                ui.TouchEvent.Show();
                ui.SimpleTargetManager.Show();
            }

            ///　画面の明るさを戻す
            TalionUtilPlugin.RestoreScreenValue();
            Options.restoreLimitFPS();

            Options.temporaryLimitRender( "ResetPowerSaveMode", false, false );

            _elapsedTime = 0f;//tap検出用をリスタート
            isOnPowerSave = false;

            /// 記録機能
            if ((int)(DateTime.Now - StartedTime).TotalSeconds >= Config.ShowAcquiredDelay)
            {
                isShowAcquired = true;
            }

            callBack?.Invoke();
        }

        
        /// <summary>
        /// Records experience only during power save and only for the current unit; the gain is the
        /// incoming value minus the account's stored one, so it must run before the account takes
        /// the new values.
        /// </summary>
        public static void UpdateExpAndLevel( ExpLevelData exp_level_data )
        {

            if ( isOnPowerSave && exp_level_data.ObjectIdx == Account.Instance.CurrentUnitIdx )
            {
                Dictionary<int, PParamData_One.Data_ExpTable> dataExpTable = PParam.Instance.GetAllData_ExpTable();
                Dictionary<int, PParamData_One.Data_BeyondLevel> dataBeyondTable = PParam.Instance.GetAllData_BeyondLevel();

                // Example: 100 exp rows and 50 beyond rows give a max level of 149; at or above it
                // the gain is counted in awaken exp and no beyond exp is recorded.
                int maxLevel = dataExpTable.Count + dataBeyondTable.Count - 1;

                int gainedExp = 0;
                long gainedBeyondExp = 0;
                if (Account.Instance.CurrentHeroData.Level >= maxLevel)
                {
                    gainedExp = (int)(exp_level_data.AwakenExp - Account.Instance.AwakenData.AwakenExp);
                }
                else
                {
                    gainedExp = exp_level_data.HeroExp - Account.Instance.CurrentHeroData.Exp;
                    gainedBeyondExp = exp_level_data.BeyondExp - Account.Instance.CurrentHeroData.BeyondExp;
                }
                // Beyond exp is recorded only when the main gain is positive; an open power save
                // window is then refreshed with the main hero.
                if (gainedExp > 0)
                {
                    AddGainExp(gainedExp);
                    AddGainBeyondExp(gainedBeyondExp);
					HeroRef hr = SingletonMB<PO.World>.Instance.getMainHero();
					WinPowerSave win = (WinPowerSave)SingletonMB<PO.World>.Instance.getMainUI().GetWindow(WinID.PowerSave);
					if( win != null && win.isActiveAndEnabled )
						win.refreshLevelAndExp( hr );
                }
            }
        }

        /// <summary>
        /// true restores the device brightness, false applies the power save brightness.
        /// </summary>
        static void _SetScreenBrightness(bool isLightOff)
        {
            if (isLightOff)
            {
                TalionUtilPlugin.RestoreScreenValue();
            }
            else
            {
                TalionUtilPlugin.SetScreenValue(Config.PowerSaveBrightness);
            }
        }

        public static void ResetByTouchEvent()
        {
            _elapsedTime = 0f;
            if (isOnPowerSave)
            {
                // Passing the light-off state, which is true here, makes _SetScreenBrightness
                // restore brightness.
                if (TalionUtilPlugin.IsLightOff_)
                    _SetScreenBrightness(TalionUtilPlugin.IsLightOff_);
            }
        }

        public static void InitRequireTime()
        {            
            // Without PParam the previous require time is kept; the option value is used directly
            // as an index into PowerSaveModeStartTimes.
            if (PParam.Instance != null)
            {
                int option = Options.GetOptionValue(PParamData_One.GameOptionType.Option_Game_PowerSaveMode);
                _requireTime = Config.PowerSaveModeStartTimes[option];
            }
            _elapsedTime = 0;
        }

        /// <summary>
        /// Add item data to be displayed in PowerSaveResult window.
        /// </summary>
        public static void AddAcquiredItem(List<ItemData> items)
		{
			// isOnPowerSave is not checked, so items are recorded whenever this is called.
			for( int i = items.Count, index = 0; index < i; index++ )
			{
				var tempGotItem = items[index];
				PParamData_One.Data_Item data_item_ = PParam.Instance.GetData_Item(tempGotItem.PParamID);
				// Items of main category 1 get one entry each with the stack set to the table's
				// MaxStack; all others are merged by PParamID.
				if (data_item_ != null && data_item_.MainCategory == 1)
				{
					ItemData itemData = new ItemData();
					itemData.ItemIdx = tempGotItem.ItemIdx;
					itemData.PParamID = tempGotItem.PParamID;
					itemData.ItemStack = data_item_.MaxStack;
					itemData.UniqueOptionDataList = tempGotItem.UniqueOptionDataList;
					itemData.OptionSkillDataList = tempGotItem.OptionSkillDataList;
					itemData.SubGrade = tempGotItem.SubGrade;
					itemData.AcquireType = tempGotItem.AcquireType;
					itemData.ExtraLevel = tempGotItem.ExtraLevel;
					itemData.ExtraEnchantPoint = tempGotItem.ExtraEnchantPoint;
					AcquiredList.Add(itemData);
				}
				else
				{
					ItemData item = AcquiredList.Find(x => x.PParamID == tempGotItem.PParamID);
					var pastItem = Account.Instance.ItemContainer.GetItemByIdx(tempGotItem.ItemIdx);
					int count = 0;
					// The difference uses the account's current item with the same ItemIdx, so the
					// list must arrive before the inventory is updated. Example: stored 10,
					// incoming 13 gives 3.
					if (pastItem != null)
					{
						count = tempGotItem.ItemStack - pastItem.ItemStack; //存在するアイテムとのスタック差を求める
					}

					if (item == null) // 今回の記録でまだ存在しないアイテム
					{
						ItemData itemData = new ItemData();
						itemData.ItemIdx = tempGotItem.ItemIdx;
						itemData.PParamID = tempGotItem.PParamID;
						itemData.UniqueOptionDataList = tempGotItem.UniqueOptionDataList;
						itemData.OptionSkillDataList = tempGotItem.OptionSkillDataList;
						itemData.SubGrade = tempGotItem.SubGrade;
						itemData.AcquireType = tempGotItem.AcquireType;
						itemData.ExtraLevel = tempGotItem.ExtraLevel;
						itemData.ExtraEnchantPoint = tempGotItem.ExtraEnchantPoint;

						// With no stored item the count stays 0, so the whole incoming stack is
						// recorded.
						if (count <= 0) // 新規アイテムの場合
						{
							itemData.ItemStack = tempGotItem.ItemStack;
						}
						else // 拡張の場合
						{
							itemData.ItemStack = count;
						}

						AcquiredList.Add(itemData);
					}
					else // このIDが既に記録済み->内容量を増やす
					{
						// Only the difference is added; an item absent from the inventory adds 0
						// here.
						item.ItemStack += count;
					}
				}
			}
		}
		/// <summary>
		/// Called from outside to grow the totals that ShowAquiredList hands to the result window.
		/// </summary>
		public static void AddGainExp( int exp ) => AcquiredExp += exp;
        public static void AddGainBeyondExp( long beyond_exp ) => AcquireBeyondExp += beyond_exp;
        public static void AddGainGold( int gold ) => AcquiredGold += gold;

        public static void ShowAquiredList()
		{
			// Beyond exp is not part of this check, so beyond exp alone opens no window and leaves
			// the totals in place.
			if(AcquiredList.Count == 0 && AcquiredExp == 0 && AcquiredGold == 0)
			{
				return;
			}
            // Any open result window is destroyed first so only one exists; the totals are cleared
            // right after being handed over, which also resets isShowAcquired.
            SingletonMB<PO.World>.Instance.getMainUI().DestroyUI<PowerSaveAcquiredResult>(Manager.Layer.MIDDLE, "UIPrefab_PowerSaveAcquiredResult");
			SingletonMB<PO.World>.Instance.getMainUI().CreateUI<PowerSaveAcquiredResult>("UIPrefab_PowerSaveAcquiredResult", Manager.Layer.MIDDLE).SetData(AcquiredList,AcquiredGold,AcquiredExp, AcquireBeyondExp);
			_ClearAcquiredList();
		}
				
		public static bool IsShowAcquired() => isShowAcquired;


		public static bool IsPowerSaveModeOn() => isOnPowerSave;

        private static void _ClearAcquiredList()
        {
            AcquiredExp = 0;
            AcquireBeyondExp = 0;
            AcquiredGold = 0;
            AcquiredList.Clear();
            isShowAcquired = false;
        }
			
	}
}
