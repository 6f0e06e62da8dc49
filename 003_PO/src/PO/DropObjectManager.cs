/*
 * Spawns, animates and removes the loot objects that fly out of a unit when drops arrive. Init
 * builds one DropObjectPool per PoolObjectType. Each pool is filled by a factory that loads that
 * type's prefab once, caches it in _preLoadObject and clones it. GenerateDropObject walks a drop
 * list over timed runs, turning gold entries into sprays of coins and item entries into one
 * equipment or etc object. That object's callback spawns a Sphere, which later deletes its parent
 * item by handle. Update and lateUpdate pass frame time to every pool, and Destroy tears down the
 * pools and cached prefabs so Init can run again.
 */
namespace PO
{
    using static PO.Comparer;
	using System;
	using System.Collections.Generic;
    using UnityEngine;

    public class DropObjectManager
    {
        #region ReserveDropObjInfo
        /// <summary>
        /// Plain data holder for a drop request queued by ReserveDropItem: where it starts, how far
        /// below it lands, which unit it belongs to and which items it carries.
        /// </summary>
        public class ReserveDropObjInfo
        {
            public Vector3 StartPoint { get; set; }
            public float TargetHeight { get; set; }
            public int TargetUnitIdx { get; set; }
            public List<Shared.DropItemData> DropItemDataList { get; set; }
        }
        #endregion

        #region 아이템 오브젝트 풀관리

        /// <summary>
        /// Keys of the pool dictionaries; End is not a pool but the bound that the delete and
        /// destroy loops count up to, so a new type must go before it and needs a prefab name in
        /// _resourceLoadByObjectType.
        /// </summary>
        public enum PoolObjectType
        {
            Equipment = 0,
            Currency,
            Etc,
            Sphere,
            End
        }
		
		/// <summary>
		/// Must run before any drop is generated; each pool gets a factory closure bound to its own
		/// type, with DEFAULT_POOL as its size argument. Calling it twice without Destroy in
		/// between throws, because Dictionary.Add rejects the duplicate keys.
		/// </summary>
		public void Init(Transform contentsRoot) {
            _contentsRoot = contentsRoot;


            // 아이템 오브젝트 풀 생성.
			_dicPoolObject.Add(PoolObjectType.Equipment, new DropObjectPool(() => _createDropObject(PoolObjectType.Equipment), DEFAULT_POOL));
			_dicPoolObject.Add(PoolObjectType.Currency, new DropObjectPool(() => _createDropObject(PoolObjectType.Currency), DEFAULT_POOL));
            _dicPoolObject.Add(PoolObjectType.Etc, new DropObjectPool(() => _createDropObject(PoolObjectType.Etc), DEFAULT_POOL));
            _dicPoolObject.Add(PoolObjectType.Sphere, new DropObjectPool(() => _createDropObject(PoolObjectType.Sphere), DEFAULT_POOL));
		}

        /// <summary>
        /// Passes frame time to every created pool; before Init or after Destroy the dictionary is
        /// empty and nothing runs.
        /// </summary>
        public void Update(float elapsed_time)
        {
            foreach (var element in _dicPoolObject)
            {
                element.Value.Update(elapsed_time);
            }
        }

        /// <summary>
        /// Same fan-out as Update, for the pools' late pass.
        /// </summary>
        public void lateUpdate(float elapsed_time)
        {
            foreach (var element in _dicPoolObject)
            {
                element.Value.LateUpdate(elapsed_time);
            }
        }

        /// <summary>
        /// Reads drop_item_data_list through one cursor shared by every run of the tick closure. A
        /// gold entry holds the cursor while goldRepeatCount is above zero, so it takes
        /// goldRepeatCount + 1 runs; every other entry takes exactly one. Example: [Gold, Item]
        /// with goldRepeatCount 2 gives runs Gold, Gold, Gold, Item, four in all. goldRepeatCount
        /// is never restored, so only the first gold entry met repeats and later gold entries take
        /// one run each. More runs than the list supplies index past its end.
        /// </summary>
        public void GenerateDropObject(int actor_unitIdx, int totalCount, int goldRepeatCount, Vector3 center, float offsetXZ, float height, List<Shared.DropItemData> drop_item_data_list, Action oneDropObj_FinishCallback)
        {
            // Captured by the closure below, so its value carries from one run to the next; the
            // same holds for the goldRepeatCount parameter.
            int dropItemDataIndex = 0;

            // The closure is handed to CoroutineDelegate.interval with
            // Config.DropObjGoldRepeatInterval and totalCount; each run spawns at most one drop,
            // either one item object or one batch of coins.
            HideSingletonMB<CoroutineDelegate>.Instance.interval(Config.DropObjGoldRepeatInterval, totalCount, true, () =>
            {
                PParam3.PParamData_One.CostType costType = (PParam3.PParamData_One.CostType)drop_item_data_list[dropItemDataIndex].CostMainType;
                int costSubType = drop_item_data_list[dropItemDataIndex].CostSubType;

                CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType(costType, costSubType);

                if (currencyType != CurrencyType.Gold //골드, 장비만 드랍을 허용한다.
                    && currencyType != CurrencyType.Item)
                {
                    // Such an entry makes no object; the index moves on so later ticks read the
                    // following entries.
                    dropItemDataIndex++;
                    return;
                }

                PoolObjectType poolObjectType;
                PParam3.PParamData_One.ItemGrade itemGrade;

                // 오브젝트 타입 결정.
                if (drop_item_data_list[dropItemDataIndex].IsFull)
                {
                    if (currencyType == CurrencyType.Item)//인벤토리가 가득찬 경우
                    {
                        // The inventory-full message shows only when the drop belongs to the
                        // account's current unit; for other units the run is spent silently.
                        if (Singleton<Account>.Instance.CurrentUnitIdx == actor_unitIdx)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(19118); //아이템을 획득하지 못하였습니다.인벤토리가 가득찼습니다.
                        }
                    }
                    else if (currencyType == CurrencyType.Gold) //골드가 가득찬 경우
                    {
                        string goldCurrency = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_GOLD);

                        if(Singleton<Account>.Instance.CurrentUnitIdx == actor_unitIdx)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(19979, goldCurrency); //{0}이(가) 가득 차서 더 이상 획득할 수 없습니다.
                        }
                    }

                    // A full entry makes no object; the index moves on as for a normal drop.
                    if (currencyType == CurrencyType.Gold && goldRepeatCount > 0)
                    {
                        // A full gold entry still uses up its repeats, so an entry takes the same
                        // number of runs whether or not anything spawns.
                        goldRepeatCount--;
                    }
                    else
                    {
                        dropItemDataIndex++;
                    }
                    return;
                }
                else 
                {
                    itemGrade = (PParam3.PParamData_One.ItemGrade)drop_item_data_list[dropItemDataIndex].Grade;

                    if (currencyType == CurrencyType.Item)
                    {
                        // Category 1 selects the Equipment pool; any other category value falls
                        // back to Etc.
                        if (drop_item_data_list[dropItemDataIndex].Category == 1)
                        {
                            poolObjectType = PoolObjectType.Equipment;
                        }
                        else
                        {
                            poolObjectType = PoolObjectType.Etc;
                        }

                        // 드랍아이템 장비류는 한개 당 드랍오브젝트 한개, 1회 1개씩만 드랍.
                        dropItemDataIndex++;
                    }
                    else
                    {
                        poolObjectType = PoolObjectType.Currency;

                        // 드랍아이템 골드류는 한개 당 드랍오브젝트 여러개, 반복 N회.
                        // 반복 횟수가 지나면, 다음 드랍아이템으로 넘어간다.                        
                        if (goldRepeatCount > 0)
                        {
                            goldRepeatCount--;
                        }
                        else
                        {
                            dropItemDataIndex++;
                        }
                    }
                }


                // 위치 오프셋 정보
                Vector3 offset = new Vector3(UnityEngine.Random.Range(-offsetXZ, offsetXZ), 0f, UnityEngine.Random.Range(-offsetXZ, offsetXZ));

                // The offset is drawn separately on X and Z within ±offsetXZ, so landing spots
                // fill a square around center rather than a circle; Y is left to
                // _createDropObject, which sets it from height.
                _createDropObject(center, offset, height, actor_unitIdx, poolObjectType, itemGrade, oneDropObj_FinishCallback);
            });
        }

        /// <summary>
        /// Builds one arc and hands it to pooled objects of the chosen type: it starts at the unit,
        /// bulges over a control point part-way out and ends on the ground. Coins get no finish
        /// callback, so finishCallback is reached only through the Sphere that an Equipment or Etc
        /// object spawns.
        /// </summary>
        private void _createDropObject(Vector3 unitCenterPos, Vector3 offset, float height, int heroUnitIdx, PoolObjectType objectType, PParam3.PParamData_One.ItemGrade itemGrade, Action finishCallback)
        {
            // 도착지.
            Vector3 endPos = unitCenterPos + offset;
            // The end point lies height below the unit's center whatever the offset; for example,
            // center y 1.5 with height 1.5 lands at y 0.
            endPos.y = unitCenterPos.y - height;

            int gradeNumber = ItemHelper.GetItemGradeNumberZeroBase(itemGrade);

            // 컨트롤포인트 y 를 구한다              
            Vector3 toEndDir = endPos - unitCenterPos;
            toEndDir.y = 0;

            // Control point distance is the horizontal distance to the end times
            // DropObjControlPointRatio: offset (3, 0, 4) gives 5, and a ratio of 0.5 puts the
            // point 2.5 out in that direction. A zero offset normalizes to the zero vector, which
            // leaves the control point straight above the start.
            float toEndDist = toEndDir.magnitude * Config.DropObjControlPointRatio;
            toEndDir.Normalize();

            // The random lift between DropObjDropHeightMin and DropObjDropHeightMax sets how high
            // the arc bulges.
            Vector3 centerPos = unitCenterPos + toEndDir * toEndDist + new Vector3(0, UnityEngine.Random.Range(Config.DropObjDropHeightMin, Config.DropObjDropHeightMax), 0);

            if (objectType == PoolObjectType.Currency)
            {
                // Integer Random.Range excludes its upper bound, hence the + 1 so that
                // DropObjMaxGoldNumber itself can be rolled.
                int goldCount = UnityEngine.Random.Range(Config.DropObjMinGoldNumber, Config.DropObjMaxGoldNumber + 1);

                // Only the coin with i == 0 is flagged as first, which lets one batch play its
                // pickup sound just once.
                for (int i = 0; i < goldCount; i++)
                {
                    // Each coin jitters its landing point on X and Z and its control point on Y,
                    // so the coins of one batch share a start but spread apart.
                    Vector3 offsetZX = new Vector3(UnityEngine.Random.Range(-Config.DropObjGoldOffsetZX, Config.DropObjGoldOffsetZX), 0f, UnityEngine.Random.Range(-Config.DropObjGoldOffsetZX, Config.DropObjGoldOffsetZX));
                    Vector3 offsetY = new Vector3(0, UnityEngine.Random.Range(-Config.DropObjGoldOffsetY, Config.DropObjGoldOffsetY), 0);
                    
                    // 오브젝트 활성화.
                    var dropObj = _dicPoolObject[objectType].ObjectPoolList.GetFreeItem() as DropObject_Currency;

                    // 컨트롤 포인트를 약간 올려서 착지하기 전에 덜 치이게
                    dropObj.CreateDropObject(unitCenterPos, centerPos + offsetY, endPos + offsetZX, heroUnitIdx, i == 0 ? true : false, null);

                    // 사용중인 오브젝트 리스트에 포함.
                    _dicPoolObject[objectType].DropedObjectList.Add(dropObj);
                }
            }
            else if (objectType == PoolObjectType.Equipment)
            {
                // 오브젝트 활성화.
                var dropObj = _dicPoolObject[objectType].ObjectPoolList.GetFreeItem() as DropObject_Equipment;

                // The callback given here spawns a Sphere at the item's current position, aimed at
                // the item's TargetIdx and carrying its grade, and registers that Sphere in its
                // own pool's list.
                dropObj.CreateItemObject(unitCenterPos, centerPos, endPos, heroUnitIdx, gradeNumber,
                    () =>
                    {
                        // The sphere's path gets a random lift at the start and a random height
                        // above the target at the end, drawn from the same Config ranges the coins
                        // use for their flight.
                        Vector3 startOffset = new Vector3(UnityEngine.Random.Range(-Config.DropObjStartOffsetXZ, Config.DropObjStartOffsetXZ), UnityEngine.Random.Range(Config.DropObjStartOffsetYMin, Config.DropObjStartOffsetYMax), UnityEngine.Random.Range(-Config.DropObjStartOffsetXZ, Config.DropObjStartOffsetXZ));
                        Vector3 endOffset = new Vector3(0, UnityEngine.Random.Range(Config.DropObjEndOffsetYMin, Config.DropObjEndOffsetYMax), 0);

                        var dropObj_sphere = _dicPoolObject[PoolObjectType.Sphere].ObjectPoolList.GetFreeItem() as DropObject_Sphere;

                        dropObj_sphere.CreateSphereObject(
                        dropObj.transform.position,
                        startOffset,
                        endOffset,
                        dropObj.TargetIdx,
                        dropObj.ItemGrade,
                        () =>
                        {
                            // The captured parameter is cleared after the call, so this closure
                            // invokes finishCallback at most once.
                            if (finishCallback != null)
                            {
                                finishCallback();
                                finishCallback = null;
                            }

                            // Destroy 처리
                            DeleteObjectByHandle(dropObj_sphere.ParentHandle);
                        }
                    );

                        // ParentHandle is read only when the Sphere finishes, so setting it after
                        // CreateSphereObject is enough; through it, the Sphere's callback removes
                        // the item object that spawned it.
                        dropObj_sphere.SetParentHandle(dropObj.Handle);

                        // 사용중인 오브젝트 리스트에 포함.
                        _dicPoolObject[PoolObjectType.Sphere].DropedObjectList.Add(dropObj_sphere);
                    }
                );

                // 사용중인 오브젝트 리스트에 포함.
                _dicPoolObject[objectType].DropedObjectList.Add(dropObj);
            }
            else if (objectType == PoolObjectType.Etc)
            {
                // 오브젝트 활성화.
                var dropObj = _dicPoolObject[objectType].ObjectPoolList.GetFreeItem() as DropObject_Etc;

                // Same flow as the Equipment branch, with the pooled object cast to
                // DropObject_Etc.
                dropObj.CreateItemObject(unitCenterPos, centerPos, endPos, heroUnitIdx, gradeNumber,
                    () =>
                    {
                        Vector3 startOffset = new Vector3(UnityEngine.Random.Range(-Config.DropObjStartOffsetXZ, Config.DropObjStartOffsetXZ), UnityEngine.Random.Range(Config.DropObjStartOffsetYMin, Config.DropObjStartOffsetYMax), UnityEngine.Random.Range(-Config.DropObjStartOffsetXZ, Config.DropObjStartOffsetXZ));
                        Vector3 endOffset = new Vector3(0, UnityEngine.Random.Range(Config.DropObjEndOffsetYMin, Config.DropObjEndOffsetYMax), 0);

                        var dropObj_sphere = _dicPoolObject[PoolObjectType.Sphere].ObjectPoolList.GetFreeItem() as DropObject_Sphere;

                        dropObj_sphere.CreateSphereObject(
                        dropObj.transform.position,
                        startOffset,
                        endOffset,
                        dropObj.TargetIdx,
                        dropObj.ItemGrade,
                        () =>
                        {
                            if (finishCallback != null)
                            {
                                finishCallback();
                                finishCallback = null;
                            }

                            // Destroy 처리
                            DeleteObjectByHandle(dropObj_sphere.ParentHandle);
                        }
                    );

                        dropObj_sphere.SetParentHandle(dropObj.Handle);

                        // 사용중인 오브젝트 리스트에 포함.
                        _dicPoolObject[PoolObjectType.Sphere].DropedObjectList.Add(dropObj_sphere);
                    }
                );

                // 사용중인 오브젝트 리스트에 포함.
                _dicPoolObject[objectType].DropedObjectList.Add(dropObj);
            }
        }
        #endregion // 아이템 오브젝트 풀관리
		
		/// <summary>
		/// Asks each pool to remove the objects aimed at the given unit; looping over enum values
		/// with TryGetValue skips missing pools, so the call does nothing before Init or after
		/// Destroy.
		/// </summary>
		public void DeleteAllObjectByTargetHeroIdx(int dropHeroUnitIdx)
        {
            for (int i = 0; i < (int)PoolObjectType.End; i++)
            {
                DropObjectPool objectPool = null;

                if (_dicPoolObject.TryGetValue((PoolObjectType)i, out objectPool))
                {
                    objectPool.DeleteByTargetHeroIdx(dropHeroUnitIdx);
                }
            }
        }

        /// <summary>
        /// Offers the handle to every pool, since the caller does not say which pool holds it; the
        /// Sphere callbacks call this with their parent item's handle.
        /// </summary>
        public void DeleteObjectByHandle(int handle)
        {
            for (int i = 0; i < (int)PoolObjectType.End; i++)
            {
                DropObjectPool objectPool = null;

                if (_dicPoolObject.TryGetValue((PoolObjectType)i, out objectPool))
                {
                    objectPool.DeleteByHandle(handle);
                }
            }
        }
		
		/// <summary>
		/// Tears down each pool, then destroys each cached prefab template, and finally clears both
		/// dictionaries so a later Init can rebuild them.
		/// </summary>
		public void Destroy() {
			for (int i = 0; i < (int)PoolObjectType.End; i++) {
				DropObjectPool objectPool = null;

				if (_dicPoolObject.TryGetValue((PoolObjectType)i, out objectPool)) {
					objectPool.Destroy();
				}

				GameObject preObject = null;

				if (_preLoadObject.TryGetValue((PoolObjectType)i, out preObject)) {
					// 리소스 제거.
					UnityEngine.Object.Destroy(preObject);
				}
			}

			_dicPoolObject.Clear();
			_preLoadObject.Clear();
        }

        /// <summary>
        /// Packs the arguments into a ReserveDropObjInfo and appends it to _reservedDropItemInfo;
        /// nothing is spawned at this point.
        /// </summary>
        public void ReserveDropItem(Vector3 start_point, float target_height, int target_unit_idx, List<Shared.DropItemData> drop_item_data_list)
        {
            ReserveDropObjInfo info = new ReserveDropObjInfo();
            info.StartPoint = start_point;
            info.TargetHeight = target_height;
            info.TargetUnitIdx = target_unit_idx;
            info.DropItemDataList = drop_item_data_list;

            _reservedDropItemInfo.Add(info);
        }

        #region 프라이빗

        /// <summary>
        /// Pool factory: it loads a type's prefab on first use and keeps it, inactive under
        /// _contentsRoot, as the template for every clone. A failed load is cached as null too, so
        /// later calls log the error and return null instead of loading again.
        /// </summary>
        private DropObject _createDropObject(PoolObjectType objectType) {
            GameObject preObject = null;

            //Preload 리소스를 찾는다.
            if (!_preLoadObject.TryGetValue(objectType, out preObject)) {
                preObject = _resourceLoadByObjectType(objectType);

                if (preObject != null)
                {
                    preObject.transform.parent              = _contentsRoot.transform;
                    preObject.transform.localScale          = Vector3.one;
                    preObject.transform.localPosition       = Vector3.zero;
                    preObject.SetActive(false);
                }

                _preLoadObject.Add(objectType, preObject);
            }

            if (preObject == null) {
                Logger.error("아이템드롭 오브젝트를 찾을 수 없다. Type : {0}", objectType);
                return null;
            }

            // Each clone is parented under _contentsRoot with unit scale and zero local position
            // and starts inactive; the pool receives its DropObject component.
            GameObject obj                  = UnityEngine.Object.Instantiate(preObject) as GameObject;
            obj.name                        = "DropObject";
            obj.transform.parent            = _contentsRoot.transform;
            obj.transform.localScale        = Vector3.one;
            obj.transform.localPosition     = Vector3.zero;
            obj.SetActive(false);

            return obj.GetComponent<DropObject>();
        }

        /// <summary>
        /// Maps each pool type to its prefab name under Items/Prefabs/Drop.
        /// </summary>
        private GameObject _resourceLoadByObjectType(PoolObjectType objectType) {
            string path = string.Empty;

            switch (objectType)
            {
                case PoolObjectType.Equipment:
                    path = "ItemDrop_TreasureChest";
                    break;
                case PoolObjectType.Currency:
                    path = "ItemDrop_Coin";
                    break;
                case PoolObjectType.Etc:
                    path = "ItemDrop_MoneyBag";
                    break;
                case PoolObjectType.Sphere:
                    path = "ItemDrop_Sphere";
                    break;
                default:
                    break;
            }

            return SingletonMB<ResourceManager>.Instance.Load("Items/Prefabs/Drop", path, false) as GameObject;
        }

        /// <summary>
        /// 프라이빗.
        /// </summary>
        private Dictionary<PoolObjectType, DropObjectPool> _dicPoolObject       = new Dictionary<PoolObjectType, DropObjectPool>(PoolObjectTypeComparer.Instance);

        /// <summary>
        /// Prefab templates by pool type, filled lazily by _createDropObject and destroyed in
        /// Destroy.
        /// </summary>
        private Dictionary<PoolObjectType, GameObject> _preLoadObject           = new Dictionary<PoolObjectType, GameObject>(PoolObjectTypeComparer.Instance);

        /// <summary>
        /// Requests stored by ReserveDropItem.
        /// </summary>
        private List<ReserveDropObjInfo> _reservedDropItemInfo                  = new List<ReserveDropObjInfo>();
        #endregion // 프라이빗

        /// <summary>
        /// Parent transform for templates and clones; it is set in Init, so Init must come before
        /// the first factory call.
        /// </summary>
        private Transform _contentsRoot = null;

		private const int DEFAULT_POOL                                          = 10;

        private static int _dropObjectHandle = 0;
        /// <summary>
        /// Static, so handles increase across every manager instance; the getter returns the
        /// current value and then increments, giving 0 first, then 1.
        /// </summary>
        public static int GetHandle
        {
            get
            {
                return _dropObjectHandle++;
            }
        }
    }
}
