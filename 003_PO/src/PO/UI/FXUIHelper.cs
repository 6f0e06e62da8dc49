/*
 * Loads a UI effect prefab by name, parents it under a transform and can tie its layer and render
 * queue to an NGUI widget.
 */
using UnityEngine;

namespace PO.UI
{
    public static class FXUIHelper
    {
        public static GameObject GetFxUI(string prefabName, Transform parentTr, UIWidget renderQueueTarget, int depthOffset = 0, int afterDepthOffset = 0)
        {
            var fxObj = SingletonMB<ResourceManager>.Instance.Load( prefabName ) as GameObject;
            if( fxObj == null )
                return null;

            // Setting the parent keeps the world position, so local position and scale are saved
            // first and restored afterwards.
            var save_pos = fxObj.transform.localPosition;
            var save_scale = fxObj.transform.localScale;

            fxObj.transform.parent = parentTr;
            fxObj.transform.localPosition = save_pos;
            fxObj.transform.localScale = save_scale;

            if( renderQueueTarget != null)
            {
                // The layer and a RenderQueueModifier follow renderQueueTarget, with both offsets,
                // so the effect draws relative to that widget.
                NGUITools.SetLayer( fxObj, renderQueueTarget.gameObject.layer);
                var queueModifier = fxObj.GetComponent<RenderQueueModifier>();
                if( queueModifier == null)
                    queueModifier = fxObj.AddComponent<RenderQueueModifier>();
                queueModifier.m_target = renderQueueTarget;
                queueModifier.SetOffset( depthOffset, afterDepthOffset);
            }
            return fxObj;
        }
    }
}
