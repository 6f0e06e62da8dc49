/*
 * Opens an info tooltip on click, filled with the string table entry named by the serialized enum
 * name and placed at this object's position. The tooltip starts transparent. One frame later it
 * moves left by its width if it runs past the right screen edge, and up by the overflow if it runs
 * below the bottom edge. Only then is it made visible.
 */
using UnityEngine;

namespace PO.UI
{
    public class TooltipLink : MonoBehaviour
    {
        [SerializeField]
        private string _textTableID = string.Empty;


        void OnClick()
        {
            // The parse result isn't checked, so id keeps T_COMMON_NONE unless tryStringToEnum
            // sets it.
            PParam3.PParamData_One._ID_TextTable id = PParam3.PParamData_One._ID_TextTable.T_COMMON_NONE;

            if (string.IsNullOrEmpty(_textTableID))
                return;


            Utility.tryStringToEnum<PParam3.PParamData_One._ID_TextTable>(_textTableID, ref id);

            string strDesc = StringTable.GetString((int)id);

            var tooltip = SingletonMB<World>.Instance.getMainUI().CreateUI<InfoTooltip>("UIPrefab_InfoTooltip", Manager.Layer.MIDDLE, 960, "");
            tooltip.SetDesc(strDesc);
            tooltip.transform.position = this.transform.position;
            SingletonMB<World>.Instance.getMainUI().Tooltip = tooltip;


            var tooltipPanel = tooltip.GetComponent<UIPanel>();

            var myPanel = this.GetComponentInParent<UIPanel>();
            if (myPanel != null)
            {
                // Above a host panel at depth 960 or more the tooltip goes to host depth plus 5,
                // e.g. 970 gives 975; below 960 it keeps its created depth.
                if (myPanel.depth >= 960)
                {
                    tooltipPanel.depth = myPanel.depth + 5;// 5는 툴팁에서 + 되어 있어서 
                }
            }

            tooltipPanel.alpha = 0.0f;


            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate () {
                Camera uiCamera = Singleton<Manager>.Instance.GetUICamera();

                //anchor기준 칸 값 적용
                float sumOfWidth = tooltip.transform.localPosition.x;
                // The frame's right and bottom edges are the local position plus width and minus
                // height. They are compared with the screen's bottom-right corner, inset 5 pixels
                // and converted into the tooltip parent's space. Example: a bottom at -560 against
                // a limit of -530 moves the tooltip up by 30.
                float sumOfHeight = tooltip.transform.localPosition.y;
                //프레임의 길이 만큼 이동
                sumOfWidth += tooltip.GetFrameWidth();
                sumOfHeight -= tooltip.GetFrameHeight();


                // 화면 우측하단 Vector
                var bottomRightPos = uiCamera.ScreenToWorldPoint(new Vector3(Screen.width - 5, 5, 0));
                // Parent 상단 왼쪽 기준으로 수정
                bottomRightPos = tooltip.transform.parent.InverseTransformPoint(bottomRightPos);


                
                bool bChangePositionX = false;      // X를 툴팁의 너비 만큼 감소(툴팁이 우측 하단에서 발생될때)
                float changePositionY = 0.0f;       // Y를 추가
                
                if (sumOfWidth > bottomRightPos.x)
                {
                    // 화면 오른쪽을 넘어간게 확인됨 => 좌측 이동
                    bChangePositionX = true;
                }

                if (sumOfHeight < bottomRightPos.y)
                {
                    // 화면 하단을 넘어간게 확인됨 => 상단 이동
                    changePositionY = Mathf.Abs(sumOfHeight - bottomRightPos.y);
                }


                // X 자리 변경
                float positionX = tooltip.transform.localPosition.x;
                float positionY = tooltip.transform.localPosition.y;

                if (bChangePositionX)
                    positionX -= tooltip.GetFrameWidth();

                if (changePositionY > 0)
                {
                    positionY += changePositionY;
                }

                tooltip.transform.localPosition = new Vector3(positionX, positionY, 0);
                
                
                // Shown only after repositioning, so it never appears at the unadjusted spot.
                tooltipPanel.alpha = 1.0f;
            });
        }
    }
}
