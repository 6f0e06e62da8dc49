using UnityEngine;


namespace PO.UI
{
    /// <summary>
    /// Panel that slides between a closed and an open Y position when its button is tapped.
    /// </summary>
    public class DropBoxUI : MonoBehaviour
    {
        [SerializeField]
        GameObject _dropToggleButton; // 클릭하면 드랍 박스가 열리는 버튼
        [SerializeField]
        UISprite _spriteDropStateMark; // 드랍 박스의 상태를 표시하는 UI

        [SerializeField]
        GameObject _dropObject;  // 드랍 박스
        [SerializeField]
        float _closeDropPosY;    // 닫혔을 때 위치
        [SerializeField]
        float _openDropPosY;     // 열렸을 때 위치
        [SerializeField]
        float _dropDuration; // 드랍되는 시간

        bool _isOpen = false; // 드랍 박스가 열렸는지에 대한 정보

        void Awake()
        {
            ButtonHandler.Click(_dropToggleButton, e => _OpenToggle()).UseOffset = false;
        }

        void _OpenToggle()
        {
            Open(!_isOpen, false);
        }

        public void Open(bool isOpen, bool isImmediate)
        {
            // 토글 표시 UI 설정
            _isOpen = isOpen;
            if (isOpen)
            {
                // The marker is rotated 180 degrees while open and reset when closed.
                _spriteDropStateMark.transform.localRotation = Quaternion.AngleAxis(180, Vector3.forward);
            }
            else
            {
                _spriteDropStateMark.transform.localRotation = Quaternion.identity;
            }

            // 드랍 이동
            float yPos = isOpen ? _openDropPosY : _closeDropPosY;
            if (isImmediate) // 이동시간 생략
            {
                _dropObject.transform.localPosition = new Vector3(_dropObject.transform.localPosition.x, yPos, _dropObject.transform.localPosition.z);
            }
            else // 이동 시간 적용
            {
                // 이동 구간에 비례해서 이동
                float duration = Mathf.Abs(_dropObject.transform.localPosition.y - yPos) * _dropDuration / Mathf.Abs(_openDropPosY - _closeDropPosY);
                TweenPosition.Begin(_dropObject, duration, new Vector3(_dropObject.transform.localPosition.x, yPos, _dropObject.transform.localPosition.z));
            }
        }
    }
}
