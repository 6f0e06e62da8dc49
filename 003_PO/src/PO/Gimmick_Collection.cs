/*
 * Sets up a plain collection gimmick. It loads an optional model and an effect under the gimmick,
 * then starts deactivated and registers with the gimmick manager.
 */
using JsonFx.Json;
using UnityEngine;
using PParam3;

namespace PO
{
    public sealed class Gimmick_Collection : Gimmick
    {
        public override void Register()
        {
            base.Register();

            if (_pparam == null)
                return;

            // When none of the three prefab names is set, the resource name is cleared so no model
            // load is attempted, whatever name was set before.
            if (string.IsNullOrEmpty(_pparam.PrefabName1) && string.IsNullOrEmpty(_pparam.PrefabName2) && string.IsNullOrEmpty(_pparam.PrefabName3))
            {
                resourceName = string.Empty;
            }

            // baseObj load
            if (!string.IsNullOrEmpty(resourceName))
            {
                _baseObj = SingletonMB<ResourceManager>.Instance.Load("Maps/Gimmick/Quest/Prefab", resourceName) as GameObject;
                // A failed load skips the attach step, leaving _baseObj null.
                if (_baseObj != null)
                {
                    _baseObj.transform.parent = transform;
                    _baseObj.transform.localPosition = Vector3.zero;
                    _baseObj.transform.localRotation = Quaternion.identity;
                    _baseObj.transform.localScale = Vector3.one;
                    _baseObj.SetActive(false);
                }
            }

            // fx load
            _baseFx = SingletonMB<ResourceManager>.Instance.Load("Fx/Prefabs/EventFX", _pparam.FxName) as GameObject;
            _baseFx.transform.parent = transform;
            _baseFx.transform.localPosition = Vector3.zero;
            // The effect gets identity world rotation, while its position and scale are local.
            _baseFx.transform.rotation = Quaternion.identity;
            _baseFx.transform.localScale = Vector3.one;

            // The gimmick starts inactive once its pieces are attached.
            deactivate();

            GimmickManager.Instance.AddGimmick(this);
        }
    }
}
