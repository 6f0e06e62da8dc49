/*
 * Drives a snow particle system and an optional aurora through three states, and keeps both placed
 * over the manager's target transform every frame. ChangeState ignores repeats and dispatches to
 * StartSnow (activate and play), StopSnow (deactivate at once) or FadeOutSnow (stop emitting and
 * let live particles finish). While fading, Update checks whether any snow particles remain and
 * then switches to Disable. Init must have been called before Update runs, because positioning
 * reads m_manager.
 */
using UnityEngine;

public class WeatherSnow : MonoBehaviour
{
    private float m_particleAliveCheckAccTime = 0;              // FadeOut 상태일 때 이펙트 지속 시간(종료를 위해 계산함)
    private float m_particleAliveCheckTime = 1;                 // FadeOut 상태일 때 이펙트 종료시까지 체크 단위 시간
    public float m_particleHeightOffset = 25;                   // 이펙트 보여지는 높은 y값(중심에서 상대적으로)
    public float m_particleForwardOffset = -7;                  // 이펙트 보여지는 시점 = 시점방향 보폭에 따른 z좌표
    [Range(0, 2.0f)]
    public float m_radiusMultiply = 1f;                         // 눈 범위 반경 값
    /// <summary>
    /// Base radius, max count and emission rate, read from the particle system in Start;
    /// ChangeSnowRadius scales these by the multipliers.
    /// </summary>
    private float m_orgRadius = 1;
    [Range(0.0f, 5.0f)]
    public float m_maxParticleMultiply = 1.0f;                       // 눈 맥스 갯수 수정값
    private float m_orgMaxParticle = 1;
    [Range(0.0f, 5.0f)]
    public float m_rateOverTimeMultiply = 1;                    // 눈 초당 뿌려지는 양 수정값
    private float m_orgRateOverTime = 1;

    private eState m_state = eState.Disable;

    public ParticleSystem m_snowParticle;
    public ParticleSystem m_aurora;                 // 오로라

    private WeatherManager m_manager;

    public enum eState
    {
        Disable,            // 꺼져있는 상태
        Enable,             // 눈보라 보이는 상태
        FadeOut,            // 눈보라 사라지는 상태
    }

    public void Init(WeatherManager v_mgr)
    {
        m_manager = v_mgr;
    }

    // Use this for initialization
    private void Start()
    {
        if (m_snowParticle != null)
        {
            // Captured once, so repeated ChangeSnowRadius calls scale from the authored values
            // instead of compounding; only the constant part of rateOverTime is read.
            m_orgRadius = m_snowParticle.shape.radius;
            m_orgMaxParticle = m_snowParticle.main.maxParticles;
            m_orgRateOverTime = m_snowParticle.emission.rateOverTime.constant;
        }

    }

    // Update is called once per frame
    private void Update()
    {
        if (m_state == eState.FadeOut)
        {
            m_particleAliveCheckAccTime += Time.deltaTime;
            // FadeOutSnow sets the interval to 0, so any positive accumulated time passes this
            // test and the alive check runs on each FadeOut frame.
            if (m_particleAliveCheckTime < m_particleAliveCheckAccTime)
            {
                m_particleAliveCheckTime = 0;
                if (m_snowParticle != null)
                {
                    // IsAlive(true) also counts child systems, so Disable waits until the last
                    // particle in the hierarchy has died.
                    if (m_snowParticle.IsAlive(true) == false)
                        StopSnow();
                }
                else
                {
                    // Without a snow system there is nothing to wait for, so the fade ends at the
                    // first check.
                    StopSnow();
                }
            }
        }

        UpdatePositions();
    }

    public void ChangeState(eState v_state)
    {
        // A repeated request is ignored, so Enable while already enabled does not restart the
        // particles.
        if (m_state == v_state)
            return;

        switch (v_state)
        {
            case eState.Enable:
                StartSnow();
                break;

            case eState.Disable:
                StopSnow();
                break;

            case eState.FadeOut:
                FadeOutSnow();
                break;
        }
    }
    public void StartSnow()
    {
        if (m_snowParticle != null)
        {
            m_snowParticle.gameObject.SetActive(true);
            m_snowParticle.Play(true);
        }

        if (m_aurora != null)
        {
            m_aurora.gameObject.SetActive(true);
            m_aurora.Play(true);
        }

        m_state = eState.Enable;
    }

    public void StopSnow()
    {
        // Deactivating the GameObjects removes the effect at once, unlike FadeOutSnow, which only
        // stops emission.
        if (m_snowParticle != null)
        {
            m_snowParticle.gameObject.SetActive(false);
        }

        if (m_aurora != null)
        {
            m_aurora.gameObject.SetActive(false);
        }

        m_state = eState.Disable;
    }

    private void FadeOutSnow()
    {
        m_particleAliveCheckTime = 0;
        m_state = eState.FadeOut;
        // Stop with default arguments stops emitting, while existing particles live out their
        // lifetime; Update waits for that before disabling.
        if (m_snowParticle != null)
            m_snowParticle.Stop();
        if (m_aurora != null)
            m_aurora.Stop();
    }

    private void UpdateSnowParticlePosition(ParticleSystem v_particle, float v_forwardValue, float v_particleHeight, float v_rotationYModifier)
    {
        if (v_particle == null)
            return;

        Transform targetTransform = m_manager.GetTargetTransform();
        if (targetTransform == null)
            return;

        Vector3 curPos = targetTransform.position;
        Vector3 forward = targetTransform.forward;
        // The shift follows the target's forward direction in the horizontal plane only, then adds
        // the height; e.g. a target at the origin facing +z with forward -7 and height 25 puts the
        // snow at (0, 25, -7), behind it.
        curPos.x = curPos.x + (forward.x * v_forwardValue);
        curPos.y = curPos.y + v_particleHeight;
        curPos.z = curPos.z + (forward.z * v_forwardValue);

        v_particle.transform.position = curPos;

        Vector3 rotationValue = v_particle.transform.rotation.eulerAngles;
        // Only yaw follows the target, scaled by the modifier; the particle keeps its own pitch
        // and roll.
        v_particle.transform.rotation = Quaternion.Euler(rotationValue.x, targetTransform.rotation.eulerAngles.y * v_rotationYModifier, rotationValue.z);

    }

    private void UpdatePositions()
    {        
        UpdateSnowParticlePosition(m_snowParticle, m_particleForwardOffset, m_particleHeightOffset, 1f);
        // With no forward shift, the aurora sits straight above the target.
        UpdateSnowParticlePosition(m_aurora, 0, m_particleHeightOffset, 1f);
    }


    public void ChangeSnowRadius()
    {
        // Module structs act as handles onto the particle system, so setting their properties
        // applies directly; e.g. a base of 1000 particles with multiplier 1.5 gives 1500,
        // truncated toward zero.
        ParticleSystem.MainModule main = m_snowParticle.main;
        main.maxParticles = (int)(m_orgMaxParticle * m_maxParticleMultiply);
        
        ParticleSystem.ShapeModule shape = m_snowParticle.shape;
        shape.radius = m_orgRadius * m_radiusMultiply;
        
        ParticleSystem.EmissionModule emission = m_snowParticle.emission;
        emission.rateOverTime = m_orgRateOverTime * m_rateOverTimeMultiply;
    }
}
