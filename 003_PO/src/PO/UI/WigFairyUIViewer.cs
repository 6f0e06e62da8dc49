/*
 * Renders a fairy model into a UI texture through a camera created from a prefab. Opening the
 * window creates the camera and shows its target texture. Init stores the model's placement,
 * destroys any previous model and starts loading a new one, whose load callback puts the model
 * under the camera. Closing the window or removing the widget releases the camera's texture and
 * destroys the camera and model, and closing also asks the resource manager to clean up.
 * RideRotate turns the loaded model, and update passes frame time on to it.
 */
namespace PO.UI
{
	using UnityEngine;

	public class WigFairyUIViewer : Widget
	{
		private FairyObject _fairyObject;

		private GameObject _rtt_go = null;

		private Camera _rideRTTCamera;
		private UITexture _rtt_Texture;

		private Vector3 _fairyPosition;
		private Vector3 _fairyRotation;
		private Vector3 _fairyScale;

		public WigFairyUIViewer()
			: base(PO.UpdateType.Update)
		{
		}

		public override void update(float elapsed_time)
		{
			if(_fairyObject != null)
			{
				_fairyObject.update(elapsed_time);
			}
		}

		protected override void Awake()
		{
			base.Awake();
			_rtt_Texture = Utility.findChildComponent<UITexture>(base.gameObject, "RTT_Target");
			// The texture stays hidden until a camera or model is set up, so an empty texture is
			// not drawn.
			_rtt_Texture.enabled = false;
		}

		public override void Remove()
		{
			base.Remove();
			_RemoveRTTCamera();
			_Destroy();
		}

		public override void OnOpenWindowDone()
		{
			if(_rideRTTCamera == null)
			{
				_InitRTTCamera();
			}
		}

		public override void OnCloseWindowDone()
		{
			if(_rideRTTCamera != null)
			{
				_rtt_Texture.enabled = false;

				_RemoveRTTCamera();
				_Destroy();

				// This runs only when a camera existed, so a second close does no cleanup.
				ResourceManager.Instance.Cleanup();
			}
		}

		public void Init(string resourceName, Vector3 fairyPosition, Vector3 fairyRotation, Vector3 fairyScale)
		{
			_fairyPosition = fairyPosition;
			_fairyRotation = fairyRotation;
			_fairyScale = fairyScale;

			_Destroy();

			_InitFairyModel("PreviewFairy", resourceName);
		}

		private void _InitFairyModel(string objName, string resourceName)
		{
			_rtt_Texture.enabled = true;
			_fairyObject = new FairyObject(null, resourceName,
		    () =>
		    {
			    // The placement runs only if the camera exists when loading completes. The model
			    // is parented to the camera, so the stored position, rotation and scale are
			    // relative to it, and the Model child goes on the RTT_Hero layer.
			    if(_rideRTTCamera != null && _fairyObject != null && _fairyObject.GetModel() != null)
			    {
				    _rideRTTCamera.fieldOfView = Config.FairyViewCameraFOV;
				    _rideRTTCamera.farClipPlane = Config.FairyViewCameraFar;

				    var model = _fairyObject.GetModel();
				    model.transform.parent = _rideRTTCamera.transform;
				    model.transform.Find("Model").gameObject.layer = LayerMask.NameToLayer("RTT_Hero");
				    model.name = objName;

				    model.transform.localPosition = _fairyPosition;
				    model.transform.localRotation = Quaternion.Euler(_fairyRotation);
				    model.transform.localScale = _fairyScale;
			    }
		    }
	    );

			_fairyObject.StartModelLoading();
		}

		private void _InitRTTCamera()
		{
			// 랜더텍스쳐 카메라 생성 및 
			_rtt_go = ResourceManager.Instance.Load(@"UI/Prefabs/UIPrefab_HeroRTTCamera") as GameObject;
			_rideRTTCamera = _rtt_go.GetComponent<Camera>();
			// The camera is placed under the manager's object at a fixed spot; when a model loads,
			// its clip distance and field of view are replaced by config values.
			_rideRTTCamera.transform.parent = Singleton<Manager>.Instance.gameobject.transform;
			_rideRTTCamera.transform.position = new Vector3(0f, -1f, 3f);

			_rtt_Texture.enabled = true;
			_rtt_Texture.mainTexture = _rideRTTCamera.targetTexture;

			_rideRTTCamera.farClipPlane = 10f;
		}

		private void _RemoveRTTCamera()
		{
			if(_rtt_Texture != null)
			{
				_rtt_Texture.enabled = false;
			}

			if(_rideRTTCamera != null && _rideRTTCamera.targetTexture != null)
			{
				// The target texture is released and detached before the camera's object is
				// destroyed.
				_rideRTTCamera.targetTexture.Release();
				_rideRTTCamera.targetTexture = null;
			}

			DestroyImmediate(_rtt_go);
			_rtt_go = null;
			_rideRTTCamera = null;
		}

		public void RideRotate(float deltaAngle)
		{
			// Calls made before the model has loaded are ignored.
			if(_fairyObject == null || _fairyObject.GetModel() == null)
			{
				return;
			}

			// The rotation is multiplied on the right, so the turn is about the model's own up
			// axis. A deltaAngle of 10 turns it -10 degrees about Y.
			var deltaRotation = Quaternion.Euler(new Vector3(0.0f, -deltaAngle, 0.0f));
			var fairyLocalRotation = _fairyObject.GetModel().transform.rotation * deltaRotation;
			_fairyObject.SetLocalRotation(fairyLocalRotation);
		}

		private void _Destroy()
		{
			if(_fairyObject != null)
			{
				_fairyObject.Destroy();
				_fairyObject = null;
			}
		}
	}
}
