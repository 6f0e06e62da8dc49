/*
 * Field boss alert. Show reads an info text, a sound flag and an icon name from a three-element
 * array, fills the labels, optionally plays the spawn sound and activates the object. UpdatePopup
 * counts down OpenDuration, and Hide ends the popup early and deactivates it.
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
/// 필드보스 생성 알림
/// </summary>
public class AlertPopup_FieldBoss : AlarmPopupBase
{
    [SerializeField] UIUseResourceManagerTexture _alertIcon;
    [SerializeField] UILabel _alertInfo;

    const float OpenDuration = 8.0f;

    public static string PrefabName = "UIPrefab_AlertPopup_FieldBoss";

    public override void Show(object[] param)
    {
        // param[0] must be a string, param[1] a bool and param[2] a string icon name, or the casts
        // below throw.
        if (param.Length != 3)
        {
            _isFinished = true;
            Logger.error("필드보스 경고팝업이 떠야 하는데 입력된 파라미터가 3개가 아니고 {0}개 이다.", param.Length);
            return;
        }

        _isFinished = false;

        _remain_time = OpenDuration;

        _alertIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon((string)param[2]);
        _alertInfo.text = (string)param[0];

        if ((bool)param[1] == true)
        {
            SoundHelper.startSound("SndUI_Raid_Boss_spawn");
        }

        gameObject.SetActive(true);
    }

    public override void UpdatePopup(float elasped_time)
    {
        // The countdown starts at 8 seconds. At 0.016 s per call, about 500 calls pass before
        // IsFinished turns true.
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
