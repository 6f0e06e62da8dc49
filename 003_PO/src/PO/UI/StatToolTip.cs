/*
 * Fills a tooltip explaining how a locked stat opens. Grade 1 shows the given open message as is.
 * Any other grade uses the evolution message as a format filled with that grade's color and name.
 * Tapping the background hides the tooltip.
 */
using UnityEngine;

namespace PO.UI
{
    public class StatToolTip : MonoBehaviour
    {
        [SerializeField]
        private GameObject _background;

        [SerializeField]
        private UILabel _desc;

        private void Awake()
        {
        	ButtonHandler.Click(_background, _ => _Close()).UseOffset = false;
        }

        public void SetStatInfo(int openGrade, PParam3.PParamData_One._ID_TextTable openMessage, PParam3.PParamData_One._ID_TextTable evolutionMessage)
        {
            string grade = Logic.Ride.GetTexGradeColor(openGrade);

            if (openGrade == 1)
            {
                _desc.text = StringTable.GetString(openMessage);
            }
            else
            {
                // The evolution text receives the grade color as {0} and the grade name as {1}.
                _desc.text = string.Format(StringTable.GetString(evolutionMessage), grade, Logic.Ride.GetGradeName(openGrade));
            }
        }

        private void _Close()
        {
            gameObject.SetActive(false);
        }
    }
}
