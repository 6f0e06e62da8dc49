/*
 * Shows one guild buff as an icon, a colored description and a colored hours:minutes remaining
 * time.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    class WigGuildBuffItem : Widget
    {
        [SerializeField] private UITexture            _imgBuff;
        [SerializeField] private UILabel              _lblDesc;
        [SerializeField] private UILabel              _lblRemainTime;

        public WigGuildBuffItem() : base(UpdateType.None)
        {

        }

        public void SetData(string imageName, string desc, int remainTime, string color = "FFFFFFFF")
        {
            _imgBuff.mainTexture = ResourceManager.Instance.GetIcon(imageName);
            // Wraps the text in NGUI color tags, where color is a hex value such as the default
            // FFFFFFFF.
            _lblDesc.text = string.Format("[{0}]{1}[-]", color, desc);

            TimeSpan span = new TimeSpan(0, 0, remainTime);
            // Adding a minute rounds the shown time up, since seconds are dropped: 30 seconds
            // shows 00:01 and 3599 seconds shows 01:00. Hours past 23 move into days, which are
            // not shown.
            span = span.Add(TimeSpan.FromMinutes(1));
            _lblRemainTime.text = string.Format("[{2}][{0:00}:{1:00}][-]", span.Hours, span.Minutes, color);
        }
    }
}
