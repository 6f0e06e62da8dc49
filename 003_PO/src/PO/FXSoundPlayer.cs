using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO {
    /// <summary>
    /// 기본 Sound Play 컴포넌트
    /// 같은 Enabled(Reuse)에서는 나오지 않는 특징
    /// </summary>
    class FXSoundPlayer : MonoBehaviour
    {       
        [SerializeField]    private string _soundPrefabName = string.Empty;
		[SerializeField]	private List<string> _randomSoundPrefabNameList = new List<string>();

        private bool _isReused = false;

        private void OnEnable()
        {
            // With no sound configured the deferred reuse logic is skipped entirely.
            if (_soundPrefabName == string.Empty && _randomSoundPrefabNameList.Count == 0)
                return;

            // Once a pooled instance has played once, later enables play right away.
            if (_isReused)
                _PlaySound();
            else
            {
                // The first enable is delayed by one frame and plays only if the object is still
                // active. This stops repeated enable calls during pooling setup from playing the
                // sound.
                HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
                {
                    // 풀링 관련 처리 : OnEnable이 풀링 버튼 클릭 시 계속 호출되는 문제를 해결
                    if (_isReused)
                        return;

                    // 사실 죽었다 살아나는 특성상 대부분 살아있기 때문에 적용되지 않음.
                    if (this.IsDestroy())
                        return;

                    if (gameObject.activeInHierarchy == true)
                    {
                        _isReused = true;

                        _PlaySound();
                    }
                });
            }
        }

        private void _PlaySound()
        {
			string sound_name = _soundPrefabName;
			if(_randomSoundPrefabNameList.Count > 0)
			{
				// A 50% chance keeps the base name even when random names exist; an empty base name
				// always uses a random name.
				if (_soundPrefabName == string.Empty || UnityEngine.Random.Range(0, 2) == 1)
				{
					int __random_index = UnityEngine.Random.Range(0, _randomSoundPrefabNameList.Count);
					sound_name = _randomSoundPrefabNameList[__random_index];
				}
			}

            SoundHelper.startSound(sound_name, null, this.transform.position);
        }
    }
}
