/*
 * Routes escape-key presses to listeners kept in ordered groups, and only the group at the end of
 * the group list receives a press. Callers register through AddListner and keep the returned
 * EscapeListenerInfo. Its Release removes the listener and drops the group once it is empty. Clear
 * detaches every info, so later Release calls do nothing, and Destroy leaves the manager unusable.
 */
using System.Collections.Generic;
using System.Linq;

namespace PO
{
    /// <summary>
    /// Listener with no action, letting a caller occupy the top group so that escape presses
    /// reaching it have no effect.
    /// </summary>
    public class EmptyEscapeListener : IEscapeKeyListener
    {
        public void OnTouchEscapeKey() { }
    }

    public class EscapeListenerInfo
    {
        private EscapeListenerManager _listnerManager;
        public int GroupIndex { get; private set; }
        public IEscapeKeyListener EscapeListener { get; private set; }

        public EscapeListenerInfo(EscapeListenerManager manager, int groupIndex, IEscapeKeyListener listener)
        {
            _listnerManager = manager;
            GroupIndex = groupIndex;
            EscapeListener = listener;
        }

        /// <summary>
        /// Only the first call after registration reaches the manager, because Clear then nulls
        /// _listnerManager.
        /// </summary>
        public void Release()
        {
            if (_listnerManager == null)
                return;

            _listnerManager.Release(this);
            Clear();
        }

        public void Clear()
        {
            _listnerManager = null;
            EscapeListener = null;
        }
    }


    public class EscapeListenerManager
    {
        private List<int> _listnerGroupList;
        private Dictionary<int, List<EscapeListenerInfo>> _dictListenerInfo;


        public EscapeListenerManager()
        {
            _listnerGroupList = new List<int>();
            _dictListenerInfo = new Dictionary<int, List<EscapeListenerInfo>>();
        }

        public EscapeListenerInfo AddListner(IEscapeKeyListener listener, int groupIndex = 0)
        {
            // A groupIndex of 0 asks for a new group one below the last one, so the first such
            // group is -1 and the next is -2; a nonzero index is used as given.
            int listenerGroupIndex = (groupIndex == 0)? (_listnerGroupList.Count == 0)? -1 : (_listnerGroupList.Last() - 1) : groupIndex;
            EscapeListenerInfo info = new EscapeListenerInfo(this, listenerGroupIndex, listener);

            bool isEmpty = _listnerGroupList.Count == 0;
            bool isUnmatched = (isEmpty == false) && (_listnerGroupList.Last() != listenerGroupIndex);

            if (isEmpty || isUnmatched)
            {
                // A group already in the list keeps its earlier position, so adding to it does not
                // move it to the top.
                if (_listnerGroupList.Contains(listenerGroupIndex) == false)
                    _listnerGroupList.Add(listenerGroupIndex);

                List<EscapeListenerInfo> infoList;
                if (_dictListenerInfo.TryGetValue(listenerGroupIndex, out infoList) == false)
                {
                    infoList = new List<EscapeListenerInfo>();
                    _dictListenerInfo.Add(listenerGroupIndex, infoList);
                }
                infoList.Add(info);
            }
            else
            {
                _dictListenerInfo[listenerGroupIndex].Add(info);
            }
            return info;
        }
        public void Release(EscapeListenerInfo listnerInfo)
        {
            int listenerGroupIndex = listnerInfo.GroupIndex;
            List<EscapeListenerInfo> infoList = _dictListenerInfo[listenerGroupIndex];
            infoList.Remove(listnerInfo);

            if (infoList.Count == 0)
            {
                _listnerGroupList.Remove(listenerGroupIndex);
                _dictListenerInfo.Remove(listenerGroupIndex);
            }
        }

        /// <summary>
        /// Notifies every listener in the last group of _listnerGroupList, in registration order,
        /// and skips entries whose listener was nulled by Clear.
        /// </summary>
        public void OnTouchEscapeKey()
        {
            if (_listnerGroupList.Count.Equals(0))
                return;

            int lastListenerGroupIndex = _listnerGroupList.Count - 1;
            int groupIndex = _listnerGroupList[lastListenerGroupIndex];
            List<EscapeListenerInfo> infoList = _dictListenerInfo[groupIndex];

            // Listeners calling Release here change infoList, so a copy is iterated.
            EscapeListenerInfo[] snapshot = infoList.ToArray();
            for (int i = 0; i < snapshot.Length; i++)
            {
                IEscapeKeyListener listener = snapshot[i].EscapeListener;
                if (listener != null)
                    listener.OnTouchEscapeKey();
            }
        }

        public void Clear()
        {
            var dictIter = _dictListenerInfo.GetEnumerator();
            while (dictIter.MoveNext())
            {
                var listenerInfoList = dictIter.Current.Value;
                for (int i = 0; i < listenerInfoList.Count; i++)
                    listenerInfoList[i].Clear();
            }
            _dictListenerInfo.Clear();
            _listnerGroupList.Clear();
        }

        /// <summary>
        /// After this both collections are null, so any further call on the manager throws.
        /// </summary>
        public void Destroy()
        {
            Clear();

            _dictListenerInfo = null;
            _listnerGroupList = null;
        }
    }
}
