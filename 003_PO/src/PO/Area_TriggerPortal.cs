/*
 * Turns a trigger box into a map portal with an open and a closed effect. Init creates a root
 * object named after the target under the map's portal root. It then loads the active and inactive
 * effect pair for the portal type, parents both under that root and ends in the closed state
 * through deactivate. activate and deactivate swap which effect is shown. While a Portal-type
 * trigger is activated, Update re-enables its collider every half second, and each LateUpdate
 * re-checks the content-hide flags, turning off both effects and the box collider when the
 * portal's content is hidden.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace PO
{
    public sealed class Area_TriggerPortal : Area_TriggerBox
    {
        #region Variables

        /// <summary>
        /// Selects which effect pair Init loads. GuildTerritory reuses the Portal effects, and only
        /// Portal gets the periodic collider refresh in Update. None loads nothing, so Init stops
        /// at its null check.
        /// </summary>
        public enum Type
        {
            None,
            Portal,
            DungeonGate,
            Warp,
            GuildTerritory,
        }
        
        /// <summary>
        /// CN_None means the portal is never hidden. Only the four content names tested in
        /// _SetHideContentPortal have any effect.
        /// </summary>
        [SerializeField] private PParam3.PParamData_One.ContentName _hideContentName = PParam3.PParamData_One.ContentName.CN_None;
        public PParam3.PParamData_One.ContentName HideContentName => _hideContentName;

        /// <summary>
        /// Also used as the name of the effect root object that Init creates.
        /// </summary>
        [SerializeField] private string targetName;             //포탈 타겟
        [SerializeField] private Type _portalType = Type.None;  //포탈 타입
        [SerializeField] private int _portalID = -1;            //포탈 ID
        [SerializeField] private int _infoLocation;         

        public int PortalID
        {
            get { return _portalID; }
            set { _portalID = value; }
        }

        public int InfoLocation
        {
            get { return _infoLocation; }
            set { _infoLocation = value; }
        }

        [SerializeField] private AllianceType _dedicatedPortal;
        public AllianceType DedicatedPortal => _dedicatedPortal;

        private GameObject _fxParentObj;
        private GameObject _activeFX;
        private GameObject _inactiveFx;

        private float _colliderCheckTimer = 0.0f;
        private const float ColliderCheckTimeDelay = 0.5f;
        
        #endregion

        #region Functions

        public void Init(GameObject map_root)
        {
            // The this == null test uses Unity's overloaded equality, so it also catches a
            // component that has been destroyed.
            if (this == null || gameObject == null)
            {
                Logger.error("gameObject 가 null");
                return;
            }
            if (map_root == null)
            {
                Logger.error("map_root 가 null");
                return;
            }
            
            GameObject portalParent = map_root.GetComponent<MapRoot>().portalRootGO;
            if (portalParent == null)
            {
                Logger.error("기믹내에 포탈 FX를 붙일 Portal 오브젝트가 없다.");
                return;
            }

            // The root is created before the type switch, so it exists even when Init later
            // returns because no effect was loaded.
            var portalRoot = new GameObject(targetName);
            portalRoot.transform.parent = portalParent.transform;
            // Copies the trigger's local position onto the root; the effects themselves are placed
            // at the trigger's world position further down.
            portalRoot.transform.localPosition = transform.localPosition;
            _fxParentObj = portalRoot;

            switch (_portalType)
            {
                case Type.Portal:       //월드 맵 이동 포탈
                    _activeFX = ResourceManager.Instance.Load("FX/Prefabs/BG", "FX_BG_Portal") as GameObject;
                    _inactiveFx = ResourceManager.Instance.Load("FX/Prefabs/BG", "FX_BG_Portal_Close") as GameObject;
                    break;
                case Type.DungeonGate:
                    _activeFX = ResourceManager.Instance.Load("FX/Prefabs/BG", "FX_BG_Portal_Dungeon") as GameObject;
                    _inactiveFx = ResourceManager.Instance.Load("FX/Prefabs/BG", "FX_BG_Portal_Dungeon_Close") as GameObject;
                    break;
                case Type.Warp:
                    _activeFX = ResourceManager.Instance.Load("FX/Prefabs/BG", "FX_BG_Portal_Warp") as GameObject;
                    _inactiveFx = ResourceManager.Instance.Load("FX/Prefabs/BG", "FX_BG_Portal_Warp_Close") as GameObject;
                    break;
                case Type.GuildTerritory:
                    _activeFX = ResourceManager.Instance.Load("FX/Prefabs/BG", "FX_BG_Portal") as GameObject;
                    _inactiveFx = ResourceManager.Instance.Load("FX/Prefabs/BG", "FX_BG_Portal_Close") as GameObject;
                    break;
            }

            // For Type.None no case runs, so _activeFX stays null and Init stops here without
            // calling deactivate.
            if (_activeFX == null)
            {
                Logger.error("_activeFX 가 null");
                return;
            }
            if (_inactiveFx == null)
            {
                Logger.error("_inactiveFx 가 null");
                return;
            }

            _activeFX.transform.parent = portalRoot.transform;
            _activeFX.transform.position = transform.position;
            _inactiveFx.transform.parent = portalRoot.transform;
            _inactiveFx.transform.position = transform.position;

            // Leaves the portal closed: inactive effect shown, active effect hidden and _activated
            // false.
            deactivate();
        }

        //토글
        public override void activate()
        {
            // The effect checks below use Unity's implicit bool, so a missing or destroyed effect
            // is skipped.
            base.activate();

            if (_activeFX)
            {
                _activeFX.SetActive(true);
            }

            if (_inactiveFx)
            {
                _inactiveFx.SetActive(false);
            }
        }

        public override void deactivate()
        {
            // Clears the flag that Update checks, which also stops the collider refresh.
            _activated = false;
            if (_activeFX)
            {
                _activeFX.SetActive(false);
            }

            if (_inactiveFx)
            {
                _inactiveFx.SetActive(true);
            }
        }

        /// <summary>
        /// Unlike deactivate, this hides both effects and disables the BoxCollider, so the portal
        /// is neither visible nor triggerable.
        /// </summary>
        private void _deactivate_HidePortal()
        {
            _activated = false;
            if (_activeFX)
            {
                _activeFX.SetActive(false);
            }

            if (_inactiveFx)
            {
                _inactiveFx.SetActive(false);
            }

            BoxCollider box = gameObject != null ?  gameObject.GetComponent<BoxCollider>() : null;
            if (box != null)
                box.enabled = false;
        }

        public string GetTargetName()
        {
            return targetName;
        }

        public Type GetPortalType()
        {
            return _portalType;
        }

        private void _SetHideContentPortal()
        {
            // Returns early when there is no ContentsHideInfo instance or the portal has no hide
            // content name.
            if (Singleton<ContentsHideInfo>.Instance == null) return;
            if (_hideContentName == PParam3.PParamData_One.ContentName.CN_None) return;
            // Each check pairs one content name with its own hide lookup, and the portal is hidden
            // only when GetContentHideInfo returns false for the name it carries. Because
            // LateUpdate calls this every frame, a hidden portal is forced back off even after
            // activate runs.
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_GuildDungeon) == false && _hideContentName == PParam3.PParamData_One.ContentName.CN_GuildDungeon)
                _deactivate_HidePortal();
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_PartyRaid_01) == false && _hideContentName == PParam3.PParamData_One.ContentName.CN_PartyRaid_01)
                _deactivate_HidePortal();
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_PartyRaid_02) == false && _hideContentName == PParam3.PParamData_One.ContentName.CN_PartyRaid_02)
                _deactivate_HidePortal();
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_PartyRaid_03) == false && _hideContentName == PParam3.PParamData_One.ContentName.CN_PartyRaid_03)
                _deactivate_HidePortal();
        }

        private void Update()
        {
            if (!_activated)
            {
                return;
            }
            if (_portalType != Type.Portal)
            {
                return;
            }
            if (_collider == null)
            {
                return;
            }

            // Example: at 60 fps deltaTime is about 0.0167, so the timer passes 0.5 after 31
            // frames and then restarts from 0.
            _colliderCheckTimer += Time.deltaTime;
            if (_colliderCheckTimer > ColliderCheckTimeDelay)
            {
                _colliderCheckTimer = 0;
                // Switching enabled off and on makes the physics engine register the trigger
                // again, so objects already standing inside are reported as entering anew.
                _collider.enabled = false;
                _collider.enabled = true;
            }
        }

        private void LateUpdate()
        {
            // Runs after this frame's Update calls, so the hide rule wins over any activation made
            // earlier in the frame.
            _SetHideContentPortal();
        }
        #endregion
    }
}
