/*
 * Defines the cell data and the row view for the in-battle ranking list.
 * HeadBattleStateReuseItemCellData carries a ResultInfo, plus the index and selection state the
 * reuse grid needs. HeadBattle_State_RankItem.UpdateData takes the ResultInfo out of that data,
 * and SetData renders rank, name, class icon and a weighted point total. Clear resets the row to
 * placeholders.
 */
using UnityEngine;
using PParam3;

namespace PO.UI
{
	public class HeadBattleStateReuseItemCellData : IReuseCellData
	{
		int index;

		public HeadBattle_State_RankItem.ResultInfo RankingResultData;
		public int Index{ get { return index; } set { index = value; } }
		public bool Selected { get; set; }
	}

	public class HeadBattle_State_RankItem : UIReuseScrollViewCell
	{
		[SerializeField] UILabel				_labelRank;
		[SerializeField] UISprite				_heroClassIcon;
		[SerializeField] UILabel				_labelNincName;
		[SerializeField] UILabel				_labelKillAndAssistPoint;

        /// <summary>
        /// Holder for one player's standing: MyInfo decides the name highlight, and PointInfo
        /// supplies the counts used for the total.
        /// </summary>
        public class ResultInfo
        {
            public bool MyInfo;
            public int UnitIDX;
            public int Rank;
            public int PParamID;
            public string Name;
            public PO.Logic.HeadBattle.PointInfo PointInfo;

            public ResultInfo(PO.Logic.HeadBattle.PointInfo pointInfo)
            {
                PointInfo = pointInfo;
            }
        }

        public void SetData(ResultInfo infoData)
        {
            _labelRank.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", infoData.Rank);

            // Only the local player's name gets the NGUI color tag. Other names are written plain,
            // so a reused cell drops a highlight left from its previous row.
            if(infoData.MyInfo)
            {
                _labelNincName.text = string.Format("[32b0d9]{0}[-]", infoData.Name);
            }
            else
            {
                _labelNincName.text = infoData.Name;
            }

            _heroClassIcon.spriteName = Utility.GetHeroClassIconNameByHeroID((PParamData_One._ID_Hero)infoData.PParamID);

            // Uses the same weights as the result rows, but PointBossDamage is added unscaled. For
            // example, 2 kills, 1 assist, no guard points and 30.0 damage give 2×KILL + 1×ASSIST +
            // 30, which N0 then rounds to a whole number.
            int fKillScore = infoData.PointInfo.CountPlayerKill * SharedConstants.RVR_GREATBATTLE_TALION_KILL_POINT;
            int fAssistScore = infoData.PointInfo.CountPlayerAssist * SharedConstants.RVR_GREATBATTLE_TALION_ASSIST_POINT;
            int fNpcKillScore = infoData.PointInfo.CountGuardKill * SharedConstants.RVR_GREATBATTLE_ELITE_KILL_POINT;
            int fNpcAssistScore = infoData.PointInfo.CountGuardAssist * SharedConstants.RVR_GREATBATTLE_ELITE_ASSIST_POINT;
            float fDamageScore = infoData.PointInfo.PointBossDamage;

            float totalScore = fKillScore + fAssistScore + fNpcKillScore + fNpcAssistScore + fDamageScore;

            _labelKillAndAssistPoint.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", totalScore);
        }

        public override void UpdateData(IReuseCellData slotData)
        {
            HeadBattleStateReuseItemCellData info = slotData as HeadBattleStateReuseItemCellData;

            // A slot of any other type leaves the row untouched.
            if (info != null)
            {
                var rankingResultData = info.RankingResultData;
                SetData(rankingResultData);
            }
        }

        /// <summary>
        /// Puts every field of the row back to placeholder dashes and clears the icon's sprite
        /// name.
        /// </summary>
        public void Clear()
        {
            _labelRank.text = "-";
            _labelNincName.text = "- - -";
            _heroClassIcon.spriteName = "";
            _labelKillAndAssistPoint.text = "-/-";
        }        
	}
}
