/*
 * Tracks which effect helpers belong to which ManagedFX entries and destroys them on events. Check
 * removes entries whose flags match an animation change or a unit death, or whose RemoveKey
 * matches, and it drops entries whose helper is already destroyed. Keys to remove are gathered
 * first and deleted after the loop, because a Dictionary throws if changed during foreach.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
    public class ManagedFXController 
    {
        public enum CheckType
        {
            AnimationChanged,
            UnitDeath,
        }

        Dictionary<ManagedFX, FXHelper> _dictManagedFX;
        public ManagedFXController()
        {
            _dictManagedFX = new Dictionary<ManagedFX, FXHelper>();
        }

        public void AddManagedFX(ManagedFX evt, FXHelper helper)
        {
            // Dictionary.Add throws if this ManagedFX is already registered; callers can test with
            // Contain first.
            _dictManagedFX.Add(evt, helper);
        }

        public bool Contain(ManagedFX evt)
        {
            return _dictManagedFX.ContainsKey(evt);
        }

        public void Check(ManagedFXController.CheckType type)
        {
            if (_dictManagedFX.Count == 0)
                return;

            List<ManagedFX> removeList = new List<ManagedFX>();

            // A type matching neither case leaves the table unchanged.
            switch (type)
            {
                case CheckType.AnimationChanged:
                    foreach (var item in _dictManagedFX)
                    {
                        if (item.Key.RemoveAtChangeAni == true)
                        {
                            // Only the animation-change path passes the immediate-destroy flag;
                            // the death path uses destroy's default.
                            item.Value.destroy(item.Key.FXDestroyimmediately);
                            removeList.Add(item.Key);
                        }
                        else if (item.Value.isDestroyed())
                        {
                            removeList.Add(item.Key);
                        }
                    }
                    break;
                case CheckType.UnitDeath:
                    foreach (var item in _dictManagedFX)
                    {
                        if (item.Key.RemoveAtDeath == true)
                        {
                            item.Value.destroy();
                            removeList.Add(item.Key);
                        }
                        else if (item.Value.isDestroyed())
                        {
                            removeList.Add(item.Key);
                        }
                    }
                    break;
            }

            for (int i = 0; i < removeList.Count; ++i)
            {
                _dictManagedFX.Remove(removeList[i]);
            }
        }

        /// <summary>
        /// Unlike the typed Check, this one does not drop entries that are already destroyed but
        /// have a different key.
        /// </summary>
        public void Check(string removeKey)
        {
            List<ManagedFX> removeList = new List<ManagedFX>();

            foreach (var item in _dictManagedFX)
            {
                if (item.Key.RemoveKey == removeKey)
                {
                    item.Value.destroy();
                    removeList.Add(item.Key);
                }
            }

            for (int i = 0; i < removeList.Count; ++i)
            {
                _dictManagedFX.Remove(removeList[i]);
            }
        }

        public void Clear()
        {
            foreach (var item in _dictManagedFX)
            {
                item.Value.destroy();
            }

            // Cleared after the loop, since removing entries during the foreach would throw.
            _dictManagedFX.Clear();
        }
    }
}
