/*
 * Keeps every registered door in one table keyed by its GameObject name and passes Init and the
 * per-frame update on to all of them. Lookups return null for an empty or unknown name. The first
 * door registered under a name wins, and later ones with the same name are ignored.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public class DoorManager : Singleton<DoorManager>
    {
        private Dictionary<string, Door> _doorTable = new Dictionary<string, Door>();

        #region MonoBehaviour

        public void Init(GameObject mapRoot)
        {
            var enumerator = _doorTable.GetEnumerator();
            while (enumerator.MoveNext())
                enumerator.Current.Value.Init(mapRoot);
        }
        public void update(float elapsed_time)
        {
            var enumerator = _doorTable.GetEnumerator();
            while (enumerator.MoveNext())
                enumerator.Current.Value.update(elapsed_time);
        }
        #endregion


        #region Functions

        public void AddDoor(Door door)
        {
            var name = door.GetDoorName();
            if (!_doorTable.ContainsKey(name))
            {
                _doorTable.Add(name, door);
            }
        }

        public T GetDoor<T>(string doorName) where T : Door
        {
            if (string.IsNullOrEmpty(doorName))
                return null;

            // The cast has no type test, so asking for a subclass that the stored door is not
            // throws InvalidCastException.
            if (_doorTable.ContainsKey(doorName))
                return (T)_doorTable[doorName];
            else
                return null;
        }

        public Door GetDoor(string doorName)
        {
            return GetDoor<Door>(doorName);
        }

        public List<T> GetDoorList<T>() where T : Door
        {
            List<T> doorList = new List<T>();
            foreach (var door in _doorTable)
            {
                // Matches the exact runtime type, so subclasses of T are not included.
                if (door.Value.GetType() == typeof(T))
                {
                    doorList.Add((T)door.Value);
                }
            }
            return doorList;
        }

        public void ClearAll()
        {
            // Only empties the table; the doors and their objects are left as they are.
            _doorTable.Clear();
        }

        #endregion
    }
}
