/*
 * One three-label row in the level-up result grid. WigGuildLevelUpSuccess fills it with a stat
 * name, the previous level's value and the current level's value.
 */
using UnityEngine;

namespace PO.UI
{
    internal class WigGuildLevelUpGridItem : Widget
    {
        public WigGuildLevelUpGridItem() : base(UpdateType.None)
        {

        }

        public void SetData(string left, string center, string right)
        {
            _lblLeft.text = left;
            _lblCenter.text = center;
            _lblRight.text = right;
        }

        [SerializeField]
        private UILabel _lblLeft;
        [SerializeField]
        private UILabel _lblCenter;
        [SerializeField]
        private UILabel _lblRight;
    }
}
