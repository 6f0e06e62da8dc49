/*
 * Marks which quality levels an effect object belongs to, and at Start adds itself to the World
 * singleton's list when a World exists.
 */
using UnityEngine;

namespace PO
{
    public class WorldFxSetting : MonoBehaviour
    {
        [Header("Quality Option")]
        public bool m_lowOptionFx;
        public bool m_midOptionFx;
        public bool m_highOptionFx;

        void Start()
        {
            // Without a World instance, the object is never registered.
            if (null != SingletonMB<World>.Instance)
            {
                SingletonMB<World>.Instance._worldFxSetting.Add(this);
            }
        }

        public void ChangeQualityOption()
        {
        
        }
    }
}
