/*
 * Plays a sequence of cameras, each active for its entry in CameraTimes. A UI Image on this object
 * fades from black to clear at the start of every camera. Play activates the first camera, turns
 * the image black and calls Disable and Deactivate on CameraAnchor. Update advances on unscaled
 * time and switches camera when a duration runs out. When every duration is used, Update stops,
 * deactivates this object and calls Enable and Activate on CameraAnchor.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
    public sealed class FinishCamera : MonoBehaviour
    {
        private float _fadeTime = 0.12f;
        private Color From = Color.black;
        private Color To = Color.clear;

        public GameObject[] Cameras;
        public float[] CameraTimes;

        private float _curTime;             // 실제 흐르는 시간
        private int _curCameraIndex;        // 현재 카메라 Index
        private float _curCameraTime;       // 현재 카메라 트랜지션에 걸리는 시간        
        private GameObject _curCamera;        // 현재 카메라   
        private bool _play;                 // 현재 Running중인지
        private float _curFadeTime;

        private List<GameObject> _usedCameras = new List<GameObject>();

        void Awake()
        {
            // Adds a hidden, clear Image when none exists, so the fade has a target.
            if( gameObject.GetComponent<UnityEngine.UI.Image>() == null)
            { 
                UnityEngine.UI.Image image = gameObject.AddComponent<UnityEngine.UI.Image>();
                gameObject.transform.position = Vector3.zero;
                image.enabled = false;
                image.color = Color.clear;
            }
        }

        public void Play()
        {
            // With no durations, nothing starts.
            if (CameraTimes.Length == 0)
            {
                return;
            }
            _usedCameras.Clear();
            _curCameraIndex = 0;
            InitCamera();

            _play = true;

            // Paired with the Enable and Activate calls in Update when the sequence ends.
            CameraAnchor.Instance.Disable(this);
            CameraAnchor.Instance.Deactivate(this);

            UnityEngine.UI.Image image = gameObject.GetComponent<UnityEngine.UI.Image>();
            if (image != null)
            {
                image.enabled = true;
                image.color = Color.black;
            }

            _curFadeTime = _fadeTime;
        }

        public void Update()
        {
            if (_play == false)
            {
                return;
            }

            if (PlayCamera() == false)
            {
                // The sequence ends when every entry of CameraTimes has been used, even if more
                // cameras are listed.
                if (_curCameraIndex >= CameraTimes.Length)
                {
                    Stop();
                    CameraAnchor.Instance.Enable(this);
                    CameraAnchor.Instance.Activate(this);

                    return;
                }
                InitCamera();
            }
        }

        void InitCamera()
        {
            GameObject camerahead = SearchCamera();
            if (camerahead == null)
            {
                return;
            }

            if (_curCamera != null)
            {
                _curCamera.SetActive(false);
            }
            _curCamera = camerahead;
            _curCamera.SetActive(true);
            _curTime = 0;
            // Durations pair with cameras in the order they are selected. Because IsGood accepts
            // every camera, the i-th duration goes to the i-th distinct entry of Cameras.
            _curCameraTime = CameraTimes[_curCameraIndex];
            _curCameraIndex++;

            // Resetting the fade makes each camera begin from black.
            _curFadeTime = _fadeTime;
        }

        bool PlayCamera()
        {
            // The comparison is strict, so a duration of 1 keeps the camera until the accumulated
            // time exceeds 1.
            if (_curCameraTime < _curTime)
            {
                return false;
            }
            UnityEngine.UI.Image image = gameObject.GetComponent<UnityEngine.UI.Image>();
            if (image != null)
            {
                if (_curFadeTime > 0)
                {
                    image.enabled = true;
                    // The transition goes from 0 up to 1. Lerp(From, To, t) at t=1 gives To,
                    // clear, so the colour moves from black toward clear as the time runs out.
                    UpdateTime(_curFadeTime, _fadeTime);
                }
                else
                {
                    if (image.enabled == true)
                    {
                        image.enabled = false;
                    }
                }
            }
            // Unscaled time keeps the sequence running when Time.timeScale is 0.
            _curTime += Time.unscaledDeltaTime;
            _curFadeTime -= Time.unscaledDeltaTime;

            return true;
        }

        void UpdateTime(float curFadeTime, float fadeTime)
        {
            // E.g. with _fadeTime 0.12 and 0.09 s left, Fade is 0.25; the first frame of each
            // camera draws fully black.
            float Fade = 1f - curFadeTime / fadeTime;

            FadeToColor(From, To, Fade);
        }

        void FadeToColor(Color from, Color to, float transition)
        {
            UnityEngine.UI.Image image = gameObject.GetComponent<UnityEngine.UI.Image>();
            if (image != null)
            {
                image.color = Color.Lerp(from, to, transition);
            }
        }

        void Stop()
        {
            _play = false;
            if (_curCamera != null)
            {
                _curCamera.SetActive(false);
            }
            // Deactivates this object, so Update does not run again until it is reactivated.
            this.gameObject.SetActive(false);
            _usedCameras.Clear();
        }

        GameObject SearchCamera()
        {
            bool exist = false;
            // Returns the first camera not yet used in this run; a repeated reference counts as
            // used.
            for(int i = 0; i < Cameras.Length; ++i)
            {
                exist = false;
                for(int j = 0; j < _usedCameras.Count; ++j)
                {
                    if (Cameras[i] == _usedCameras[j])
                    {
                        exist = true;
                        break;
                    }
                }

                if( exist == false && IsGood(Cameras[i]))
                {
                    _usedCameras.Add( Cameras[i] );
                    return Cameras[i];
                }
            }

            return null;
        }

        bool IsGood(GameObject camera)
        {
            // Every camera is accepted.
            return true;
        }
    }
}
