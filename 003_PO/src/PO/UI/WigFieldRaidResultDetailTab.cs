/*
 * Builds the detailed result tab of a field raid, with two team headers and one ranking grid for
 * each alliance. SetData reads the Arkand and Belzabue values from a RaidBossResult. When the
 * player belongs to Belzabue it swaps every pair, so the "my team" widgets always show the
 * player's own alliance. Each ranking grid is cleared, filled with one FieldRaidRankReuseItemData
 * per rank entry, given _rankItemUpdateDataCallback on every cell and then redrawn; that callback
 * writes rank, name, icon id and damage into a slot. The win, lose or draw sprites come from
 * comparing the player's alliance with the result's winner.
 */
using static PParam3.PParamData_One;
using Shared;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class WigFieldRaidResultDetailTab : Widget
	{
		#region Inspector

		[SerializeField] private UIReuseGrid _reuseGridMyTeamRank;
		[SerializeField] private UIReuseGrid _reuseGridOtherTeamRank;

		[SerializeField] private UILabel _labelMyTeamAlliance;
		[SerializeField] private UILabel _labelOtherTeamAlliance;
		[SerializeField] private UITexture _textureMyTeamIcon;
		[SerializeField] private UITexture _textureOtherTeamIcon;

		[SerializeField] private UILabel _labelMyTeamTitle;
		[SerializeField] private UILabel _labelOtherTeamTitle;

		[SerializeField] private UISprite _spriteMyTeamResultText;
		[SerializeField] private UISprite _spriteOtherTeamResultText;

		#endregion Inspector

		/// <summary>
		/// Localized alliance names set by SetData; after the swap below, the first always belongs
		/// to the player.
		/// </summary>
		private string _myTeamName = string.Empty;
		private string _otherTeamName = string.Empty;

		public WigFieldRaidResultDetailTab() : base(UpdateType.None) {}

		protected override void Awake()
		{
			base.Awake();
		}

		public void SetData(RaidBossResult result, BossEventInfo info)
		{
			List<RaidBosssRankData> myTeamRankDatas = result.arkandRankDatas;
			List<RaidBosssRankData> otherTeamRankDatas = result.belzabueRankDatas;

			long myTeamTotalDamge = result.arkandTotalDamage;
			long otherTeamTotalDamge = result.belzabueTotalDamage;

			bool isMyTeamConquer = false;
			bool isOtherTeamConquer = false;

			_myTeamName = StringTable.GetString(_ID_TextTable.T_COMMON_ALLIANCE_AKAND);
			_otherTeamName = StringTable.GetString(_ID_TextTable.T_COMMON_ALLIANCE_BELZAV);

			// Conquest is computed per alliance before the swap, so each flag moves with its
			// alliance through the swap below.
			isMyTeamConquer = _GetIsMyTeamConquer(result, AllianceType.Arkand);
			isOtherTeamConquer = _GetIsMyTeamConquer(result, AllianceType.Belzabue);

			// Everything read above is in Arkand-first order. For a Belzabue player, names, rank
			// lists, totals and conquest flags are exchanged together; leaving one out would put
			// one team's data under the other team's header.
			if (Account.Instance.CurrentAlliance == AllianceType.Belzabue)
			{
				string tempName = _myTeamName;
				_myTeamName = _otherTeamName;
				_otherTeamName = tempName;

				List<RaidBosssRankData> rankDatas = myTeamRankDatas;
				myTeamRankDatas = otherTeamRankDatas;
				otherTeamRankDatas = rankDatas;

				long totalDamage = myTeamTotalDamge;
				myTeamTotalDamge = otherTeamTotalDamge;
				otherTeamTotalDamge = totalDamage;

				bool isConquer = isMyTeamConquer;
				isMyTeamConquer = isOtherTeamConquer;
				isOtherTeamConquer = isConquer;
			}

			_SetConquerorOrDamagerTitleLabel(isMyTeamConquer, _labelMyTeamAlliance, _textureMyTeamIcon);
			_SetConquerorOrDamagerTitleLabel(isOtherTeamConquer, _labelOtherTeamAlliance, _textureOtherTeamIcon);

			_labelMyTeamTitle.text = _myTeamName;
			_labelOtherTeamTitle.text = _otherTeamName;

			// InitData and ClearItem empty the grid, so repeated SetData calls do not keep rows
			// from a previous result.
			_reuseGridMyTeamRank.InitData(null);
			_reuseGridMyTeamRank.ClearItem(false);

			for (int i = 0; i < myTeamRankDatas.Count; ++i)
			{
				RaidBosssRankData rankData = myTeamRankDatas[i];

				FieldRaidRankReuseItemData cellData = new FieldRaidRankReuseItemData();

				cellData.Index = i;
				cellData.rank = rankData.Rank;
				cellData.heroName = rankData.HeroDisplayData.HeroName;
				cellData.heroPparamID = rankData.HeroDisplayData.HeroPParamID;
				cellData.damage = rankData.Damage;
				cellData.isHero = false;

				// A row is marked as the player only when both name and HIDX match and the rank is
				// 3 or better, so the player ranked 5th gets no highlight.
				if (rankData.HeroDisplayData.HeroName.CompareTo(Account.Instance.CurrentHeroData.HeroName) == 0 &&
					Account.Instance.CurrentHeroData.HIDX == rankData.HeroDisplayData.HIDX &&
					rankData.Rank <= 3)
				{
					cellData.isHero = true;
				}

				_reuseGridMyTeamRank.AddItem(cellData, false);
			}

			// Callbacks are attached to every cell before UpdateAllCellData runs, so they are in
			// place when the grid redraws its cells.
			for (int i = 0; i < _reuseGridMyTeamRank.CellListData.Length; ++i)
			{
				(_reuseGridMyTeamRank.CellListData[i] as FieldRaidResultRankItem).SetCallbackWhenUpdateData(_rankItemUpdateDataCallback);
			}

			_reuseGridMyTeamRank.UpdateAllCellData(false);

			_reuseGridOtherTeamRank.InitData(null);
			_reuseGridOtherTeamRank.ClearItem(false);

			for (int i = 0; i < otherTeamRankDatas.Count; ++i)
			{
				RaidBosssRankData rankData = otherTeamRankDatas[i];

				FieldRaidRankReuseItemData cellData = new FieldRaidRankReuseItemData();

				cellData.Index = i;
				cellData.rank = rankData.Rank;
				cellData.heroName = rankData.HeroDisplayData.HeroName;
				cellData.heroPparamID = rankData.HeroDisplayData.HeroPParamID;
				cellData.damage = rankData.Damage;
				cellData.isHero = false;


				if (rankData.HeroDisplayData.HeroName.CompareTo(Account.Instance.CurrentHeroData.HeroName) == 0 &&
					Account.Instance.CurrentHeroData.HIDX == rankData.HeroDisplayData.HIDX &&
					rankData.Rank <= 3)
				{
					cellData.isHero = true;
				}


				_reuseGridOtherTeamRank.AddItem(cellData, false);
			}

			for (int i = 0; i < _reuseGridOtherTeamRank.CellListData.Length; ++i)
			{
				var ab = _reuseGridOtherTeamRank.CellListData[i];
				(ab as FieldRaidResultRankItem).SetCallbackWhenUpdateData(_rankItemUpdateDataCallback);
			}

			_reuseGridOtherTeamRank.UpdateAllCellData(false);

			_SetDataWin(_GetVictoryType(result));
		}

		/// <summary>
		/// Returns Draw when winAlliance is 0 and Win when it equals the player's alliance. Any
		/// other value, including the opposing alliance, gives Lose.
		/// </summary>
		private WinFieldRaidResult.VictoryType _GetVictoryType(RaidBossResult result)
		{
			if (result.winAlliance == 0)
			{
				return WinFieldRaidResult.VictoryType.Draw;
			}
			else if (result.winAlliance == (int)AllianceType.Arkand && Account.Instance.CurrentAlliance == AllianceType.Arkand)
			{
				return WinFieldRaidResult.VictoryType.Win;
			}
			else if (result.winAlliance == (int)AllianceType.Belzabue && Account.Instance.CurrentAlliance == AllianceType.Belzabue)
			{
				return WinFieldRaidResult.VictoryType.Win;
			}
			else
			{
				return WinFieldRaidResult.VictoryType.Lose;
			}
		}

		/// <summary>
		/// conquerorAlliance 3 counts as a conquest for both alliances; otherwise only the alliance
		/// whose value matches type has conquered.
		/// </summary>
		private bool _GetIsMyTeamConquer(RaidBossResult result, AllianceType type)
		{
			if (result.conquerorAlliance == 3) // 아칸드, 벨자브 둘다 공통 정복
			{
				return true;
			}
			else if (result.conquerorAlliance == (int)AllianceType.Arkand && type == AllianceType.Arkand) // 아칸드 단독 정복
			{
				return true;
			}
			else if (result.conquerorAlliance == (int)AllianceType.Belzabue && type == AllianceType.Belzabue) // 벨자브 단독 정복
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Conquering teams get the conquest-ranking title and raid icon; others get the
		/// damage-ranking title and the RvR button icon.
		/// </summary>
		private void _SetConquerorOrDamagerTitleLabel(bool isConquer, UILabel labelTitle, UITexture icon)
		{
			if (isConquer == true)
			{
				labelTitle.text = StringTable.GetString(_ID_TextTable.T_FIELDRAID_CONQUER_RANKING);
				icon.mainTexture = ResourceManager.Instance.GetIcon("Menu/icon_raid_2");
			}
			else
			{
				labelTitle.text = StringTable.GetString(_ID_TextTable.T_FIELDRAID_DAMAGE_RANKING);
				icon.mainTexture = ResourceManager.Instance.GetIcon("Menu/button_RvR");
			}
		}

		/// <summary>
		/// On Win and Lose the two sprites show opposite texts, and on Draw both show the draw
		/// text.
		/// </summary>
		private void _SetDataWin(WinFieldRaidResult.VictoryType victoryType)
		{
			switch (victoryType)
			{
				case WinFieldRaidResult.VictoryType.Win:
					{
						_spriteMyTeamResultText.spriteName = "Victory_txt";
						_spriteOtherTeamResultText.spriteName = "Defeat_txt";
					}
					break;

				case WinFieldRaidResult.VictoryType.Lose:
					{
						_spriteMyTeamResultText.spriteName = "Defeat_txt";
						_spriteOtherTeamResultText.spriteName = "Victory_txt";
					}
					break;

				case WinFieldRaidResult.VictoryType.Draw:
					{
						_spriteMyTeamResultText.spriteName = "Draw_txt";
						_spriteOtherTeamResultText.spriteName = "Draw_txt";
					}
					break;
			}
		}

		/// <summary>
		/// Called with a cell's data. If that data is not a FieldRaidRankReuseItemData, null is
		/// stored and the slot is left unfilled.
		/// </summary>
		private void _rankItemUpdateDataCallback(FieldRaidResultRankItem slot, IReuseCellData cellData)
		{
			FieldRaidRankReuseItemData data = cellData as FieldRaidRankReuseItemData;

			slot.RefItemCellData = data;

			if (slot.RefItemCellData == null)
			{
				return;
			}

			slot.SetData(data.rank, data.isHero,
						 data.heroName, data.heroPparamID, data.damage);
		}
	}
}
