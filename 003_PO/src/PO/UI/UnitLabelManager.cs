/*
 * Keeps one UnitLabel name plate per unit, keyed by the unit's tag index, cloned from a shared
 * prefab and parented under this NGUI panel. AddLabel creates and registers a plate, and
 * UpdateLabel, UpdateLabelColor, UpdateIcon and ApplyOptionTag later find it by the same index to
 * push text, colors, icons and visibility into it. Colors are rebuilt on each call: the label's
 * flags are cleared, flags are added from unit type, faction relation, party, guild and game-mode
 * state, and ApplyColofFlag is called once at the end. The owner must forward its per-frame
 * lateUpdate here, and plates go away only through DeleteLabel or ClearAllLabel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static PParam3.PParamData_One;
using Shared;

namespace PO.UI
{
    public class UnitLabelManager : MonoBehaviour
	{
		/// <summary>
		/// Set only by ShowAll and HideAll; this class only stores the flag and reads it nowhere
		/// itself.
		/// </summary>
		public				bool				IsHideAll				{ get; private set; }

		/// <summary>
		/// Loaded on the first AddLabel, then kept as the template that every later plate is cloned
		/// from.
		/// </summary>
		private		GameObject	_nameTagOriginalPrefab  = null;

		/// <summary>
		/// Tag index to plate; one entry per index, which is why AddLabel refuses a second plate
		/// for the same index.
		/// </summary>
		private Dictionary<int, UnitLabel>	_unitLabelTable = new Dictionary<int, UnitLabel>();
		void Awake()
		{
			// Putting this object on the NGUI_UI layer and making sure a UIPanel exists lets the
			// plates parented here be drawn by that panel.
			NGUITools.SetLayer( this.gameObject, LayerMask.NameToLayer( "NGUI_UI" ) );
			this.gameObject.GetOrAddComponent<UIPanel>();
        }

		/// <summary>
		/// Returns null for an invalid unit, for a tag index that already has a plate, or when
		/// cloning fails; otherwise returns a plate that is already registered.
		/// </summary>
		public UnitLabel AddLabel( UnitRef unit )
		{
			if ( Ref.check( unit ) == false )
			{
				Logger.error( "유닛라벨 추가 실패 - Ref.check = null" );
				return null;
			}

			// The unit's tag index is the key under which the plate is stored and later found by
			// every other method here.
			int guildIdx = unit.get().GetUnitTagIdx();

			if ( _unitLabelTable.ContainsKey( guildIdx ) == true )
			{
				return null;
			}

			GameObject				unitLabelObj = null;
			if ( _nameTagOriginalPrefab == null )
			{
				_nameTagOriginalPrefab = SingletonMB<UIPrefabContainer>.Instance.getPrefab( "UIPrefab_NameTag" );

				// The template is parented here and deactivated so that it stays in the hierarchy
				// without drawing, which means clones start inactive and must be switched on
				// below.
				_nameTagOriginalPrefab.transform.parent = this.transform;
				_nameTagOriginalPrefab.SetActive( false );
			}

			unitLabelObj = GameObject.Instantiate( _nameTagOriginalPrefab ) as GameObject;
            
			if ( unitLabelObj == null )
			{
				return null;
			}

			unitLabelObj.SetActive( true );
			unitLabelObj.transform.SetParent( this.transform );
			unitLabelObj.transform.localScale	= Vector3.one;
			// Instantiate names a clone "<name>(Clone)", and Replace swaps "Clone" for the unit
			// name, so a clone "Tag(Clone)" of unit "Orc" becomes "Tag(Orc)".
			unitLabelObj.gameObject.name = unitLabelObj.gameObject.name.Replace( "Clone", unit.get().Name );

			UnitLabel				unitLabel = unitLabelObj.GetComponentInChildren<UnitLabel>();
			
			// The unit index stored here is what UpdateLabelColor and ApplyOptionTag use later to
			// fetch the unit back from UnitManager.
			unitLabel.Init( unit.get().UnitIdx, guildIdx );
			_unitLabelTable.Add( guildIdx, unitLabel );

			// A unit that shows no tag still gets a registered plate, only inactive, so later
			// updates still reach it.
			if ( unit.get().IsShowUnitTag() == false )
			{
				unitLabel.gameObject.SetActive( false );
			}

            return unitLabel;
		}
		
		/// <summary>
		/// Does nothing for an unregistered tag index; for the Name type it also refreshes the
		/// guild war ranking part, passing guildSimpleData even when it is left null.
		/// </summary>
		public void UpdateLabel( int tagIdx, LabelType type, string contents, GuildSimpleData guildSimpleData = null )
		{
			UnitLabel				unitLabel = this.GetLabel( tagIdx );

			if ( unitLabel == null )
			{
				return;
			}

			unitLabel.UpdateLabel( type, contents );

			if( type == LabelType.Name )
			{
				unitLabel.UpdateGuildWarPointRankingPart( guildSimpleData );
			}
		}

		/// <summary>
		/// Rebuilds the plate's color from scratch; a guildIdx of 0 skips the own-guild check
		/// further down.
		/// </summary>
		public void UpdateLabelColor( int tagIdx, long guildIdx = 0 )
		{
			UnitLabel				unitLabel = this.GetLabel( tagIdx );
			if ( unitLabel == null )
			{
				return;
			}

			UnitRef		unit = Singleton<UnitManager>.Instance.getUnit( unitLabel.UnitIdx );
			if ( Ref.check( unit ) == false )
			{
				return;
			}

			// Flags accumulate through AddColorFlag, so they are cleared first; otherwise flags
			// from an earlier call would mix with the new ones.
			unitLabel.ResetColorFlag();

			UnitType	unitType = unit.get().getType();

			if ( unitType == UnitType.Hero)
			{
				unitLabel.AddColorFlag( UnitLabel.ColorFlag.Hero );
			}
			else if ( unitType == UnitType.Monster )
			{
				MonsterRef	monsterRef = unit.asMonster();
				if ( monsterRef.get().IsOurNPC( monsterRef.asUnit() ) )
				{
					unitLabel.AddColorFlag( UnitLabel.ColorFlag.Npc );
				}
				else
				{
					unitLabel.AddColorFlag( UnitLabel.ColorFlag.Monster );
				}
			}
			else if ( unitType == UnitType.Npc )
			{
				unitLabel.AddColorFlag( UnitLabel.ColorFlag.Npc );

				// An NPC with AllianceType.All ends as Npc plus Friendly, and one of another
				// alliance ends as Npc plus Enemy, both returning early; an NPC of the player's
				// current alliance falls through to the relation checks below.
				if ( unit.asNpc().get().GetAllianceType() == AllianceType.All )
				{
					unitLabel.AddColorFlag( UnitLabel.ColorFlag.Friendly );
					unitLabel.ApplyColofFlag();

					return;		// 이 NPC는 모든 세력과 중립이다. 이름은 흰색이다.
				}
				else if ( unit.asNpc().get().GetAllianceType() != Singleton<Account>.Instance.CurrentAlliance )
				{
					unitLabel.AddColorFlag( UnitLabel.ColorFlag.Enemy );
					unitLabel.ApplyColofFlag();

					return;		// 이 NPC는 적이다. 이름은 붉은색이다.
				}
			}

			if ( SingletonMB<World>.Instance.isMyHero( unit ) )
			{
				unitLabel.AddColorFlag( UnitLabel.ColorFlag.Me );
			}

			// The relation is measured from the main hero to this unit and adds at most one flag;
			// any relation not listed adds none.
			FactionRelationType		unitFactionRelationType = Target.checkRelation( SingletonMB<World>.Instance.getMainHero().asUnit(), unit );
			if ( unitFactionRelationType == FactionRelationType.FRT_SelfAllied )
			{
				unitLabel.AddColorFlag( UnitLabel.ColorFlag.Me );
			}
			else if ( unitFactionRelationType == FactionRelationType.FRT_Friendly )
			{
				unitLabel.AddColorFlag( UnitLabel.ColorFlag.Friendly );
			}
			else if ( unitFactionRelationType == FactionRelationType.FRT_Enemy || unitFactionRelationType == FactionRelationType.FRT_Enemy_Ambient )
			{
				unitLabel.AddColorFlag( UnitLabel.ColorFlag.Enemy );
			}
			else if ( unitFactionRelationType == FactionRelationType.FRT_Neutral )
			{
				unitLabel.AddColorFlag( UnitLabel.ColorFlag.Neutral );
			}

			// The cast runs for every unit type, but heroRef is dereferenced only after an
			// unitType == Hero test, because && stops at the first false operand.
			HeroRef		heroRef = unit.asHero();

			// Party members and sub-heroes get the same Party flag; the leader check below is
			// separate.
			bool	isParty		= ( unitType == UnitType.Hero && Singleton<Account>.Instance.PartyDataContainer.IsPartyMember( heroRef.get().HeroIdx ) );
			bool	isSubHero	= ( unitType == UnitType.Hero && heroRef.get().SubHero );
			if ( isParty || isSubHero )
			{
				unitLabel.AddColorFlag( UnitLabel.ColorFlag.Party );
			}

			if ( unitType == UnitType.Hero && Singleton<Account>.Instance.PartyDataContainer.IsPartyLeader( heroRef.get().HeroIdx ) )
			{
				unitLabel.AddColorFlag( UnitLabel.ColorFlag.Party_Leader );
			}

			// Matches when the passed guildIdx equals the GIDX of the player's own guild, and only
			// for heroes.
			if ( guildIdx != 0 && unitType == UnitType.Hero && Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX == guildIdx )
			{
				unitLabel.AddColorFlag( UnitLabel.ColorFlag.Guild );
			}

			if ( unitType == UnitType.Hero )
			{
                // A null result means no RVROccupy mode is running; the flag is added only to the
                // hero that this mode reports as its current leader.
                GameMode.RVROccupy roccupyGameMode = SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>();

                if (roccupyGameMode != null && heroRef.get().HeroIdx == roccupyGameMode.GetCurrentLeaderHeroIdx() )
                {
                    unitLabel.AddColorFlag(UnitLabel.ColorFlag.RVRLeader);
                }
			}


			if ( unitType == UnitType.Hero)
			{
				// Heroes in either non-PvP faction group get None_PVP.
				if ( unit.get().getFaction() == FactionGroupType.FGT_Non_PvP_1 || unit.get().getFaction() == FactionGroupType.FGT_Non_PvP_2  ) 
				{
					unitLabel.AddColorFlag( UnitLabel.ColorFlag.None_PVP );
				}
			}

			// The flags collected above are applied to the plate in a single call.
			unitLabel.ApplyColofFlag();
		}

		/// <summary>
		/// Turns off both icons of the plate; does nothing for an unregistered tag index.
		/// </summary>
		public void ClearIcon( int tagIdx )
		{
			UnitLabel unitLabel = Singleton<Manager>.Instance.UnitLabelManager.GetLabel( tagIdx );
			if ( unitLabel == null )
				return;

			unitLabel.DisableMainIcon();
			unitLabel.DisableSubIcon();
		}

		/// <summary>
		/// The number of texture names must fit the icon type, or nothing changes: Alliance takes 1
		/// and hides the sub icon, Guild takes 2 for main and sub, RVRRole takes 1 and sets only
		/// the main icon, and RVRLeader takes 1 and sets only the sub icon; other types do nothing.
		/// </summary>
		public void UpdateIcon( int tagIdx, IconType iconType, params string [ ] iconTextureNames )
		{
			UnitLabel unitLabel = Singleton<Manager>.Instance.UnitLabelManager.GetLabel( tagIdx );
			if ( unitLabel == null )
				return;		
			
			switch ( iconType )
			{
				case IconType.Alliance :
				{
					if ( iconTextureNames.Length != 1 )
						break;

					unitLabel.UpdateMainIcon( iconTextureNames [0] );
					unitLabel.DisableSubIcon( );
				}
				break;
				
				case IconType.Guild :
				{
					if ( iconTextureNames.Length != 2 )
						break;

					unitLabel.UpdateMainIcon( iconTextureNames [0] );
					unitLabel.UpdateSubIcon( iconTextureNames [1], false );
				}
				break;

				case IconType.RVRRole:
				{
					if ( iconTextureNames.Length != 1 )
						break;


					unitLabel.UpdateMainIcon(iconTextureNames[0]);
				}
                break;

                case IconType.RVRLeader:
                    {
                        if (iconTextureNames.Length != 1)
                            break;


                        unitLabel.UpdateSubIcon(iconTextureNames[0], true);
                    }
                    break;
            }        
		}
		
		/// <summary>
		/// Returns null when no plate is registered under the index.
		/// </summary>
		public UnitLabel GetLabel( int tagIdx )
		{
			UnitLabel				unitLabel = null;
			_unitLabelTable.TryGetValue( tagIdx, out unitLabel );

			return unitLabel;
		}

		public void lateUpdate( float elapsed_time )
		{
			// A Dictionary may not be modified while it is enumerated, so plates must not be added
			// or deleted from inside a label's lateUpdate.
			foreach ( KeyValuePair<int,UnitLabel> pair in _unitLabelTable )
			{
				pair.Value.lateUpdate( elapsed_time );
			}
		}

		//유닛라벨간 레이어링을 위해 사용하는 함수 
		private int _compare( KeyValuePair<int,UnitLabel> label1, KeyValuePair<int,UnitLabel> label2 )
		{
			// Sorts by label distance in descending order: for distances 10 and 5 the result is
			// -1, so the farther label comes first in an ascending sort.
			if ( label1.Value.GetLabelDist() < label2.Value.GetLabelDist() )
			{
				return 1;
			}
			else if( label1.Value.GetLabelDist() > label2.Value.GetLabelDist() )
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// The entry is removed before the object is destroyed; an unregistered index is ignored.
		/// </summary>
		public void DeleteLabel( int tagIdx )
		{
			UnitLabel				targetLabel;
			if ( _unitLabelTable.TryGetValue( tagIdx, out targetLabel ) )
			{
				_unitLabelTable.Remove( tagIdx );
				GameObject.Destroy( targetLabel.gameObject );
			}
		}

		public void ClearAllLabel()
		{
			// Every object is destroyed first and the table is cleared only after the loop, so the
			// dictionary is not changed while it is being enumerated.
			foreach ( KeyValuePair<int,UnitLabel> pair in _unitLabelTable )
			{
				GameObject.Destroy( pair.Value.gameObject );    
			}
			_unitLabelTable.Clear();	
		}

		public void ShowAll()
		{
			this.IsHideAll = false;
		}

		public void HideAll()
		{
			this.IsHideAll = true;
		}

		/// <summary>
		/// Returns the same result as GetLabel, and null when nothing is registered.
		/// </summary>
		public UnitLabel GetUnitLabel( int tagIdx )
		{
			UnitLabel				unitLabel = null;
			_unitLabelTable.TryGetValue( tagIdx, out unitLabel );

			return unitLabel;
		}


		/// <summary>
		/// hero 유닛 이름표 정보 갱신
		/// </summary>
		public void ApplyOptionTag()
		{
			// Only plates whose unit still exists and is a hero are refreshed; all others are
			// skipped.
			foreach( KeyValuePair< int, UnitLabel > pair in _unitLabelTable )
			{
				UnitRef unit = Singleton<UnitManager>.Instance.getUnit( pair.Value.UnitIdx );
				if( !Ref.check( unit ) || unit.get().getType() != UnitType.Hero ) continue;

				ApplyOptionTag( unit , pair.Value );
			}
		}

        /// <summary>
        /// Self-allied heroes follow the player tag option, and every relation other than FRT_Enemy
        /// (FRT_Enemy_Ambient included) follows the ally tag option; FRT_Enemy heroes are left as
        /// they are.
        /// </summary>
        public void ApplyOptionTag(UnitRef unit, UnitLabel unitLabel)
        {
            FactionRelationType relation = Target.checkRelation(SingletonMB<World>.Instance.getMainHero().asUnit(), unit);
            if (relation == FactionRelationType.FRT_SelfAllied)
            {
                //자신
                unitLabel.ActiveTag(Convert.ToBoolean(Options.GetOptionValue(GameOptionType.Option_Game_TagPlayer)));
            }
            else if (relation != FactionRelationType.FRT_Enemy)
            {
                //우호 & 중립
                unitLabel.ActiveTag(Convert.ToBoolean(Options.GetOptionValue(GameOptionType.Option_Game_TagAlly)));
            }
        }
	}
}
