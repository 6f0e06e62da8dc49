/*
 * Gives a MonoBehaviour type one static instance that persists across scene loads. Creation first
 * adopts any object of type T already in the scene. If none is found, it builds a new GameObject
 * and adds T to it. Either way the object is marked DontDestroyOnLoad, gets "[Singleton]" appended
 * to its name, and receives a _renameBySingleton message. The hidden variant also sets
 * HideInHierarchy on the component.
 */
using UnityEngine;

namespace PO
{
	/// <summary>
	/// Create a Singleton instance and use a DontDestroyOnLoad
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class SingletonMB<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T _instance;

        public static T Instance { get { return _instance; } }

        public static void _createSingleton(string path, string prefab)
        {
            if (_instance == null)
            {
                // Loads the prefab through the ResourceManager singleton before the scene lookup
                // runs, so that ResourceManager must already exist.
                SingletonMB<ResourceManager>.Instance.Load(path, prefab, true);
                _createSingleton();
            }
        }

		public static void _createSingleton()
		{
			if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType(typeof(T)) as T;
                if (_instance == null)
                {
                    GameObject container = new GameObject();
                    _instance = container.AddComponent<T>();
                    container.name = typeof(T).ToString() + "[Singleton]";
                    GameObject.DontDestroyOnLoad(container);

                    // DontRequireReceiver means no error is raised when no script on the object
                    // has a _renameBySingleton method.
                    container.SendMessage("_renameBySingleton", SendMessageOptions.DontRequireReceiver);
                }
                else
                {
					GameObject.DontDestroyOnLoad(_instance.gameObject);

					_instance.gameObject.name = _instance.gameObject.name + "[Singleton]";
                    _instance.gameObject.SendMessage("_renameBySingleton", SendMessageOptions.DontRequireReceiver);
                }
			}
		}

		public static void _destroySingleton()
		{
            if (_instance != null)
            {
                // Destroys the whole GameObject, not just the component, and the static reference
                // is cleared whether or not one was set.
                GameObject.Destroy(_instance.gameObject);
            }

            _instance = default(T);
        }
	}

    public class HideSingletonMB<T>: MonoBehaviour where T: MonoBehaviour {
        
        static T _instance;
        public static T Instance { get { return _instance; } }

        public static void _createSingleton( string path, string prefab ) {

            if (_instance == null) {

                // Loads the prefab the same way as SingletonMB, but passes false where SingletonMB
                // passes true.
                SingletonMB<ResourceManager>.Instance.Load( path, prefab, false );
                _createSingleton();
            }
        }

        public static void _createSingleton() {

            if ( _instance == null ) {

                _instance = GameObject.FindObjectOfType<T>();
                if ( _instance == null ) {

                    GameObject container = new GameObject();
                    _instance = container.AddComponent<T>();
                    container.name = typeof(T).ToString() + "[Singleton]";
                    GameObject.DontDestroyOnLoad(container);

                    container.SendMessage("_renameBySingleton", SendMessageOptions.DontRequireReceiver );
                }
                else {

                    GameObject.DontDestroyOnLoad(_instance.gameObject);

                    _instance.gameObject.name = _instance.gameObject.name + "[Singleton]";
                    _instance.gameObject.SendMessage("_renameBySingleton", SendMessageOptions.DontRequireReceiver );
                }
            } 

            // This runs on every call, even when an instance already existed. It sets the flag on
            // the component itself rather than on its GameObject.
            _instance.hideFlags = HideFlags.HideInHierarchy;
        }

        public static void _destroySingleton() {

            if ( _instance != null ) {
                GameObject.Destroy( _instance.gameObject );
            }

            _instance = default( T );
        }
    }
}
