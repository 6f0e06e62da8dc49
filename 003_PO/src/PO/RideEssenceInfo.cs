/*
 * Holds one ride's essence enchant data: the essence row, the ride it belongs to, and four
 * material element infos built from the row's material item slots. Init links the ride and row;
 * Update swaps in another row and rebuilds the materials. IsActiveBadge collects each valid
 * material's required count and passes them, with the row's gold cost, to IsAbleEnchant.
 * IsAbleEnchant also needs the ride summoned and a next essence row to exist. CalcEquipStat sums
 * the row's two basic stats into a per-stat dictionary.
 */
using System.Collections.Generic;

namespace PO
{
	public class RideEssenceInfo
	{
		private RideInfo													_rideInfo;
		private PParam3.PParamData_One.Data_RideEssence			_data_RideEssence;
		public PParam3.PParamData_One.Data_RideEssence DataRideEssence
		{
			get
			{
				return _data_RideEssence;
			}
		}

		public List<RideElementInfo> MaterialRideElementInfos
		{
			get
			{
				return _materailRideElementInfos;
			}
		}

		public void Init(RideInfo rideInfo, PParam3.PParamData_One.Data_RideEssence data_RideEssence)
		{
			_rideInfo = rideInfo;
			_data_RideEssence = data_RideEssence;
			_CreateMaterailRideElementInfo();
		}

		public void Update(PParam3.PParamData_One.Data_RideEssence data_RideEssence)
		{
			_data_RideEssence = data_RideEssence;
			_CreateMaterailRideElementInfo();
		}

		/// <summary>
		/// Each material item ID is looked up as a ride element, and every slot adds an entry.
		/// Entries whose data is null are later skipped through IsInvalid.
		/// </summary>
		private void _CreateMaterailRideElementInfo()
		{
			_materailRideElementInfos.Clear();

			System.Action<int, int> addMaterialElementInfo =
				(elementID, requireCount) =>
				{
					var elementInfo = new RideElementInfo();
					elementInfo.Init(Logic.Ride.GetData_RideElementByElementID(elementID), requireCount);
					_materailRideElementInfos.Add(elementInfo);
				};

			addMaterialElementInfo(_data_RideEssence.MaterialItemID1, _data_RideEssence.MaterialItemAmount1);
			addMaterialElementInfo(_data_RideEssence.MaterialItemID2, _data_RideEssence.MaterialItemAmount2);
			addMaterialElementInfo(_data_RideEssence.MaterialItemID3, _data_RideEssence.MaterialItemAmount3);
			addMaterialElementInfo(_data_RideEssence.MaterialItemID4, _data_RideEssence.MaterialItemAmount4);
		}

		/// <summary>
		/// Checks run in order: summoned, not at max, gold, then materials. requireMaterialCounts
		/// must hold the ElementID of every valid material, or its indexer throws
		/// KeyNotFoundException.
		/// </summary>
		public bool IsAbleEnchant(int requireGold, Dictionary<int, int> requireMaterialCounts)
		{
			if (_rideInfo.IsSummoned == false)
			{
				return false;
			}

			if (IsMaxEnchantLevel)
			{
				return false;
			}

			if (IsEnoughGold(requireGold) == false)
			{
				return false;
			}

			for (int i = 0; i < MaterialRideElementInfos.Count; i++)
			{
				RideElementInfo materialElementInfo = MaterialRideElementInfos[i];
				if (materialElementInfo.IsInvalid == false)
				{			
					if (materialElementInfo.IsEnoughCount(requireMaterialCounts[materialElementInfo.DataRideElement.ElementID]) == false)
					{
						return false;
					}
				}
			}

			return true;
		}

		public bool IsEnoughGold(int requireGold)
		{
			return requireGold <= Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
		}

	
		/// <summary>
		/// A zero PromotionEssenceID means no further essence row exists, so enchanting stops here.
		/// </summary>
		public bool IsMaxEnchantLevel
		{
			get
			{
				return DataRideEssence.PromotionEssenceID == 0;
			}
		}

		public bool IsActiveBadge
		{
			get
			{
				if(_rideInfo.IsSummoned == false)
				{
					return false;
				}
				if(IsMaxEnchantLevel)
				{
					return false;
				}
				// Hero Level plus BeyondLevel must reach Config.RideBadgeLevel, e.g. 80 + 5 = 85
				// passes a threshold of 85.
				if(Singleton<Account>.Instance.CurrentHeroData.Level + Singleton<Account>.Instance.CurrentHeroData.BeyondLevel < Config.RideBadgeLevel)
				{
					return false;
				}


				Dictionary<int, int> materialElementIDRequireCounts = new Dictionary<int, int>();
				for (int i = 0; i < MaterialRideElementInfos.Count; i++)
				{
					RideElementInfo materialElementInfo = MaterialRideElementInfos[i];
					if (materialElementInfo.IsInvalid == false)
					{
						// Keyed by ElementID, so two valid materials sharing one ElementID make
						// Dictionary.Add throw ArgumentException.
						materialElementIDRequireCounts.Add(materialElementInfo.DataRideElement.ElementID, materialElementInfo.RequireCount);
					}
				}

				if (IsAbleEnchant(DataRideEssence.EnchantNeedGold, materialElementIDRequireCounts))
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Skips STAT_None and RideEssenceEnchantNeedGold, and sums repeated types. If BasicStat1
		/// and BasicStat2 are one type with values 10 and 5, they give a single entry of 15.
		/// </summary>
		public Dictionary<PParam3.PParamData_One._ID_StatInfo, int> CalcEquipStat()
		{
			Dictionary<PParam3.PParamData_One._ID_StatInfo, int> equipStats = new Dictionary<PParam3.PParamData_One._ID_StatInfo, int>(PO.Comparer.StatInfoIDComparer.Instance);

			System.Action<int, int> enchantStat =
				(type, value) =>
				{
					if (type == (int)PParam3.PParamData_One._ID_StatInfo.STAT_None)
						return;

					if (type == (int)PParam3.PParamData_One._ID_StatInfo.RideEssenceEnchantNeedGold)
						return;


					if (equipStats.ContainsKey((PParam3.PParamData_One._ID_StatInfo)type))
					{
						equipStats[(PParam3.PParamData_One._ID_StatInfo)type] += value;
					}
					else
					{
						equipStats.Add((PParam3.PParamData_One._ID_StatInfo)type, value);
					}
				};

			enchantStat(_data_RideEssence.BasicStat1, _data_RideEssence.BasicStatValue1);
			enchantStat(_data_RideEssence.BasicStat2, _data_RideEssence.BasicStatValue2);

			return equipStats;
		}


		private List<RideElementInfo> _materailRideElementInfos = new List<RideElementInfo>();

	}
}
