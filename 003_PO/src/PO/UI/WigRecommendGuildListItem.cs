/*
 * Draws one row of the recommended guild list in a reusable scroll grid. UpdateData fetches the
 * GuildData at the cell's index in GuildContainer's recommended list. _SetData then draws the
 * emblems from the cell's RecommendGuildItemData and stores the cell's click callback. A click
 * writes this guild's GIDX to SelectedRecommendGuildIdx before raising the callback, so the
 * handlers above see the new selection.
 */
using Shared;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
    internal class WigRecommendGuildListItem : UIReuseScrollViewCell
    {
        [SerializeField] private UITexture imgGuildEmblemSymbol;
        [SerializeField] private UITexture imgGuildEmblemBack;
        [SerializeField] private UILabel lblGuildName;
        [SerializeField] private UILabel lblGuildLevel;
        [SerializeField] private UILabel lblGuildMemberCount;
        [SerializeField] private UILabel lblGuildJoinMethod;
        [SerializeField] private GameObject _Selector;

        private GuildData _refGuildData;
        private System.Action<UnityEngine.GameObject> _OnClickListItem;

        public void Awake()
        {
            ButtonHandler bh = ButtonHandler.Click(gameObject, (x) =>
            {
                Account.Instance.GuildContainer.SelectedRecommendGuildIdx = _refGuildData.GIDX;

                if (_OnClickListItem != null)
                    _OnClickListItem(gameObject);
            });
            bh.UseOffset = false;
        }

        public override void UpdateData(UI.IReuseCellData CellData)
        {
            // Uses the cell index as a position in the live list. This matches only while the list
            // keeps the order in which the cells were built, with Index equal to the list
            // position.
            GuildData guildData = Account.Instance.GuildContainer.GetRecommendGuildList()[CellData.Index];
            if (guildData == null)
                return;

            _refGuildData = guildData;

            _SetData(CellData);
        }

        public void Select(bool bSelect)
        {
            _Selector.SetActive(bSelect);
        }

        public long GetGuildIdx()
        {
            return _refGuildData.GIDX;
        }

        private void _SetData(UI.IReuseCellData CellData)
        {
            RecommendGuildItemData ciCD = CellData as RecommendGuildItemData;
            // Highlighted when this row's guild is the current selection.
            Select(ciCD.GuildIdx == Account.Instance.GuildContainer.SelectedRecommendGuildIdx);

            imgGuildEmblemSymbol.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(ciCD.SymbolName);
            _OnClickListItem = ciCD.OnClickListItem;

            // A null background name means no background emblem entry was found, so the image is
            // hidden.
            if (ciCD.SymbolBackName != null)
            {
                imgGuildEmblemBack.gameObject.SetActive(true);
                imgGuildEmblemBack.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(ciCD.SymbolBackName);
            }
            else
            {
                imgGuildEmblemBack.gameObject.SetActive(false);
            }

            lblGuildName.text = _refGuildData.GuildName;
            lblGuildLevel.text = _refGuildData.GuildLevel.ToString();
            // Shows members against the maximum for the guild's level, read from the level table
            // by GuildLevel; for example, 12 members at a level allowing 30 gives "12 / 30".
            lblGuildMemberCount.text = string.Format("{0} / {1}", _refGuildData.MemberCount, PParam.Instance.GetAllData_GuildLevelInfo()[_refGuildData.GuildLevel].MaxGuildMember);
            // A pending application replaces the join-method text.
            if (_refGuildData.IsApplicant)
            {
                lblGuildJoinMethod.text = StringTable.GetString(_ID_TextTable.T_GUILD_REQUEST);
            }
            else
            {
                lblGuildJoinMethod.text = _refGuildData.IsAutoAccepted ? StringTable.GetString(_ID_TextTable.T_GUILD_AUTOMATIC) : StringTable.GetString(_ID_TextTable.T_GUILD_BY_APPROVE);
            }
        }
    }
}
