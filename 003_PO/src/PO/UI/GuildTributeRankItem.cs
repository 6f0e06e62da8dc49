/*
 * Defines the cell data and the scroll-view cell for a guild tribute ranking list. UpdateData
 * writes the member name and the point total to the two labels.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 길드 공물 기부 랭킹 리스트 CellData 셋팅용
    /// </summary>
    public class GuildTributeRankCellData : IReuseCellData
    {
        public int Index { get; set; }

        public bool Selected { get; set; }

        public string GuildMemberName = string.Empty;
        public int GuildTributePoint = 0;
    }

    public class GuildTributeRankItem : UIReuseScrollViewCell
    {
        [SerializeField]
        private UILabel _guildMemberName;
        [SerializeField]
        private UILabel _guildTributePoint;

        private GuildTributeRankCellData _cellData;

        public override void UpdateData(IReuseCellData CellData)
        {
            // The as cast gives null both for null input and for data of another cell type, so
            // either case skips the labels and logs an error.
            _cellData = CellData as GuildTributeRankCellData;
            
            if (_cellData != null)
            {
                _guildMemberName.text = _cellData.GuildMemberName;
                _guildTributePoint.text = _cellData.GuildTributePoint.ToString();
            }
            else
            {
                Logger.error("길드 공물 기부 랭킹 리스트 CellData가 Null 입니다!!");
            }
        }
    }
}
