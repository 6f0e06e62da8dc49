/*
 * Shows a ride model inside a UI panel by rendering it with a dedicated camera whose target
 * texture is displayed on the child "RideSkin" UITexture. Awake finds and hides that texture,
 * OnOpenWindowDone creates the camera once, and Init stores the placement values and starts
 * loading the model asynchronously, placing it under the camera when loading finishes. update
 * forwards elapsed time to the model each frame, and RideRotate spins it about its own Y axis.
 * Closing or removing the widget releases the camera's render texture, destroys the camera object,
 * asks the ResourceManager to clean up and destroys the model.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace PO.UI
{
    public class WigRideUIViewer : Widget
    {
        /// <summary>
        /// Null until Init and again after _Destroy; update and RideRotate do nothing while it is
        /// null.
        /// </summary>
        private RideObject _objPreviewRide = null;

        private GameObject _rtt_go;
        private Camera _rideRTTCamera = null;
        private UITexture _rideRTT_Texture;

        /// <summary>
        /// Placement is stored rather than applied at once because the model only exists after its
        /// load callback runs.
        /// </summary>
        private Vector3 _ridePosition;
        private Vector3 _rideRotation;
        private Vector3 _rideScale;
        public WigRideUIViewer() : base(UpdateType.Update) { }

        public override void update(float elapsed_time)
        {
            if (_objPreviewRide != null)
            {
                _objPreviewRide.update(elapsed_time);
            }
        }
        protected override void Awake()
        {
            base.Awake();

            _rideRTT_Texture = Utility.findChildComponent<UITexture>(this.gameObject, "RideSkin", true);
            _rideRTT_Texture.enabled = false;
        }

        public override void Remove()
        {
            base.Remove();

            _RemoveRTTCamera();
            SingletonMB<ResourceManager>.Instance.Cleanup();

            _Destroy();
        }

        public override void OnOpenWindowDone()
        {
            if (_rideRTTCamera == null)
            {
                _InitRTTCamera();
            }
        }

        public override void OnCloseWindowDone()
        {
            _RemoveRTTCamera();
            SingletonMB<ResourceManager>.Instance.Cleanup();

            _Destroy();
        }

        public void Init(string resourceName,
                        Vector3 ridePosition,
                        Vector3 rideRotation,
                        Vector3 rideScale)
        {
            _ridePosition = ridePosition;
            _rideRotation = rideRotation;
            _rideScale = rideScale;
            
            // Any earlier model is destroyed first, so calling Init again replaces the preview
            // instead of adding a second one.
            _Destroy();

            _InitRideModel("PreviewRide", resourceName);
        }

        private void _InitRideModel(string objName, string resourceName)
        {
            _rideRTT_Texture.enabled = true;
            // This callback runs when the model finishes loading, so it rechecks both the camera
            // and the model, either of which may have been removed by then.
            _objPreviewRide = new RideObject((UnitRef)null, resourceName, 0f, false, () =>
            {
                if(_rideRTTCamera != null)
                {
                    _rideRTTCamera.fieldOfView = Config.RideViewCameraFOV;
                    _rideRTTCamera.farClipPlane = Config.RideViewCameraFar;
                }

                if (_objPreviewRide != null && _objPreviewRide.GetRideGameObject() != null)
                {
                    var gameObject = _objPreviewRide.GetRideGameObject();
                    if (_rideRTTCamera != null)
                        gameObject.transform.parent = _rideRTTCamera.transform;

                    // Only the child named "Model" is moved to the RTT_Hero layer; the root object
                    // keeps its own layer.
                    gameObject.transform.Find("Model").gameObject.layer = LayerMask.NameToLayer("RTT_Hero");
                    gameObject.name = objName;
                    gameObject.transform.localPosition = _ridePosition;
                    gameObject.transform.localRotation = Quaternion.Euler(_rideRotation);
                    gameObject.transform.localScale = _rideScale;
                    // The idle clip name is the resource name with "N_IDLE" appended, so a
                    // resource named "RideA" plays "RideAN_IDLE".
                    _objPreviewRide.SetAnimation(_objPreviewRide.GetResourceName() + "N_IDLE", true);
                }

            });
            _objPreviewRide.StartModelLoading();
        }

        private void _InitRTTCamera()
        {
            _rtt_go = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_HeroRTTCamera", false) as GameObject;
            _rideRTTCamera = _rtt_go.GetComponent<Camera>();
            _rideRTTCamera.transform.parent = Singleton<Manager>.Instance.gameobject.transform;
            _rideRTTCamera.transform.position = new Vector3(0f, -1f, 3f);

            _rideRTT_Texture.enabled = true;
            // The camera's existing target texture is what the UITexture displays.
            _rideRTT_Texture.mainTexture = _rideRTTCamera.targetTexture;
            _rideRTTCamera.farClipPlane = 10f;
        }

        private void _RemoveRTTCamera()
        {
            // Returning early lets both Remove and OnCloseWindowDone call this without failing on
            // the second call.
            if (_rideRTTCamera == null)
                return;

            _rideRTT_Texture.enabled = false;

            // The render texture is released before the camera object is destroyed immediately, so
            // its memory is freed along with the camera.
            _rideRTTCamera.targetTexture.Release();
            _rideRTTCamera.targetTexture = null;

            UnityEngine.Object.DestroyImmediate(_rtt_go);

            _rtt_go = null;
            _rideRTTCamera = null;
        }

        public void RideRotate(float deltaAngle)
        {
            if (_objPreviewRide == null || _objPreviewRide.GetRideGameObject() == null)
                return;

            // Multiplying on the right applies the turn in the model's own space: a deltaAngle of
            // 10 turns it 10 degrees the negative way about its local Y axis.
            var nextRotation = _objPreviewRide.GetRideGameObject().transform.rotation * Quaternion.Euler(new Vector3(0.0f, -deltaAngle, 0.0f));

            _objPreviewRide.SetLocalRotation(nextRotation);
        }

        private void _Destroy()
        {
            if (_objPreviewRide != null)
            {
                _objPreviewRide.Destroy();
                _objPreviewRide = null;
            }
        }

        public void PlayEvolutionBack()
        {
        }

        public void PlayEvolutionFront()
        {
            // Needs the camera created in OnOpenWindowDone, because the effect is attached to the
            // camera's game object.
            FXHelper.startFX("FX_UI_Conveyance_BG_Evolution_02", _rideRTTCamera.gameObject, new Vector3(0.0f, 0.0f, 2f), FXHelper.eFxLodLevel.High, false);
        }
    }
}
