/*
 * Renders one emoticon cell in a reusable scroll grid. UpdateData binds it to cell data built by
 * WigHeroEmotion, and the parent's update pushes cooldown fractions into UpdateCoolTime. A touch
 * asks the parent to play the bound emoticon, unless the cooldown overlay is showing.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigHeroEmoticonItem : UIReuseScrollViewCell
    {
        public override int Index
        {
            // Index comes from the bound cell data, so it is valid only after UpdateData has run.
            get { return _currentCellData.Index; }

        }

        [SerializeField]
        private UISprite _icon;

        [SerializeField]
        private UITexture _imgCoolTime;

        private WigHeroEmotion.EmoticonItemCellData _currentCellData;

        private ButtonHandler _emoticonButtonHandler;

        private void Awake()
        {
            _emoticonButtonHandler = ButtonHandler.Click(gameObject, _OnTouch);
        }

        private void _OnTouch(ButtonHandler buttonHandler)
        {
            if(_imgCoolTime.gameObject.activeSelf)
            {
                return;
            }

            _currentCellData.parent.PlayEmoticon(_currentCellData.pparmData.ID);
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            // CellData must be an EmoticonItemCellData; any other type throws on this cast.
            _currentCellData = (WigHeroEmotion.EmoticonItemCellData)CellData;
            _icon.spriteName = _currentCellData.pparmData.IconName;
        }

        public void UpdateCoolTime(float factor)
        {
            // A factor of 0 hides the overlay and turns on the button offset. Any other value,
            // such as 0.25, shows the overlay filled a quarter and makes _OnTouch ignore touches.
            _emoticonButtonHandler.UseOffset = factor == 0f;
            _imgCoolTime.gameObject.SetActive(factor != 0f);
            _imgCoolTime.fillAmount = factor;
        }

    }

}
