/*
 * Builds the list rows for passive skills. The abstract base keeps the table handle and a touch
 * callback, and turns the GameObject's NGUI OnClick message into a call of that callback with the
 * item's passive type and handle. The Stat subclass fills the name and icon from the passive table
 * by handle. It switches the selection marker, badge and icon graying, and owns two effect
 * objects, a level-up effect and a looping bingo effect. Both effects are created on first use and
 * stay cached until Clear or OnDisable removes them, so Setup comes first and Clear releases the
 * effects.
 */
using UnityEngine;
using PO.Logic;


namespace PO.UI
{
    public abstract class AbilitySkillListItem : MonoBehaviour
    {
        [SerializeField]
        protected UISprite _frame;
        [SerializeField]
        protected UITexture _iconTexture;
        [SerializeField]
        protected UILabel _nameLabel;
        [SerializeField]
        protected GameObject _selectedGO;

        /// <summary>
        /// Passive table ID given to Setup; it is the row key for GetData_Passive and the second
        /// argument of the touch callback.
        /// </summary>
        protected int _handle;

        PassiveType _passiveType;
        public PassiveType Type { get { return _passiveType; } }
        public int Handle { get { return _handle; } }

        protected System.Action<PassiveType, int> _onTouchCallback;

        /// <summary>
        /// Each subclass passes its passive type here, and the type cannot change after
        /// construction because the field has no setter.
        /// </summary>
        public AbilitySkillListItem(PassiveType passiveType)
        {
            _passiveType = passiveType;
        }

        /// <summary>
        /// Overrides must call this first, because they read _handle right after it is stored.
        /// Until this runs, a click does nothing because the callback is still null.
        /// </summary>
        public virtual void Setup(int handle, System.Action<PassiveType, int> onTouchCallback)
        {
            _handle = handle;
            _onTouchCallback = onTouchCallback;
        }

        public virtual void LevelUp()
        {}
        public abstract void Select(bool selected);

        public abstract void Activate(bool activate);
        public virtual void SetBadge(bool active)
        {}

        public abstract void SetBingoFX(bool selected);

        public abstract void Clear();

        /// <summary>
        /// Receives the OnClick message sent to this GameObject, so no code calls it directly.
        /// </summary>
        void OnClick()
        {
            if (_onTouchCallback != null)
                _onTouchCallback(_passiveType, _handle);
        }
    }

    public class AbilitySkillListItem_Passive : AbilitySkillListItem
    {
        [SerializeField]
        BadgeItem _badge;        
        
        private const string LevelUpFX = "FX/Prefabs/FXUI/FX_UI_Skill_Passive_LevelUp";
        private const string FXPath_BINGOSLECT = "FX/Prefabs/FXUI/FX_UI_PassiveBingo_Loop";


        /// <summary>
        /// Created on the first LevelUp and reused after that. Clear destroys it, and OnDisable
        /// only hides it.
        /// </summary>
        private GameObject _levelFXGO;
        GameObject _fxObject_Bingo;

        public AbilitySkillListItem_Passive() : base(PassiveType.Stat)
        {}

        void Awake()
        {

        }

        public override void Setup(int handle, System.Action<PassiveType, int> onTouchCallback)
        {
            base.Setup(handle, onTouchCallback);

            // If the handle has no table row, an error is logged and the label and icon keep their
            // previous content.
            var passiveInfo = PParam.Instance.GetData_Passive(handle);
            if(passiveInfo != null)
            {
                _nameLabel.text = StringTable.GetString((PParam3.PParamData_One._ID_TextTable)(passiveInfo.PassiveSlotName));
                var icon = SingletonMB<ResourceManager>.Instance.GetIcon(passiveInfo.Icon);
                // A missing icon leaves the previous texture in place, so a reused row can show an
                // old icon.
                if(icon != null)
                {
                    _iconTexture.mainTexture = icon;
                }
            }
            else
            {
                Logger.error("패시브아이템 UI를 갱신 하려는데 PParamID: {0}는 테이블에 없는 값이다.", (PParam3.PParamData_One._ID_Passive)handle);
            }
        }

        public override void LevelUp()
        {
            // Only the first level-up creates the effect under the icon; later calls reuse it.
            if(_levelFXGO == null)
            {
                _levelFXGO = FXUIHelper.GetFxUI(LevelUpFX, _iconTexture.transform, _iconTexture,0,1);
            }
            // Turning the object off and then on restarts the effect, so each level-up replays it
            // even when it is already visible.
            _levelFXGO.SetActive(false);
            _levelFXGO.SetActive(true);
        }

        public override void SetBadge(bool active)
        {
            // Rows without a badge assigned in the inspector ignore badge requests.
            if(_badge == null)
            {
                return;
            }
            _badge.SetBadge((active)? BadgeState.New : BadgeState.Hide);
        }

        public override void Select(bool selected)
        {
            _selectedGO.SetActive(selected);
        }

        public override void Activate(bool activate)
        {
            if (activate)
            {
                _nameLabel.color = new Color(1f, 1f, 1f, 1.0f);
            }
            else
            {
                _nameLabel.color = new Color(1f, 1f, 1f, 1.0f);
            }
            // Only the icon shows the state: it is grayed when the item is not active.
            _iconTexture.SetGray(!activate);        
        }

        public override void SetBingoFX(bool selected)
        {
            if (selected)
            {
                // Creating the loop only when none exists keeps repeated calls from stacking
                // copies on the frame.
                if (_fxObject_Bingo == null)
                {
                    _fxObject_Bingo = FXUIHelper.GetFxUI(FXPath_BINGOSLECT, _frame.transform, _frame.GetComponent<UIWidget>(), 0,-1);
                    // Puts the effect at the frame's origin with no rotation, so it lines up with
                    // the frame.
                    _fxObject_Bingo.transform.localPosition = Vector3.zero;
                    _fxObject_Bingo.transform.localRotation = Quaternion.identity;
                    _fxObject_Bingo.SetActive(true);
                }
            }
            else
            {
                if (_fxObject_Bingo != null)
                {
                    DestroyImmediate(_fxObject_Bingo);
                    _fxObject_Bingo = null;
                }
            }
        }

        /// <summary>
        /// Nulling the fields after destroying the objects lets the next LevelUp or SetBingoFX
        /// build fresh effects.
        /// </summary>
        public override void Clear()
        {
            if (_levelFXGO != null)
            {
                DestroyImmediate(_levelFXGO);
                _levelFXGO = null;
            }

            if (_fxObject_Bingo != null)
            {
                DestroyImmediate(_fxObject_Bingo);
                _fxObject_Bingo = null;
            }
        }

        /// <summary>
        /// The level-up effect is kept for reuse but the bingo loop is destroyed, so after the row
        /// is enabled again SetBingoFX(true) must run to show it again.
        /// </summary>
        void OnDisable()
        {
            if(_levelFXGO != null)
            {
                _levelFXGO.SetActive(false);
            }
            if (_fxObject_Bingo != null)
            {
                DestroyImmediate(_fxObject_Bingo);
                _fxObject_Bingo = null;
            }
        }

    }

  
}
