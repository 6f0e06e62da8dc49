/*
 * Fills one reused guild ranking row from GuildContentsCellData with emblem textures, an alliance
 * mark, level, name, a ranking value and a rank mark. UpdateData chooses the source. For the
 * player's own guild it combines the account's guild record with the cell's value pair. Otherwise
 * it takes the first non-null of three rank records: occupation, battle power or guild war. Each
 * source is reduced to the same arguments for _SetEmblem and _SetGuildInfoLabels, and the rank is
 * passed last to _SetChangeRankingMark. Every widget is optional and is checked for null before
 * use.
 */
using UnityEngine;


namespace PO.UI
{
    public class GuildContentsItem : UIReuseScrollViewCell
    {

        #region IN UNITY SETTINGS
#pragma warning disable 649
        //순위변경 Mark
        [SerializeField]
        private UISprite _rankIcon;
        [SerializeField]
        private UILabel _rankNum;

        //길드 이보
        [SerializeField]
        private UITexture imgGuildEmblemSymbol;
        [SerializeField]
        private UITexture imgGuildEmblemBack;
        [SerializeField]
        private UILabel lblGuildName;
        [SerializeField]
        private UILabel lblGuildLevel;
        [SerializeField]
        private UILabel lblContentsValue;
        [SerializeField]
        private UIUseResourceManagerTexture _allianceMark;
#pragma warning restore
        #endregion
        protected override void Start()
        {
            base.Start();
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            GuildContentsCellData data = CellData as GuildContentsCellData;
            // Stays 0 when no source is usable, and _SetChangeRankingMark shows that as "-"; the
            // emblem and labels then keep whatever the reused cell last displayed.
            int rankValue = 0;

            if (data.IsMyGuild)
            {
                Shared.GuildData guildData = Account.Instance.GuildContainer.MyGuildData;
                // First holds the rank and Second the displayed value, as read below.
                var myGuildValue = data.myGuildValue;

                if( guildData != null && myGuildValue != null)
                {
                    _SetEmblem( guildData.EmblemSymbol, guildData.EmblemBackground, guildData.MasterAllianceType );
                    _SetGuildInfoLabels(guildData.GuildLevel, guildData.GuildName, myGuildValue.Second);
                    rankValue = myGuildValue.First;
                }
            }
            else
            {
                // Only the first non-null record is shown, in this order, so a cell that carries
                // more than one record displays the occupation data.
                if (data.guildRankData != null)
                {
                    Shared.GuildOccupyRankData guildData = data.guildRankData;
                    _SetEmblem(guildData.EmblemSymbol, guildData.EmblemBackground, guildData.MasterAllianceType);
                    _SetGuildInfoLabels(guildData.GuildLevel, guildData.GuildName, guildData.Point);
                    rankValue = guildData.Rank;
                }
                else if (data.guildCpRankData != null)  // Guild Battel Power
                {
                    Shared.GuildRankData guildData = data.guildCpRankData;
                    _SetEmblem(guildData.EmblemSymbol, guildData.EmblemBackground, guildData.MasterAllianceType);
                    _SetGuildInfoLabels(guildData.GuildLevel, guildData.GuildName, guildData.GuildBattlePower);
                    rankValue = guildData.Rank;
                }
                else if (data.guildWarPointRankData != null) // Guild War
                { 
                    Shared.GuildWarRankData guildData = data.guildWarPointRankData;
                    _SetEmblem(guildData.EmblemSymbol, guildData.EmblemBackground, guildData.MasterAllianceType);
                    _SetGuildInfoLabels(guildData.GuildLevel, guildData.GuildName, guildData.GuildTotalWarPoint);
                    rankValue = guildData.Rank;
                }
            }

            _SetChangeRankingMark(rankValue);
        }

        // ============================================================
        // Private Function...
        // ============================================================
        private void _SetEmblem(int SymbolIdx, int BackgroundIdx, int side)
        {
            // Symbol and background are looked up independently by emblem index; a missing
            // parameter entry leaves that texture unchanged.
            if (imgGuildEmblemSymbol != null)
            {
                PParam3.PParamData_One.Data_GuildEmblemInfo symbolParam = PParam.Instance.GetData_GuildEmblemInfo(SymbolIdx);
                if (symbolParam != null)
                {
                    imgGuildEmblemSymbol.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(symbolParam.EmblemImage);
                }
            }

            if (imgGuildEmblemBack != null)
            {
                PParam3.PParamData_One.Data_GuildEmblemInfo bgParam = PParam.Instance.GetData_GuildEmblemInfo(BackgroundIdx);
                if (bgParam != null)
                {
                    imgGuildEmblemBack.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(bgParam.EmblemImage);
                }
            }

            // Only the two listed alliance values set a mark; any other value leaves the texture
            // the reused cell already had.
            if (_allianceMark != null)
            {
                switch ((AllianceType)side)
                {
                    case AllianceType.Arkand:
                        _allianceMark.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_arkend_3");
                        break;

                    case AllianceType.Belzabue:
                        _allianceMark.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_belzabub_3");
                        break;
                }
            }
        }

        /// <summary>
        /// A zero or negative level or value, and a null or empty name, are shown as "-" instead.
        /// </summary>
        private void _SetGuildInfoLabels(int guildLevel, string guildName, int contentsValue)
        {
            if (lblGuildLevel != null)
            {
                if(guildLevel <= 0)
                {
                    lblGuildLevel.text = "-";
                }
                else
                {
                    lblGuildLevel.text = string.Format("{0}", guildLevel);
                }
            }

            if (lblGuildName != null)
            {
                if (string.IsNullOrEmpty(guildName))
                {
                    lblGuildName.text = "-";
                }
                else
                {
                    lblGuildName.text = string.Format("{0}", guildName);
                }
            }

            if (lblContentsValue != null)
            {
                if (contentsValue <= 0)
                {
                    lblContentsValue.text = "-";
                }
                else
                {
                    // N0 groups thousands with no decimals in the culture from
                    // Utility.GetCultureInfo; for example, 1234567 becomes "1,234,567" where the
                    // group separator is a comma.
                    lblContentsValue.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", contentsValue);
                }
            }
        }

        private void _SetChangeRankingMark(int RankValue)
        {
            // Both widgets are required because each branch shows one of them and hides the other.
            if (_rankIcon == null || _rankNum == null)
                return;
            // Zero or negative prints "-". Ranks 1 to 3 use a sprite named after the rank, so rank
            // 2 selects "icon_number_2". Rank 15 hides the sprite and prints "15".
            if (RankValue <= 0)
            {
                _rankIcon.gameObject.SetActive(false);
                _rankNum.gameObject.SetActive(true);
                _rankNum.text = "-";
            }
            else if (RankValue <= 3)
            {
                _rankIcon.gameObject.SetActive(true);
                _rankIcon.spriteName = string.Format("icon_number_{0}", RankValue);
                _rankNum.gameObject.SetActive(false);
            }
            else
            {
                _rankIcon.gameObject.SetActive(false);
                _rankNum.gameObject.SetActive(true);
                _rankNum.text = string.Format("{0}", RankValue);
            }
        }
    }
}
