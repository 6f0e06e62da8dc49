// Stand-in for NGUI's UICamera: the event system of the UI. Nothing reads a mouse or a screen here; a caller raises
// an event with Notify (OnClick, OnPress, OnDrag, OnSelect...), which is sent to the object's scripts, and the
// camera keeps the current touch, the pressed and selected objects and the last hit position.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public GameObject current;
		public GameObject pressed;
		public GameObject dragged;
	}

	public static List<UICamera> list = new List<UICamera>();
	public static MouseOrTouch currentTouch = new MouseOrTouch();
	public static Camera currentCamera;
	public static Vector3 lastWorldPosition = Vector3.zero;

	static GameObject mSelected;
	static readonly HashSet<GameObject> mPressed = new HashSet<GameObject>();

	Camera mCam;

	public Camera cachedCamera
	{
		get
		{
			if (mCam == null) mCam = GetComponent<Camera>();
			return mCam;
		}
	}

	// The camera of the first UI camera there is.
	public static Camera mainCamera
	{
		get
		{
			foreach (UICamera c in list)
				if (c != null && c.cachedCamera != null) return c.cachedCamera;
			return null;
		}
	}

	// Selecting an object tells the one before it OnSelect(false) and the new one OnSelect(true).
	public static GameObject selectedObject
	{
		get { return mSelected; }
		set
		{
			if (mSelected == value) return;
			GameObject before = mSelected;
			mSelected = value;
			if (before != null) Notify(before, "OnSelect", false);
			if (value != null) Notify(value, "OnSelect", true);
		}
	}

	public static bool IsPressed(GameObject go)
	{
		return go != null && mPressed.Contains(go);
	}

	// Sends the event to the object's scripts (if it is active); OnPress also marks it pressed or released.
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go == null || !go.activeInHierarchy) return;
		if (funcName == "OnPress" && obj is bool)
		{
			if ((bool)obj) { mPressed.Add(go); currentTouch.pressed = go; }
			else { mPressed.Remove(go); if (currentTouch.pressed == go) currentTouch.pressed = null; }
		}
		currentTouch.current = go;
		go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}

	void Awake()
	{
		if (currentCamera == null) currentCamera = GetComponent<Camera>();
	}

	void OnEnable() { if (!list.Contains(this)) list.Add(this); }
	void OnDisable() { list.Remove(this); }
}
