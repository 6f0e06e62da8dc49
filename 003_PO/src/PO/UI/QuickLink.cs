/*
 * Opens the advice window on one entry and passes it the window to return to. The entry comes from
 * the serialized string when that string parses to an enum member, and from AdviceID otherwise.
 */
using PO;
using PParam3;
using UnityEngine;

namespace PO.UI
{
	public class QuickLink : MonoBehaviour
	{
		[SerializeField]
		private string pparamStrID = string.Empty;
		public PParamData_One._ID_Advice AdviceID;

		public void Link(WindowManager manager, WinID returnWinID)
		{
			WinAdvice windows = (WinAdvice)manager.GetWindow(WinID.Advice);
			if (!string.IsNullOrEmpty(pparamStrID)) {
				// This is only the ref argument's start value; AdviceID changes only when parsing
				// succeeds.
				PParamData_One._ID_Advice idAdvice = PParam3.PParamData_One._ID_Advice.ADVICE_2NDCLASS_INFO;
				if (Utility.tryStringToEnum(pparamStrID, ref idAdvice, false)) {
					AdviceID = idAdvice;
				}
			}
			windows.QuickLink(AdviceID, returnWinID);
		}
	}
}
