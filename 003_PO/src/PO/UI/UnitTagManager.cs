/*
 * Singleton registry of UnitTag objects, kept in a list and found by a linear search on tag index.
 * AddUnitTag reuses an existing tag for a unit's index, or builds one with a height from
 * GetUnitTagHeight, updates it once at once and stores it. lateUpdate updates every tag in list
 * order, and tags leave the list only through DeleteUnitTag or ClearAll.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class UnitTagManager : Singleton< UnitTagManager >
	{
		/// <summary>
		/// Unity Update has finished.
		/// </summary>
		public void lateUpdate( float elapsed_time )
		{
			for ( int index = 0; index < this._unitTagBaseList.Count; index++ )
			{
				this._unitTagBaseList[index].lateUpdate( elapsed_time );
			}
		}

		/// <summary>
		/// Resolves the unit through UnitManager, logging an error and returning null when it does
		/// not exist.
		/// </summary>
		public UnitTag AddUnitTag( int unitIdx )
		{
			UnitRef unit = Singleton<UnitManager>.Instance.getUnit( unitIdx );
			if ( !Ref.check( unit ) )
			{
				Logger.error( "UnitTagManager.AddUnitTag - UnitIdx : {0} 는 UnitManager에 없는 유닛이다.( Ref.check == false )", unitIdx );
				return null;
			}

			return this.AddUnitTag( unit );
		}

		public UnitTag AddUnitTag( UnitRef unitRef )
		{
			if ( !Ref.check( unitRef ) )
			{
				return null;
			}

			Unit unit = unitRef.get();

			int tagIdx = unit.GetUnitTagIdx();

			// An existing tag with this index is returned as is, so a unit never gets two tags for
			// the same index.
			UnitTag unitTag = this._unitTagBaseList.Find( ( UnitTag x ) => { return x.TagIdx == tagIdx; } );
			if ( unitTag != null )
			{
				return unitTag;
			}

			// -1 means the unit has no tag index yet, so a new one is generated before the tag is
			// built.
			if ( tagIdx == -1 )
			{
				tagIdx = unit.GenerateUnitTagIDX();
			}

			float offsetY = UnitTagManager.GetUnitTagHeight( unitRef );

			UnitTag newUnitTagBaseData = new UnitTag( tagIdx, unit.getRootTransform(), offsetY );
			// Running one update at once means WorldPos, DistRatio and TagUIPos hold real values
			// before any icon first reads them.
			newUnitTagBaseData.lateUpdate( 0.0f ); // 다른 시스템이 LateUpdate를 하기전에 갱신조사를 한 번 더 함
			this._unitTagBaseList.Add( newUnitTagBaseData );

			return newUnitTagBaseData;
		}

		/// <summary>
		/// Does nothing when no tag has this index.
		/// </summary>
		public void DeleteUnitTag( int tagIdx )
		{
			UnitTag unitTag = this._unitTagBaseList.Find( ( UnitTag x ) => { return x.TagIdx == tagIdx; } );
			if ( unitTag == null )
			{
				return;
			}
			this._unitTagBaseList.Remove( unitTag );
		}

		public UnitTag GetUnitTagBase( int tagIdx )
		{
			return this._unitTagBaseList.Find( ( UnitTag x ) => { return x.TagIdx == tagIdx; } );
		}

		/// <summary>
		/// Logs an error for an unregistered index; a new offset takes effect on the tag's next
		/// lateUpdate.
		/// </summary>
		public void SetUnitTagOffsetY( int tagIdx, float offsetY )
		{
			UnitTag unitTag = this._unitTagBaseList.Find( ( UnitTag x ) => { return x.TagIdx == tagIdx; } );
			if ( unitTag == null )
			{
				Logger.error( "UnitTagManager.SetUnitTagOffsetY - TagIdx : {0} 는 등록되지 않았다.", tagIdx );
				return;
			}
			unitTag.SetOffsetY( offsetY );
		}

		public void ClearAll()
		{
			_unitTagBaseList.Clear();
		}

		private List<UnitTag> _unitTagBaseList = new List<UnitTag>();

		/// <summary>
		/// Heroes get their height from _getHeroBaseHeight, while NPCs and monsters take
		/// LabelHeight from their own data scaled by Constants.DIVIDE_VALUE; any other type logs an
		/// error and gets 0.
		/// </summary>
		public static float GetUnitTagHeight( UnitRef unitRef )
		{
			float height = 0.0F;

			Unit unit = unitRef.get();

			if ( unit.getType() == UnitType.Hero )
			{
				height = _getHeroBaseHeight( unitRef.asHero() );
			}
			else if ( unit.getType() == UnitType.Npc )
			{
				height = ( ( float ) PParam.Instance.GetData_Npc( unit.PParamID ).LabelHeight ) * Constants.DIVIDE_VALUE;
			}
			else if ( unit.getType() == UnitType.Monster )
			{
				height = ( ( float ) PParam.Instance.GetData_Monster( unit.PParamID ).LabelHeight ) * Constants.DIVIDE_VALUE;
			}
			else
			{
				Logger.error( "UnitTagManager.GetUnitTagHeight - UnitIdx : {0} 는 {1}타입의 유닛인데 호출됬다.", unit.UnitIdx, unit.getType() );
			}

			return height;
		}

		/// <summary>
		/// Returns 0 for an invalid hero, missing PParam or missing hero data.
		/// </summary>
		private static float _getHeroBaseHeight( HeroRef targetHero )
		{
			float orgBaseHeight = 0f;

			if ( !Ref.check( targetHero ) )
			{
				return orgBaseHeight;
			}

			if ( PParam.Instance == null )
			{
				return orgBaseHeight;
			}

			Hero hero = targetHero.get();
			PParam3.PParamData_One.Data_Hero pHero = PParam.Instance.GetData_Hero( ( int )hero.HeroID );
			
			if( pHero == null )
			{
				return orgBaseHeight;
			}

			RideObject rideObj = hero.GetRideObject();

			if ( rideObj != null )
			{
				// A riding hero uses the riding tag height scaled by Constants.DIVIDE_VALUE, plus
				// the ride object's own height.
				orgBaseHeight = pHero.NameTagHeight_Ride * Constants.DIVIDE_VALUE + rideObj.RideHeight;
			}
			else
			{
				float orgFormOffsetY = 0;
				float legHeightRatio = hero.GetHeroLegHeightRatio();

				// The standing offset is k × (legHeightRatio − 1), with k = 0.65 for H_Mage and 1
				// for the other three listed classes: a mage with ratio 1.2 gets 0.13, ratio 1
				// gives 0, and unlisted hero IDs get 0.
				switch ( ( PParam3.PParamData_One._ID_Hero )pHero.ID )
				{
					case PParam3.PParamData_One._ID_Hero.H_Warrior: orgFormOffsetY = 1.0f * legHeightRatio - 1.0f; break;

					case PParam3.PParamData_One._ID_Hero.H_Assassin: orgFormOffsetY = 1.0f * legHeightRatio - 1.0f; break;

					case PParam3.PParamData_One._ID_Hero.H_Mage: orgFormOffsetY = 0.65f * legHeightRatio - 0.65f; break;

					case PParam3.PParamData_One._ID_Hero.H_Gunslinger: orgFormOffsetY = 1.0f * legHeightRatio - 1.0f; break;
				}

				orgBaseHeight = pHero.NameTagHeight_Stand * Constants.DIVIDE_VALUE + orgFormOffsetY;
            }

            return orgBaseHeight;
		}
	}
}
