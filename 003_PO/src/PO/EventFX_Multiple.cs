/*
 * Drives several effects on one EventFX, each picked by its position in the serialized name list.
 * Play(index) loads the prefab named at that index, attaches it under FXRoot and records it in
 * _fxAssetList under the same index. Clear, Pause and Resume look the index up and do nothing when
 * it is absent.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public sealed class EventFX_Multiple : EventFX
    {
        [SerializeField]
        private List<string> _fxObjectList;
        public List<string> FX_name_List { get { return _fxObjectList; } set { _fxObjectList = value; } }

        // [key , value] = [고유 인덱스, 이펙트 에셋]
        Dictionary<int, EventFXAsset> _fxAssetList = new Dictionary<int, EventFXAsset>();

        public EventFX_Multiple() : base(EventFXType.Multiple)
        {
        }

        public override void Awake()
        {
            base.Awake();

            for (int i = 0; i < _fxObjectList.Count; i++)
            {
                List<GameObject> list = Utility.findChildren(this.gameObject, _fxObjectList[i], true);
                // Returns at the first name with no matching child, so names after it are not
                // checked.
                if (list.Count == 0)
                    return;

                for (int j = 0; j < list.Count; j++)
                {
                    // 낫나이스 오브젝트 들... 
                    Logger.error ("오브젝트 {0}에서 {1}란 이름의 FX를 삭제하지 않고 저장했다.", this.gameObject.name, list[j].name);
                }
            }
        }

        public override void DestroyAll()
        {
            Dictionary<int, EventFXAsset>.Enumerator iter = _fxAssetList.GetEnumerator ();
            while (iter.MoveNext ())
            {
                EventFXAsset fxAsset = iter.Current.Value;
                if (fxAsset != null)
                {
                    fxAsset.DestroyFX();
                }
            }

            _fxAssetList.Clear();
        }

        public void Play(int index)
        {
            // An index stays in the table until Clear removes it, so playing it twice in a row
            // only logs an error.
            if (_fxAssetList.ContainsKey(index))
            {
                Logger.error("FXAsset을 Clear 하지 않고 Play를 호출했다.- Index : {0}", index);
                return;
            }

            // An index outside _fxObjectList throws here, before anything is recorded.
            GameObject fx = ResourceManager.Instance.Load("FX/Prefabs/BG", _fxObjectList[index], false) as GameObject;
            EventFXAsset fxAsset = fx.GetOrAddComponent<EventFXAsset>();
            fxAsset.Init(FXRoot.transform);
            
            fxAsset.StartFX();

            _fxAssetList.Add(index, fxAsset);
        }

        public void Clear(int index, bool immediately = false)
        {
            if (!_fxAssetList.ContainsKey(index))
                return;

            _fxAssetList[index].ClearFX(immediately);
            // The entry is removed right away while the old asset may still be fading, which frees
            // the index for a new Play.
            _fxAssetList.Remove(index);
        }

        public void Pause(int index)
        {
            if (!_fxAssetList.ContainsKey(index))
                return;

            _fxAssetList[index].PauseFX();
        }

        public void Resume(int index)
        {
            if (!_fxAssetList.ContainsKey(index))
                return;

            _fxAssetList[index].ResumeFX();
        }
    }
}
