/*
 * Keeps a list of EventFX components and refuses duplicates with an error log. Callers can look
 * one up by its EventFXObjectName, and DestroyAll tells each entry to destroy its effects before
 * emptying the list.
 */
using System.Collections.Generic;

namespace PO
{
    public sealed class EventFXManager : Singleton<EventFXManager>
    {
        List<EventFX> _fxList = new List<EventFX>();

        public void RegisteFX(EventFX eventFX)
        {
            if (_fxList.Contains(eventFX))
            {
                Logger.error("이미 등록된 EventFX를 또 등록 하려했다. - GameObject : {0}", eventFX.gameObject.name);
                return;
            }

            _fxList.Add(eventFX);
        }

        public void DestroyAll ()
        {
            for (int i = 0; i < _fxList.Count; ++i)
            {
                _fxList[i].DestroyAll();
            }

            _fxList.Clear();
        }

        public EventFX GetEvnetFX(string fxObjectName)
        {
            // Find yields the first entry with that name, or null when none matches.
            return _fxList.Find(x => x.EventFXObjectName == fxObjectName);
        }
    }
}
