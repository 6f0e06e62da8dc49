using UnityEngine;
using PO;

namespace PO
{
    // 애니메이션이 없는 프리펩의 Sprite 알파값 애니메이션을 체크해서 다 끝나면 자동으로 오브젝트를 제거한다.

    internal class Tween_AutoDestruction : MonoBehaviour
    {
        UITweener[] _allTween;

        void Awake()
        {
            _allTween = GetComponentsInChildren<UITweener>();
        }
        void Update()
        {
            // Destruction waits until every child tween is disabled and plays once; one looping or
            // ping-pong tween keeps the object alive forever, and with no tweens it is destroyed
            // on the first frame.
            for (int i = 0; i < _allTween.Length; ++i)
            {
                if (_allTween[i].enabled || _allTween[i].style != UITweener.Style.Once)
                    return;
            }
            Destroy(gameObject);
        }
    }

}
