/*
 * Shows a single sprite that follows the mouse, or the first touch, while it is enabled. Its local
 * position is snapped to whole units and shifted half a cell. Its size comes from the item's cell
 * footprint, and its opacity reflects whether a drop is possible, which is also passed to an
 * optional DragBlock cover. Inst points at the last awakened instance. Drag and Drop only fire the
 * registered callbacks. Hiding is deferred to LateUpdate.
 */
#region using

using UnityEngine;

#endregion using

namespace PO.UI
{
  public class DragUIObject : MonoBehaviour
  {
    [SerializeField]
    private UISprite            _ui_sprite;

    private DragUIBaseInfo      _info;

    private Camera              _ngui_camera;
    private Transform           _transform;
    private bool                _is_drop_possible = false;
    private bool                _is_late_invisible = false;

    private int                 _cell_size = 100; // default

    private event System.Action<GameObject>     _event_drag;
    private event System.Action<GameObject>     _event_drop;

    private DragBlock _drag_block;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy.
    /// </summary>
    public static DragUIObject Inst
    {
      get;
      private set;
    }


    private void Awake()
    {
      Inst = this;

      // An object tagged NGUI_MAIN_CAMERA must exist when this wakes.
      var go = GameObject.FindWithTag("NGUI_MAIN_CAMERA");
      _ngui_camera = go.GetComponent<Camera>();
      _transform = transform;
      _ui_sprite.enabled = false;

      // The object starts hidden, with no cover and with drop not possible.
      DeleteCover();
      SetDropPossible(false);
    }

    public void SetParent(Transform ui_root = null)
    {
      if (ui_root == null)
      {
        // With no root given, the object goes under the Manager's root. Passing false keeps its
        // local values instead of its world pose.
        ui_root = Singleton<Manager>.Instance.gameobject.transform;
      }

      transform.SetParent(ui_root, false);
    }

    private void OnDestroy()
    {
      Inst = null;
    }

    // Use this for initialization
    void Start()
    {

    }

    private void OnEnable()
    {

    }

    // Update is called once per frame
    void Update()
    {
      if (_ui_sprite.enabled == false)
        return;


      Vector3 mp;
      // On mobile with no touch the point is (0, 0), the bottom-left of the viewport.
      if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
      {
        if (Input.touchCount > 0)
        {
          mp = (Vector3)Input.GetTouch(0).position;
        }
        else
        {
          mp = Vector3.zero;
        }
      }
      else
      {
        mp = Input.mousePosition;
      }


      // Screen pixels become a clamped 0-to-1 viewport point; for example, x = 960 on a 1920-wide
      // screen gives 0.5.
      mp.x = Mathf.Clamp01(mp.x / Screen.width);
      mp.y = Mathf.Clamp01(mp.y / Screen.height);
      _transform.position = _ngui_camera.ViewportToWorldPoint(mp);


      // grid 기준으로 맞추기
      Vector3 alligned_pos = _transform.localPosition;
      // With a cell size of 100, a local position of (337.4, 200.2) becomes (287, 250).
      alligned_pos.x = Mathf.Round(alligned_pos.x - _cell_size * 0.5f);
      alligned_pos.y = Mathf.Round(alligned_pos.y + _cell_size * 0.5f);
      _transform.localPosition = alligned_pos;

      float alpha = _is_drop_possible ? 1f : 0.5f;
      _ui_sprite.alpha = alpha;

      if (_drag_block != null)
      {
        _drag_block.SetDropPossible(_is_drop_possible);
      }
    }

    /// <summary>
    /// A hide request keeps the sprite on for the rest of the frame. A SetVisible(true) later in
    /// the same frame does not cancel the pending hide.
    /// </summary>
    private void LateUpdate()
    {
      if (_is_late_invisible)
      {
        _ui_sprite.enabled = false;
      }

      _is_late_invisible = false;
    }

    public void SetVisible(bool is_visible)
    {
      if (is_visible)
      {
        _ui_sprite.enabled = true;
      }
      else
      {
        _is_late_invisible = true;
      }
    }

    public bool IsVisible()
    {
      return _ui_sprite.enabled;
    }

    public void SetDropPossible(bool is_drop_possible)
    {
      _is_drop_possible = is_drop_possible;
    }

    public bool IsDropPossible()
    {
      return _is_drop_possible;
    }


    /// <summary>
    /// Must be called before SetInfo, which reads the cell size.
    /// </summary>
    public void SetCellSize(int cell_size)
    {
      _cell_size = cell_size;
    }


    /// <summary>
    /// With a cell size of 100, Width 2 and Height 1, the sprite becomes 200 by 100.
    /// </summary>
    public void SetInfo(DragUIBaseInfo info)
    {
      _info = info;

      //고정 사이즈.!!
      _ui_sprite.SetDimensions(_cell_size * _info.Width, _cell_size * _info.Height);
    }

    public DragUIBaseInfo GetInfo()
    {
      return _info;
    }

    /// <summary>
    /// Unregistering needs the same delegate instances that were registered.
    /// </summary>
    public void RegisterDragDropCallback(System.Action<GameObject> drag_callback, System.Action<GameObject> drop_callback)
    {
      _event_drag += drag_callback;
      _event_drop += drop_callback;
    }

    public void UnRegisterDragDropCallback(System.Action<GameObject> drag_callback, System.Action<GameObject> drop_callback)
    {
      _event_drag -= drag_callback;
      _event_drop -= drop_callback;
    }

    public void Drag(GameObject go)
    {
      if (_event_drag != null)
        _event_drag(go);
    }

    public void Drop(GameObject go)
    {
      if (_event_drop != null)
        _event_drop(go);
    }

    /// <summary>
    /// Only the latest cover is tracked in _drag_block.
    /// </summary>
    public void CreateCover(string path)
    {
      var go = SingletonMB<ResourceManager>.Instance.Load(path, false) as GameObject;
      go.transform.localPosition = Vector3.zero;
      go.transform.SetParent(transform, false);

      _drag_block = go.GetComponent<DragBlock>();
    }

    public void DeleteCover()
    {
      // Destroy takes effect at the end of the frame.
      if (_drag_block != null)
        Destroy(_drag_block.gameObject);
    }
  }
}
