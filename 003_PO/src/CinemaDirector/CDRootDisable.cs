/*
 * A global cutscene action that hides chosen world root objects while it runs and shows them again
 * when it ends or stops. Each listed root type is resolved once into a GameObject from the World
 * singleton and kept in a table. Trigger hides them and End or Stop shows them, using
 * UnitTopRoot.Activation for unit roots and GameObject.SetActive for the rest. CacheState records
 * each root's current activeInHierarchy so the revert system can put it back. Every step does
 * nothing while no World instance exists.
 */
using System.Collections.Generic;
using CinemaDirector;
using CinemaDirector.Helpers;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// 컷씬 연출 중 월드의 루트 오브젝트들을 숨긴다.
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "Root Hide In World", CutsceneItemGenre.GlobalItem)]
    public sealed class CDRootDisable : CinemaGlobalAction, IRevertable
    {
        /// <summary>
        /// The enum values double as dictionary keys, so each value listed in _rootTypeListForHide
        /// maps to exactly one GameObject.
        /// </summary>
        public enum RootType
        {
            PlayerHero	=	0,
            RemoteHero	=	1,
            Enemy		=	2,
            Projectile	=	3,
            DropItem	=	4,
            Portal		=	5,
        }

        [SerializeField]
        private RevertMode editorRevertMode;

        [SerializeField]
        private RevertMode runtimeRevertMode;

        [SerializeField]
        private List<RootType>	_rootTypeListForHide;

        /// <summary>
        /// Set only after the table has been filled, so a call made while no World exists leaves it
        /// false and a later call retries.
        /// </summary>
        private bool	_initedRootGO;

        /// <summary>
        /// Each root type may appear only once in the list, because Dictionary.Add throws when a
        /// key is repeated.
        /// </summary>
        private Dictionary<RootType, GameObject>	_rootTypeObjTable	=	new Dictionary<RootType, GameObject>(PO.Comparer.CDRootDisableRootTypeComparer.Instance);

        /// <summary>
        /// Ensures the table is filled before reading from it, then returns one RevertInfo per
        /// listed type, or an empty array while no World exists.
        /// </summary>
        public RevertInfo[] CacheState()
        {
            this._InitRootDictionary();

            List<RevertInfo>	revertInfos	=	new List<RevertInfo>();

            if (PO.SingletonMB<PO.World>.Instance != null)
            {
                for (int i = 0; i < this._rootTypeListForHide.Count; i++)
                {
                    RootType	rootType	=	this._rootTypeListForHide[i];
                    GameObject	rootObj		=	this._rootTypeObjTable[rootType];

                    if (this._IsUnitRoot(rootType))
                    {
                        // The member name matches the path _SetRootsActive uses: unit roots are
                        // restored through Activation, with the cached activeInHierarchy value.
                        revertInfos.Add(new RevertInfo(this, rootObj, "Activation", rootObj.activeInHierarchy));
                    }
                    else
                    {
                        revertInfos.Add(new RevertInfo(this, rootObj, "SetActive", rootObj.activeInHierarchy));
                    }
                }
            }

            return revertInfos.ToArray();
        }

        public override void Initialize()
        {
            base.Initialize();
            this._InitRootDictionary();
        }

        public override void Trigger()
        {
            this._SetRootsActive(false);
        }

        public override void End()
        {
            this._Finish();
        }

        public override void Stop()
        {
            this._Finish();
        }

        /// <summary>
        /// Reversed playback swaps the roles: scrubbing back past the start shows the roots, and
        /// entering from the far end hides them.
        /// </summary>
        public override void ReverseTrigger()
        {
            End();
        }

        public override void ReverseEnd()
        {
            Trigger();
        }

        public RevertMode EditorRevertMode
        {
            get	{ return editorRevertMode; }
            set	{ editorRevertMode = value; }
        }

        public RevertMode RuntimeRevertMode
        {
            get { return runtimeRevertMode; }
            set { runtimeRevertMode = value; }
        }

        /// <summary>
        /// Called from both Initialize and CacheState, whichever runs first with a World present;
        /// the flag makes the second call a no-op.
        /// </summary>
        private void _InitRootDictionary()
        {
            if (this._initedRootGO)
            {
                return;
            }

            PO.World	world	=	PO.SingletonMB<PO.World>.Instance;

            if (world == null)
            {
                return;
            }

            for (int i = 0; i < this._rootTypeListForHide.Count; i++)
            {
                GameObject	rootObj		=	null;
                RootType	rootType	=	this._rootTypeListForHide[i];

                switch (rootType)
                {
                    case RootType.PlayerHero:
                        rootObj	=	world.PlayerRootGO;
                        break;
                    case RootType.RemoteHero:
                        rootObj	=	world.RemoteRootGO;
                        break;
                    case RootType.Enemy:
                        rootObj	=	world.EnemyRootGO;
                        break;
                    case RootType.Projectile:
                        rootObj	=	world.ProjectileRootGO;
                        break;
                    case RootType.DropItem:
                        rootObj	=	world.DropItemRootGO;
                        break;
                    case RootType.Portal:
                        // The portal has no dedicated root on World, so it is found by the child
                        // name "Portal" under the map's gimmick object.
                        rootObj	=	world.MapRoot.gimmicksGO.transform.Find("Portal").gameObject;
                        break;
                }

                this._rootTypeObjTable.Add(rootType, rootObj);
            }

            this._initedRootGO	=	true;
        }

        private void _Finish()
        {
            this._SetRootsActive(true);
        }

        // 유닛 루트는 UnitTopRoot 를 통해 활성화를 바꾼다.
        private bool _IsUnitRoot(RootType rootType)
        {
            // These three types go through UnitTopRoot; DropItem, Projectile and Portal are
            // toggled directly.
            return rootType == RootType.PlayerHero || rootType == RootType.RemoteHero || rootType == RootType.Enemy;
        }

        /// <summary>
        /// Indexes the table directly, so the table must already be filled; Initialize does this
        /// when a World exists.
        /// </summary>
        private void _SetRootsActive(bool active)
        {
            if (PO.SingletonMB<PO.World>.Instance == null)
            {
                return;
            }

            for (int i = 0; i < this._rootTypeListForHide.Count; i++)
            {
                RootType	rootType	=	this._rootTypeListForHide[i];

                if (this._IsUnitRoot(rootType))
                {
                    this._rootTypeObjTable[rootType].GetComponent<PO.UnitTopRoot>().Activation(active);
                }
                else
                {
                    this._rootTypeObjTable[rootType].SetActive(active);
                }
            }
        }
    }
}
