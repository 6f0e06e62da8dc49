/*
 * Fills a fixed array of TargetAutoDisplayItem slots from TargetAutoDisplay data, where slot i
 * shows entry i. It plays a show animation when the previous update displayed nothing. UpdateUI
 * first runs Reset with the new data. It then activates and sets up each slot whose hero reference
 * is valid, and stores the count for the next call.
 */
using UnityEngine;
using PO.Logic;

namespace PO.UI
{
    public class WigTargetAutoDisplay : Widget
    {
        [SerializeField]
        private TargetAutoDisplayItem[] _itemList;

        /// <summary>
        /// Number of slots filled by the previous UpdateUI. It starts at 0, so the first update
        /// plays the show animation.
        /// </summary>
        private int _oldNumDisplay;

        public const string PrefabName = "UIPrefab_WigTargetAutoDisplay";

        public WigTargetAutoDisplay() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            // Resets every slot that is not a target, with no data, so the crown slot is included
            // too.
            Reset(true);
        }

        protected override void Start()
        {
            UIResolutionSupport.SetResolutionModify(gameObject);
        }

        public void UpdateUI(TargetAutoDisplay.DisaplayData[] dataList, bool resetAll)
        {
            Reset(resetAll, dataList);

            int numDisplay = 0;

            for (int i = 0; i < dataList.Length; ++i)
            {
                var data = dataList[i];
                var heroRef = data.Hero;

                // Entries whose hero reference fails Ref.check leave their slot untouched and are
                // not counted.
                if (Ref.check(heroRef))
                {
                    var hero = heroRef.get();
                    bool isCrown = (hero.UnitIdx == TargetAutoDisplay.CrownUnitIdx);

                    _itemList[i].gameObject.SetActive(true);
                    // Distance is passed through Mathf.Sqrt, so the data holds a squared distance;
                    // for example, 25 becomes 5.
                    _itemList[i].Setup(hero.HeroID, hero.SecondClassID, Mathf.Sqrt(data.Distance), (int)hero.getHP(), (int)hero.getMaxHP(), hero.getLevel(), hero.Name, heroRef, data.IsTarget, isCrown);

                    ++numDisplay;
                }
            }

            // The animation plays whenever the previous update showed no slots.
            if (_oldNumDisplay <= 0 && numDisplay >= 0)
            {
                _ShowDisplayAni();
            }

            _oldNumDisplay = numDisplay;
        }

        public void Reset(bool resetAll, TargetAutoDisplay.DisaplayData[] dataList = null)
        {
            for (int i = 0; i < _itemList.Length; ++i)
            {
                // When a crown unit is set and data is given, slot 0 is skipped, so the crown slot
                // keeps its state across updates.
                if (i == 0 && TargetAutoDisplay.CrownUnitIdx != 0 && dataList != null)
                    continue;

                if (dataList != null)
                {
                    // Clears the target marker on slots whose new data entry is not the target.
                    if (i < dataList.Length && !dataList[i].IsTarget)
                        _itemList[i].SetActiveTarget(false);
                }

                if (resetAll)
                {
                    // A full reset clears only slots that are not currently the target.
                    if (!_itemList[i].IsTarget)
                        _itemList[i].Reset();
                }
            }
        }

        private void _ShowDisplayAni()
        {
            // No animation plays while the main menu is open.
            if (WigMainMenu.IsMenuOpen)
                return;

            for (int i = 0; i < _itemList.Length; ++i)
            {
                if (_itemList[i].gameObject.activeSelf)
                {
                    _itemList[i].ShowDisaplyAni();
                }
            }
        }
    }
}
