using UnityEngine;
using PO;

namespace ZENMERO {
  /// <summary>
  /// 라이트 효과를 관리해준다.
  /// - 유닛 하이라이트
  /// - 이펙트
  /// 두 가지의 기능을 가지고 있다.
  /// 대충 MeshRenderer와 비슷하게, MeshRenderer가 설정값은 가지고 있고, 실질적인 렌더링은 MeshRendererContainer에 있는 것 처럼
  /// LightEffectData가 설정값은 가지고 있고, LightEffect가 실질적인 렌더링을 해준다.
  /// </summary>
  public class LightEffector {
    public enum HighLightEffectType {
      None,
      Appear,
      Disappear
    }

    /// <summary>
    /// The highlight fade runs before the burst effect; the two are independent and share only the
    /// frame time.
    /// </summary>
    public void update(float elapsed_time) {
      _updateHighLightEffect(elapsed_time);
      _updateEffect(elapsed_time);
    }

    public void createLight() {
      // Any earlier light is destroyed first so repeated calls leave only one effect light object.
      if(_effect_light != null) {
        Object.Destroy(_effect_light.gameObject);
        _effect_light = null;
      }

      _effect_light_go = new GameObject();
      _effect_light_go.name = "_LightEffect";
      // The light object survives scene loads, so it is freed only through destroy().
      Object.DontDestroyOnLoad(_effect_light_go);
      _effect_light = _effect_light_go.GetOrAddComponent<Light>();
      _effect_light.cullingMask = LayerMask.GetMask(
            "Default",
            "Hero",
            "Monster",
            "Prop",
            "Terrain",
            "Lightmapped_hi",
            "RemoteHero",
            "NPC",
            "Enemy",
            "DynamicOccludee",
            "CullingUnit"
          );
      // The light stays inactive until startLightEffect turns it on, and goes back off when the
      // effect ends or reset runs.
      _effect_light_go.SetActive(false);
    }

    public void reset() {
      _highlight = null;
      _highlight_transform = null;
      _highlight_parent = null;
      _highlight_effect_type = HighLightEffectType.None;

      _effect_data = null;
      _effect_effect_time = 0.0f;
      // Requires createLight to have run first, since the light object is used without a null
      // check.
      _effect_light_go.SetActive(false);
    }

    public void destroy() {
      if(_effect_light_go != null) {
        Object.Destroy(_effect_light_go);
        _effect_light_go = null;
      }
    }

    /// <summary>
    /// light_go를 부모에 올리고, Light를 가져온다.
    /// Light는 꼭 light_go의 자식이 아니어도 된다. 그래서 가져와서 저장한다.
    /// </summary>
    /// <param name="light_go">붙일 Light가 포함된 GameObject</param>
    /// <param name="parent">light_go가 붙을 Parent</param>
    public void attachUnitHighLight(GameObject light_go, GameObject parent) {
      if(light_go == null) {
        return;
      }
      if(parent == null) {
        return;
      }
      Light highlight_light = light_go.GetComponentInChildren<Light>();
      if(highlight_light == null) {
        return;
      }

      // The light may sit on a child of light_go rather than on light_go itself, so both the moved
      // transform and the Light are stored.
      _highlight_transform = light_go.transform;
      _highlight = highlight_light;
      _highlight_parent = parent.transform;
      // The intensity at attach time is the full-bright target for Appear and the start point for
      // Disappear.
      _highlight_origin_intensity = highlight_light.intensity;
    }

    /// <summary>
    /// 하이라이트 이펙트를 실행한다.
    /// 하이라이트 이펙트는 light가 세팅되어 있지 않는 경우 아무 일도 안일어난다.
    /// </summary>
    public void setUnitHighlightEffect(HighLightEffectType type, float time) {
      if(_highlight == null || _highlight_parent == null) {
        return;
      }
      // None is treated as Appear so that a call always starts some fade.
      if(type == HighLightEffectType.None) {
        type = HighLightEffectType.Appear;
      }

      _highlight_effect_type = type;
      // Starting from the current intensity lets a fade reversed partway through continue from
      // where it is. Example: origin 2, current 0.5, time 1, Disappear gives rate 0.25 and elapsed
      // 0.75, leaving 0.25 seconds of fading.
      float rate = _highlight.intensity / _highlight_origin_intensity;
      rate = Mathf.Clamp(rate, 0.0f, 1.0f);
      _highlight_effect_time = time;

      if(_highlight_effect_type == HighLightEffectType.Disappear) {
        _highlight_effect_elapsed_time = time * (1.0f - rate);
      } else {
        _highlight_effect_elapsed_time = time * rate;
      }

      // 타임이 0이라면 그냥 꺼버리기로 한다.
      if(time == 0.0f || _highlight_effect_time == 0.0f) {
        if(_highlight_effect_type == HighLightEffectType.Disappear) {
          _highlight.intensity = 0.0f;
        } else {
          _highlight.intensity = _highlight_origin_intensity;
        }
        _highlight_effect_type = HighLightEffectType.None;
      }
    }

    /// <summary>
    /// 라이트 이펙트를 시작한다.
    /// </summary>
    /// <param name="position">라이트 이펙트가 나올 위치</param>
    public void startLightEffect(LightEffectData data, Vector3 position) {
      _effect_data = data;
      _effect_light_go.SetActive(true);
      _effect_effect_time = 0.0f;
      _effect_light_go.transform.position = position;
      _effect_light.color = _effect_data.getColor(0.0f);
      _effect_light.intensity = _effect_data.getIntensity(0.0f);
      _effect_light.range = _effect_data.getSize(0.0f);
    }

    /// <summary>
    /// 하이라이트를 업데이트한다.
    /// </summary>
    private void _updateHighLightEffect(float elapsed_time) {
      if(_highlight == null || _highlight_parent == null) {
        return;
      }

      if(_highlight_effect_type == HighLightEffectType.Disappear) {
        _highlight_effect_elapsed_time += elapsed_time;

        // 끝났다.
        if(_highlight_effect_elapsed_time > _highlight_effect_time) {
          _highlight_effect_elapsed_time = _highlight_effect_time;
          _highlight_effect_type = HighLightEffectType.None;
        }

        float rate = _highlight_effect_elapsed_time / _highlight_effect_time;
        _highlight.intensity = _highlight_origin_intensity * (1.0f - rate);
      }
      else if(_highlight_effect_type == HighLightEffectType.Appear) {
        _highlight_effect_elapsed_time += elapsed_time;

        // 끝났다.
        if(_highlight_effect_elapsed_time > _highlight_effect_time) {
          _highlight_effect_elapsed_time = _highlight_effect_time;
          _highlight_effect_type = HighLightEffectType.None;
        }

        float rate = _highlight_effect_elapsed_time / _highlight_effect_time;
        _highlight.intensity = _highlight_origin_intensity * rate;
      }

      // Runs every frame even with no fade active, so the highlight keeps following its parent.
      _highlight_transform.position = _highlight_parent.position;
    }

    private void _updateEffect(float elapsed_time) {
      if(_effect_data == null || _effect_light == null) {
        return;
      }

      _effect_effect_time += elapsed_time;
      // A Time of zero or less gives a rate of infinity or NaN; infinity ends the effect at once,
      // while NaN fails the check and is sampled.
      float rate = _effect_effect_time / _effect_data.Time;
      // The effect ends on the first frame its rate reaches 1 and is hidden without being sampled
      // at 1.
      if(rate >= 1.0f) {
        _effect_data = null;
        _effect_light_go.SetActive(false);
        return;
      }

      _effect_light.color = _effect_data.getColor(rate);
      _effect_light.intensity = _effect_data.getIntensity(rate);
      _effect_light.range = _effect_data.getSize(rate);
    }


    /// 유닛 하이라이트
    // 라이트. 따로 있을 수도 있으니까 보관해준다.
    private Light _highlight = null;
    // 따로 떨어져있는 라이트. 켐이 멀어지는 경우도 있으니까
    private Transform _highlight_transform = null;
    // 라이트 붙는 켐
    private Transform _highlight_parent = null;
    // 원래 라이트 인텐시티
    private float _highlight_origin_intensity = 0.0f;
    // 타입
    private HighLightEffectType _highlight_effect_type = HighLightEffectType.None;
    // 총 걸리는 시간
    private float _highlight_effect_time = 0.0f;
    // 경과 시간
    private float _highlight_effect_elapsed_time = 0.0f;

    /// 이펙트
    private LightEffectData _effect_data = null;
    private GameObject _effect_light_go = null;
    private Light _effect_light = null;
    private float _effect_effect_time = 0.0f;
  } // class
} // namespace
