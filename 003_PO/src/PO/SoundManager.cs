/*
 * Runs game audio: one AudioListener, a BGM helper with crossfade between _old_bgm and _bgm, an
 * ambient helper, and a pool of managed SoundHelpers for one-shot sounds. initialize creates the
 * listener, sets up AudioSourceContainer, fills the pool and applies the option volumes; getSound
 * and setListenerPos depend on it having run. getSound dequeues a helper, attaches a source and
 * tracks the helper in _using_helpers until retrive queues it again. update restarts stopped
 * looping BGM, silences music during calm-down and drives the crossfade, while lateUpdate trims an
 * oversized pool.
 */
using PO.Network;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{

    public sealed class SoundManager : Singleton<SoundManager>, IUpdateListener
    {
        public const string SOUND_UI_POPUP_01 = "SndUI_Popup_01";
        // What a caller passes as MessageBoxManager.Show's fifth argument (buttonCount); its
        // number is not known from the code.
        public static class SOUND_EFFECT_CHANNEL_INDEX
        {
            public const int UI = 6;
        }
        private AudioListener _listener;

        /// <summary>
        /// The previous BGM helper, kept alive during a crossfade; it is destroyed when the fade
        /// ends or when another change begins.
        /// </summary>
        private SoundHelper _old_bgm;
        private SoundHelper _bgm;
        private SoundHelper _ambient;

        private float _bgm_fade_time;
        private bool _bgm_fade_effect;
        private float _fade_elapsed_time;

        /// <summary>
        /// Time the looping BGM has spent not playing; once it reaches _bgm_restart_time the BGM is
        /// played again.
        /// </summary>
        private float _bgm_play_check_time;
        private bool _loop_bgm;
        private float _bgm_restart_time;

        private float _helper_count_check_timer;
        private bool _hideObjectsInHierarchy;

        /// <summary>
        /// Stays true while _bgmCalmDownTypeList holds any type; each type is held at most once.
        /// </summary>
        private bool _isBGMCalmdown;
        private List<BGMCalmDownType> _bgmCalmDownTypeList = new List<BGMCalmDownType>();

        /// <summary>
        /// Idle helpers ready for reuse; getSound dequeues from here and retrive enqueues back.
        /// </summary>
        private Queue<SoundHelper> _preloaded_sound_helper = new Queue<SoundHelper>();
        /// <summary>
        /// Helpers handed out by getSound and not yet retrieved.
        /// </summary>
        private List<SoundHelper> _using_helpers = new List<SoundHelper>();

        private float _bgm_volume = 1;
        private float _ambient_volume = 1;
        private float _sfx_volume = 1;

        /// <summary>
        /// The most recent helper started with a positive ducking ratio; retrive clears it.
        /// DuckingVolume is 1 minus that ratio.
        /// </summary>
        public SoundHelper MasterAudioDucking { get; private set; }
        public float DuckingVolume { get; private set; }

        public UpdateType UpdateType { get; set; }

        /// <summary>
        /// Registers with the Updater for Update and LateUpdate only, so fixedUpdate is never
        /// expected to run.
        /// </summary>
        public SoundManager()
        {
            UpdateType = UpdateType.Update | UpdateType.LateUpdate;
            Updater.Instance.Add(this);
            Updater.Instance.Start(this);
        }

        /// <summary>
        /// Stops and destroys the BGM and ambient objects and the listener, then unregisters from
        /// the Updater.
        /// </summary>
        public void destroy()
        {
            if (this._bgm != null)
            {
                this._bgm.stop();
                GameObject.Destroy(_bgm.gameObject);
                this._bgm = null;
            }

            if (this._ambient != null)
            {
                this._ambient.stop();
                GameObject.Destroy(_ambient.gameObject);
                this._ambient = null;
            }

            if (this._listener != null)
            {
                GameObject.Destroy(_listener.gameObject);
                this._listener = null;
            }

            Updater.Instance.Remove(this);
        }

        /// <summary>
        /// Runs only once, because a non-null listener means it has already run.
        /// </summary>
        public void initialize()
        {
            if (this._listener != null)
            {
                return;
            }

            _hideObjectsInHierarchy = false;
            GameObject go = new GameObject();
            go.name = "_AudioListener";
            this._listener = go.AddComponent<AudioListener>(); ;
            GameObject.DontDestroyOnLoad(go);

            AudioSourceContainer.setup();

            // Fills the pool with Config.SoundHelperPreloadCount managed helpers, each inactive
            // until used.
            for (int i = 0; i < Config.SoundHelperPreloadCount; i++)
            {
                SoundHelper helper = _addHelper();
                helper._setManaged();
                _preloaded_sound_helper.Enqueue(helper);
            }

            setBGMVolume(Options.GetSoundVolume(PParam3.PParamData_One.GameOptionType.Option_Sound_BGM));
            setAmbientVolume(Options.GetSoundVolume(PParam3.PParamData_One.GameOptionType.Option_Sound_Ambient));
            setSFXVolume(Options.GetSoundVolume(PParam3.PParamData_One.GameOptionType.Option_Sound_Effect));
            PO.UI.ButtonHandler.Volume(Options.GetSoundVolume(PParam3.PParamData_One.GameOptionType.Option_Sound_Effect));
        }


        #region 사운드 교체
        public void ChangeMapSound()
        {
            var curWorldMapInfo = World.Instance.CurrentMapInfo;
            if (string.IsNullOrEmpty(curWorldMapInfo.BGM) == false)
            {
                SoundManager.Instance.changeBGM(curWorldMapInfo.BGM, true, curWorldMapInfo.BGMRestartSec, 1.0f);
            }
            else
            {
                SoundManager.Instance.stopBGM();
            }

            if (string.IsNullOrEmpty(curWorldMapInfo.AmbientSound) == false)
            {
                SoundManager.Instance.startAmbient(curWorldMapInfo.AmbientSound);
            }

        }
        #endregion

        #region 엔진 구동
        public void update(float elapsed_time)
        {
            // With a restart time of 3 s, a looping BGM that has stopped is played again after it
            // has been silent for 3 s of accumulated time.
            if (_bgm != null && _bgm.isPlaying() == false && _loop_bgm)
            {
                this._bgm_play_check_time = this._bgm_play_check_time + elapsed_time;
                if (this._bgm_play_check_time >= this._bgm_restart_time)
                {
                    this._bgm.play();
                    this._bgm_play_check_time = 0;
                }
            }

            // While any calm-down is active, the old BGM is destroyed and the BGM and ambient are
            // forced to zero every frame. The crossfade does not advance in the meantime.
            if (_isBGMCalmdown)
            {
                if (_old_bgm != null)
                {
                    _old_bgm.volume(0);
                    GameObject.Destroy(_old_bgm.gameObject);
                    _old_bgm = null;
                }

                if (_bgm != null)
                {
                    _bgm.volume(0);
                }

                if (_ambient != null)
                {
                    _ambient.volume(0);
                }
                return;
            }

            if (_bgm_fade_effect && this._bgm_fade_time > 0)   // fade 효과 적용중
            {
                this._fade_elapsed_time = this._fade_elapsed_time + elapsed_time;
                bool end_fade_effect = false;
                // For a 1 s fade at 0.25 s with _bgm_volume 0.8, the old BGM is set to 0.75 * 0.8
                // = 0.6 and the new one to 0.2. Each helper scales these values further by its
                // OriginVolume.
                float rate = this._fade_elapsed_time / this._bgm_fade_time;
                if (this._fade_elapsed_time >= this._bgm_fade_time)
                {
                    end_fade_effect = true;
                    rate = 1;
                    this._bgm_fade_effect = false;
                    this._bgm_fade_time = 0;
                }

                if (_old_bgm != null)
                {
                    if (end_fade_effect)
                    {
                        _old_bgm.volume(0);
                        GameObject.Destroy(_old_bgm.gameObject);
                        _old_bgm = null;
                    }
                    else
                    {
                        float fadeout_rate = 1 - rate;
                        float fadeout_volume = fadeout_rate * _bgm_volume;
                        _old_bgm.volume(fadeout_volume);
                    }
                }

                if (_bgm != null)
                {
                    float fadein_rate = rate;
                    float fadein_volume = fadein_rate * _bgm_volume;
                    _bgm.volume(fadein_volume);
                }
            }
        }

        public void lateUpdate(float elapsed_time)
        {
            this._helper_count_check_timer += elapsed_time;
            // Every Config.SoundHelperCountCheckTime seconds, if the idle pool has reached the max
            // count, the oldest idle helpers are destroyed until the pool is back to
            // SoundHelperPreloadCount. With a max of 20 and a preload of 10, 20 idle helpers lose
            // 10.
            if (this._helper_count_check_timer >= Config.SoundHelperCountCheckTime)
            {
                this._helper_count_check_timer = 0;
                if (this._preloaded_sound_helper.Count >= Config.SoundHelperMaxPreloadCount)
                {
                    int remove_count = this._preloaded_sound_helper.Count - Config.SoundHelperPreloadCount;
                    for (int i = 0; i < remove_count; i++)
                    {
                        SoundHelper helper = this._preloaded_sound_helper.Dequeue();
                        if (helper != null)
                        {
                            helper.perfectlyDestroy();
                        }
                    }
                }
            }
        }

        public void fixedUpdate(float elapsed_time)
        {
            Logger.error("UpdateType상 호출되지 않어야 하는 update가 호출되었다, {0}", this);
        }

        #endregion

        #region 외부 인터페이스
        /// <summary>
        /// Requires initialize to have created the listener.
        /// </summary>
        public void setListenerPos(Vector3 position, Vector3 direction)
        {
            _listener.transform.position = position;
            _listener.transform.rotation = Quaternion.LookRotation(direction, Vector3.up);
        }

        public void setBGMVolume(float volume)
        {
            this._bgm_volume = volume;
            if (this._bgm != null)
            {
                this._bgm.volume(_bgm_volume);
            }
        }

        public void setAmbientVolume(float volume)
        {
            this._ambient_volume = volume;
            if (this._ambient != null)
            {
                this._ambient.volume(_ambient_volume);
            }

            // Besides the main ambient helper, the new volume is pushed to every active ambient
            // helper in the scene.
            _SetAllAmbientVolumes();
        }

        private void _SetAllAmbientVolumes()
        {
            // FindObjectsOfType scans every loaded SoundHelper, so this costs more with many
            // sounds; parked or inactive helpers are skipped.
            SoundHelper[] find_helpers = GameObject.FindObjectsOfType<SoundHelper>();
            for (int i = 0; i < find_helpers.Length; i++)
            {
                if (find_helpers[i].GetSoundType() == eSoundType.Ambient && find_helpers[i].gameObject.activeInHierarchy)
                {
                    find_helpers[i].volume(_ambient_volume);
                }
            }
        }

        public void setSFXVolume(float volume)
        {
            this._sfx_volume = volume;
            _SetAllSFXVolumes();
        }

        /// <summary>
        /// Existing SFX helpers take the new volume immediately, which also resets their ducking
        /// baseline.
        /// </summary>
        private void _SetAllSFXVolumes()
        {
            SoundHelper[] find_helpers = GameObject.FindObjectsOfType<SoundHelper>();
            for (int i = 0; i < find_helpers.Length; i++)
            {
                if (find_helpers[i].GetSoundType() == eSoundType.SFX && find_helpers[i].gameObject.activeInHierarchy)
                {
                    find_helpers[i].volume(_sfx_volume);
                }
            }
        }

        /// <summary>
        /// Creates the BGM object on demand. That helper is never marked managed, so stopping it
        /// destroys its source object instead of returning the source to the container.
        /// </summary>
        public void startBGM(string bgm, bool loop, float restart_time, float fade_time = 0)
        {
            if (this._bgm == null)
            {
                GameObject go = new GameObject();
                go.name = "_BGM";
                GameObject.DontDestroyOnLoad(go);
                this._bgm = go.AddComponent<SoundHelper>();
            }

            // An empty name stops the BGM; the same name keeps the current BGM playing.
            if (string.IsNullOrEmpty(bgm))
            {
                this._bgm.stop();
                return;
            }

            if (_bgm.Name == bgm)
            {
                return;
            }

            this._bgm.stop();

            AudioSourceData source = AudioSourceContainer.getBGM(bgm);
            this._bgm._setSource(source);
            this._loop_bgm = loop;
            this._bgm_restart_time = restart_time;
            this._bgm.SetSoundType(eSoundType.BGM);

            this._bgm.play();
            // With a fade, the new BGM starts silent and update raises it while lowering _old_bgm.
            // Without one, the new BGM jumps to full volume and any _old_bgm is dropped at once.
            if (fade_time > 0)
            {
                this._bgm_fade_time = fade_time;
                this._bgm.volume(0);
                this._bgm_fade_effect = true;
                this._fade_elapsed_time = 0;
            }
            else
            {
                this._bgm.volume(_bgm_volume);

                if (_old_bgm != null)
                {
                    _old_bgm.stop();
                    GameObject.Destroy(_old_bgm.gameObject);
                    _old_bgm = null;
                }
            }
        }

        public void stopBGM()
        {
            if (_bgm != null)
            {
                _bgm.stop();
            }
        }

        /// <summary>
        /// Ignores empty names and the current BGM name. Otherwise the current BGM moves to
        /// _old_bgm for the crossfade, replacing any older one, and startBGM then builds a fresh
        /// _bgm object. With fade_time 0, startBGM destroys _old_bgm right away.
        /// </summary>
        public void changeBGM(string bgm, bool loop = true, float restart_time = 0f, float fade_time = 0f)
        {
            if (string.IsNullOrEmpty(bgm))
            {
                return;
            }

            if (this._bgm != null)
            {
                if (this._bgm.Name == bgm)
                {
                    return;
                }

                if (_old_bgm != null)
                {
                    _old_bgm.stop();
                    GameObject.Destroy(_old_bgm.gameObject);
                    _old_bgm = null;
                }

                _old_bgm = _bgm;
                _bgm = null;
            }

            this.startBGM(bgm, loop, restart_time, fade_time);
        }

        /// <summary>
        /// The ambient sound is looped and uses the container's BGM source lookup.
        /// </summary>
        public void startAmbient(string ambient)
        {
            if (string.IsNullOrEmpty(ambient))
            {
                return;
            }

            if (_ambient == null)
            {
                GameObject go = new GameObject();
                go.name = "_Ambient";
                GameObject.DontDestroyOnLoad(go);
                _ambient = go.AddComponent<SoundHelper>();
            }

            if ((_ambient.name == ambient) && _ambient.isPlaying())
            {
                return;
            }

            _ambient.stop();

            AudioSourceData source = AudioSourceContainer.getBGM(ambient);
            _ambient._setSource(source);
            this._ambient.setLoop();
            _ambient.SetSoundType(eSoundType.Ambient);

            _ambient.play();
            _ambient.volume(_ambient_volume);
        }

        /// <summary>
        /// Drops the reference without stopping or destroying the object, so the next startBGM
        /// creates a new _BGM object.
        /// </summary>
        public void ResetBgm()
        {
            if(_bgm != null)
            {
                _bgm = null;
            }
        }

        public void stopAmbient()
        {
            if (this._ambient != null)
            {
                this._ambient.stop();
            }
        }

        /// <summary>
        /// Adds the type only if absent, so calling this twice with one type needs just one
        /// stopBGMCalmDown.
        /// </summary>
        public void bgmCalmDown(BGMCalmDownType type)
        {
            if (_bgmCalmDownTypeList.Exists((v) => v == type) == false)
            {
                _bgmCalmDownTypeList.Add(type);
                _isBGMCalmdown = true;
            }
        }

        /// <summary>
        /// Calm-down ends only when the last type is removed. The BGM then fades back in over 1 s
        /// from zero, and the ambient volume is reapplied to every ambient helper.
        /// </summary>
        public void stopBGMCalmDown(BGMCalmDownType type)
        {
            _bgmCalmDownTypeList.Remove(type);
            if (_bgmCalmDownTypeList.Count == 0)
            {
                _isBGMCalmdown = false;

                _bgm_fade_effect = true;
                _bgm_fade_time = 1.0f;
                _fade_elapsed_time = 0;
                setAmbientVolume(_ambient_volume);
            }
        }

        public void listenerEnable(bool enable)
        {
            _listener.enabled = enable;
        }

        /// <summary>
        /// Returns null for an empty name, during a cutscene when ignoreInCutScene is set, during
        /// calm-down when ignoreCalmDown is set, or when the container yields no source. The volume
        /// given to the helper is the category volume, which the helper multiplies by the source's
        /// original volume.
        /// </summary>
        public SoundHelper getSound(string name, bool allow_short_cycle_play, float audio_ducking_ratio, GameObject parent, Vector3 world_pos, bool ignoreInCutScene = true, bool ignoreCalmDown = true, eSoundType soundType = eSoundType.SFX)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            if (ignoreInCutScene && (World.Instance != null))
            {
                var cutsceneManager = World.Instance.CutsceneManager;
                if((cutsceneManager != null) && cutsceneManager.IsPlayingCutScene())
                {
                    return null;
                }
            }

            if (ignoreCalmDown)
            {
                if(_isBGMCalmdown)
                {
                    return null;
                }
            }

            SoundHelper helper = null;

            AudioSourceData source = AudioSourceContainer.getSource(name, allow_short_cycle_play);
            if (source == null)
            {
                return null;
            }

            // If the pool is empty, one new helper is created and queued so the following Dequeue
            // always succeeds.
            if (this._preloaded_sound_helper.Count == 0)
            {
                helper = _addHelper();
                helper._setManaged();
                this._preloaded_sound_helper.Enqueue(helper);
            }

            helper = this._preloaded_sound_helper.Dequeue();
            helper._setSource(source);
            helper.SetSoundType(soundType);

            if (parent != null)
            {
                helper.setParent(parent);
            }
            else
            {
                helper.setPosition(world_pos);
            }

            if (soundType == eSoundType.BGM)
            {
                helper.volume(_bgm_volume);
            }
            else if (soundType == eSoundType.Ambient)
            {
                helper.volume(_ambient_volume);
            }
            else
            {
                helper.volume(_sfx_volume);
            }

            helper.play();

            // Capping the ratio at 0.99 keeps ducked SFX at no less than 1% of their volume; a
            // ratio of 0.7 gives a DuckingVolume of 0.3.
            audio_ducking_ratio = Mathf.Min(audio_ducking_ratio, 0.99f);
            if (audio_ducking_ratio > 0.0f)
            {
                this.MasterAudioDucking = helper;
                this.DuckingVolume = 1.0f - audio_ducking_ratio;
            }

            _using_helpers.Add(helper);
            return helper;
        }

        /// <summary>
        /// The helper is flagged as retrieved before stop, so stop's own hand-back step does not
        /// call back into this method. The helper is then parked, queued for reuse and dropped from
        /// the using list.
        /// </summary>
        public void retrive(SoundHelper helper)
        {
            if (helper == null)
            {
                return;
            }

            if (helper == this.MasterAudioDucking)
            {
                MasterAudioDucking = null;
            }

            helper._setRetrived();
            helper.stop();
            helper.setParent(null);
            this._preloaded_sound_helper.Enqueue(helper);
            this._using_helpers.Remove(helper);
        }

        public void retriveAll()
        {
            // Iterates backwards because each retrive removes its helper from _using_helpers.
            for (int i = this._using_helpers.Count - 1; i >= 0; i--)
            {
                retrive(this._using_helpers[i]);
            }

            this._using_helpers.Clear();
        }

        /// <summary>
        /// Called from SoundHelper.OnDestroy so that destroyed helpers are no longer tracked.
        /// </summary>
        public void RemoveUsingHelper(SoundHelper helper)
        {
            this._using_helpers.Remove(helper);
        }

        /// <summary>
        /// New helpers are DontDestroyOnLoad and start inactive; _setSource activates them when
        /// they are used.
        /// </summary>
        private SoundHelper _addHelper()
        {
            GameObject go = new GameObject();
            go.name = "SoundHelper";
            SoundHelper helper = (SoundHelper)go.AddComponent<SoundHelper>();
            if (_hideObjectsInHierarchy)
            {
                go.hideFlags = HideFlags.HideInHierarchy;
            }
            GameObject.DontDestroyOnLoad(go);
            go.SetActive(false);
            return helper;
        }

        #endregion
    }

}
