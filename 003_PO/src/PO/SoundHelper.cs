/*
 * Wraps one pooled AudioSourceData for a single sound: _setSource takes the source, records its
 * Ticket, parents the source object under this helper and activates it. Each control method first
 * calls isStolenSource, which compares the recorded ticket with the source's current one, so once
 * they differ the helper no longer touches that source. The per-frame update finishes fade-outs
 * and, for SFX, eases volume toward a ducked or normal level. Stopping hands a managed helper back
 * to SoundManager and its source back to AudioSourceContainer, while an unmanaged helper destroys
 * the source object instead.
 */
using PO.Logic;
using PO.UI;
using UnityEngine;

namespace PO
{
    public sealed class SoundHelper : ManagedMonoBehaviour
    {

        private AudioSourceData _source_data;
        /// <summary>
        /// Copy of the source's Ticket taken in _setSource; a later mismatch makes isStolenSource
        /// true and every guarded method return early.
        /// </summary>
        private int _ticket;

        /// <summary>
        /// Set true by _setSource and cleared by stop and stopFadeOut, so a second stop, or a stop
        /// after stopFadeOut, does nothing.
        /// </summary>
        private bool _activated;
        /// <summary>
        /// Set only through _setManaged; decides whether update checks liveness and whether the
        /// source is returned to AudioSourceContainer or destroyed.
        /// </summary>
        private bool _managed;
        /// <summary>
        /// Set by _setRetrived when SoundManager takes the helper back and cleared by _setSource;
        /// it keeps _retriveThis and _checkAlive from handing the helper back a second time.
        /// </summary>
        private bool _retrived;

        private bool _fadeout;
        private float _fadeout_time;
        /// <summary>
        /// Counts down from _fadeout_time; the ratio of the two scales the volume linearly.
        /// </summary>
        private float _fadeout_reminder_time;

        private Transform _transform;

        private bool _destroying;

        /// <summary>
        /// Volume last applied through volume(); it is the target for SFX ducking and recovery and
        /// the starting level for a fade-out.
        /// </summary>
        private float _last_volume;

        public string Name { get; set; }
        public float OriginVolume { get; private set; }

        private eSoundType _soundType;

        /// <summary>
        /// True while the helper is parked with no parent under DontDestroyOnLoad; OnDestroy then
        /// skips removing it from SoundManager's using list.
        /// </summary>
        private bool _dontDestroyOnLoad;

        #region 엔진 구동
        /// <summary>
        /// Registers this behaviour for the Update pass only.
        /// </summary>
        public SoundHelper() : base(PO.UpdateType.Update)
        {
        }

        void Awake()
        {
            this._transform = gameObject.transform;
        }

        protected override void Start()
        {
            base.Start();

            // A helper that reaches its first frame without a sound type is logged as an error.
            if (_soundType == eSoundType.None)
            {
                Logger.error("사운드타입이 None 이다, Name:{0}", Name);
            }
        }

        /// <summary>
        /// Each frame it returns early when there is no source or the source is stolen. For managed
        /// helpers it also returns when _checkAlive fails, which already hands the helper back.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_source_data == null)
            {
                return;
            }

            if (isStolenSource())
            {
                return;
            }

            if (_managed)
            {
                if (_checkAlive() == false)
                {
                    return;
                }
            }

            if (_fadeout) {
                _fadeout_reminder_time -= elapsed_time;
                // With _last_volume 0.8 and a 2 s fade, after 0.5 s the remainder is 1.5 and the
                // volume is 0.8 * 0.75 = 0.6.
                this._source_data.Source.volume = _last_volume * (_fadeout_reminder_time / _fadeout_time);

                // Once the remaining time reaches zero the volume is zero or below, and the helper
                // and its source are released.
                if (this._source_data.Source.volume <= 0) {

                    _retriveThis();
                    _stopAndRetriveSource();
                    _fadeout = false;
                    return;
                }
            }
            else
            {
                // Only SFX takes part in ducking; the volume of BGM and ambient helpers is left to
                // SoundManager.
                if (_soundType == eSoundType.SFX)
                {
                    // Ducks while another helper is registered as the ducking master and is still
                    // playing; the master itself is never ducked.
                    if (SoundManager.Instance.MasterAudioDucking != null
                        && SoundManager.Instance.MasterAudioDucking.isPlaying() &&
                        SoundManager.Instance.MasterAudioDucking != this)
                    {
                        float duckingVolume = _last_volume * SoundManager.Instance.DuckingVolume;
                        if (this._source_data.Source.volume != duckingVolume)
                        {
                            // Closes half the gap each frame. From 1.0 toward a target of 0.3 it
                            // goes 0.65, then 0.475, approaching the target geometrically.
                            this._source_data.Source.volume =
                                this._source_data.Source.volume + (duckingVolume - this._source_data.Source.volume) * 0.5f;
                        }
                    }
                    else
                    {
                        if (this._source_data.Source.volume != _last_volume)
                        {
                            // Recovery closes a quarter of the gap per frame, so volume comes back
                            // more slowly than it ducks.
                            this._source_data.Source.volume =
                                this._source_data.Source.volume + (_last_volume - this._source_data.Source.volume) * 0.25f;
                        }
                    }
                }
            }
        }


        protected override void OnDestroy()
        {
            base.OnDestroy();
            // A parked helper skips this step; any other helper removes itself from the manager's
            // using list.
            if (!_dontDestroyOnLoad && SoundManager.Instance != null)
            {
                SoundManager.Instance.RemoveUsingHelper(this);
            }
        }

        #endregion

        #region 외부 인터페이스
        public bool isPlaying()
        {
            return _source_data != null && _source_data.Source.isPlaying;
        }

        public void play()
        {
            if (isStolenSource())
            {
                return;
            }

            if (_source_data != null)
            {
                _source_data.Source.Play();
            }
        }


        /// <summary>
        /// Flags the helper so later _setSource calls are ignored, then destroys its GameObject.
        /// </summary>
        public void perfectlyDestroy()
        {
            this._destroying = true;
            if (this.gameObject != null)
            {
                GameObject.Destroy(gameObject);
            }
        }

        /// <summary>
        /// Ignored unless the helper was activated by _setSource. Otherwise the helper is handed
        /// back and parked first, then the source is stopped and released.
        /// </summary>
        public void stop()
        {
            if (_activated == false)
            {
                return;
            }

            _activated = false;

            _retriveThis();
            _stopAndRetriveSource();
        }

        /// <summary>
        /// A non-positive time releases the helper at once, the same as stop. A positive time
        /// starts a fade that update completes, releasing the helper when the volume reaches zero.
        /// </summary>
        public void stopFadeOut(float time) {
            if (isStolenSource())
            {
                return;
            }

            if (!_activated)
            {
                return;
            }

            _activated = false;

            if (time <= 0)
            {
                _retriveThis();
                _stopAndRetriveSource();
                return ;
            }
            
            _fadeout = true;
            _fadeout_time = time;
            _fadeout_reminder_time = time;
        }

        public void pause()
        {
            if (isStolenSource())
            {
                return;
            }

            if (_source_data != null)
            {
                _source_data.Source.Pause();
            }
        }

        public void resume()
        {
            if (isStolenSource())
            {
                return;
            }

            play();
        }

        /// <summary>
        /// The value is relative to the volume the source had when attached. OriginVolume 0.5 with
        /// value 0.8 gives 0.4, which also becomes the ducking and fade baseline.
        /// </summary>
        public void volume(float value)
        {
            if (isStolenSource())
            {
                return;
            }

            if (this._source_data != null)
            {
                float volume = OriginVolume * value;
                this._source_data.Source.volume = volume;
                this._last_volume = volume;
            }
        }

        public void setPosition(Vector3 pos)
        {
            if (isStolenSource())
            {
                return;
            }

            this._transform.position = pos;
        }

        /// <summary>
        /// A null parent detaches the helper, marks it DontDestroyOnLoad and deactivates it, which
        /// is how an idle helper is parked. In both cases the local transform is reset, so the
        /// sound sits at the parent's origin.
        /// </summary>
        public void setParent(GameObject parent)
        {
            if (isStolenSource())
            {
                return;
            }
            
            if (parent == null)
            {
                _dontDestroyOnLoad = true;
                this._transform.parent = null;
                GameObject.DontDestroyOnLoad(this.gameObject);
                this.gameObject.SetActive(false);
            }
            else
            {
                _dontDestroyOnLoad = false;
                this._transform.parent = parent.transform;
            }

            this._transform.localPosition = Vector3.zero;
            this._transform.localRotation = Quaternion.identity;
            this._transform.localScale = Vector3.one;
        }

        public void destroyedParent()
        {
            stop();
        }

        public void setLoop()
        {
            if (isStolenSource())
            {
                return;
            }
            
            if (this._source_data != null)
            {
                this._source_data.Source.loop = true;
            }

        }

        /// <summary>
        /// SoundManager calls this only for helpers it creates for its pool.
        /// </summary>
        public void _setManaged()
        {
            this._managed = true;
        }

        /// <summary>
        /// Clears Name and the sound type so a pooled helper keeps nothing from its last use.
        /// </summary>
        public void _setRetrived()
        {
            this._retrived = true;
            this.Name = "";
            this._soundType = eSoundType.None;
        }

        #endregion

        #region 내부추적 인터페이스
        /// <summary>
        /// A missing source also counts as stolen, so guarded methods do nothing before _setSource
        /// and after the source is released.
        /// </summary>
        public bool isStolenSource()
        {
            if (_source_data == null)
            {
                return true;
            }

            return (!(_ticket == _source_data.Ticket));
        }

        /// <summary>
        /// A managed helper that is not yet retrieved is handed to SoundManager first. Every helper
        /// is then parked through setParent(null).
        /// </summary>
        private void _retriveThis()
        {
            if (_managed)
            {
                if (!_retrived)
                {
                    SoundManager.Instance.retrive(this);
                }
            }

            setParent(null);
        }

        /// <summary>
        /// The source is stopped and its volume reset to OriginVolume only while this helper still
        /// owns it. A managed helper returns an owned source to AudioSourceContainer, and an
        /// unmanaged helper destroys the source object. The reference is dropped in every case.
        /// </summary>
        private void _stopAndRetriveSource()
        {
            if (_source_data != null)
            {

                if (!isStolenSource())
                {
                    _source_data.Source.Stop();
                    _source_data.Source.volume = OriginVolume;
                }
                if (_managed)
                {
                    if (!isStolenSource())
                    {
                        AudioSourceContainer.retrive(this._source_data);
                    }
                }
                else
                {
                    UnityEngine.Object.Destroy(_source_data.Source.gameObject);
                }
                this._source_data = null;
            }
        }

        /// <summary>
        /// Ignored while destroying or for a null source. Looping is forced off here, so setLoop
        /// must come afterwards. Name is taken from the source object's name, which SoundManager
        /// compares in startBGM and changeBGM. Any pending fade is cleared.
        /// </summary>
        public void _setSource(AudioSourceData source_data)
        {
            if (_destroying)
            {
                return;
            }

            if (source_data == null)
            {
                return;
            }

            this._source_data = source_data;

            this._ticket = source_data.Ticket;

            this._source_data.Source.loop = false;
            this.Name = this._source_data.Source.gameObject.name;
            this.OriginVolume = this._source_data.Source.volume;

            this._source_data.Source.gameObject.transform.parent = _transform;
            this._source_data.Source.gameObject.transform.localPosition = Vector3.zero;
            _source_data.Source.gameObject.transform.localRotation = Quaternion.identity;
            _source_data.Source.gameObject.transform.localScale = Vector3.one;

            _activated = true;
            _retrived = false;
            _fadeout = false;
            _fadeout_time = 0;
            _fadeout_reminder_time = 0;

            gameObject.SetActive(true);
        }

        public AudioSourceData GetSourceData()
        {
            return _source_data;
        }

        public void SetSoundType(eSoundType type)
        {
            _soundType = type;
        }

        public eSoundType GetSoundType()
        {
            return _soundType;
        }
        
        /// <summary>
        /// Hands the helper back and returns false when the source is gone, carries a new ticket,
        /// or has stopped playing and the helper is not yet retrieved. Since AudioSource.isPlaying
        /// is false while paused, a paused managed helper is also released here.
        /// </summary>
        private bool _checkAlive()
        {
            if (_source_data == null)
            {
                SoundManager.Instance.retrive(this);
                return false;
            }

            if (_source_data.Ticket != _ticket)
            {
                SoundManager.Instance.retrive(this);
                return false;
            }

            if (!_source_data.Source.isPlaying)
            {
                if (!_retrived)
                {
                    SoundManager.Instance.retrive(this);
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region statics
        /// <summary>
        /// Returns null when sound is disabled or power-save mode is on. Otherwise
        /// SoundManager.getSound chooses the source and the pooled helper, and it may return null
        /// too.
        /// </summary>
        static public SoundHelper startSound(string name, GameObject parent = null, Vector3 world_pos = default(Vector3), bool allow_short_cycle_play = false, float duckingRatio = 0f, bool ignoreInCutScene = true, bool ignoreCalmDown = true)
        {
            if (Main.EnableSound == false)
            {
                return null;
            }

            if (PowerSaveMode.IsPowerSaveModeOn())
            {
                return null;
            }

            SoundHelper sound = SoundManager.Instance.getSound(name, allow_short_cycle_play, duckingRatio, parent, world_pos, ignoreInCutScene, ignoreCalmDown);
            return sound;
        }

        static public SoundHelper startRandomSound(string[] names, GameObject parent, Vector3 world_pos, bool allow_short_cycle_play = false, float duckingRatio = 0f, bool ignoreInCutScene = true, bool ignoreCalmDown = true)
        {
            if (Main.EnableSound == false)
            {
                return null;
            }

            if (PowerSaveMode.IsPowerSaveModeOn())
            {
                return null;
            }

            if (names == null || names.Length == 0)
            {
                return null;
            }

            // The integer overload of Random.Range excludes the upper bound, so the index runs
            // from 0 to Length - 1.
            int index = UnityEngine.Random.Range(0, names.Length);
            SoundHelper sound = startSound(names[index], parent, world_pos, allow_short_cycle_play, duckingRatio, ignoreInCutScene, ignoreCalmDown);
            return sound;
        }

        static public void StartFootstepSound(FootstepSound sound, UnitRef target_unit)
        {
            if (Ref.check(target_unit) == false)
            {
                return;
            }

            if (PowerSaveMode.IsPowerSaveModeOn())
            {
                return;
            }

            // The index runs from 1 to RandomPrefabCount inclusive; a count of 3 gives 1, 2 or 3.
            int randomIndex = UnityEngine.Random.Range(1, sound.RandomPrefabCount + 1);
            string soundName = string.Empty;
            // With land type the name is "{prefix}_{land type}_{n}". For a non-hero unit soundName
            // stays empty, so getSound returns null and nothing plays.
            if (sound.ApplyLandType)
            {
                if (target_unit.Is<Hero>())
                {
                    LandType type = target_unit.asHero().get().GetStandingLandType();
                    soundName = string.Format("{0}_{1}_{2}", sound.PrefabFirstName, type.ToString(), randomIndex);
                }
            }
            else
            {
                soundName = string.Format("{0}_{1}", sound.PrefabFirstName, randomIndex);
            }

            SoundHelper.startSound(soundName, target_unit.get().getRootGameObject(), Vector3.zero);
        }

        #endregion

    }

}
