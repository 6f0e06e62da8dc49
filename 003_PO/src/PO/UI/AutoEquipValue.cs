/*
 * Animates one stat row after auto-equip. SetInitValues lays out the labels and fixes a per-frame
 * step. Each update then runs whichever step _updateAction holds: counting the shown total from
 * the old value toward old plus delta, waiting 1.5 seconds, fading the panel out, calling the
 * completion callback and destroying the object. All timing uses unscaled time.
 */
using System;
using PO;
using PParam3;
using ProtoBuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
namespace PO.UI {
using System;
using UnityEngine;

/// <summary>
/// 자동장착 계산값 UI
/// </summary>
public class AutoEquipValue : ManagedMonoBehaviour
{
    [SerializeField] UILabel _labelStatName;
    [SerializeField] UILabel _labelResult;
    [SerializeField] UILabel _labelDelta;

    float _calcResultValue;
    float _deltaValue;
    float _remainDeltaValue;
    float _changeAmount;
    float _waitElapsedTime;
    int _sign;

    System.Action _updateAction;
    System.Action _completeCallback;

    UIPanel _panel;

    public AutoEquipValue() : base(UpdateType.Update)
    {
    }

    protected override void Start()
    {
        base.Start();

        _labelResult.text = "";
        _labelDelta.text = "";

        _panel = GetComponent<UIPanel>();

        // Counting starts only once Start has set this. Before that, update does nothing.
        _updateAction = _UpdateValueDisplay;
    }

    public override void update(float elapsed_time)
    {
        if (_updateAction != null)
        {
            _updateAction();
        }
    }

    public void SetInitValues(string statName, int preResultValue, int deltaValue)
    {
        _sign = deltaValue >= 0 ? 1 : -1;

        _labelStatName.text = statName;

        _deltaValue = deltaValue;
        _remainDeltaValue = deltaValue; // 남은 값 갱신

        _labelDelta.text = string.Format("{0}{1}", _sign >= 0 ? "+" : "-", deltaValue * _sign);
        // The result label briefly holds the larger of the old and new totals. Its width, scaled
        // from the current to the default font size, then places the delta label with room for the
        // number as it grows.
        if (0 <= deltaValue)
        {
            _labelResult.text = (preResultValue + deltaValue).ToString();
        }
        else
        {
            _labelResult.text = (preResultValue).ToString();
        }

        // 폰트를 고려해 위치 설정
        float result_stat_value = _labelResult.width * ((float)_labelResult.defaultFontSize / _labelResult.fontSize);

        _calcResultValue = preResultValue;
        // The label is then reset to the starting value that the count begins from.
        _labelResult.text = preResultValue.ToString();

        _labelResult.transform.SetLocalPositionX(_labelStatName.transform.localPosition.x + _labelStatName.width + 20);
        _labelDelta.transform.SetLocalPositionX(_labelResult.transform.localPosition.x + result_stat_value + 20);

        // The per-frame step is fixed from the frame time at this call and aims for about half a
        // second. Delta 300 at 0.016 s gives (int)9.6 = 9. Delta 20 gives 0, which is raised to 1,
        // or to -1 for a negative delta.
        _changeAmount = (int)(deltaValue * Time.unscaledDeltaTime * 2.0f);
        if (_changeAmount * _sign < 1)
        {
            _changeAmount = _sign;
        }
    }

    public void SetCompleteCallback(Action callback)
    {
        _completeCallback = callback;
    }

    void _UpdateValueDisplay()
    {
        // 초과 처리
        if (_sign >= 0)
        {
            // This clamps the last step so the total lands exactly on the target. For example, 5
            // remaining with a step of 9 makes the step 5.
            if (_remainDeltaValue - _changeAmount < 0)
            {
                _changeAmount = _remainDeltaValue;
            }
        }
        else
        {
            if (_remainDeltaValue - _changeAmount > 0)
            {
                _changeAmount = _remainDeltaValue;
            }
        }

        // 변화값 증감
        _calcResultValue += _changeAmount;

        // 남은값 계산
        _remainDeltaValue -= _changeAmount;
        if (_remainDeltaValue * _sign < 0)
        {
            _remainDeltaValue = 0;
        }

        // UI 갱신
        _labelResult.text = ((int)_calcResultValue).ToString();
        _labelDelta.text = string.Format("{0}{1}", _sign >= 0 ? "+" : "-", (int)_deltaValue * _sign);

        // 완료되면 대기
        if (Mathf.Approximately(_remainDeltaValue, 0))
        {
            _updateAction = _UpdateWaitingForDisappear;
        }
    }

    void _UpdateDisappear()
    {
        if (_panel == null)
        {
            return;
        }

        // Alpha falls by 2 per second, so a fully opaque panel fades out in half a second.
        _panel.alpha -= Time.unscaledDeltaTime * 2.0f;

        if (_panel.alpha <= 0)
        {
            if (_completeCallback != null)
            {
                _completeCallback();
            }
            _updateAction = null;
            Destroy(gameObject);
        }
    }

    void _UpdateWaitingForDisappear()
    {
        _waitElapsedTime += Time.unscaledDeltaTime;

        if (_waitElapsedTime >= 1.5f)
        {
            _updateAction = _UpdateDisappear;
        }
    }
}
} //end namespace
