/*
 * Carries one row of a raid result ranking, plus the cell that displays it. UpdateData only stores
 * the row and hands the cell and data to the callback set through SetCallbackWhenUpdateData; the
 * labels change only when SetData is called.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class FieldRaidRankReuseItemData : IReuseCellData
    {
        private int index;

        public int Index
        {
            get
            {
                return index;
            }

            set
            {
                index = value;
            }
        }

        public bool Selected { get; set; }


        public bool isHero;
        public int rank;
        public string heroName;
        public int heroPparamID;
        public long damage;
    }

    public class FieldRaidResultRankItem : UIReuseScrollViewCell
    {
        [SerializeField]
        private UILabel _rankNum;

        [SerializeField]
        private UILabel _userName;

        [SerializeField]
        private UISprite _heroTypeIcon;

        [SerializeField]
        private UILabel _point;

        private FieldRaidRankReuseItemData _refItemCellData;
        public FieldRaidRankReuseItemData RefItemCellData { get { return _refItemCellData; } set { _refItemCellData = value; } }

        private System.Action<FieldRaidResultRankItem, IReuseCellData> _callbackWhenUpdateData;

        public void SetData(int rank, bool isMyHero, string heroName, int heroPparamID, long damage)
        {
            _rankNum.text = string.Format("{0}", rank);

            // The player's own hero name gets a different color tag than other names; both tags
            // close with [-].
            if (isMyHero)
                _userName.text = string.Format("[32b0d9]{0}[-]", heroName);
            else
                _userName.text = string.Format("[ffffff]{0}[-]", heroName);

            // Only four pparam IDs map to a class icon; any other ID leaves the sprite from the
            // cell's previous use.
            switch (heroPparamID)
            {
                case 1918: _heroTypeIcon.spriteName = "icon_warrior_m"; break;
                case 1919: _heroTypeIcon.spriteName = "icon_assassin_m"; break;
                case 1920: _heroTypeIcon.spriteName = "icon_magician_m"; break;
                case 132237: _heroTypeIcon.spriteName = "icon_gunslinger_m"; break;
            }

            // Grouped with no decimals in the culture from Utility.GetCultureInfo; for example,
            // 1234567 becomes 1,234,567 where the group separator is a comma.
            _point.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", damage);
        }

        public void SetCallbackWhenUpdateData(System.Action<FieldRaidResultRankItem, IReuseCellData> callback)
        {
            _callbackWhenUpdateData = callback;
        }

        public override void UpdateData(IReuseCellData slotData)
        {
            FieldRaidRankReuseItemData dataTemp = slotData as FieldRaidRankReuseItemData;

            _refItemCellData = dataTemp;

            // Without a registered callback, the stored data is never drawn.
            if (_callbackWhenUpdateData != null)
            {
                _callbackWhenUpdateData(this, slotData);
            }
        }
    }
}
