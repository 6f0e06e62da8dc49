/*
 * Runs a sub-hero skill quick-slot bar with a slide-out container. Awake places the container at
 * the open X position. Start sets every slot button to click without sound and wires the slide
 * button to a toggle. Each toggle tweens the container between the open and closed X and flips the
 * arrow. StateChange grays and disables, or restores and enables, one slot by index.
 */
namespace PO.UI
{
    using System.Collections.Generic;
    using UnityEngine;

    public class WigSubHeroSkillQuickSlot : Widget
    {
        #region Variables
        private const float OPEN_SLIDE_POS = 0.0f;
        /// <summary>
        /// Local X positions of the container: 0 when open, and shifted by 183.9 when closed.
        /// </summary>
        private const float CLOSE_SLIDE_POS = 183.9f;

        [SerializeField]    private QuickslotButton[] slotButtonList;
        [SerializeField]    private GameObject          slideContainer          =null;
        [SerializeField]    private GameObject          btnSlide                = null;
        [SerializeField]    private UISprite            spriteArrow             = null;

                            /// <summary>
                            /// Starts true to match the open placement in Awake, so the first
                            /// toggle closes the bar.
                            /// </summary>
                            private bool                _bSlideOpen             =true;

        #endregion Variables

        public WigSubHeroSkillQuickSlot() : base(PO.UpdateType.None)
		{ }

        #region Behaviour Method
        protected override void Awake()
        {
            base.Awake();

            slideContainer.transform.SetLocalPositionX( OPEN_SLIDE_POS );
            spriteArrow.flip = UIBasicSprite.Flip.Nothing;
        }

        protected override void Start()
        {
            base.Start();

            for (int index = 0; index < slotButtonList.Length; ++index)
            {
                // Registers the slot with no callback here, only to turn off its click sound.
                ButtonHandler button = ButtonHandler.Click(slotButtonList[index].gameObject);
                button.UseSound = false;
            }

            ButtonHandler.Click(btnSlide, (e) =>
            {
                _OnSlide();
            }).UseOffset = false;
        }
        #endregion Behaviour Method

        #region API

        public List<QuickslotButton> GetQuickSlotButtonList() 
        {
            // Returns a new list so callers cannot reorder the array. The buttons themselves are
            // shared.
            return new List<QuickslotButton>(slotButtonList);
        }

        public void StateChange( int index, bool alive )
        {
            // An index equal to or above the slot count is logged and ignored.
            if( slotButtonList.Length <= index )
            {
                Logger.error("서브 히어로 스킬슬롯 인덱스 초과 : {0}", index);
                return;
            }

            if( alive == false )
            {
                // 죽었으면 gray처리
                slotButtonList[index].SetTextureGray(true);
                slotButtonList[index].Disable();
            }
            else
            {
                // 살았으면 gray 원복
                slotButtonList[index].SetTextureGray(false);
                slotButtonList[index].Enable();
            }
        }
        #endregion API

        #region PRIVATE FUNCTION
        private void _OnSlide()
        {
            _bSlideOpen = !_bSlideOpen;

            // 화살표 방향 처리
            Vector3 vecSlidePos = slideContainer.transform.localPosition;
            if( _bSlideOpen )
            {
                vecSlidePos.x = OPEN_SLIDE_POS;
                spriteArrow.flip = UIBasicSprite.Flip.Nothing;
            }                
            else
            {
                vecSlidePos.x = CLOSE_SLIDE_POS;
                spriteArrow.flip = UIBasicSprite.Flip.Vertically;
            }

            // 슬라이딩 처리
            TweenPosition.Begin( slideContainer, 0.18f, vecSlidePos ).method = UITweener.Method.CubicIn;
        }
        #endregion PRIVATE FUNCTION

    }
}
