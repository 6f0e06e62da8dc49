using PO;
using PParam3;
using ProtoBuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
namespace PO.UI {
using UnityEngine;

/// <summary>
/// 필드보스 경고와 같은 알림 팝업들들을 하나로 묶는 용도의 클래스 . 이들 알림 팝업들은
/// 동일영역에 한번에 하나씩 팝업이 표시되도록 팝업 큐를 가지도록 한다.
/// </summary>
public abstract class AlertPopup_Base : MonoBehaviour
{
    /// <summary>
    /// These are shared by subclasses. IsFinished reports the flag so a queue can move to the next
    /// popup.
    /// </summary>
    protected float _duration;
    protected bool _isFinished;

    /// <summary>
    /// 경고 팝업 오픈
    /// </summary>
    public abstract void Show(object[] param);

    public abstract void Hide();

    public abstract bool IsFinished();

    /// <summary>
    /// This is called each frame with elapsed seconds to count down the display time.
    /// </summary>
    public abstract void UpdateTimer(float elasped_time);
}
} //end namespace
