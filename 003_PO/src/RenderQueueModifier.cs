/*
 * Keeps the renderers under this object drawn at the sorting layer, order and render queue of the
 * target widget's draw call, shifted by two offsets. Start copies the unshifted values or, with no
 * draw call yet, disables the renderers. Update re-enables them on its first frame with a draw
 * call and reapplies the shifted values about every 0.1 seconds of unscaled time.
 */
using UnityEngine;

public class RenderQueueModifier : MonoBehaviour
{
    private const int MIN_OFFSET = -20;
    private const int MAX_OFFSET = 20;

    public bool IsFront
    {
        // True when either offset is positive, even if the other one is negative.
        get { return 0 < _sortingOrderOffset || 0 < _renderQueueOffset; }
    }

    public UIWidget                     m_target        = null;
    [SerializeField][Range(MIN_OFFSET, MAX_OFFSET)]     private     int _sortingOrderOffset  = 0;
    [SerializeField][Range(MIN_OFFSET, MAX_OFFSET)]     private     int _renderQueueOffset   = 0;
    private Renderer[] _renderers           = null;
    private int _lastRenderQueue    = 0;
    private int _lastSortingOrder   = 0;
    private bool _firstSetting      = false;
    /// <summary>
    /// Starting equal to _targetTime makes the first Update with a draw call apply the offsets at
    /// once.
    /// </summary>
    private float _oldTime          = 0.1f;
    private float _targetTime       = 0.1f;
    private void Start()
    {
        _renderers = GetComponentsInChildren<Renderer>();
        for( int i = 0; i < _renderers.Length; ++ i )
        {
            if (m_target != null && m_target.drawCall != null)
            {
                _renderers[i].sortingLayerName  = m_target.drawCall.sortingLayerName;
                _renderers[i].sortingOrder      = m_target.drawCall.sortingOrder;
                if (_renderers[i].sharedMaterial != null)
                {
                    _renderers[i].sharedMaterial.renderQueue = m_target.drawCall.finalRenderQueue;
                }
            }
            else _renderers[i].enabled = false;
        }
    }
    private void Update()
    {
        if (m_target == null || m_target.drawCall == null)
            return;

        if( _oldTime >= _targetTime )
        {
            _UpdateRendeQue();
            _oldTime = 0.0f;
        }
        _oldTime += Time.unscaledDeltaTime;

        if( _firstSetting )
            return;

        for( int i = 0; i < _renderers.Length; ++ i )
        {
            _renderers[i].enabled = true;
        }
        _firstSetting = true;
    }
    private void _UpdateRendeQue()
    {
        int order = m_target.drawCall.sortingOrder + _sortingOrderOffset;
        int queue = m_target.drawCall.finalRenderQueue + _renderQueueOffset;

        if( _lastRenderQueue != queue || _lastSortingOrder != order )
        {
            // Because both start at zero, a first computed order and queue of zero counts as
            // unchanged; Start has already written the unshifted values.
            _lastRenderQueue    = queue;
            _lastSortingOrder   = order;

            for( int i = 0; i < _renderers.Length; ++ i )
            {
                _renderers[i].sortingOrder = _lastSortingOrder;
                if( _renderers[i].sharedMaterial != null )
                {
                    // Writing to sharedMaterial changes the queue for every renderer that uses
                    // that material, not just this one.
                    _renderers[i].sharedMaterial.renderQueue = _lastRenderQueue;
                }
            }
        }
    }
    public void SetOffset( int order, int queue )
    {
        // Offsets are clamped to -20..20, so SetOffset(30, -5) stores 20 and -5; they take effect
        // at the next timed refresh.
        _sortingOrderOffset  = Mathf.Clamp( order,  MIN_OFFSET, MAX_OFFSET );
        _renderQueueOffset   = Mathf.Clamp( queue,  MIN_OFFSET, MAX_OFFSET );
    }
}
