/*
 * Shows one drawn result as a card whose backing rises from a start grade toward the result's
 * grade. SetInfo fills the icon, name, colour, frame and amount, and sets the backing to the start
 * grade. NextOpen raises the backing one step, and MaxGrade reports when it has reached the step
 * the result's grade maps to. _setCard switches between the normal and super card meshes and loads
 * a material for each step.
 */
using PO;
using PO.Logic;
using PParam3;
using PParamData_One = PParam3.PParamData_One;
using Random = UnityEngine.Random;
using Shared;
using System;
using UnityEngine;

namespace PO.UI
{
    public class RandomSlot : MonoBehaviour
    {
        [SerializeField] private GameObject _card = null;
        [SerializeField] private GameObject _card_super = null;
        [SerializeField] private GameObject _back = null;
        [SerializeField] private UISprite _frame = null;
        [SerializeField] private UITexture _icon = null;
        [SerializeField] private UILabel _name = null;
        [SerializeField] private UILabel _amount = null;

        public enum CardGrade
        {
            Grade_1_2,
            Grade_3,
            Grade_4,
            Grade_5,
            Grade_6,
            Grade_7,
            Grade_8
        };

        /// <summary>
        /// The Low, Good and High materials go on the normal card for the three lowest steps, and
        /// Super goes on the super card for every higher step.
        /// </summary>
        readonly string MaterialPath = "UI/3DUI/Materials";
        readonly string MaterialName_1 = "lp_cardplane_Low";
        readonly string MaterialName_2 = "lp_cardplane_Good";
        readonly string MaterialName_3 = "lp_cardplane_High";
        readonly string MaterialName_4 = "lp_cardplane_Super";
        private MeshRenderer _mesh = null;
        private int _grade = 0;
        private CardGrade _current_grade;

        /// <summary>
        /// grade must be at least 1, because it indexes the card text colours at grade - 1.
        /// </summary>
        public void SetInfo(int startGrade, int grade, int subGrade, string itemName, string iconName, int amount)
        {
            _grade = grade;
            _current_grade = _gradeToEnum(startGrade);
            _setCard(_current_grade);

            _icon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
            _name.text = itemName;
            _name.color = Utility.hexToColor(Config.TxtGradeColorsForCard[grade - 1]);
            // 유니크장비
            if (grade > 3 && subGrade != 0 && subGrade != 3 && subGrade != 5)
            {
                // Unique frame numbers count from above grade 3: grade 6 with sub grade 1 uses
                // unique_slot_3. The name also moves down 10 units and gets a gradient.
                _frame.spriteName = string.Format("unique_slot_{0}", grade - 3);
                _name.transform.SetLocalPositionY(_name.transform.localPosition.y - 10f);
                _name.color = Color.white;
                _name.gradientTop = Utility.hexToColor("FFEC00");
                _name.gradientBottom = Utility.hexToColor("FF20F4");
                _name.applyGradient = true;
            }
            else
            {
                _frame.spriteName = string.Format("slot_{0}", grade);
                _name.applyGradient = false;
            }
            // An amount of 0 shows an empty label.
            _amount.text = amount == 0 ? "" : amount.ToString();
        }

        public void ShowBack(bool active)
        {
            if (_back != null)
                _back.SetActive(active);
        }

        /// <summary>
        /// Compares the current step with the result's step. startGrade 3 and grade 6 begin at
        /// Grade_3 and need three NextOpen calls to reach Grade_6.
        /// </summary>
        public bool MaxGrade()
        {
            return _current_grade >= _gradeToEnum(_grade);
        }

        public void NextOpen()
        {
            _current_grade++;
            _setCard(_current_grade);
        }

        public int GetCurrentGrade()
        {
            return (int)_current_grade;
        }

        /// <summary>
        /// Unloads the material on the mesh chosen by the most recent _setCard.
        /// </summary>
        private void OnDestroy()
        {
            if (_mesh != null)
            {
                ResourceManager.unloadMaterial(_mesh.material, false);
            }
        }

        private void _setCard(CardGrade grade)
        {
            string matName = string.Empty;
            if (grade == CardGrade.Grade_1_2)
            {
                matName = MaterialName_1;
                _mesh = _card.GetComponent<MeshRenderer>();
                _card.SetActive(true);
                _card_super.SetActive(false);
            }
            else if (grade == CardGrade.Grade_3)
            {
                matName = MaterialName_2;
                _mesh = _card.GetComponent<MeshRenderer>();
                _card.SetActive(true);
                _card_super.SetActive(false);
            }
            else if (grade == CardGrade.Grade_4)
            {
                matName = MaterialName_3;
                _mesh = _card.GetComponent<MeshRenderer>();
                _card.SetActive(true);
                _card_super.SetActive(false);
            }
            else
            {
                matName = MaterialName_4;
                _mesh = _card_super.GetComponent<MeshRenderer>();
                _card.SetActive(false);
                _card_super.SetActive(true);
            }

            _mesh.material = SingletonMB<ResourceManager>.Instance.Load(MaterialPath, matName, false) as Material;
        }

        /// <summary>
        /// Grades 6 and above share Grade_6, and grades below 3 map to Grade_1_2.
        /// </summary>
        private CardGrade _gradeToEnum(int grade)
        {
            if (grade >= 6) { return CardGrade.Grade_6; }
            else if (grade >= 5) { return CardGrade.Grade_5; }
            else if (grade >= 4) { return CardGrade.Grade_4; }
            else if (grade >= 3) { return CardGrade.Grade_3; }

            return CardGrade.Grade_1_2;
        }
    }
}
