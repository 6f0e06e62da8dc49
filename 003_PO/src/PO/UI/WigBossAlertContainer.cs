/*
 * Hosts at most one boss alert under a root object. Attach destroys any current alert, loads a new
 * one by name through ResourceManager, reparents it while keeping its local transform values and
 * runs setup, which leaves it hidden until the caller shows it.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigBossAlertContainer : Widget
    {
        [SerializeField] private GameObject root;

        private BossAlert _current;

        public WigBossAlertContainer() : base(UpdateType.None)
        {

        }

        public BossAlert attach(string name)
        {
            if (_current != null)
            {
                dettach();
            }

            BossAlert alert = _create(name);
            if (alert != null)
            {
                alert.gameObject.transform.SetParent(root.transform, false);
                alert.setup();
            }
            // If loading yields no BossAlert, _current becomes null and null is returned.
            _current = alert;
            return alert;
        }

        public void dettach()
        {
            if (_current != null)
            {
                Destroy(_current.gameObject);
                _current = null;
            }
        }

        private BossAlert _create(string name)
        {
            string path = "UI/Prefabs";
            // For the name "Dragon", this requests the key "UIPrefab_BossAlert_Dragon".
            string key = string.Format("UIPrefab_BossAlert_{0}", name);
            GameObject prefab = SingletonMB<ResourceManager>.Instance.Load(path, key, false) as GameObject;
            // ResourceManager.Load already returns a new instance, so no Instantiate happens here.
            // Reparenting and Destroy therefore act on that instance.
            return prefab.GetComponent<BossAlert>();
        }
    }
}
