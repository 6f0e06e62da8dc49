/*
 * Fills one tab according to whether its event dungeon can be entered. An enterable dungeon shows
 * the event title at size 18. Otherwise the tab shows the required message at size 16 over a
 * greyed thumbnail.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigEventDungeonTabItem : Widget
    {
        public WigEventDungeonTabItem() : base(UpdateType.None)
        {

        }
        
        [SerializeField] UITexture _imgThumnail;
        [SerializeField] UILabel _lblNotice;

        public void SetData(Logic.EventDungeon.EventDungeonData eventDungeonData)
        {
            string noticeMessage = string.Empty;
            int fontSize = 0;
            if (eventDungeonData.IsEnterable)
            {
                noticeMessage = eventDungeonData.EventTitle;
                fontSize = 18;
            }
            else
            {
                noticeMessage = eventDungeonData.RequiredMessage;
                fontSize = 16;
            }
            
            _imgThumnail.SetGray(!eventDungeonData.IsEnterable);
            _lblNotice.text = noticeMessage;
            _lblNotice.fontSize = fontSize;
        }
    }
}
