/*
 * Holds a main menu type chosen in the inspector and returns it through GetMainMenuType.
 */
using PO;
using UnityEngine;


namespace PO.UI
{
	public class MainMenuType : MonoBehaviour {
		[SerializeField]
		PParam3.PParamData_One._ID_MainMenuType _mainMenuType = PParam3.PParamData_One._ID_MainMenuType.MAIN_NONE;
		
		void Awake () {

		}

		public PParam3.PParamData_One._ID_MainMenuType GetMainMenuType() {
			return _mainMenuType;
		}
		
		
	}
}
