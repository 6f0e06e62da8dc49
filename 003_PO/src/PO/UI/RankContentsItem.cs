/*
 * Shows one reused hero ranking row and opens the hero menu when its icon button is touched.
 * UpdateData takes the ViewRankData if present, otherwise the guild war MVP entry. It stores the
 * hero id, own-row flag, reposition flag and rank type key in fields, then calls the matching
 * _SetHeroInfo and _SetChangeRankingMark overloads. _SetHeroInfo also records whether the hero
 * shares the player's current alliance. _SetChangeRankingMark reads the stored rank type key to
 * decide whether the raw value is printed or first converted to an awakening level by
 * _calcAwakenLevel. The click handler registered in Start reads the stored fields later.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;
using Shared;

using PO.Logic;
using PO;

namespace PO.UI
{
    public class RankContentsItem : UIReuseScrollViewCell
    {
        #region IN UNITY SETTINGS
#pragma warning disable 649
        //순위변경 Mark
        [SerializeField]
        private UISprite _rankIcon;
        [SerializeField]
        private UILabel _rankNum;

        [SerializeField]
        private UITexture _heroTypeIcon;
        [SerializeField]
        private UILabel _heroLevel;
        [SerializeField]
        private UILabel _heroName;

        [SerializeField]
        private UILabel _rankValueLabel; //Val

        [SerializeField]
        private UIUseResourceManagerTexture _allianceMark;

        [SerializeField]
        private GameObject _heroIconButton;
#pragma warning restore
        #endregion

        /// <summary>
        /// Hero id of the shown row, compared with the player's current hero when the icon is
        /// touched.
        /// </summary>
        private long _heroIdx = 0;
        /// <summary>
        /// True for a rank 1 row that is not marked as the player's own; it only changes the menu
        /// pivot when the shown hero is the player's current hero.
        /// </summary>
        private bool _needReposition = false;
        private bool _isMyItem = false;
        /// <summary>
        /// Set by _SetHeroInfo from the row's alliance and passed to the menu for other players'
        /// heroes.
        /// </summary>
        private bool _isMyAlly = false;
        /// <summary>
        /// Rank type of the list. Values from RT_CHAR_AWAKEN_LV up to but excluding
        /// RT_CHAR_OCCUPY_WIN_NUM switch the value label to awakening levels.
        /// </summary>
        private int _rankKey = 0;
        protected override void Start()
        {
            base.Start();

            // Registered once per cell, the handler acts on whatever row UpdateData stored most
            // recently.
            ButtonHandler.Click(_heroIconButton, delegate (ButtonHandler e)
            {
                _OpenHeroInfo();
            });
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            RankContentsCellData data = CellData as RankContentsCellData;

            // A ViewRankData takes priority; with neither record set, the cell keeps its previous
            // contents.
            if (data.ViewRankData != null)
            {
                ViewRankData viewRankData = data.ViewRankData;
                _heroIdx = viewRankData.HeroDisplayData.HIDX;
                _isMyItem = data.IsMyItem;
                _needReposition = ((viewRankData.Rank == 1) && (data.IsMyItem == false));
                // Must be set before _SetChangeRankingMark, which reads it to choose the value
                // format.
                _rankKey = data.RankTypeKey;

                _SetHeroInfo(viewRankData);                    // Heroicon, HeroLevel, HeroName
                _SetChangeRankingMark(viewRankData);
            }
            else if (data.guildWarPointMvpRankData != null)
            {
                WarMvpData warMvpRankData = data.guildWarPointMvpRankData;
                _heroIdx = warMvpRankData.HeroDisplayData.HIDX;
                _isMyItem = data.IsMyItem;
                _needReposition = ((warMvpRankData.Rank == 1) && (data.IsMyItem == false));
                _rankKey = data.RankTypeKey;

                _SetHeroInfo(warMvpRankData);
                _SetChangeRankingMark(warMvpRankData);
            }
        }

        // ============================================================
        // Private Function...
        // ============================================================
        private void _SetHeroInfo(Shared.ViewRankData viewRankData)
        {
            string heroIconName = Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)viewRankData.HeroDisplayData.HeroPParamID
                                                                , viewRankData.HeroDisplayData.SecondClassID);

            // An empty icon name hides the portrait so no stale texture is shown.
            if (string.IsNullOrEmpty(heroIconName) == true)
            {
                _heroTypeIcon.enabled = false;
            }
            else
            {
                _heroTypeIcon.enabled = true;
                _heroTypeIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(heroIconName);
            }

            if (_heroName != null)
            {
                _heroName.text = viewRankData.HeroDisplayData.HeroName;
            }

            if (_heroLevel != null)
            {
                _heroLevel.text = string.Format("{0}", viewRankData.HeroDisplayData.HeroLevel);
            }

            // Only the two listed alliances set a mark; other values leave the previous texture.
            if (_allianceMark != null)
            {
                switch ((AllianceType)viewRankData.AllianceType)
                {
                    case AllianceType.Arkand:
                        _allianceMark.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_arkend_3");
                        break;

                    case AllianceType.Belzabue:
                        _allianceMark.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_belzabub_3");
                        break;
                }
            }

            _isMyAlly = viewRankData.AllianceType == (int)Account.Instance.CurrentAlliance;
        }
        private void _SetChangeRankingMark(Shared.ViewRankData viewRankData)
        {
            // Rank 0 prints "-". Ranks 1 to 3 use the matching "icon_number_N" sprite, and higher
            // ranks print the number.
            if (viewRankData.Rank == 0)
            {
                _rankIcon.gameObject.SetActive(false);
                _rankNum.gameObject.SetActive(true);
                _rankNum.text = "-";
            }
            else if (viewRankData.Rank <= 3)
            {
                _rankIcon.gameObject.SetActive(true);
                _rankIcon.spriteName = string.Format("icon_number_{0}", viewRankData.Rank);
                _rankNum.gameObject.SetActive(false);
            }
            else
            {
                _rankIcon.gameObject.SetActive(false);
                _rankNum.gameObject.SetActive(true);
                _rankNum.text = string.Format("{0}", viewRankData.Rank);
            }

            bool awakenLevelRankingFlag = _rankKey >= (int)PParam3.PParamData_One.Rank_Type.RT_CHAR_AWAKEN_LV && _rankKey < (int)PParam3.PParamData_One.Rank_Type.RT_CHAR_OCCUPY_WIN_NUM;

            CultureInfo cultureInfo = Utility.GetCultureInfo();

            if (awakenLevelRankingFlag == true)
            {
                long awakenLevelRanking = 0;
                // The player's own row shows "-" when the account has no awakening level, whatever
                // Param holds.
                if (_isMyItem && Account.Instance.AwakenData.AwakenLevel <= 0)
                {
                    _rankValueLabel.text = "-";
                    return;
                }

                // Param is treated as awakening experience here; unlike the other branch, a zero
                // value is still converted instead of being shown as "-".
                awakenLevelRanking = _calcAwakenLevel(viewRankData.Param);

                _rankValueLabel.text = string.Format(cultureInfo, "{0:N0}", awakenLevelRanking);
            }
            else
            {
                // Non-awakening values are printed with N0 grouping when positive and as "-"
                // otherwise.
                if (viewRankData.Param > 0)
                    _rankValueLabel.text = string.Format(cultureInfo, "{0:N0}", viewRankData.Param);
                else _rankValueLabel.text = "-";
            }
        }

        /// <summary>
        /// Mirrors the ViewRankData overload field for field, reading the same hero display data
        /// from a guild war MVP entry.
        /// </summary>
        private void _SetHeroInfo(Shared.WarMvpData mvpRankData)
        {
            string heroIconName = Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)mvpRankData.HeroDisplayData.HeroPParamID
                                                                , mvpRankData.HeroDisplayData.SecondClassID);

            if (string.IsNullOrEmpty(heroIconName) == true)
            {
                _heroTypeIcon.enabled = false;
            }
            else
            {
                _heroTypeIcon.enabled = true;
                _heroTypeIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(heroIconName);
            }

            if (_heroName != null)
            {
                _heroName.text = mvpRankData.HeroDisplayData.HeroName;
            }

            if (_heroLevel != null)
            {
                _heroLevel.text = string.Format("{0}", mvpRankData.HeroDisplayData.HeroLevel);
            }

            if (_allianceMark != null)
            {
                switch ((AllianceType)mvpRankData.AllianceType)
                {
                    case AllianceType.Arkand:
                        _allianceMark.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_arkend_3");
                        break;
                    case AllianceType.Belzabue:
                        _allianceMark.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_belzabub_3");
                        break;
                }
            }

            _isMyAlly = mvpRankData.AllianceType == (int)Account.Instance.CurrentAlliance;
        }
        /// <summary>
        /// Follows the same rank mark and value rules as the ViewRankData overload, with Count in
        /// place of Param.
        /// </summary>
        private void _SetChangeRankingMark(Shared.WarMvpData mvpRankData)
        {
            if (mvpRankData.Rank == 0)
            {
                _rankIcon.gameObject.SetActive(false);
                _rankNum.gameObject.SetActive(true);
                _rankNum.text = "-";
            }
            else if( mvpRankData.Rank <= 3)
            {
                _rankIcon.gameObject.SetActive(true);
                _rankIcon.spriteName = string.Format("icon_number_{0}", mvpRankData.Rank);
                _rankNum.gameObject.SetActive(false);
            }
            else
            {
                _rankIcon.gameObject.SetActive(false);
                _rankNum.gameObject.SetActive(true);
                _rankNum.text = string.Format("{0}", mvpRankData.Rank);
            }

            bool awakenLevelRankingFlag = _rankKey >= (int)PParam3.PParamData_One.Rank_Type.RT_CHAR_AWAKEN_LV && _rankKey < (int)PParam3.PParamData_One.Rank_Type.RT_CHAR_OCCUPY_WIN_NUM;

            CultureInfo cultureInfo = Utility.GetCultureInfo();

            if (awakenLevelRankingFlag == true)
            {
                long awakenLevelRanking = 0;
                if (_isMyItem && Account.Instance.AwakenData.AwakenLevel <= 0)
                {
                    _rankValueLabel.text = "-";
                    return;
                }

                awakenLevelRanking = _calcAwakenLevel(mvpRankData.Count);

                _rankValueLabel.text = string.Format(cultureInfo, "{0:N0}", awakenLevelRanking);
            }
            else
            {
                if (mvpRankData.Count > 0)
                    _rankValueLabel.text = string.Format(cultureInfo, "{0:N0}", mvpRankData.Count);
                else _rankValueLabel.text = "-";
            }
        }

        private void _OpenHeroInfo()
        {
            long myHeroId = Account.Instance.CurrentHeroData.HIDX;
            // For the player's own current hero, the menu anchors at the lower left unless the row
            // is a rank 1 row not marked as own, and the last argument is true. Other heroes get a
            // centered menu and the stored alliance match.
            if ( _heroIdx == myHeroId)
            {
                OtherHeroMenu.Pivot pivot = OtherHeroMenu.Pivot.LeftDown;
                if (_needReposition)
                {
                    pivot = OtherHeroMenu.Pivot.Center;
                }

                RefreshUI.OtherHeroMenu(_heroIdx, _heroName.text, _heroIconButton.transform.position, pivot, true);
            }
            else
            {
                RefreshUI.OtherHeroMenu(_heroIdx, _heroName.text, _heroIconButton.transform.position, OtherHeroMenu.Pivot.Center, _isMyAlly);
            }
        }

        /// <summary>
        /// Converts experience to a level in two stages. Each whole round of GetAwakenRoundExp adds
        /// 100 levels. The remainder is then spent on the awakening table entries in enumeration
        /// order, one level per entry, and the entry that takes the remainder below zero still
        /// counts. Example with round experience 1000 and entries 100, 200, 300: experience 2500
        /// gives two rounds (level 200, remainder 500). The entries then leave 400, 200 and -100,
        /// for levels 201, 202 and 203, so the result is 203.
        /// </summary>
        private long _calcAwakenLevel(long exp)
        {
            long awakenRoundExp = Logic.Account.GetAwakenRoundExp();
            long awakenExp = exp;
            long level = 0;

            while (awakenExp >= awakenRoundExp)
            {
                if (awakenExp < awakenRoundExp)
                    break;

                awakenExp -= awakenRoundExp;
                level += 100;
            }

            Dictionary<int, PParam3.PParamData_One.Data_AwakenExp> expParam = PParam.Instance.GetAllData_AwakenExp();

            foreach (PParam3.PParamData_One.Data_AwakenExp pair in expParam.Values)
            {
                awakenExp -= pair.Exp;
                level++;

                if (awakenExp < 0)
                    break;
            }

            return level;
        }
    }
}
