/*
 * Serves as the abstract base for a UI screen: widgets are kept in a list through RegisterWidget
 * and UnRegisterWidget, subclasses must supply Refresh, and visibility is switched by moving the
 * transform rather than deactivating the object. Leaving a state unloads the textures of child
 * TextureUnloader components.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO.UI
{
    public abstract class Base : MonoBehaviour
    {
        protected List<Widget> widgetListInChildren = new List<Widget>();

        protected virtual void Awake()
        {

        }

        protected virtual void Start()
        {
        }

        public abstract void Refresh();

        public void RegisterWidget(Widget widget)
        {
            // Skips duplicates so each widget is listed once and RemoveWidgets calls Remove on it
            // only once.
            if (widgetListInChildren.Contains(widget))
            {
                return;
            }
            widgetListInChildren.Add(widget);
        }

        public void UnRegisterWidget(Widget widget)
        {
            widgetListInChildren.Remove(widget);
        }

        public T GetWidget<T>() where T : Widget
        {
            // Returns the first registered widget of type T or a subclass of T, in registration
            // order, or null when none match.
            var temp = widgetListInChildren.Find(v => v is T);
            if (temp != null)
            {
                return temp as T;
            }
            return null;
        }

        public virtual void Show()
        {
            transform.localPosition = Vector3.zero;
        }

        public virtual void Hide()
        {
            // Moves the object far off to the left instead of deactivating it, so it stays active
            // while hidden.
            transform.localPosition = new Vector3(-10000, 0, 0);
        }

        public void RemoveWidgets()
        {

            // Walks backward so that if Remove unregisters the widget from this list, the indices
            // not yet visited stay valid.
            for (int i = widgetListInChildren.Count - 1; i >= 0; i--)
            {
                widgetListInChildren[i].Remove();
            }
            widgetListInChildren.Clear();
        }

        public virtual void Lock()
        {
        }

        public virtual void Unlock()
        {
        }

        public virtual void OnStateEnter()
        {
        }

        public virtual void OnStateLeave()
        {
            // Passing true includes inactive children, so textures under hidden objects are also
            // unloaded.
            foreach (var unloader in gameObject.GetComponentsInChildren<TextureUnloader>(true))
            {
                unloader.Unload();
            }
        }
    }
}
