/*
 * Loads each CameraShakeData prefab listed in the inspector once, at Start. Each prefab is keyed
 * by the part of its path after the last '/', renamed to that key and parented under this object.
 * getData then returns the data for a key.
 */
namespace PO
{
    using UnityEngine;
    using System.Collections.Generic;

    public sealed class CameraShakeContainer : HideSingletonMB<CameraShakeContainer>
    {
        [SerializeField]
        public List<string> prefabPathList = new List<string>();   // 동일 패스 사용하지 않음(키값으로 사용됨)

        private Dictionary<string, CameraShakeData> _shake_data = new Dictionary<string, CameraShakeData>();

        void Start()
        {
            _preload();
        }

        public CameraShakeData getData( string name )
        {
            CameraShakeData value = null;
            // Returns null for an unknown key or before Start has run.
            if ( _shake_data.TryGetValue( name, out value ) )
                return value;

            return null;
        }

        private void _preload()
        {
            for ( int i = 0; i < prefabPathList.Count; ++i )
            {
                // "Shakes/HitBig" gives the key "HitBig"; a path without '/' is its own key.
                int index = prefabPathList[i].LastIndexOf( "/" );
                string key = prefabPathList[i];
                if ( index >= 0 )
                    key = prefabPathList[i].Remove( 0, index + 1 );

                GameObject resourceObj = SingletonMB<ResourceManager>.Instance.Load( "GameData/CameraShake", prefabPathList[i], false ) as GameObject;
                // Paths whose load fails, or whose object has no CameraShakeData, are skipped.
                if ( resourceObj == null )
                {
                    continue;
                }

                CameraShakeData resourceData = resourceObj.GetComponent<CameraShakeData>();
                if ( resourceData == null )
                {
                    continue;
                }

                resourceObj.name = key;
                resourceObj.transform.SetParent( this.gameObject.transform );

                // Dictionary.Add throws on a repeated key, so two paths with the same final name
                // cannot both load.
                _shake_data.Add( key, resourceData );
            }
            // Emptied once loading is done.
            prefabPathList.Clear();
        }
    }
}
