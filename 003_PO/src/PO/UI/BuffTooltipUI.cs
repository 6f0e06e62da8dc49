/*
 * Tooltip panel that resizes its background to its text. While shown, it puts its own Hide on
 * CameraControlArea's click stack, so a tap elsewhere closes it. ParentsID names the buff it
 * describes and is 0 once hidden.
 */
using UnityEngine;

namespace PO.UI
{
    public class BuffTooltipUI : MonoBehaviour
    {
        [SerializeField]
        private UISprite _back;
        [SerializeField]
        private UILabel _title;
        [SerializeField]
        private UILabel _desc;
        [SerializeField]
        private UILabel _time;

        private const int BACK_SPRITE_BASE_WIDTH = 260;
        private const int BACK_SPRITE_HEIGHT     = 80;

        private const int BACK_SPRITE_WIDTH = 30;

        private int _touchPriority = 0;
        public int ParentsID { get; private set; }

        public void SetInfo(string title, string desc, string time)
        {
            _title.text = title;
            _desc.text = desc;
            _time.text = time;

            // A title wider than 230 widens the background to title + 30 and the description to
            // the title width. For example, 300 gives 330 and 300; narrower titles use 260 and
            // 230.
            int title_Width = _title.width;

            if (title_Width > 230)
            {
                _back.width = title_Width + BACK_SPRITE_WIDTH;
                _desc.width = title_Width;
            }
            else
            {
                _back.width = BACK_SPRITE_BASE_WIDTH;
                _desc.width = 230;
            }

            // Read after the width is set, since the description rewraps to it.
            int desc_Height = _desc.height;
            // Background height is the wrapped description height plus 80.
            _back.height = desc_Height + BACK_SPRITE_HEIGHT;
        }

        public void SetTime(string time)
        {
            _time.text = time;
        }

        public bool IsActive()
        {
            return gameObject.activeSelf;
        }

        public void Show(int parentsId)
        {
            gameObject.SetActive(true);
            ParentsID = parentsId;

            // Registers only once per showing, so switching buffs while open reuses the same click
            // handler.
            if(_touchPriority == 0)
            {
                _touchPriority = CameraControlArea.AddClick(Hide);
            }
        }

        public void Hide()
        {
            gameObject.SetActive(false);
            ParentsID = 0;
            if (_touchPriority > 0)
            {
                CameraControlArea.RemoveClick(_touchPriority);
                _touchPriority = 0;
            }
        }

        public void SetPositionXY(float posX, float posY)
        {
            transform.SetLocalPositionXY(posX, posY);
        }
    }
}
