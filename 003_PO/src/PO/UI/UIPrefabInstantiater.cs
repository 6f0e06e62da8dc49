/*
 * Keeps one clone of a prefab as a child of this object, reset to unit scale and zero local
 * position. The clone is created in Awake or on first read of instance, and both paths skip
 * creation while _instance is set. If the clone is destroyed, Unity's null comparison makes the
 * next read of instance create a new one.
 */
using UnityEngine;

namespace PO.UI
{
    public class UIPrefabInstantiater : MonoBehaviour
    {
        [SerializeField]
        GameObject _prefab;

        [HideInInspector]
        public GameObject _instance;
        public GameObject instance
        {
            get 
            {
                if (_instance == null)
                {
                    _instance = Instantiate(_prefab) as GameObject;
                    // Assigning parent keeps the world transform, which is why the local scale and
                    // position are reset afterwards.
                    _instance.transform.parent = transform;
                    _instance.transform.localScale = Vector3.one;
                    _instance.transform.localPosition = Vector3.zero;
                    _instance.SetActive(true);
                }

                return _instance;
            }
        }

        void Awake()
        {
            if (_instance == null)
            {
                _instance = Instantiate(_prefab) as GameObject;
                _instance.transform.parent = transform;
                _instance.transform.localScale = Vector3.one;
                _instance.transform.localPosition = Vector3.zero;
                _instance.SetActive(true);
            }
        }
    }
}
