/*
 * Plays an ambient 3D sound from this object once trigger areas are enabled, and stops it when the
 * area is deactivated. Update waits for AreaManager.IsTriggerEnabled. _SoundPlay then fetches a
 * sound from SoundManager, copies the serialized audio settings onto its AudioSource and makes it
 * loop if asked. Each instance starts its sound at most once, since nothing here clears
 * _alreadyPlay.
 */
using UnityEngine;

namespace PO
{
    public sealed class Area_Sound : Area
    {
        [SerializeField]
        private string _audioPrefabName = string.Empty;
        [SerializeField]
        [Range(0, 256)]
        private int _priority = 128;
        [SerializeField]
        [Range(0.0f, 1.0f)]
        private float _volume = 1.0f;
        [SerializeField]
        [Range(-3.0f, 3.0f)]
        private float _pitch = 1.0f;
        [SerializeField]
        [Range(0.0f, 1.1f)]
        private float _reverbZoneMix = 1.0f;
        [SerializeField]
        [Range(0.0f, 5.0f)]
        private float _dopplerLevel = 1.0f;
        [SerializeField]
        [Range(0.0f, 10000.0f)]
        private float _minDistance = 1.0f;
        [SerializeField]
        [Range(0.0f, 10000.0f)]
        private float _maxDistance = 500.0f;
        [SerializeField]
        private bool _loop = false;
        [SerializeField]
        [Range(-1, 1)]
        private float _stereoPan = 0;
        [SerializeField]
        [Range(0, 360)]
        private int _spread = 0;
        [SerializeField]
        private AudioRolloffMode _volumeRolloff = AudioRolloffMode.Logarithmic;
        [SerializeField]
        [Range(0.0f, 1.0f)]
        private float _audioDuckingRatio = 0.0f;

        SoundHelper _soundHelper = null;

        bool _alreadyPlay = false;

        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);
        }

        public override void deactivate()
        {
            base.deactivate();

            if (_soundHelper != null)
            {
                // Stopping leaves _alreadyPlay set, so a later activation does not restart the
                // sound.
                _soundHelper.stop();
            }
        }

        void Update()
        {
            if (AreaManager.IsTriggerEnabled)
            {
                // The flag is set before playing, so a null helper or missing source data is not
                // retried on later frames.
                if (_alreadyPlay == false)
                {
                    _alreadyPlay = true;
                    _SoundPlay();
                }
            }
        }

        private void _SoundPlay()
        {
            // Looping sounds pass a ducking ratio of 0 whatever the field holds; non-looping ones
            // pass the configured ratio.
            _soundHelper = Singleton<SoundManager>.Instance.getSound(_audioPrefabName, true, _loop ? 0f : _audioDuckingRatio, gameObject, Vector3.zero, true, true, eSoundType.Ambient);
            if (_soundHelper == null)
            {
                return;
            }

            // Ducking이 있는 루프 사운드는 문제가 많다.
            // Ducking의 모든 문제를 해결하는 작업은 시간이 너무 오래 걸리므로 여기서 해결해준다.
            if (_loop && _audioDuckingRatio > 0)
            {
                _audioDuckingRatio = 0;
            }

            var sourceData = _soundHelper.GetSourceData();
            if (sourceData == null)
            {
                return;
            }

            // Each setting below overwrites what getSound left on the AudioSource; only volume is
            // scaled instead of replaced.
            sourceData.Source.spatialBlend = 1f; // 1.0 : 3D / 0.0 : 2D
            sourceData.Source.priority = _priority;
            sourceData.Source.pitch = _pitch;
            sourceData.Source.panStereo = _stereoPan;
            sourceData.Source.reverbZoneMix = _reverbZoneMix;
            sourceData.Source.dopplerLevel = _dopplerLevel;
            sourceData.Source.spread = _spread;
            sourceData.Source.rolloffMode = _volumeRolloff;
            sourceData.Source.minDistance = _minDistance;
            sourceData.Source.maxDistance = _maxDistance;
            // The zone's volume scales the ambient volume that getSound set.
            sourceData.Source.volume *= _volume;

            if (_loop)
            {
                _soundHelper.setLoop();
            }
        }
    }
}
