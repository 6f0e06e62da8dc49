/*
 * Fills a hero profile panel: level, name, alliance, title, guild, class, four currency amounts
 * and a serialized list of StatInfo rows. Awake finds every label by child name instead of through
 * serialized references. SetStats asks each row for its stat type and reads that stat from a
 * UnitStat, except that the battle-power row shows the value cached by setBattlePower. Because of
 * that, setBattlePower must be called before SetStats, or that row shows 0 or an old value.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PParam3;

namespace PO.UI
{
	public class WigHeroDetailInfo : Widget
	{
		/// <summary>
		/// These labels are found by name in LabelReference at Awake, not assigned in the
		/// inspector.
		/// </summary>
		UILabel _labelLevel;
		UILabel _labelName;
		UILabel _labelAlliance;			// 소속
		UILabel _labelDesignation;		// 호칭
		UILabel _labelGuildName;
		UILabel _labelClassName;
		UILabel _labelDiamond;
		UILabel _labelGold;	
		UILabel _labelBuddyCoin;
		UILabel _labelGuildCoin;

		[SerializeField]
		private List<StatInfo> _statInfoList;

		/// <summary>
		/// Holds 0 until setBattlePower is called, and SetStats reads it for the battle-power row.
		/// </summary>
		private long _battlePower = 0;

		public WigHeroDetailInfo() : base( UpdateType.None )
		{
		}

		protected override void Awake()
		{
			base.Awake();

			LabelReference();
		}

        public void SetHeroBaseInfo(int level, string name, string designation, string guildName, string className)
		{
			// String-table entry 300500 is used as a format string with the level as its argument.
			_labelLevel.text = string.Format(PO.StringTable.GetString(300500), level); // Display Level
			_labelName.text = name; // Display Name

			Utility.SetLabelValue(_labelDesignation, "LabelValue", designation);
			Utility.SetLabelValue(_labelGuildName, "LabelValue", guildName);

			Utility.SetLabelValue(_labelClassName, "LabelValue", className);
		}

		public void SetStats(UnitStat heroStat)
		{
			for (int i = 0; i < _statInfoList.Count; ++i)
			{
				StatInfo item = _statInfoList[i];
				PParamData_One._ID_StatInfo stat = (PParamData_One._ID_StatInfo)item.GetStatType;
                // The value is cast to int because StatInfo.SetValue takes an int, so a stat
                // outside the int range is truncated here.
                int statValue = (int)heroStat.getStat(stat);

				// Battle power does not come from UnitStat: the cached value replaces it.
				if (stat == PParamData_One._ID_StatInfo.STAT_BattlePower)
					statValue = (int)_battlePower;

				item.SetValue(statValue);
			}
		}

		public void setBattlePower(long battlePower)
		{
			_battlePower = battlePower;
		}
        
        /// <summary>
        /// Each currency setter returns early if its label was not found. The base-info and
        /// alliance setters have no such check.
        /// </summary>
        public void SetAmountDiamond(int amount)
        {
            if (_labelDiamond == null) return;
            // "N0" formats with group separators and no decimals in the culture
            // Utility.GetCultureInfo returns; e.g. 1234567 gives "1,234,567" in an English
            // culture.
            Utility.SetLabelValue(_labelDiamond, "LabelValue", amount.ToString("N0", Utility.GetCultureInfo()));
        }

		/// <summary>
		/// Gold takes a long, unlike the other currencies, so large amounts format without
		/// narrowing.
		/// </summary>
		public void SetAmountGold(long amount)
		{
			if (_labelGold == null) return;
			Utility.SetLabelValue(_labelGold, "LabelValue", amount.ToString("N0", Utility.GetCultureInfo()));
		}

		
		
		public void SetAmountBuddyCoin(int amount)
        {
            if (_labelBuddyCoin == null) return;
            Utility.SetLabelValue(_labelBuddyCoin, "LabelValue", amount.ToString("N0", Utility.GetCultureInfo()));
        }

		public void SetAmountGuildCoin(int amount)
        {
            if (_labelGuildCoin == null) return;
            Utility.SetLabelValue(_labelGuildCoin, "LabelValue", amount.ToString("N0", Utility.GetCultureInfo()));
        }

		/// <summary>
		/// 소속 프로필표시
		/// </summary>
		public void SetAlliance(AllianceType allianceType)
		{
			string allianceName = string.Empty;
			
			if(allianceType == AllianceType.Arkand)
			{
				allianceName = PO.StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_ALLIANCE_AKAND_TTILE);
			}
			else if(allianceType == AllianceType.Belzabue)
			{
				allianceName = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_ALLIANCE_BELZAV_TITLE);
			}
			else
			{
				allianceName = "- - -";
			}

			Utility.SetLabelValue(_labelAlliance, "LabelValue", allianceName);	
		}

		/// <summary>
		/// 라벨 레퍼런스
		/// </summary>
		private void LabelReference()
        {
            // The name strings must match the child object names in the prefab. Renaming a child
            // breaks the lookup for its label.
            _labelLevel = Utility.findChildComponent<UILabel>(gameObject, "LabelLV", true);
			_labelName = Utility.findChildComponent<UILabel>(gameObject, "LabelName", true);
			_labelAlliance = Utility.findChildComponent<UILabel>(gameObject, "LabelAlliance", true);
			_labelDesignation = Utility.findChildComponent<UILabel>(gameObject, "LabelDesignation", true);
			_labelGuildName = Utility.findChildComponent<UILabel>(gameObject, "LabelGuild", true);
			_labelClassName = Utility.findChildComponent<UILabel>(gameObject, "LabelClass", true);
			_labelDiamond = Utility.findChildComponent<UILabel>(gameObject, "LabelDia", true);
			_labelGold = Utility.findChildComponent<UILabel>(gameObject, "LabelGold", true);
            _labelBuddyCoin = Utility.findChildComponent<UILabel>(gameObject, "LabelBuddyCoin", true);
			_labelGuildCoin = Utility.findChildComponent<UILabel>(gameObject, "LabelGuildCoin", true);
		}
	}
}
