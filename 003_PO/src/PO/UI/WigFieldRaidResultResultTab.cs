/*
 * Drives the summary tab of a field raid result. It shows each team's share of the boss's HP as a
 * rising percentage and a filling progress bar, plus the victory and boss-kill emblems, the
 * player's own damage, the top entries of the player's alliance ranking and the reward slots. Init
 * resets the counters and bars and re-arms a one-time effect per bar. SetData fills every widget
 * from a RaidBossResult, swapping Arkand and Belzabue values for a Belzabue player; the animation
 * methods then only start, speed up or finish the counters and bars SetData configured. Rewards
 * are picked from the boss event's reward table by kill, win or participation, and conquest, and
 * visible slots are packed left to right.
 */
using static PParam3.PParamData_One;
using Shared;
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace PO.UI
{
	public class WigFieldRaidResultResultTab : Widget
	{
		/// <summary>
		/// These limits size the arrays below, and SetData hides this many reward slots and rank
		/// items before filling them.
		/// </summary>
		public const int MAX_REWARD_SLOT = 3;
		public const int MAX_RANK_ITEM = 10;

		#region Inspector

		[SerializeField] private AutoIncreaseNumber _labelMyTeamPercent;
		[SerializeField] private AutoIncreaseNumber _labelOtherTeamPercent;

		[SerializeField] private UILabel _labelMyTeamName;
		[SerializeField] private UILabel _labelOtherTeamName;

		[SerializeField] private UILabel _myTeamDamagePoint;
		[SerializeField] private UILabel _otherTeamDamagePoint;

		[SerializeField] private UIProgressBarRunner _myTeamProgressBar;
		[SerializeField] private UIProgressBarRunner _otherTeamProgressBar;

		[SerializeField] private UISprite _spriteMyTeamProgressBar;
		[SerializeField] private UISprite _spriteOtherTeamProgressBar;
		/// <summary>
		/// Effect objects created lazily by _InitFX under each progress bar; they are not
		/// serialized.
		/// </summary>
		GameObject _objFXMyTeamProgressBar;
		GameObject _objFXOtherTeamProgressBar;

		[SerializeField] private UISprite _victoryImg;
		[SerializeField] private UILabel _bossKilled;
		[SerializeField] private UITexture _bossKillIcon;

		[SerializeField] private UILabel _labelConquer;
		[SerializeField] private UITexture _textureConquerIcon;

		/// <summary>
		/// Filled in Awake with slots created under _gridRewardSlot; this order fixes which reward
		/// goes into which slot in SetData.
		/// </summary>
		private ItemSlot[] _slotList = new ItemSlot[MAX_REWARD_SLOT];
		[SerializeField] private UIGrid _gridRewardSlot;

		[SerializeField] private UILabel _labelMyRankTitle;
		[SerializeField] private UITexture _textureMyRankTitleIcon;

		[SerializeField] private UILabel _labelMyDamageValue;
		[SerializeField] private UILabel _labelMyDamagePercent;

		#endregion

		[SerializeField] private FieldRaidResultRankItem[] _myTeamRankList = new FieldRaidResultRankItem[MAX_RANK_ITEM];
		/// <summary>
		/// Arms each bar effect once per Init. The first FX-done callback clears the flag, so later
		/// callbacks do nothing until Init runs again.
		/// </summary>
		bool _isShowMyTeamFX = false;
		bool _isShowOtherTeamFX = false;

		/// <summary>
		/// _GetVictoryType produces Draw, Win and Lose; it never returns None.
		/// </summary>
		private enum VictoryType
		{
			None,
			Draw,
			Win,
			Lose
		}

		public WigFieldRaidResultResultTab() : base(UpdateType.None) { }

		protected override void Awake() 
		{
			base.Awake();

			for (int i = 0; i < MAX_REWARD_SLOT; ++i)
				_slotList[i] = ItemHelper.CreateItemSlot(_gridRewardSlot.transform);			
		}		

		protected override void OnEnable() 
		{
			base.OnEnable();
			_InitFX();		
		}

		/// <summary>
		/// Creates each effect only the first time and hides it on every call, so OnEnable and
		/// SetData can both call this without duplicating objects.
		/// </summary>
		void _InitFX()
		{
			if (_objFXMyTeamProgressBar == null)
			{
				_objFXMyTeamProgressBar = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_RvR_LevelUp_Bar", _myTeamProgressBar.transform, _spriteMyTeamProgressBar);
			}
			_objFXMyTeamProgressBar.SetActive(false);
			if (_objFXOtherTeamProgressBar == null)
			{
				_objFXOtherTeamProgressBar = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_RvR_LevelUp_Bar", _otherTeamProgressBar.transform, _spriteOtherTeamProgressBar);
			}
			_objFXOtherTeamProgressBar.SetActive(false);
		}

		public void IncreaseGauzeBar() 
		{
			_myTeamProgressBar.Run();			
			_otherTeamProgressBar.Run();
		}

		public void SetSpeedGauzeBar(float speed) 
		{
			_myTeamProgressBar.SetSpeed(speed);
			_otherTeamProgressBar.SetSpeed(speed);
		}

		public void SetCompleteIGauzeBar() 
		{
			_myTeamProgressBar.SetComplete();			
			_otherTeamProgressBar.SetComplete();
		}

		public void SetSpeedIncreasePercentNumber(float speed) 
		{
			_labelMyTeamPercent.SetSpeed(speed);
			_labelOtherTeamPercent.SetSpeed(speed);
		}

		public void IncreasePercentNumber() 
		{
			_labelMyTeamPercent.Increase();			
			_labelOtherTeamPercent.Increase();
		}

		public void SetCompleteIncreasePercentNumber() 
		{
			_labelMyTeamPercent.SetComplete();
			_labelOtherTeamPercent.SetComplete();
		}

		/// <summary>
		/// Resets both counters and bars, and re-arms both one-time bar effects.
		/// </summary>
		public void Init()
		{
			_labelMyTeamPercent.Init();
			_myTeamProgressBar.Init();
			
			_labelOtherTeamPercent.Init();
			_otherTeamProgressBar.Init();

			_isShowMyTeamFX = true;
			_isShowOtherTeamFX = true;
			return;
		}

		/// <summary>
		/// Turns damage into a percentage of downNumber with two decimals, capped at 100. For 1234
		/// of 10000: 0.1234, times 10000 rounds to 1234, times 0.01 gives 12.34. Negative damage
		/// gives 0, and 25000 of 10000 gives 250, capped to 100.
		/// </summary>
		private float GetAllianceRatio(float damage, float downNumber)
		{
			if (damage < 0)
			{
				return 0;
			}

			damage /= downNumber;
			damage = (Mathf.Round(damage * 10000) * 0.01f);
			damage = Mathf.Min(damage, 100);

			return damage;
		}

		public void SetData(RaidBossResult result, BossEventInfo info)
		{
			
			List<RaidBosssRankData> myTeamRankDatas = result.arkandRankDatas;
			List<RaidBosssRankData> otherTeamRankDatas = result.belzabueRankDatas;

			long myTeamTotalDamge = result.arkandTotalDamage;
			long otherTeamTotalDamge = result.belzabueTotalDamage;

			string myTeamName = StringTable.GetString(_ID_TextTable.T_COMMON_ALLIANCE_AKAND);
			string otherTeamName = StringTable.GetString(_ID_TextTable.T_COMMON_ALLIANCE_BELZAV);

			// Values arrive Arkand-first. For a Belzabue player, names, rank lists and totals are
			// swapped together so every "my team" widget below shows the player's alliance.
			if (Account.Instance.CurrentAlliance == AllianceType.Belzabue)
			{
				var tempString = myTeamName;
				myTeamName = otherTeamName;
				otherTeamName = tempString;

				List<RaidBosssRankData> rankDatas = myTeamRankDatas;
				myTeamRankDatas = otherTeamRankDatas;
				otherTeamRankDatas = rankDatas;

				long totalDamage = myTeamTotalDamge;
				myTeamTotalDamge = otherTeamTotalDamge;
				otherTeamTotalDamge = totalDamage;
			}

			// When the boss is cleared, the winning side's total is rebuilt as maxHP minus the
			// other side's total, so the two sum to maxHP. With maxHP 10000 and the other side at
			// 3000, a winning player's team shows 7000. On a loss the other side is rebuilt
			// instead, and a draw changes nothing.
			bool resultBool = _GetVictoryType(result) == VictoryType.Win;
			// 부스코어 합친값으로 내려올수있어서 보스 체력을 임시 보정한다. 추후에 기획팀에서 요청사항이 생길수도있어 임시조치(보스 처치 시)
			if (resultBool == true && result.isClear == true)
			{
				myTeamTotalDamge = result.maxHP - otherTeamTotalDamge;
			}
			// 패배팀에서는 boost맥스 값 + damage반영된 값을 서버에서 수정해서 내리지만 혹시 몰라서 방어코드 작성해둠
			else if (_GetVictoryType(result) == VictoryType.Lose && result.isClear == true)
			{
				otherTeamTotalDamge = result.maxHP - myTeamTotalDamge;
			}

			_InitFX();

			// Computed after the correction above, so the percentage matches the adjusted total.
			float myTeamRatio = GetAllianceRatio(myTeamTotalDamge, result.maxHP);
			bool isMyTeamConquer = _GetIsMyTeamConquer(result);
			string ConqueringRate = StringTable.GetString(182273);

			_SetTitleName(isMyTeamConquer, _labelMyRankTitle, myTeamName);

			_labelMyTeamName.text = string.Format("{0} {1}", myTeamName, ConqueringRate);
			_labelOtherTeamName.text = string.Format("{0} {1}", otherTeamName, ConqueringRate);

			// Hidden first so nothing from a previous result stays visible.
			for (int i = 0; i < MAX_REWARD_SLOT; ++i)
			{
				_slotList[i].gameObject.SetActive(false);
			}

			for (int i = 0; i < MAX_RANK_ITEM; ++i)
			{
				_myTeamRankList[i].gameObject.SetActive(false);
			}
			
			_labelMyTeamPercent.SetData(myTeamRatio);

			CultureInfo ci = Utility.GetCultureInfo();

			_myTeamDamagePoint.text = string.Format(ci, "{0:N0} pt", myTeamTotalDamge);

			// The bar runs from 0 to the team total clamped into 0..maxHP, so a total above maxHP
			// still stops at a full bar.
			_myTeamProgressBar.SetValues(0, Mathf.Clamp(myTeamTotalDamge, 0, result.maxHP), result.maxHP);
			_objFXMyTeamProgressBar.SetActive(false);
			// The flag limits the effect to once per Init. Switching the object off and then on
			// gives it a fresh activation each time.
			_myTeamProgressBar.SetFXDoneCallback(() =>
			{
				if (_isShowMyTeamFX == false)
				{
					return;
				}
				_isShowMyTeamFX = false;
				_objFXMyTeamProgressBar.SetActive(false);
				_objFXMyTeamProgressBar.SetActive(true);
			});
			

			List<RaidBosssRankData> rankList = null;

			// The ranking list is taken from the raw result by the player's alliance, not from the
			// swapped lists above.
			if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
			{
				rankList = result.arkandRankDatas;
			}
			else if (Account.Instance.CurrentAlliance == AllianceType.Belzabue)
			{
				rankList = result.belzabueRankDatas;
			}

			bool isHero = false;
			int count = 206694;


			// The player's own damage comes from the account's stored last field-raid damage, not
			// from the result, and is capped at maxHP.
			long myDamage = Account.Instance.BossEventContainer.lastFieldRaidMyDamage;

			//서버로부터 받아오는 데미지는 bossEvent.boss.max 보다 클수가 없지만 혹시 모르니 방어코드 하나 심어둠
			if (myDamage > result.maxHP)
			{
				myDamage = result.maxHP;
			}

			// The loop ends at whichever is shorter, the alliance's ranking or the rank item
			// array.
			for (int i = 0; i < count; ++i)
			{
				if (rankList.Count <= i || _myTeamRankList.Length <= i)
				{
					break;
				}

				RaidBosssRankData rankData = rankList[i];

				bool isHeroData = false;

				// Only the HIDX is compared here. A match marks that row and also sets isHero,
				// which later decides the conquest emblem and king reward.
				if (Account.Instance.CurrentHeroData.HIDX == rankData.HeroDisplayData.HIDX && rankData.Rank <= count)
				{
					isHero = true;
					isHeroData = true;
				}

				_myTeamRankList[i].SetData(rankData.Rank, isHeroData, rankData.HeroDisplayData.HeroName, rankData.HeroDisplayData.HeroPParamID, rankData.Damage);
				_myTeamRankList[i].gameObject.SetActive(true);
			}


			float otherTeamRatio = 0.0f;

			otherTeamRatio = GetAllianceRatio(otherTeamTotalDamge, result.maxHP);

			_labelOtherTeamPercent.SetData(otherTeamRatio);

			_otherTeamDamagePoint.text = string.Format(ci, "{0:N0} pt", otherTeamTotalDamge);

			_otherTeamProgressBar.SetValues(0, Mathf.Clamp(otherTeamTotalDamge, 0, result.maxHP), result.maxHP);
			_objFXOtherTeamProgressBar.SetActive(false);
			_otherTeamProgressBar.SetFXDoneCallback(() =>
			{
				if (_isShowOtherTeamFX == false)
				{
					return;
				}
				_isShowOtherTeamFX = false;
				_objFXOtherTeamProgressBar.SetActive(false);
				_objFXOtherTeamProgressBar.SetActive(true);
			});


			_SetDataWin(_GetVictoryType(result));
			_SetBossKillEmblem(result.isClear);

			float myDamagePercent = 0.0f;

			// Stays 0 for zero or negative damage; 2500 of a 10000 maxHP shows as 25.00%.
			if (myDamage > 0)
			{
				myDamagePercent = ((float)myDamage / (float)result.maxHP) * 100.0f;
			}

			_labelMyDamagePercent.text = string.Format("{0:f2}%", myDamagePercent);
			_labelMyDamageValue.text = string.Format(ci, "{0:N0} pt", myDamage);

			// Both conditions are needed: the player appears in the shown ranking and the player's
			// alliance conquered.
			bool isConquer = isHero && isMyTeamConquer;
			_ShowConquererEmblem(isConquer);

			// Reward groups are looked up through the event's Reward id. Kill rewards depend on
			// isClear, win or join rewards on a Win result, and the king reward on isConquer.
			PParam3.PParamData_One.Data_BossEventInfo bossEventInfo = PParam.Instance.GetData_BossEventInfo(result.eventID);
			PParam3.PParamData_One.Data_FieldRaidReward fieldRaidRewardInfo = PParam.Instance.GetAllData_FieldRaidReward()[bossEventInfo.Reward];
			Shared.CostSet costSetKill = null;
			Shared.CostSet costSetWin = null;
			Shared.CostSet costSetKing = null;
			Shared.CostSet costSetJoin = null;

			if (isConquer == true)
			{
				costSetKing = new Shared.CostSet();
				_InitCostSet(costSetKing);

				KeyValuePair<int, Data_RewardGroupInfo> rewardData = PParam.Instance.GetAllData_RewardGroupInfo().Find(x => x.Value.Group == fieldRaidRewardInfo.Reward_King);
				costSetKing.Param = rewardData.Value.RewardParam;
			}
			
			if (result.isClear == true)
			{
				costSetKill = new Shared.CostSet();
				_InitCostSet(costSetKill);

				KeyValuePair<int, Data_RewardGroupInfo> rewardData = PParam.Instance.GetAllData_RewardGroupInfo().Find(x => x.Value.Group == fieldRaidRewardInfo.Reward_Kill);
				costSetKill.Param = rewardData.Value.RewardParam;				
			}

			if (resultBool == true)
			{
				costSetWin = new Shared.CostSet();
				_InitCostSet(costSetWin);
				KeyValuePair<int, Data_RewardGroupInfo> rewardData = PParam.Instance.GetAllData_RewardGroupInfo().Find(x => x.Value.Group == fieldRaidRewardInfo.Reward_Win);
				costSetWin.Param = rewardData.Value.RewardParam;
			}
			else
			{
				costSetJoin = new Shared.CostSet();
				_InitCostSet(costSetJoin);
				KeyValuePair<int, Data_RewardGroupInfo> rewardData = PParam.Instance.GetAllData_RewardGroupInfo().Find(x => x.Value.Group == fieldRaidRewardInfo.Reward_Join);
				costSetJoin.Param = rewardData.Value.RewardParam;
			}


			WinFieldRaidInfo.SetDataReward(_slotList[0], _slotList[1], _slotList[1], _slotList[2], costSetKill, costSetJoin, costSetWin, costSetKing, -1);

			_SortRewardItemActiveOrder();
		}

		/// <summary>
		/// conquerorAlliance 3 means a conquest for either alliance; otherwise it must equal the
		/// player's alliance.
		/// </summary>
		private bool _GetIsMyTeamConquer(RaidBossResult result)
		{
			if (result.conquerorAlliance == 3)
			{
				return true;
			}
			else if (result.conquerorAlliance == (int)AllianceType.Arkand && Account.Instance.CurrentAlliance == AllianceType.Arkand)
			{
				return true;
			}
			else if (result.conquerorAlliance == (int)AllianceType.Belzabue && Account.Instance.CurrentAlliance == AllianceType.Belzabue)
			{
				return true;
			}

			return false;
		}

		private bool _GetIsWinMyTeam(RaidBossResult result)
		{
			if (result.winAlliance == (int)AllianceType.Arkand && Account.Instance.CurrentAlliance == AllianceType.Arkand)
			{
				return true;
			}
			else if (result.winAlliance == (int)AllianceType.Belzabue && Account.Instance.CurrentAlliance == AllianceType.Belzabue)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Every reward entry is set to amount 1 and Type 8 before its Param is filled.
		/// </summary>
		private void _InitCostSet(Shared.CostSet costSet)
		{
			costSet.Amount = 1;
			costSet.Type = 8;
		}

		/// <summary>
		/// Writes the alliance name followed by one of two table strings, chosen by isConquer.
		/// </summary>
		private void _SetTitleName(bool isConquer, UILabel title, string alliance)
		{
			string titleName;

			if (isConquer == true)
			{
				titleName = StringTable.GetString(214928);

				title.text = string.Format("{0} {1}", alliance, titleName);
			}
			else
			{
				titleName = StringTable.GetString(56192);
				title.text = string.Format("{0} {1}", alliance, titleName);
			}
		}

		/// <summary>
		/// Places active slots 130 units apart starting at x = 0 and skips hidden ones. If only
		/// slots 0 and 2 are active, they land at 0 and 130.
		/// </summary>
		private void _SortRewardItemActiveOrder()
		{
			float posX = 0.0f;
			float itemWidth = 130.0f;

			for (int i = 0; i < _slotList.Length; ++i)
			{
				GameObject obj = _slotList[i].gameObject;

				if (obj.activeSelf == true)
				{
					obj.transform.SetLocalPositionX(posX);
					posX += itemWidth;
				}
			}
		}

		/// <summary>
		/// Returns Draw when winAlliance is 0, Win when it equals the player's alliance, and Lose
		/// for any other value.
		/// </summary>
		private VictoryType _GetVictoryType(RaidBossResult result)
		{
			if (result.winAlliance == 0)
			{
				return VictoryType.Draw;
			}
			else if (result.winAlliance == (int)AllianceType.Arkand && Account.Instance.CurrentAlliance == AllianceType.Arkand)
			{
				return VictoryType.Win;
			}
			else if (result.winAlliance == (int)AllianceType.Belzabue && Account.Instance.CurrentAlliance == AllianceType.Belzabue)
			{
				return VictoryType.Win;
			}
			else
			{
				return VictoryType.Lose;
			}
		}

		private void _SetDataWin(VictoryType victoryType)
		{
			switch (victoryType)
			{
				case VictoryType.Win:
					_victoryImg.spriteName = "Victory_txt";
					break;

				case VictoryType.Lose:
					_victoryImg.spriteName = "Defeat_txt";
					break;

				case VictoryType.Draw:
					_victoryImg.spriteName = "Draw_txt";
					break;
			}
		}

		// 보스 처치 성공/실패 
		private void _SetBossKillEmblem(bool isClear)
		{
			// A cleared boss shows the success text with a full-color icon; otherwise the icon is
			// grayed and drawn with partial alpha.
			if (isClear == true)
			{
				_bossKilled.text = StringTable.GetString(_ID_TextTable.T_FIELDRAID_KILL_SUCCESS); 
				_bossKillIcon.SetGray(false);
				_bossKillIcon.color = Utility.hexToColor("FFFFFFFF");
			}				
			else
			{
				_bossKilled.text = StringTable.GetString(_ID_TextTable.T_FIELDRAID_KILL_FAIL);
				_bossKillIcon.SetGray(true);
				_bossKillIcon.color = Utility.hexToColor("FFFFFF3D");
			}
		}

		// 정복 성공/실패
		private void _ShowConquererEmblem(bool isConquer)
		{
			// Switches the rank-title icon, the conquest text and the conquest icon color; the
			// icon's gray state also follows isConquer.
			if (isConquer == true)
			{
				_textureMyRankTitleIcon.mainTexture = ResourceManager.Instance.GetIcon("Menu/icon_raid_2");

				// 정복순위
				StringTable.GetString(_ID_TextTable.T_FIELDRAID_CONQUER_RANKING);

				_labelConquer.text = StringTable.GetString(_ID_TextTable.T_WINDOW_FIELDRAID_SIMPLERESULT_CONQUEROR_SUCCESS);
				_textureConquerIcon.color = Utility.hexToColor("FFFFFFFF");
			}
			else
			{
				_textureMyRankTitleIcon.mainTexture = ResourceManager.Instance.GetIcon("Menu/button_RvR");

				// 대미지 순위
				StringTable.GetString(_ID_TextTable.T_FIELDRAID_DAMAGE_RANKING);

				_labelConquer.text = StringTable.GetString(_ID_TextTable.T_WINDOW_FIELDRAID_SIMPLERESULT_CONQUEROR_FAIL);
				_textureConquerIcon.color = Utility.hexToColor("FFFFFF3D");
			}

			_textureConquerIcon.SetGray(!isConquer);
		}
	}
}
