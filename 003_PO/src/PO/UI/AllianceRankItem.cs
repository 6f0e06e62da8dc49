/*
 * Fills one row of the alliance ranking list, or the separate row for the current hero, from an
 * AllianceRankCellData. UpdateData reads the rank record and stores the hero index that the two
 * button handlers wired in Start use. It then sets the rank mark, portrait, name, class icon and
 * last-week honor score. For the current hero's row it also writes a rank or percentile text into
 * _myHeroRankRatio. When the record's class is not found or the rank is 0, the class comes from
 * the account's current alliance data instead.
 */
using PO.Logic;
using UnityEngine;

namespace PO.UI
{
    public class AllianceRankItem : UIReuseScrollViewCell
    {
        [SerializeField]
        private UISprite _rankIcon;
        [SerializeField]
        private UILabel _rankNum;
        [SerializeField]
        private UITexture _levelIcon;
        [SerializeField]
        private UILabel _levelName;
        [SerializeField]
        private UITexture _heroTypeIcon;
        [SerializeField]
        private UILabel _heroName;
        [SerializeField]
        private UILabel _warScoreLabel;
        [SerializeField]
        private GameObject _heroIconButton;
        [SerializeField]
        private GameObject _heroInfoButton;
        [SerializeField]
        private UILabel _myHeroRankRatio;

        /// <summary>
        /// Hero index of the row last passed to UpdateData; the click handlers read it when
        /// clicked, so a reused cell always acts on its latest data.
        /// </summary>
        private long _heroIdx;
        private bool _isMyItem;

		protected override void Start()
		{
            base.Start();
		
			// The portrait button opens the other-hero menu with the name as the label currently
			// shows it.
			ButtonHandler.Click(_heroIconButton, (ButtonHandler e) =>
			{
				RefreshUI.OtherHeroMenu(_heroIdx, _heroName.text, OtherHeroMenu.Pivot.Center);
			});

			ButtonHandler.Click(_heroInfoButton, (ButtonHandler e) =>
			{
				// No info request is sent when the row's hero index matches the logged-in hero's.
				if (Singleton<Account>.Instance.CurrentHeroData.HIDX != _heroIdx)
				{
					Heroes.RequestOtherHeroInfo(_heroIdx);
				}
			});
        }

		public override void UpdateData(IReuseCellData CellData)
		{
            // The cast gives null for any other cell data type and the next line would then throw,
            // so callers must pass AllianceRankCellData.
            AllianceRankCellData cell = CellData as AllianceRankCellData;
            Shared.AllianceRankData rankData = cell.AllianceRankData;
            _heroIdx = rankData.HeroDisplayData.HIDX;
            _isMyItem = cell.IsMyItem;
			// The info button is hidden and the ratio label enabled only on the current hero's
			// row.
			_heroInfoButton.SetActive(!_isMyItem);
            _myHeroRankRatio.enabled = _isMyItem;

            if (_isMyItem)
			{
                PParam3.PParamData_One.Data_AllianceClasses allianceClass = PParam.Instance.GetData_AllianceClasses(rankData.ClassesPParamID);
                // An unknown class or a rank of 0 falls back to the class stored on the account's
                // current alliance data.
                if (allianceClass == null || rankData.Rank == 0)
				{
                    int currentClassPParamID = Singleton<Account>.Instance.CurrentHeroAllianceData.ClassesPParamID;
                    allianceClass = PParam.Instance.GetData_AllianceClasses(currentClassPParamID);
				}
				
				if (rankData.Rank > 0)
                {
                    if(cell.TotalRanker > 0)
					{
                        // Ranks 1 to 100 in a class with Index 10 or more show the plain rank
                        // text; rank 42 fills the T_COMMON_RANKING format with 42.
                        if (rankData.Rank <= 100 && allianceClass.Index >= 10)
                        {
                            string percentFormation = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_RANKING);
                            _myHeroRankRatio.text = string.Format(percentFormation, rankData.Rank);
                            _myHeroRankRatio.color = Color.white;
                        }
                        else if (rankData.Rank > 100 && allianceClass.Index >= 10)
                        {
                            // Beyond the top 100 the rank is shown as a percentile of the
                            // remaining rankers: with TotalRanker 1100 and rank 350, standardRank
                            // is 1000 and percent is (350 - 100) / 1000 * 100 = 25.
                            int standardRank = cell.TotalRanker - 100;
                            // A total of 100 or fewer leaves no span to divide by, so the error is
                            // logged and the plain rank is shown instead.
                            if (standardRank <= 0)
                            {
                                Logger.error("서버로부터 받은 totalCount(랭크집계인원) 이 문제있다, {0}", cell.TotalRanker);
                                _myHeroRankRatio.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_RANKING, rankData.Rank);
                                _myHeroRankRatio.color = Color.white;
                            }
                            else
                            {
                                float percent = ((float)(rankData.Rank - 100) / (float)standardRank) * 100.0f;
                                _myHeroRankRatio.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ALLIANCE_INFO_RANK_RATIO, rankData.Rank, percent);
                                _myHeroRankRatio.color = Color.white;
                            }
                        }
                        else
                        {
                            // Classes with Index below 10 show the no-rank text in red.
                            string noText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ALLIANCE_NORANK);
                            _myHeroRankRatio.text = noText;
                            _myHeroRankRatio.color = Color.red;
                        }
					}
					else
					{
                        // Without a total count the ratio label is emptied.
                        _myHeroRankRatio.text = "";
                        _myHeroRankRatio.color = Color.white;
                    }
                }
            }
            // _SetChangeRankingMark runs after the ratio text above and overwrites it when the
            // rank is 0.
            _SetHeroInfo(rankData);
            _SetChangeRankingMark(rankData);
            _SetRankClass(rankData);
            // N0 with the culture from Utility.GetCultureInfo prints grouped thousands with no
            // decimals, e.g. 1234567 as 1,234,567 in a comma-grouping culture.
            _warScoreLabel.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", rankData.LastWeekHonor);
        }

        private void _SetHeroInfo(Shared.AllianceRankData rankData)
        {
            // An empty icon name hides the portrait instead of loading a texture.
            string portraitIconName = Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)rankData.HeroDisplayData.HeroPParamID, rankData.HeroDisplayData.SecondClassID);

            if (string.IsNullOrEmpty(portraitIconName))
            {
                _heroTypeIcon.enabled = false;
            }
            else
            {
                _heroTypeIcon.enabled = true;
                _heroTypeIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(portraitIconName);
            }

            _heroName.text = rankData.HeroDisplayData.HeroName;
        }

        private void _SetChangeRankingMark(Shared.AllianceRankData rankData)
        {
            // Rank 0 means unranked: a dash replaces the number, and the ratio label gets the
            // no-rank text in a red tint, even on rows where that label is disabled.
            if (rankData.Rank == 0)
            {
                _rankIcon.gameObject.SetActive(false);
                _rankNum.gameObject.SetActive(true);
                _rankNum.text = "-";
                _myHeroRankRatio.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ALLIANCE_NORANK);
                _myHeroRankRatio.color = Utility.hexToColor("#fe5d5d");
            }
            else if (rankData.Rank <= 3)
            {
                // Ranks 1 to 3 show a sprite named icon_number_1 to icon_number_3 in place of the
                // number label.
                _rankIcon.gameObject.SetActive(true);
                _rankIcon.spriteName = string.Format("icon_number_{0}", rankData.Rank);
                _rankNum.gameObject.SetActive(false);
            }
            else
            {
                _rankIcon.gameObject.SetActive(false);
                _rankNum.gameObject.SetActive(true);
                _rankNum.text = string.Format("{0}", rankData.Rank);
            }
        }

		private void _SetRankClass(Shared.AllianceRankData rankData)
		{
            // A class ID of 0 logs an error and returns, leaving this reused cell's previous class
            // icon and name in place.
            if (rankData.ClassesPParamID == 0)
            {
                Logger.error("연맹 ClassesPParamID가 0 이다");
                return;
            }

            var allianceClass = PParam.Instance.GetData_AllianceClasses(rankData.ClassesPParamID);
            // Same fallback as in UpdateData: an unknown class or a rank of 0 uses the account's
            // current alliance class.
            if (allianceClass == null || rankData.Rank == 0)
            {
                allianceClass = PParam.Instance.GetData_AllianceClasses(Singleton<Account>.Instance.CurrentHeroAllianceData.ClassesPParamID);
            }
            _levelIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(allianceClass.IconName);
            _levelName.text = StringTable.GetString((int)PParam._Table_ID.AllianceClasses, 0, allianceClass.ID);
        }
    }
}
