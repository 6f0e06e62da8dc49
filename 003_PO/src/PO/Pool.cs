/*
 * Keeps inactive Unity components in a FIFO queue so they can be reused instead of rebuilt.
 * GetFreeItem dequeues an item and activates it, or calls the factory when the queue is empty.
 * FlagFreeItem deactivates an item and queues it again, unless the optional limit is reached.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	public class Pool<T> where T : Component
	{
        private readonly Func< T > createItemAction;

		public Pool(Func< T > createItemAction)
		{
            this.createItemAction = createItemAction;
		}
        
        public Pool( Func< T > createItemAction, int initSize )
        {
            this.createItemAction = createItemAction;
            // The field initializer has already made a queue; this one replaces it and is sized
            // for the warm-up items. Factory results that are null are skipped, so fewer than
            // initSize items may be queued.
            freeItems = new Queue<T>( initSize );
            for( int i = 0; i < initSize; ++i )
            {
                var obj = createItemAction.Invoke();
                if( obj == null)
                    continue;
                
                obj.gameObject.SetActive( false );
                freeItems.Enqueue( obj );
            }
        }
        
        private int _limitSize = 0;

		public void SetLimitSize(int size)
		{
            _limitSize = size;
		}

		public void FlagFreeItem(T item)
		{
			item.gameObject.SetActive(false);

			// A limit of 0 or less means no cap. With a limit of 3 and 3 items queued, the
			// returned item is destroyed rather than kept.
			if(0 < _limitSize && _limitSize <= freeItems.Count)
			{
                GameObject.Destroy( item.gameObject );
                return;
			}

			freeItems.Enqueue(item);
		}

        readonly private Queue<T> freeItems = new Queue<T>();

		public T GetFreeItem()
		{
            T item = default( T );
            // Items are activated on both paths, so callers always get an active object.
            if( freeItems.Count == 0 )
            {
                item = createItemAction.Invoke();
                item.gameObject.SetActive( true );
            }
            else
            {
                item = freeItems.Dequeue();
                item.gameObject.SetActive( true );
            }
            
			return item;
		}
        
        public T[] ToArray()
        {
            return freeItems.ToArray();
        }
        
        public void Clear()
        {
            freeItems.Clear();
        }
    }
}
