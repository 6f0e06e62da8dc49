/*
 * Defines the base boss alert widget and the payload classes passed to it. Show and hide toggle
 * its GameObject, and the data hook does nothing until a subclass overrides it.
 */
using UnityEngine;

namespace PO.UI
{
    public class BossAlert : ManagedMonoBehaviour
    {
        public BossAlert() : base(UpdateType.None)
        {
            
        }
        
        public BossAlert(UpdateType type) : base(type)
        {
            
        }

        /// <summary>
        /// Leaves the alert hidden, so a caller must call show after setup.
        /// </summary>
        public virtual void setup()
        {
            gameObject.SetActive(false);
        }

        public virtual void show()
        {
            gameObject.SetActive(true);
        }

        public virtual void hide()
        {
            gameObject.SetActive(false);
        }

        public virtual void data(BossAlertData alert_data)
        {
            
        }
    }

    /// <summary>
    /// Empty base payload. Each alert subclass casts it to its own type.
    /// </summary>
    public class BossAlertData
    {
        
    }
    
    
    public class BossAlertData_Dragon : BossAlertData
    {
        public enum Type
        {
            Init,
            CountChanged,
        }
        
        public Type  ThisType;
        public float ValueF;
        public int   ValueI;
    }
}
