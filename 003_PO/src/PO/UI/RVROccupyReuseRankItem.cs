/*
 * Fills one row of a reusable scroll-view ranking list for an occupation match with one hero's
 * result: a rank number or leader mark, kill and assist counts, the name, a class icon and a role
 * icon. The scroll view passes each cell its row through UpdateData, which stores the row and then
 * runs an optional owner callback with the cell and the raw data. SetData reads the stored row's
 * Index to build the rank text, so a cell must have received its row through UpdateData before
 * SetData runs on it.
 */
using PParam3;
using Shared;
using System;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class RVROccupyReuseRankItem : UIReuseScrollViewCell
        {
            [SerializeField]
            private UILabel _labelRank;
            [SerializeField]
            private UISprite _spriteJob;
            [SerializeField]
            private UISprite _spriteRole;
            [SerializeField]
            private UILabel _labelNincName;
            [SerializeField]
            private UILabel _labelKillPoint;
            [SerializeField]
            private UILabel _labelHelpPoint;
            [SerializeField]
            private GameObject _objLeaderMark; //리더마크 

            /// <summary>
            /// Row data for this cell. It is replaced every time the scroll view reuses the cell
            /// for another row, and its Index is zero-based.
            /// </summary>
            public OccupyRankReuseItemData _refItemCellData;   //데이터 값

            public OccupyRankReuseItemData RefItemCellData
            {
                get { return _refItemCellData; }
                set { _refItemCellData = value; }
            }

            /// <summary>
            /// isMyHero only changes how the name is colored. Leader rows hide the rank label and
            /// show the mark instead, and other rows show a rank built from the stored row's Index.
            /// </summary>
            public void SetData(OccupyHeroResult data, bool isMyHero)
            {
                if(data.bLeader)
                {
                    _objLeaderMark.SetActive(true);
                    _labelRank.gameObject.SetActive(false);
                }
                else
                {
                    _objLeaderMark.SetActive(false);
                    _labelRank.gameObject.SetActive(true);
                    // Converts the zero-based row index to a one-based rank, so Index 4 is shown
                    // as "5".
                    _labelRank.text = string.Format("{0}", _refItemCellData.Index+1);
                }

                // The N0 format with this culture adds group separators and drops decimals, so
                // 12345 kills shows as "12,345" under a culture that groups with commas.
                System.Globalization.CultureInfo ci = Utility.GetCultureInfo();

                _labelKillPoint.text = string.Format(ci, "{0:N0}", data.KillCount);
                _labelHelpPoint.text = string.Format(ci, "{0:N0}", data.AssistCount);

                if (isMyHero)
                {
                    // NGUI color tag around the name; "[-]" ends the color so it does not carry
                    // into later text.
                    _labelNincName.text = string.Format("[32b0d9]{0}[-]", data.HeroName);
                }
                else
                {
                    _labelNincName.text = data.HeroName;
                }

                // Hero IDs without a case here leave spriteName untouched, so the icon from the
                // row this cell showed before stays in place.
                switch ((PParamData_One._ID_Hero)data.HeroPParamID)
                {
                    case PParamData_One._ID_Hero.H_Warrior:
                        _spriteJob.spriteName = "icon_warrior_m"; break;
                    case PParamData_One._ID_Hero.H_Assassin:
                        _spriteJob.spriteName = "icon_assassin_m"; break;
                    case PParamData_One._ID_Hero.H_Mage:
                        _spriteJob.spriteName = "icon_magician_m"; break;
                    case PParamData_One._ID_Hero.H_Gunslinger:
                        _spriteJob.spriteName = "icon_gunslinger_m"; break;
                }

                switch ((Occupy_Role)data.nRole)
                {
                    case Occupy_Role.OR_Defend:
                        _spriteRole.spriteName = "Occupy_Charge_m"; break;
                    case Occupy_Role.OR_Attack:
                        _spriteRole.spriteName = "Occupy_Attack_m"; break;
                    case Occupy_Role.OR_Medic:
                        _spriteRole.spriteName = "Occupy_Heal_m"; break;
                    case Occupy_Role.OR_Support:
                        _spriteRole.spriteName = "Occupy_Support_m"; break;
                    // OR_NONE clears the sprite name instead of picking a role icon.
                    case Occupy_Role.OR_NONE:
                        _spriteRole.spriteName = "";
                        break;
                        
                }
            }

            /// <summary>
            /// Set by the owning list. While it is null, UpdateData only stores the row.
            /// </summary>
            Action<RVROccupyReuseRankItem, IReuseCellData> _callbackWhenUpdate;

            public void SetCallbackWhenUpdateData(Action<RVROccupyReuseRankItem, IReuseCellData> callback)
            {
                _callbackWhenUpdate = callback;
            }

            /// <summary>
            /// The cast uses "as", so data of another type stores null here, while the callback
            /// still receives the original slotData.
            /// </summary>
            public override void UpdateData(IReuseCellData slotData)
            {
                var refslotData = slotData as OccupyRankReuseItemData;
                _refItemCellData = refslotData;

                if (_callbackWhenUpdate != null)
                {
                    _callbackWhenUpdate.Invoke(this, slotData);
                }
            }
        }
    }
}
