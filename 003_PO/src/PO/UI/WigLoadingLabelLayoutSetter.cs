/*
 * Sizes and places the title/description box of the loading screen on a 1280x720 reference canvas,
 * according to a layout type. Init first works out a board rectangle, a width fraction, an
 * alignment and a backboard sprite. Fill layouts are centred at a height ratio, and corner layouts
 * are pinned to a corner of the board. It then sets the label widths and text, repositions the
 * table, and measures the table's collider to get the backboard height. Finally it moves the
 * transform. The helpers add a horizontal shift for the device's aspect ratio and a half-height
 * vertical shift so corner boxes hang inside the board.
 */
using UnityEngine;

using static PParam3.PParamData_One;

namespace PO.UI
{
    // PopupLayoutSetter 참고해서 수정
    internal class WigLoadingLabelLayoutSetter : MonoBehaviour
    {
        [SerializeField]
        private UILabel _lblTitle;
        [SerializeField]
        private UILabel _lblDesc;

        [SerializeField]
        private UISprite _backBoard;

        [SerializeField]
        private UITable _table;

        /// <summary>
        /// Called by NormalLoading with the strings and layout type of the chosen content group.
        /// </summary>
        public void Init(string title, string desc, LoadingLayoutType layoutType)
        {
            var pos = Vector3.zero;
            var width = 0f;
            var posXOffset = 0f;
            var posYOffset = 0f;
            var height = 0f;
            var resize = 0f;
            var labelAlignment = NGUIText.Alignment.Automatic;
            var backGroundImage = string.Empty;
            Rect boardSize;

            // 1. Calculate Layout Value
            {
                posXOffset = _GetPosXOffset(layoutType);

                //화면 비율이랑 상관 없이 width는 기본 16:9 비율로 720*16/9 = 1280 만큼 사용 
                boardSize = new Rect(0, 0, SCREEN_WIDTH * 0.584f, SCREEN_HEIGHT * 0.8f);
                // The board is 747.52 by 576 and centred at y 28.8, so xMin and xMax are about
                // ±373.76, yMin is -259.2 and yMax is 316.8.
                boardSize.center = new Vector3(0f, SCREEN_HEIGHT * 0.04f, 0f);

                //피봇으로 ui배치 안한 이유 : 단말 종류에 따라서 fit옵션이 아이폰 기종에서 문제 발생

                switch (layoutType)
                {
                    case LoadingLayoutType.LLT_Fill_Top:
                    case LoadingLayoutType.LLT_Fill_Center:
                    case LoadingLayoutType.LLT_Fill_Bottom:
                        {
                            if (layoutType == LoadingLayoutType.LLT_Fill_Top)
                                resize = 0.2f;
                            else if (layoutType == LoadingLayoutType.LLT_Fill_Center)
                                resize = 0.5f;
                            else if (layoutType == LoadingLayoutType.LLT_Fill_Bottom)
                                resize = 0.72f;

                            // Fill_Top gives 360-144 = 216, Fill_Center gives 0 and Fill_Bottom
                            // gives -158.4. The Fill_Bottom value is replaced after the box height
                            // is known.
                            posYOffset = SCREEN_HEIGHT * 0.5f - SCREEN_HEIGHT * resize;  //화면 전체 중에 비율
                            // Despite its name, height is a fraction of SCREEN_WIDTH: 0.71875 ×
                            // 1280 = 920 pixels of label width.
                            height = 0.71875f; // 맞는 비율
                            labelAlignment = NGUIText.Alignment.Center;

                            backGroundImage = FILL_BACKGROUND_IMAGE;
                        }
                        break;  

                    case LoadingLayoutType.LLT_LeftTop:
                    case LoadingLayoutType.LLT_LeftBottom:
                    case LoadingLayoutType.LLT_RightTop:
                    case LoadingLayoutType.LLT_RightBottom:
                        {
                            // Draws the board's top and bottom edges in magenta for 100 seconds,
                            // visible only as a debug line.
                            Debug.DrawLine(transform.localToWorldMatrix * new Vector3(boardSize.xMin, boardSize.yMax), transform.localToWorldMatrix * new Vector3(boardSize.xMax, boardSize.yMax), Color.magenta, 100f);
                            Debug.DrawLine(transform.localToWorldMatrix * new Vector3(boardSize.xMin, boardSize.yMin), transform.localToWorldMatrix * new Vector3(boardSize.xMax, boardSize.yMin), Color.magenta, 100f);

                            // Corner boxes get half the fill width: 0.359375 × 1280 = 460.
                            height = 0.359375f;

                            // NGUIText.Alignment는 확인 했으나 Right 동작 확인
                            if (layoutType == LoadingLayoutType.LLT_LeftTop)
                            {
                                pos.x = boardSize.xMin;
                                posYOffset = boardSize.yMax;
                                labelAlignment = NGUIText.Alignment.Left;
                                _backBoard.flip = UIBasicSprite.Flip.Nothing;
                            }
                            else if (layoutType == LoadingLayoutType.LLT_LeftBottom)
                            {
                                pos.x = boardSize.xMin;
                                posYOffset = boardSize.yMin;
                                labelAlignment = NGUIText.Alignment.Left;
                                _backBoard.flip = UIBasicSprite.Flip.Nothing;
                            }
                            else if (layoutType == LoadingLayoutType.LLT_RightTop)
                            {
                                pos.x = boardSize.xMax;
                                posYOffset = boardSize.yMax;
                                labelAlignment = NGUIText.Alignment.Right;
                                // The right-side corner layouts mirror the backboard sprite.
                                _backBoard.flip = UIBasicSprite.Flip.Horizontally;
                            }
                            else if (layoutType == LoadingLayoutType.LLT_RightBottom)
                            {
                                pos.x = boardSize.xMax;
                                posYOffset = boardSize.yMin;
                                labelAlignment = NGUIText.Alignment.Right;
                                _backBoard.flip = UIBasicSprite.Flip.Horizontally;
                            }

                            backGroundImage = NON_FILL_BACKGROUND_IMAGE;
                        }
                        break;
                }

                // 아래 계산을 통해 결정된 width는 고정됨
                width = SCREEN_WIDTH * height;   
            }

            // 2. Apply Layout
            {
                // Layout types that match no case keep a width of 0, Automatic alignment and an
                // empty sprite name.
                _lblTitle.width = (int)width;
                _lblDesc.width = (int)width;
                // The backboard is wider than the labels by LEFT_PADDING on each side, so 920
                // becomes 1080.
                _backBoard.width = (int)width + LEFT_PADDING * 2;

                _lblTitle.text = title;
                _lblDesc.text = desc;

                // The table is repositioned and its collider refreshed before the collider's
                // height is read, so the height matches the new text.
                _table.Reposition();

                var collider = _table.GetComponent<BoxCollider>();
                NGUITools.UpdateWidgetCollider(_table.gameObject);

                //실제 백보드에 그릴 높이값을 위해서 상하단 패딩을 추가한다.
                _backBoard.height = (int)collider.size.y + TOP_PADDING * 2;
                _backBoard.spriteName = backGroundImage;
                float posHeightOffset = _GetPosYOffset(layoutType, _backBoard.height);

                // For LeftTop, x is -373.76 plus the aspect shift and y is 316.8 minus half the
                // box height, which lines the box's top edge up with the board's top.
                transform.localPosition = new Vector3(pos.x + posXOffset, posYOffset + posHeightOffset, 0);   //x, y, z

                if (layoutType == LoadingLayoutType.LLT_Fill_Bottom)
                {
                    // Fill_Bottom is placed so the box's bottom edge sits on the board's bottom,
                    // -259.2 + height/2, replacing the ratio-based position.
                    posYOffset = boardSize.yMin + _backBoard.height * 0.5f;
                    transform.localPosition = new Vector3(pos.x + posXOffset, posYOffset, 0); // x, y, z
                }

                _lblTitle.alignment = labelAlignment;
                _lblDesc.alignment = labelAlignment;
            }
        }

        /// <summary>
        /// Reference canvas size and padding, in canvas pixels.
        /// </summary>
        readonly private int TOP_PADDING = 35;
        readonly private int LEFT_PADDING = 80;
        readonly private int SCREEN_WIDTH = 1280;
        readonly private int SCREEN_HEIGHT = 720;
        readonly private string FILL_BACKGROUND_IMAGE = "text_box_3";
        readonly private string NON_FILL_BACKGROUND_IMAGE = "text_box_11";

        #region 디폴트 배경 관련
        private float _GetPosXOffset(LoadingLayoutType layoutType)
        {
            float screenWidth = Screen.width;
            float screenHeight = Screen.height;
            // At 1920x1080, 720×1920/1080 = 1280, so the result is 0 + 40 = 40. At 1024x768 it is
            // (1280-960)/2 + 40 = 200. At 2340x1080 it is (1280-1560)/2 + 40 = -100.
            float emptyWidth = (SCREEN_WIDTH - (SCREEN_HEIGHT * screenWidth / screenHeight)) * 0.5f + LEFT_PADDING * 0.5f;

            if (layoutType == LoadingLayoutType.LLT_LeftTop || layoutType == LoadingLayoutType.LLT_LeftBottom)
                return emptyWidth;
            if (layoutType == LoadingLayoutType.LLT_RightTop || layoutType == LoadingLayoutType.LLT_RightBottom)
                return -emptyWidth;

            return 0f;
        }

        private float _GetPosYOffset(LoadingLayoutType layoutType, float backHeight)
        {
            // Top corners move down by half the box height and bottom corners move up by it; every
            // other layout gets 0.
            float offset = backHeight * 0.5f;

            if (layoutType == LoadingLayoutType.LLT_LeftTop || layoutType == LoadingLayoutType.LLT_RightTop)
                return -offset;
            if (layoutType == LoadingLayoutType.LLT_LeftBottom || layoutType == LoadingLayoutType.LLT_RightBottom)
                return offset;

            return 0f;
        }
        #endregion
    }
}
