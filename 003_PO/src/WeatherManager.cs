/*
 * Front end for the snow effect: StartSnow and StopSnow do nothing unless the manager is enabled
 * and m_snow is set, and otherwise become WeatherSnow state changes. Start hands this manager to
 * m_snow, which asks GetTargetTransform every frame for the transform to follow, falling back to
 * the main camera.
 */
using UnityEngine;

public class WeatherManager : MonoBehaviour
{
    public WeatherSnow m_snow;                  // 실제 날씨 이펙트 컨테이너
    public Transform m_centerTransform;         // 날씨 이펙트가 따라갈 중심 transform (camera)

    private bool m_enable = false;

    private void Start()
    {
        m_snow.Init(this);
    }

    public void SetEnableManager(bool enable)
    {
        // The forced stop must come before m_enable is cleared, because StopSnow returns early
        // once the flag is false.
        if (enable == false)
            StopSnow(true);

        m_enable = enable;
        gameObject.SetActive(m_enable);
    }

    public void StartSnow()
    {
        if (!m_enable || m_snow == null)
            return;

        m_snow.ChangeState(WeatherSnow.eState.Enable);
    }

    public void StopSnow(bool v_force = false)
    {
        if (!m_enable || m_snow == null)
            return;

        if (v_force)
        {
            m_snow.ChangeState(WeatherSnow.eState.Disable);
            return;
        }
        else
        {
            m_snow.ChangeState(WeatherSnow.eState.FadeOut);
        }
    }

    public Transform GetTargetTransform()
    {
        // A found camera is cached; while no main camera exists this stays null and the lookup
        // repeats on every call.
        if (m_centerTransform == null)
        {
            Camera cam = Camera.main;
            if (cam != null)
                m_centerTransform = cam.transform;
        }

        return m_centerTransform;
    }

    public void SetCenterTransform(Transform v_transform)
    {
        m_centerTransform = v_transform;
    }
}
