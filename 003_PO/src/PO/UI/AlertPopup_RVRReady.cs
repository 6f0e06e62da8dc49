/*
 * Alert for a raid stage. Show unpacks six parameters and passes them to SetEventAlarmData, which
 * sets the background and icon sprites from the given names and builds the message from a
 * text-table entry chosen by state. The object is then activated for a four-second countdown
 * driven by UpdatePopup. The countdown and Hide both set the finished flag that IsFinished
 * reports, and Hide also deactivates the object.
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
/// Raid By Raid 준비/시작/종료 알림 팝업
/// </summary>
public class AlertPopup_RVRReady : AlarmPopupBase
{
    public static string PrefabName = "UIPrefab_AlertPopup_RVRReady";

    private const float OpenDuration = 4.0f;

    [SerializeField] UISprite _spritAlertBG;
    [SerializeField] UISprite _spriteAlertIcon;
    [SerializeField] UILabel _labelAlertInfo;
    [SerializeField] float _popupYPosition = 200.0f;

    /// <summary>
    /// Read-only access to the vertical position set in the inspector, which defaults to 200. This
    /// class never uses it itself.
    /// </summary>
    public float PopupYPosition
    {
        get
        {
            return _popupYPosition;
        }
    }

    /// <summary>
    /// Raid By Raid 준비/시작/종료 팝업 오픈
    /// </summary>
    public override void Show(object[] param)
    {
        // The expected order is state, background sprite name, icon sprite name, minutes (int),
        // text-table ID (int) and contents name. Each element must have exactly that type, or the
        // casts below throw.
        if (param.Length != 6)
        {
            _isFinished = true;
            Logger.error("RVR 준비 경고팝업이 떠야 하는데 입력된 파라미터가 6개가 아니고 {0}개 이다.", param.Length);
            return;
        }

        _isFinished = false;

        _remain_time = OpenDuration;

        ALERT_STATE alertState = (ALERT_STATE)param[0];
        string layerName = (string)param[1];
        string layerIconNeam = (string)param[2];
        int minute = (int)param[3];
        int textTableID = (int)param[4];
        string contentsName = (string)param[5];

        SetEventAlarmData(alertState, layerName, layerIconNeam, minute, textTableID, contentsName);

        gameObject.SetActive(true);
    }

    public enum ALERT_STATE
    {
        START = 0,
        END = -1,
        ON_GOING = -2,
        OPEN = -3,
        COMMING = -4,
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


    /// <summary>
    /// 상태별 알람 데이터 설정
    /// </summary>
    private bool SetEventAlarmData(ALERT_STATE alertState, string layerName, string layerIconNeam, int minute, int textTableID, string contentsName)
    {
        _spritAlertBG.spriteName = layerName;
        _spriteAlertIcon.spriteName = layerIconNeam;

        switch (alertState)
        {
            case ALERT_STATE.START:
                {
                    _labelAlertInfo.text = StringTable.GetString(textTableID, contentsName);
                    break;
                }
            case ALERT_STATE.END:
                {
                    _labelAlertInfo.text = StringTable.GetString(textTableID, contentsName);
                    break;
                }
            case ALERT_STATE.ON_GOING:
                {
                    _labelAlertInfo.text = StringTable.GetString(textTableID, contentsName);
                    break;
                }
            // OPEN and COMMING pass the minute count before the contents name, so their text
            // entries take two arguments. START, END and ON_GOING pass only the name.
            case ALERT_STATE.OPEN:
                {
                    _labelAlertInfo.text = StringTable.GetString(textTableID, minute, contentsName);
                    break;
                }
            case ALERT_STATE.COMMING:
                {
                    _labelAlertInfo.text = StringTable.GetString(textTableID, minute, contentsName);
                    break;
                }
            // A value outside the five states returns false and leaves the label unchanged,
            // although the sprites have already been set above.
            default:
                {
                    return false;
                }
        }
        return true;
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
