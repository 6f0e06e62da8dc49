using System.Collections.Generic;
using UnityEngine;
using RogoDigital.Lipsync;

namespace PO
{
    /// <summary>
    /// 캐릭터 입모양을 만들기 위한 Manager
    /// 실행 중인 Scene에 배치되어 있으면서 활성화 되어있어야 합니다.
    /// </summary>
    public class LipSyncManager : SingletonMB<LipSyncManager>
    {
        [SerializeField]
        private LipSync _lip_sync = null;

        [SerializeField]
        private BlendshapeBlendSystem _blend_shape_system = null;

        [SerializeField]
        private List<LipSyncData> _list_lip_sync_data = new List<LipSyncData>();

        private void Awake()
        {
        }

        // Start is called before the first frame update
        void Start()
        {
        }

        /// <summary>
        /// Always plays the first clip in the list, so at least one LipSyncData must be assigned in
        /// the inspector.
        /// </summary>
        public void StartTalk(SkinnedMeshRenderer face_renderer)
        {
            // The blend system is retargeted to the given face each call, so only one face talks
            // at a time.
            _blend_shape_system.characterMesh = face_renderer;

            _lip_sync.Play(_list_lip_sync_data[0]);
        }

        public void StopTalk()
        {
            // Passing true to Stop is meant to return the mouth blendshapes to rest.
            _lip_sync.Stop(true);
        }
    }
}
