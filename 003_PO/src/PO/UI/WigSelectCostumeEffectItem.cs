/*
 * Draws one costume stat row through StatInfo and styles it as locked or unlocked. A locked row
 * shows greyed text and the lock icon. An unlocked row shows white text and the value icon.
 */
using PParam3;
using UnityEngine;
using ZENMERO;

namespace PO.UI
{
    class WigSelectCostumeEffectItem : Widget
    {
        [SerializeField] private UIGrid _grid;
        [SerializeField] private UILabel _lblStatName;
        [SerializeField] private UILabel _lblStatValue;
        [SerializeField] private UISprite _imgLockStatIcon;
        [SerializeField] private UISprite _imgStatValueIcon;
        [SerializeField] private StatInfo _StatInfo;

        /// <summary>
        /// Sprite names for the value icon; only the unlocked name is ever applied.
        /// </summary>
        readonly string UNLOCK_STATE_VALUE_ICON_NAME = "icon_up";
        readonly string LOCK_STATE_VALUE_ICON_NAME = "icon_updown";

        /// <summary>
        /// Grey tints used for a locked row.
        /// </summary>
        readonly Color32 Lock_STATE_FONT_COLOR = new Color32(120, 120, 120, 255);
        readonly Color32 Lock_STATE_ICON_COLOR = new Color32(72, 72, 72, 255);

        public WigSelectCostumeEffectItem() : base(UpdateType.None)
        {
        }

        public void SetData(CostumeEffectData costumeEffectData)
        {
            // statPParamID is cast to the stat ID enum before being passed to StatInfo.
            _StatInfo.SetInfo((PParamData_One._ID_StatInfo)costumeEffectData.statPParamID, costumeEffectData.statValue);
            _SetLockState(costumeEffectData.isLock);
            _grid.Reposition();
        }

        /// <summary>
        /// World position of the lock icon, for callers that place something over it.
        /// </summary>
        public Vector3 GetLockIconPosition()
        {
            return _imgLockStatIcon.transform.position;
        }

        void _SetLockState(bool bLockState)
        {
            Color32 fontColor = Color.white;
            Color32 iconColor = Color.white;
            string valueIconName = UNLOCK_STATE_VALUE_ICON_NAME;
            Quaternion valueIconRotation = Quaternion.identity;
            
            if(bLockState)
            {
                fontColor = Lock_STATE_FONT_COLOR;
                iconColor = Lock_STATE_ICON_COLOR;
                valueIconName = LOCK_STATE_VALUE_ICON_NAME;
                valueIconRotation = Quaternion.AngleAxis(180, Vector3.forward);
            }

            _lblStatName.color = fontColor;
            _lblStatValue.color = fontColor;

            // The lock icon and the value icon are never shown together.
            _imgLockStatIcon.gameObject.SetActive(bLockState);

            _imgStatValueIcon.gameObject.SetActive(!bLockState);

            // The value icon is styled only when the row is unlocked, so it always appears upright
            // with icon_up and a white tint.
            if(!bLockState)
            {
                _imgStatValueIcon.spriteName = valueIconName;
                _imgStatValueIcon.transform.rotation = valueIconRotation;
                _imgStatValueIcon.color = iconColor;
            }
        }
    }
}
