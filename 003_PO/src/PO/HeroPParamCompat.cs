/*
 * Maps hero parameter IDs that the live parameter table does not recognise onto hero enum values
 * through a fixed lookup. Several shared hero data types then have their ID field rewritten in
 * place with the result. Each Normalize returns the same object it received, or null when given
 * null.
 */
using System.Collections.Generic;
using PParam3;

namespace PO
{
	public static class HeroPParamCompat
	{
		/// <summary>
		/// Old numeric IDs map to replacement enum values. This map is consulted only after the
		/// live table lookup fails.
		/// </summary>
		private static readonly Dictionary<int, PParamData_One._ID_Hero> LegacyHeroIdMap = new Dictionary<int, PParamData_One._ID_Hero>
		{
			{ 1918, PParamData_One._ID_Hero.H_Warrior },
			{ 1919, PParamData_One._ID_Hero.H_Assassin },
			{ 1920, PParamData_One._ID_Hero.H_Mage },
			{ 132237, PParamData_One._ID_Hero.H_Gunslinger },
		};

		public static int ResolveHeroPParamID( int heroPParamID )
		{
			// Zero and negative IDs pass straight through without touching the table.
			if( heroPParamID <= 0 )
			{
				return heroPParamID;
			}

			// If the table instance is null, the table check is skipped and the map decides.
			// Example: 1919, absent from the table, resolves to H_Assassin; an ID found in neither
			// is returned unchanged.
			PParamData_One pParam = PParam.Instance;
			if( pParam != null && pParam.GetData_Hero( heroPParamID ) != null )
			{
				return heroPParamID;
			}

			PParamData_One._ID_Hero resolvedHeroID;
			if( LegacyHeroIdMap.TryGetValue( heroPParamID, out resolvedHeroID ) )
			{
				return ( int )resolvedHeroID;
			}

			return heroPParamID;
		}

		public static PParamData_One._ID_Hero ResolveHeroID( PParamData_One._ID_Hero heroID )
		{
			// Casts to int and back so enum values follow the same rules as raw IDs.
			return ( PParamData_One._ID_Hero )ResolveHeroPParamID( ( int )heroID );
		}

		public static Shared.HeroSimpleData2 Normalize( Shared.HeroSimpleData2 heroData )
		{
			if( heroData == null )
			{
				return null;
			}

			heroData.PParamID = ResolveHeroPParamID( heroData.PParamID );
			return heroData;
		}

		public static Shared.HeroData Normalize( Shared.HeroData heroData )
		{
			if( heroData == null )
			{
				return null;
			}

			heroData.PParamID = ResolveHeroPParamID( heroData.PParamID );
			return heroData;
		}

		public static Shared.ZoneHeroData Normalize( Shared.ZoneHeroData heroData )
		{
			if( heroData == null )
			{
				return null;
			}

			heroData.PParamID = ResolveHeroPParamID( heroData.PParamID );
			return heroData;
		}

		public static Shared.DisplayData Normalize( Shared.DisplayData heroData )
		{
			if( heroData == null )
			{
				return null;
			}

			heroData.HeroPParamID = ResolveHeroPParamID( heroData.HeroPParamID );
			return heroData;
		}

		public static Shared.HeroDisplayData Normalize( Shared.HeroDisplayData heroData )
		{
			if( heroData == null )
			{
				return null;
			}

			heroData.HeroPParamID = ResolveHeroPParamID( heroData.HeroPParamID );
			return heroData;
		}

		public static Shared.AI_HeroData Normalize( Shared.AI_HeroData heroData )
		{
			if( heroData == null )
			{
				return null;
			}

			heroData.HeroPParmID = ResolveHeroPParamID( heroData.HeroPParmID );
			return heroData;
		}
	}
}
