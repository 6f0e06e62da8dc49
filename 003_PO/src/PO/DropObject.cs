/*
 * Keeps pooled drop objects alive for a fixed time and then recycles them. DropObject holds a
 * handle, a target hero index and a grade, all set by _init. Its lateUpdate adds up elapsed time
 * and deactivates the GameObject once the total reaches Config.DropObjMaintainTime. DropObjectPool
 * calls lateUpdate on every dropped object each frame. On the next Update it collects the inactive
 * ones and flags them free in the pool, so being inactive is the only thing it checks to reclaim
 * an object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shared;

namespace PO
{
    public class DropObject : MonoBehaviour
    {
        /// <summary>
        /// Stays -1 until _init assigns a handle.
        /// </summary>
        public int Handle { get { return _handle; } }   //unique
        public int TargetIdx { get { return _targetHeroUnitIdx; } } // maybe not unique (depends of target)
        public int ItemGrade { get { return _gradeNumber; } }

        protected int _handle = -1;
        protected Action _finishCallback;
        protected int _targetHeroUnitIdx;
        protected int _gradeNumber;

        protected float _elapsed_time;
        protected float _speedCurveTime;
        protected bool _isFinish;

        /// <summary>
        /// {0:00} pads the number to two digits, so grade 3 gives FX_Item_Drop_Glow_03.
        /// </summary>
        protected const string _gradeFX_StringFormat = "FX_Item_Drop_Glow_{0:00}";
        protected const string _lightFX_StringFormat = "FX_Item_Drop_Flare_{0:00}";

        /// <summary>
        /// Resets the timers, the finish flag and the scale so a reused pooled instance starts
        /// fresh, and takes a new handle on every call.
        /// </summary>
        protected void _init(int targetHeroIdx, int gradeNumber, Action finishCallback)
        {
            _handle = DropObjectManager.GetHandle;
            _targetHeroUnitIdx = targetHeroIdx;
            _gradeNumber = gradeNumber;
            _finishCallback = finishCallback;
            _elapsed_time = 0f;
            _speedCurveTime = 0f;
            _isFinish = false;

            transform.localScale = Vector3.one;
        }

        public virtual void lateUpdate(float elapsed_time)
        {
            // Time adds up across calls; with a maintain time of 5 and 0.5 per call, the tenth
            // call deactivates the object.
            _elapsed_time += elapsed_time;
            if (_elapsed_time >= Config.DropObjMaintainTime)
            {
                DeleteDropObject();
            }
        }

        public virtual void DeleteDropObject()
        {
            // Only deactivates the object; the pool's Update then sees activeSelf false and hands
            // it back to the pool.
            gameObject.SetActive(false);
        }

        protected virtual void _finish()
        {
            if (_finishCallback != null)
            {
                // The callback is cleared after it fires, so a second _finish does nothing.
                _finishCallback();
                _finishCallback = null;
            }
        }

        protected virtual void _playDropObjectSound(string soundName) {
            HeroRef mainHero = World.Instance.getMainHero();
            // Returns without playing anything when there is no valid main hero.
            if (Ref.check(mainHero) == false) {
                return;
            }

            // The sound is placed at the main hero's head-up dummy position, not at the drop's own
            // position.
            Vector3 heroPos = mainHero.get().getDummyPosition(DummyBone.DummyBoneType.Headup);

            SoundHelper.startSound(soundName, null, heroPos, false, 0f, true, true);
        }
    }

    class DropObjectPool
    {
        public Pool<DropObject> ObjectPoolList;
        public List<DropObject> DropedObjectList = new List<DropObject>();
        public List<DropObject> DeleteObjectList = new List<DropObject>();

        public DropObjectPool(Func<DropObject> createItemAction, int Default_Pool)
        {
            // Default_Pool is passed both as the creation argument and as the size limit.
            ObjectPoolList = new Pool<DropObject>(createItemAction, Default_Pool);
            ObjectPoolList.SetLimitSize(Default_Pool);
        }

        public void Update(float elapsed_time)
        {
            //delete 
            for(int i =0; i<DropedObjectList.Count; ++i)
            {
                // Inactive objects are gathered first and removed in a second pass, so
                // DropedObjectList is not changed while it is being indexed.
                if (!DropedObjectList[i].gameObject.activeSelf)
                {
                    DeleteObjectList.Add(DropedObjectList[i]);
                }
            }

            for (int i = 0; i < DeleteObjectList.Count; ++i)
            {
                DropedObjectList.Remove(DeleteObjectList[i]);
                // Each collected object leaves the dropped list and is flagged free in the pool;
                // the collection list is then emptied for the next frame.
                ObjectPoolList.FlagFreeItem(DeleteObjectList[i]);
            }

            if (DeleteObjectList.Count > 0)
            {
                DeleteObjectList.Clear();
            }

        }

        public void LateUpdate(float elapsed_time)
        {
            for (int i = 0; i < DropedObjectList.Count; ++i)
            {
                // An object deactivated here stays in the list until the next Update call collects
                // it.
                DropedObjectList[i].lateUpdate(elapsed_time);
            }
        }

        public void DeleteByTargetHeroIdx(int targetHeroIdx)
        {
            for (int i=0; i<DropedObjectList.Count; ++i)
            {
                // Deactivates every object whose target matches, since several may share one
                // target.
                if(DropedObjectList[i].TargetIdx == targetHeroIdx)
                {
                    DropedObjectList[i].DeleteDropObject();
                }
            }
        }

        public void DeleteByHandle(int handle)
        {
            for (int i = 0; i < DropedObjectList.Count; ++i)
            {
                if (DropedObjectList[i].Handle == handle)
                {
                    // Stops at the first match, as handles are treated as unique.
                    DropedObjectList[i].DeleteDropObject();
                    return;
                }
            }
        }

        public void Destroy()
        {
            // Destroys each GameObject the pool holds, and only then empties the pool and both
            // lists.
            foreach (DropObject clone in ObjectPoolList.ToArray())
            {
                GameObject.Destroy(clone.gameObject);
            }

            ObjectPoolList.Clear();
            DropedObjectList.Clear();
            DeleteObjectList.Clear();
        }
    }
}
