/*
 * Fills one player's line on the arena result screen: class sprite, name, kills, score,
 * contribution percent and MVP mark. The name is tinted when the line belongs to the local player.
 */
using UnityEngine;

namespace PO.UI
{
    public class ArenaPlayerResultInfo : MonoBehaviour
    {
        [SerializeField]
        private UISprite _classImg;
        [SerializeField]
        private UILabel _name;
        [SerializeField]
        private UILabel _kill;
        [SerializeField]
        private UILabel _point;
        [SerializeField]
        private UILabel _contribution;
        [SerializeField]
        private GameObject _mvpMark;

        public void SetPlayerReulstInfo(string classIconName, string name, int kill, int score, float percent, bool myHero, bool mvp)
		{
            _classImg.spriteName = classIconName;
            _name.text = name;
            _kill.text = kill.ToString();
            score = Mathf.RoundToInt(score);
            _point.text = score.ToString();
            // The percent is printed as passed with a percent sign appended, e.g. 37.5 gives
            // 37.5%.
            _contribution.text = $"{percent}%";

            if (myHero)
            {
                // The local player's name uses color 32B0D9; every other name is white.
                _name.color = Utility.hexToColor("32B0D9");
            }
            else
            {
                _name.color = Color.white;
            }

            // The MVP mark object is shown only for the MVP.
            _mvpMark.SetActive(mvp);
        }
	}
}
