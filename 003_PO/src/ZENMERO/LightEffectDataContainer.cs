/*
 * Loads light-effect prefabs once at Start from the paths in prefabPathList, names and reparents
 * each one under this object, and keys its LightEffectData by the path's last segment for lookup
 * through getData. The path list is emptied afterwards, so paths added later are never loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using PO;

namespace ZENMERO { 
	public class LightEffectDataContainer : HideSingletonMB<LightEffectDataContainer> {
    [SerializeField]
    public List<string> prefabPathList = new List<string>();
    private Dictionary<string, LightEffectData> _effect_data = new Dictionary<string, LightEffectData>();

    void Start() {
      _preload();
    }

    /// <summary>
    /// 미리 로드하기
    /// </summary>
    private void _preload() {
      for(int i = 0; i < prefabPathList.Count; ++i) {
        // 마지막 슬래시가 있으면 지운다.
        int last_slash = prefabPathList[i].LastIndexOf("/");
        string effect_name = prefabPathList[i];
        if(last_slash >= 0) {
          // For "fx/Blue", last_slash is 2, so Remove(0, 3) leaves "Blue"; a path with no slash is
          // used whole.
          effect_name = prefabPathList[i].Remove(0, last_slash + 1);
        }
        GameObject prefab = ResourceManager.Instance.Load("GameData/LightEffect", prefabPathList[i], false) as GameObject;
        if(prefab == null) {
          continue;
        }
        LightEffectData data = prefab.GetComponent<LightEffectData>();
        if(data == null) {
          continue;
        }

        // 괜히 다른 구조체 쓰지 말고 그냥 이름변경 하고 부모로 인계해주자.
        prefab.name = effect_name;
        prefab.transform.SetParent(gameObject.transform);

        // Dictionary.Add throws on a name already present, so two paths ending in the same segment
        // stop the loop there.
        _effect_data.Add(effect_name, data);
      }

      // 다 넣어줬으니까 지워주자.
      prefabPathList.Clear();
    }

    /// <summary>
    /// LightEffectData를 가져온다.
    /// </summary>
    public LightEffectData getData(string name) {
      LightEffectData data = null;
      if(_effect_data.TryGetValue(name, out data)) {
        return data;
      }

      return null;
    }
  } // class
} // namespace
