/*
 * Loads a package of projectile prefabs, caches its children by name, and creates projectile
 * objects from that cache, falling back to ResourceManager. preparePrototype first calls
 * cleanupPrototype, then loads the package through either the Loading singleton or an async
 * ResourceManager call. It registers each child and parents the package under this object.
 * getProjectileGameObject picks a low-detail variant when asked, GetProjectileData wraps it and
 * detaches it from any parent, and ReturnProjectileData destroys it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public class ProjectileContainer : HideSingletonMB<ProjectileContainer>
    {
        public static string PrototypePackageName = "PJTPrototypePackage";
        public static bool Loaded = false;

        [SerializeField]
        public List<string> prefabPathList = new List<string>();
        [SerializeField]
        public List<string> prototypePathList = new List<string>();

        Transform _transform;

        // Prefab caching
        Dictionary<string, GameObject> _protoptypes = new Dictionary<string, GameObject>();

        // Use this for initialization
        void Start()
        {
            _transform = transform;
        }

        // Call When Game Start
        public void preparePrototype(bool useLoading = true)
        {
            // Clearing first keeps a second call from adding duplicate names, since Dictionary.Add
            // would throw on them.
            cleanupPrototype();

            if (useLoading)
            {
                SingletonMB<Loading>.Instance.ResourceLoad("Projectile/Prefabs", PrototypePackageName, delegate (Object prototypePackage)
                {
                    GameObject package = prototypePackage as GameObject;
                    int numPrototype = package.transform.childCount;
                    for (int i = 0; i < numPrototype; ++i)
                    {
                        Transform child = package.transform.GetChild(i);
                        // Two children with the same name in the package would throw here.
                        _protoptypes.Add(child.name, child.gameObject);
                    }

                    package.transform.SetParent(transform);
                });
            }
            else
            {
                SingletonMB<ResourceManager>.Instance.LoadAsync("Projectile/Prefabs", PrototypePackageName, delegate (Object prototypePackage)
                {
                    GameObject package = prototypePackage as GameObject;
                    int numPrototype = package.transform.childCount;
                    for (int i = 0; i < numPrototype; ++i)
                    {
                        Transform child = package.transform.GetChild(i);
                        _protoptypes.Add(child.name, child.gameObject);
                    }

                    package.transform.SetParent(transform);
                });
            }
        }

        // Call When Game End
        public void cleanupPrototype()
        {
            // Removes any child named PrototypePackageName left under this object, then empties
            // the name cache.
            GameObject old = Utility.findChild(gameObject, PrototypePackageName);
            if (old != null)
            {
                GameObject.Destroy(old);
            }
            _protoptypes.Clear();
        }

        /// <summary>
        /// Returns null for lod None, and also during a cutscene unless force is set. Example:
        /// "Arrow" at Low tries "Arrow@" from the cache, then from ResourceManager, and only if
        /// both give null it falls back to "Arrow".
        /// </summary>
        public GameObject getProjectileGameObject(string name, FXHelper.eFxLodLevel lodLevel, bool force = false)
        {
            if (lodLevel == FXHelper.eFxLodLevel.None)
            {
                return null;
            }

            // The cutscene check is skipped when no World instance exists.
            if (!force && SingletonMB<World>.Instance != null)
            {
                CinemaDirector.CutsceneManager cm = SingletonMB<World>.Instance.CutsceneManager;
                if (cm != null)
                {
                    if (cm.IsPlayingCutScene())
                    {
                        return null;
                    }
                }
            }

            GameObject result = null;

            GameObject proto;
            if (lodLevel == FXHelper.eFxLodLevel.Low)
            {
                string lodName = name + "@";
                if (_protoptypes.TryGetValue(lodName, out proto))
                {
                    result = GameObject.Instantiate(proto) as GameObject;
                }
                else {
                    result = SingletonMB<ResourceManager>.Instance.Load("Projectile/Prefabs", lodName, false) as GameObject;
                }
            }

            if (result == null)
            {
                if (_protoptypes.TryGetValue(name, out proto))
                {
                    result = GameObject.Instantiate(proto) as GameObject;
                }
                else
                {
                    result = SingletonMB<ResourceManager>.Instance.Load("Projectile/Prefabs", name, false) as GameObject;
                }
            }

            return result;
        }

        // Public Functions
        // force Parents = null
        public ProjectileData GetProjectileData(string projectileName, UnitRef caster_unit, FXHelper.eFxLodLevel forceLODLevel = FXHelper.eFxLodLevel.None)
        {
            FXHelper.eFxLodLevel lodLevel = FXHelper.eFxLodLevel.None;
            // None means "no override", so the level then comes from the caster; a caller cannot
            // force None through this argument.
            if (forceLODLevel == FXHelper.eFxLodLevel.None)
            {
                lodLevel = FXHelper.GetLodLevel(caster_unit);
            }
            else
            {
                lodLevel = forceLODLevel;
            }

            GameObject go = getProjectileGameObject(projectileName, lodLevel);
            if (go != null)
            {
                // With no parent, a zero local position puts the projectile at the world origin;
                // the caller has to place it.
                go.transform.parent = null;
                go.transform.localPosition = Vector3.zero;

                // Can return null if the created object has no ProjectileData component.
                return go.GetComponent<ProjectileData>();
            }

            return null;
        }

        public void ReturnProjectileData(ProjectileData projectile)
        {
            // Projectiles are destroyed, not pooled, so each GetProjectileData creates a new
            // object.
            GameObject.Destroy(projectile.gameObject);
        }
    }
}
