/*
 * Shows one stat row comparing a before and an after value. SetInfo writes the stat name and both
 * formatted values, and colours the row white for a base stat or the green shade otherwise. It
 * picks a comparison sprite from the two numbers, and Active shows or hides the whole row.
 */
using UnityEngine;

namespace PO.UI
{
    public class SuccessionStatInfo : MonoBehaviour
    {
        [SerializeField]
        private UILabel _name;
        [SerializeField]
        private UILabel _value_before;
        [SerializeField]
        private UILabel _value_after;
        [SerializeField]
        private UISprite _img_diff;

        public void SetInfo(PParam3.PParamData_One._ID_StatInfo statType, int statValue_before, int statValue_after, bool isBaseStat, bool useQuestionMark)
        {
            _name.text = PParam.GetStatName(statType);
            // A zero value becomes an empty label rather than a formatted number, so before 0 and
            // after 15 shows only the after value.
            _value_before.text = statValue_before == 0 ? string.Empty : Utility.GetStatValueToString(statType, statValue_before);
            _value_after.text = statValue_after == 0 ? string.Empty : Utility.GetStatValueToString(statType, statValue_after);

            if(isBaseStat)
            {
                _name.color = Color.white;
                _value_before.color = Color.white;
                _value_after.color = Color.white;
            }
            else
            {
                //GREEN : 41b98f
                _name.color = Utility.hexToColor("41b98f");
                _value_before.color = Utility.hexToColor("41b98f");
                _value_after.color = Utility.hexToColor("41b98f");
            }

            // The sprite is chosen from the raw ints, not the formatted text: 10 to 12 gives
            // shape_01, 12 to 10 gives shape_02, and equal values give shape_03.
            if (statValue_before < statValue_after)
            {
                _img_diff.spriteName = "shape_01";
            }
            else if (statValue_before > statValue_after)
            {
                _img_diff.spriteName = "shape_02";
            }
            else
            {
                _img_diff.spriteName = "shape_03";
            }

            // This runs last, so it overrides both the after text and the sprite chosen above,
            // even when the two values differ.
            if(useQuestionMark)
            {
                _value_after.text = "?";
                _img_diff.spriteName = "";
            }
        }

        public void Active(bool enable)
        {
            gameObject.SetActive(enable);
        }
    }
}
