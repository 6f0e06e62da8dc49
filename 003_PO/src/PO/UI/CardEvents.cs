/*
 * Drives the visual steps of one face-down reward card. It builds a RandomSlot from a prefab,
 * spawns and parents the UI effects for opening, flashing, grade-up and back glow, and switches
 * the slot between showing and hiding its back. Callers fill the card with SetInfo and then Init,
 * which builds the opening and flashing effects hidden. NextOpen raises the card one grade at a
 * time, CardEvent hides the back and plays any sound set through Sound, and CardOpen shows the
 * flash and raises CompletedAni. Reset destroys every effect and clears the sound, so Init has to
 * run again before the card is revealed.
 */
using PO.UI;
using System;
using UnityEngine;

namespace PO.UI
{
    public class CardEvents : MonoBehaviour
    {
        const string FX_OpenLighting_1 = "FX/Prefabs/FXUI/FX_UI_Gambling_Open_Lighting_01";
        const string FX_OpenLighting_2 = "FX/Prefabs/FXUI/FX_UI_Gambling_Open_Lighting_02";

        const string FX_CardFlashing_1 = "FX/Prefabs/FXUI/FX_UI_Gambling_Carde_Flashing_01";
        const string FX_CardFlashing_2 = "FX/Prefabs/FXUI/FX_UI_Gambling_Carde_Flashing_02";

        const string FX_Grade_Up = "FX/Prefabs/FXUI/FX_UI_Gambling_Carde_Up_0";
        readonly string FX_CardEffect = "FX/Prefabs/FXUI/FX_UI_Gambling_Cardeffect_04";

        [SerializeField] private GameObject _prefab_item;
        /// <summary>
        /// Created by the first SetInfo and kept across Reset. Init parents its effects under it
        /// once it exists.
        /// </summary>
        private RandomSlot _slot;

        private GameObject _fx_openLighting;
        private GameObject _fx_cardFlashing;
        private GameObject _fx_gradeUp;
        private GameObject _fx_cardBack;
        public Action CompletedAni;
        private string _sound_name = string.Empty;

        void Awake()
        {

        }

        /// <summary>
        /// Effects go under the slot when SetInfo has already created it, and under this object
        /// otherwise. Grades above 4 get the second effect pair and grades up to 4 get the first.
        /// Both are placed at local Z 50, left unrotated and hidden until CardEvent and CardOpen
        /// turn them on. Effects from an earlier Init are destroyed only by Reset.
        /// </summary>
        public void Init(int grade)
        {
            Transform tParent = this.transform;

            if (_slot != null)
            {
                tParent = _slot.transform;
            }

            if (grade > 4)
            {
                _fx_openLighting = FXUIHelper.GetFxUI(FX_OpenLighting_2, tParent, GetComponentInChildren<UISprite>());
                _fx_cardFlashing = FXUIHelper.GetFxUI(FX_CardFlashing_2, tParent, GetComponentInChildren<UISprite>());

                _fx_openLighting.transform.SetLocalPositionZ(50);
                _fx_openLighting.transform.localRotation = Quaternion.Euler(0, 0, 0);

                _fx_cardFlashing.transform.localRotation = Quaternion.Euler(0, 0, 0);

                _fx_openLighting.SetActive(false);
                _fx_cardFlashing.SetActive(false);
            }
            else
            {
                _fx_openLighting = FXUIHelper.GetFxUI(FX_OpenLighting_1, tParent, GetComponentInChildren<UISprite>());
                _fx_cardFlashing = FXUIHelper.GetFxUI(FX_CardFlashing_1, tParent, GetComponentInChildren<UISprite>());

                _fx_openLighting.transform.SetLocalPositionZ(50);
                _fx_openLighting.transform.localRotation = Quaternion.Euler(0, 0, 0);

                _fx_cardFlashing.transform.localRotation = Quaternion.Euler(0, 0, 0);

                _fx_openLighting.SetActive(false);
                _fx_cardFlashing.SetActive(false);
            }
        }

        /// <summary>
        /// The item prefab is instantiated once, parented here with scale one, zero position and no
        /// rotation, and then kept. Later calls only refill the existing slot.
        /// </summary>
        public void SetInfo(int startGrade, int grade, int subgrade, string itemName, string iconName, int amount)
        {
            if (_slot == null)
            {
                GameObject item = GameObject.Instantiate(_prefab_item);
                item.transform.parent = this.transform;
                item.transform.localScale = Vector3.one;
                item.transform.localPosition = Vector3.zero;
                item.transform.localRotation = Quaternion.Euler(Vector3.zero);
                item.SetActive(true);

                _slot = item.GetComponent<RandomSlot>();
            }

            _slot.SetInfo(startGrade, grade, subgrade, itemName, iconName, amount);
        }

        /// <summary>
        /// Shows the card back again and destroys all four effects. Each field is nulled so later
        /// null checks skip it. The slot itself is kept for reuse.
        /// </summary>
        public void Reset()
        {
            if (_slot != null)
            {
                _slot.ShowBack(true);
            }

            if (_fx_openLighting != null)
            {
                GameObject.Destroy(_fx_openLighting);
                _fx_openLighting = null;
            }

            if (_fx_cardFlashing != null)
            {
                GameObject.Destroy(_fx_cardFlashing);
                _fx_cardFlashing = null;
            }

            if (_fx_cardBack != null)
            {
                GameObject.Destroy(_fx_cardBack);
                _fx_cardBack = null;
            }

            if (_fx_gradeUp != null)
            {
                GameObject.Destroy(_fx_gradeUp);
                _fx_gradeUp = null;
            }
            _sound_name = string.Empty;
        }

        public void Sound(string sound_name)
        {
            _sound_name = sound_name;
        }

        /// <summary>
        /// Does nothing before SetInfo. The effect path is the prefix plus the next grade, so a
        /// slot at grade 2 loads the prefix followed by 3. The previous grade-up effect is
        /// destroyed first so only one exists. The effect is parented to this object's parent, not
        /// the slot, and the back glow is added when the card reaches grade 4.
        /// </summary>
        public void NextOpen()
        {
            if (_slot != null)
            {
                if (_fx_gradeUp != null)
                {
                    GameObject.Destroy(_fx_gradeUp);
                    _fx_gradeUp = null;
                }

                int tGrade = _slot.GetCurrentGrade() + 1;

                string grade_string = string.Format("{0}{1}", FX_Grade_Up, tGrade);
                _fx_gradeUp = FXUIHelper.GetFxUI(grade_string, this.transform.parent, GetComponentInChildren<UISprite>());

                _fx_gradeUp.transform.SetLocalPositionZ(50);
                _fx_gradeUp.transform.localRotation = Quaternion.Euler(0, 0, 0);

                _slot.NextOpen();

                if (tGrade == 4)
                {
                    _backEffect();
                }
            }
        }

        public bool MaxGrade()
        {
            if (_slot == null)
            {
                return false;
            }
            return _slot.MaxGrade();
        }

        /// <summary>
        /// Replaces any earlier back glow, so repeated calls leave only one.
        /// </summary>
        private void _backEffect()
        {
            if (_fx_cardBack != null)
            {
                GameObject.Destroy(_fx_cardBack);
                _fx_cardBack = null;
            }

            _fx_cardBack = FXUIHelper.GetFxUI(FX_CardEffect, this.transform.parent, GetComponentInChildren<UISprite>(), 0, -1);

            _fx_cardBack.transform.SetLocalPositionZ(50);
            _fx_cardBack.transform.localRotation = Quaternion.Euler(0, 0, 0);            
        }

        /// <summary>
        /// Needs Init to have run since the last Reset, because the open lighting is used without a
        /// null check. The sound is skipped while its name is empty.
        /// </summary>
        private void CardEvent()
        {
            if (_slot != null)
            {
                _slot.ShowBack(false);
            }

            _fx_openLighting.SetActive(true);
            if (_sound_name != string.Empty)
            {
                SoundHelper.startSound(_sound_name, null, transform.position, false, 0f, true, false);
            }
        }

        /// <summary>
        /// Shows the flashing effect and then reports the finished animation through CompletedAni,
        /// which RandomItem sets to pass its item index.
        /// </summary>
        private void CardOpen()
        {
            _fx_cardFlashing.SetActive(true);
            if (CompletedAni != null)
            {
                CompletedAni();
            }
        }
    }
}
