/*
 * Holds a sub-menu type for a GameObject. In Awake it is parsed once from the serialized string if
 * that string is non-empty, and other code reads it through GetSubMenuType.
 */
using UnityEngine;
using PO.Logic;

namespace PO.UI
{
	public class SubMenuType : MonoBehaviour
	{
		/// <summary>
		/// Defaults to SUB_NONE, which callers get when _subtypeValue is left empty.
		/// </summary>
		[ShowOnly][SerializeField] private PParam3.PParamData_One._ID_SubMenuType _subMenuType = PParam3.PParamData_One._ID_SubMenuType.SUB_NONE;
		[SerializeField]private string _subtypeValue = string.Empty;

		private void Awake()
		{
			_InitSubtype();
		}

		private void _InitSubtype()
	    {
	        if (string.IsNullOrEmpty(_subtypeValue) == true)
	            return;

	        Utility.tryStringToEnum(_subtypeValue, ref _subMenuType);
		}

	    public PParam3.PParamData_One._ID_SubMenuType GetSubMenuType()
	    {
	        return _subMenuType;
	    }
	}
}
