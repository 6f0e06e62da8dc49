/*
 * Shows integer progress on the slider of this object and on its child Label: 3 of 10 sets value
 * 0.3 and text 3 / 10.
 */
#define _ENABLE_ASSERT_
using PO;
using UnityEngine;

namespace PO.UI
{
	public class UISliderText : MonoBehaviour
	{
		UISlider _slider;
		UILabel _label;

		#region Life_Cycle
		void Awake()
		{
			this._slider = this.GetComponent<UISlider>();
			this._label = Utility.findChildComponent<UILabel>(this.gameObject, "Label", true);
		}

		void Start()
		{

		}
		#endregion

		#region Method
		public void UpdateProgress(int cur_value, int max_value)
		{
			this._slider.value = (float)cur_value / (float)max_value;
			this._label.text = string.Format("{0} / {1}", cur_value, max_value);
		}
		#endregion
	}
}
