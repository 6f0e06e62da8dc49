/*
 * Models one ride element and the tree of elements its materials form. Init stores the element
 * data and required count, then builds a child for each of three material slots, each child
 * initialising its own children in turn, so the whole tree exists up front. IsAbleComplex checks
 * gold against the account's currency container and each valid material's item count against the
 * item container, with every cost multiplied by the requested count.
 */
using System.Collections.Generic;

namespace PO
{
	public class RideElementInfo
	{
		private PParam3.PParamData_One.Data_RideElement		_data_RideElement;
		private int _requireCount;
		public void Init(PParam3.PParamData_One.Data_RideElement data_RideElement, int requireCount)
		{
			_data_RideElement	= data_RideElement;
			_requireCount		= requireCount;

			// Clearing first lets Init run again on the same object without keeping old materials.
			_materialRideElementInfos.Clear();

			// Recursion stops at elements with null data, which get no children. Such children
			// still sit in the list and are skipped through IsInvalid by the count and check
			// members.
			if (IsInvalid == false)
			{
				System.Action<int, int> addMaterialElementInfo =
					(elementID, materialRequireCount) =>
					{
						var elementInfo = new RideElementInfo();
						elementInfo.Init(Logic.Ride.GetData_RideElementByElementID(elementID), materialRequireCount);
						_materialRideElementInfos.Add(elementInfo);
					};

				addMaterialElementInfo(DataRideElement.MaterialElementID1, DataRideElement.MaterialElementAmount1);
				addMaterialElementInfo(DataRideElement.MaterialElementID2, DataRideElement.MaterialElementAmount2);
				addMaterialElementInfo(DataRideElement.MaterialElementID3, DataRideElement.MaterialElementAmount3);
			}
		}

		public PParam3.PParamData_One.Data_RideElement DataRideElement
		{
			get
			{
				return _data_RideElement;
			}
		}

		public List<RideElementInfo> MaterialRideElementInfos
		{
			get
			{
				return _materialRideElementInfos;
			}
		}

		public int RequireCount
		{
			get
			{
				return _requireCount;
			}
		}
		public bool IsExistGetContent
		{
			get
			{
				return DataRideElement.RideElementGetContentID1 != 0 ||
					   DataRideElement.RideElementGetContentID2 != 0 ||
					   DataRideElement.RideElementGetContentID3 != 0;
			}
		}
		/// <summary>
		/// True as soon as one material slot holds non-null data.
		/// </summary>
		public bool IsExistComplexMaterial
		{
			get
			{
				for (int i = 0; i < _materialRideElementInfos.Count; i++)
				{
					if (_materialRideElementInfos[i].IsInvalid == false)
					{
						return true;
					}
				}

				return false;
			}
		}
		public int MaterialCount
		{
			get
			{
				int av = 0;
				for (int i = 0; i < _materialRideElementInfos.Count; i++)
				{
					if (_materialRideElementInfos[i].IsInvalid == false)
						av++;
				}
				return av;
			}
		}

		/// <summary>
		/// Example: NeedGold 100 and complexCount 3 need 300 gold, and a valid material with
		/// RequireCount 2 then needs 6 of its item. Returns false when no slot is valid, even with
		/// enough gold.
		/// </summary>
		public bool IsAbleComplex(int complexCount)
		{
			if (IsEnoughGold(DataRideElement.NeedGold * complexCount) == false)
			{
				return false;
			}

			bool isExistComplexMaterial = false;

			for (int i = 0; i < _materialRideElementInfos.Count; i++)
			{
				if (_materialRideElementInfos[i].IsInvalid == false)
				{
					if (_materialRideElementInfos[i].IsEnoughCount(_materialRideElementInfos[i].RequireCount * complexCount) == false)
					{
						return false;
					}

					isExistComplexMaterial = true;
				}
			}

			return isExistComplexMaterial;
		}

		public bool IsEnoughGold(int requireGold)
		{
			return requireGold <= Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
		}

		/// <summary>
		/// The element ID is used as the item ID for the lookup, and the comparison uses the total
		/// count held in the item container.
		/// </summary>
		public bool IsEnoughCount(int requireCount)
		{
			PParam3.PParamData_One.Data_Item item = PParam.Instance.GetData_Item(DataRideElement.ElementID);

			return (requireCount <= Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(item.ID));
		}

		public bool IsInvalid
		{
			get
			{
				return DataRideElement == null;
			}
		}

		private List<RideElementInfo> _materialRideElementInfos = new List<RideElementInfo>();

		/// <summary>
		/// Set when a single complex can be done with current gold and items.
		/// </summary>
		public bool IsActiveBadge
		{
			get { return IsAbleComplex(1);}
		}
	}
}
