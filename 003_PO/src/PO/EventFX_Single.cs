/*
 * Drives one effect on an EventFX. The prefab named _fx_name is loaded from the BG effect folder
 * on Play and tracked in _fxAsset until Clear or DestroyAll drops it. Pause, Resume and Clear do
 * nothing while no asset is held.
 */
using UnityEngine;

namespace PO
{
    public sealed class EventFX_Single : EventFX
    {
        // 이름은 사용 사전 프리팹의 Type
        [SerializeField]
        private string _fx_name = string.Empty;
        public string FX_Name { get { return _fx_name; } set { _fx_name = value; } }

        EventFXAsset _fxAsset = null;

        public EventFX_Single() : base(EventFXType.Single)
        {
        }

        public override void Awake()
        {
            base.Awake();

            // Check Board
            Transform transform = Utility.findChild(this.gameObject, this._fx_name, true, false)?.transform;
            // Logs an error when a child with the effect's name already sits under this object.
            if (transform != null)
            {
                Logger.error("오브젝트 {0}에서 {1}란 이름의 FX를 삭제하지 않고 저장했다.", this.gameObject.name, _fx_name);
            }
        }

        public void Play()
        {
            if (_fxAsset == null)
            {
                GameObject fx = ResourceManager.Instance.Load("FX/Prefabs/BG", _fx_name, false) as GameObject;
                _fxAsset = fx.GetOrAddComponent<EventFXAsset>();
                _fxAsset.Init(FXRoot.transform);
            }
            else
            {
                // Returning here keeps StartFX from running a second time on an effect that is
                // still held.
                Logger.error("FXAsset을 Clear 하지 않고 Play를 호출했다");
                return;
            }

            _fxAsset.StartFX();
        }

        public void Clear(bool immediately = false)
        {
            if (_fxAsset == null)
                return;

            _fxAsset.ClearFX(immediately);
            // Dropping the reference at once lets Play spawn a fresh asset while the old one fades
            // out through ClearFX.
            _fxAsset = null;
        }

        public void Pause()
        {
            if (_fxAsset == null)
                return;

            _fxAsset.PauseFX();
        }

        public void Resume()
        {
            if (_fxAsset == null)
                return;

            _fxAsset.ResumeFX();
        }

        public override void DestroyAll()
        {
            if (_fxAsset == null)
                return;

            _fxAsset.DestroyFX();
            _fxAsset = null;
        }
    }
}
