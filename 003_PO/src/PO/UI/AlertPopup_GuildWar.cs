/*
 * Guild war alert. Show puts its single string parameter in the label, starts the OpenDuration
 * countdown and activates the object. UpdatePopup marks it finished when the countdown runs out,
 * and Hide ends it early and deactivates it.
 */
using PO;
using PParam3;
using ProtoBuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
namespace PO.UI {
using UnityEngine;

/// <summary>
/// 길드전 알림
/// </summary>
public class AlertPopup_GuildWar : AlarmPopupBase
{
    [SerializeField]
    UILabel _alertInfo;

    const float OpenDuration = 8.0f;

    public static string PrefabName = "UIPrefab_AlertPopup_GuildWar";

    /// <summary>
    /// 길드전 경고 팝업 오픈
    /// </summary>
    public override void Show(object[] param)
    {
        // A wrong count marks the popup finished without activating it, so nothing appears.
        if (param.Length != 1)
        {
            _isFinished = true;
            Logger.error("길드전 알림팝업이 떠야 하는데 입력된 파라미터가 1개가 아니고 {0}개 이다.", param.Length);
            return;
        }

        _isFinished = false;

        _remain_time = OpenDuration;

        // The cast throws if param[0] is not a string.
        _alertInfo.text = (string)param[0];

        gameObject.SetActive(true);
    }

    public override void UpdatePopup(float elasped_time)
    {
        if (_remain_time > 0.0f)
        {
            _remain_time -= elasped_time;

            if (_remain_time <= 0.0f)
            {
                _remain_time = 0.0f;

                // Close
                _isFinished = true;
            }
        }
    }

    public override void Hide()
    {
        _isFinished = true;
        gameObject.SetActive(false);
    }

    public override bool IsFinished()
    {
        return _isFinished;
    }
}

} //end namespace
