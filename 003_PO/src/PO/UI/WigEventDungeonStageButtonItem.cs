/*
 * Draws one stage button: its number, lock overlay, badge, and background sprite and tint. The
 * elite flag stored by SetData decides whether later selection changes swap the sprite, so SetData
 * must run before SelectButton.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigEventDungeonStageButtonItem : Widget
    {
        public WigEventDungeonStageButtonItem() : base(UpdateType.None)
        {

        }

        [SerializeField] UISprite _imgBack;
        [SerializeField] GameObject _Lock;
        [SerializeField] UILabel _lblStageNum;
        [SerializeField] BadgeItem _badgeItem;

        readonly string DESELECT_BUTTON_SPRITE_NAME = "button_tap_1";
        readonly string SELECT_BUTTON_SPRITE_NAME = "window_select_3";
        readonly string ELITE_BUTTON_SPRITE_NAME = "button_tap_6";

        private bool _isEliteStage = false;
        
        public void SetData(int stageIdx, bool bEliteStage)
        {
            _lblStageNum.text = stageIdx.ToString();
            _isEliteStage = bEliteStage;

            _imgBack.spriteName = bEliteStage ? ELITE_BUTTON_SPRITE_NAME : DESELECT_BUTTON_SPRITE_NAME;
        }

        public void SetLock(bool bLock)
        {
            _Lock.SetActive(bLock);
            // A locked button hides its number behind the lock overlay.
            _lblStageNum.gameObject.SetActive(!bLock);
        }

        public void SelectButton(bool bSelect)
        {
            string spriteName = string.Empty;

            // Elite buttons keep the elite sprite set in SetData. Only normal buttons switch
            // between the select and deselect sprites.
            if (_isEliteStage == false)
            {
                if (bSelect)
                {
                    spriteName = SELECT_BUTTON_SPRITE_NAME;
                }
                else
                {
                    spriteName = DESELECT_BUTTON_SPRITE_NAME;
                }
                
                _imgBack.spriteName = spriteName;
            }
            
            // Every button, elite or not, is tinted: full white when selected, half grey at half
            // alpha otherwise.
            _imgBack.color = bSelect ? Color.white : new Color(0.5f, 0.5f, 0.5f, 0.5f);
        }

        public void SetBadge(BadgeState state)
        {
            _badgeItem.SetBadge(state);
        }
    }
}
