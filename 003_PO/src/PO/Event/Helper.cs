/*
 * Walks a parsed map-gimmick tree and turns its SpawnNpc, ChangeMap, SelectDungeon, Warp, HideNpc
 * and ShowNpc actions into NPC, portal, dungeon gate and warp records placed at named child
 * objects of the gimmick. NPC registrations are read first so that actions can turn an NPC tag
 * into its ID. HideNpc and ShowNpc can only adjust NPC records that an earlier SpawnNpc in the
 * same walk has added. The other static methods convert one text parameter into a typed value and
 * report through their return value whether the text was accepted.
 */
namespace PO.Event
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Globalization;

	using UnityEngine;

	public static class Helper
	{
		/// <summary>
		/// The four output lists are new on each call. root must hold both "Register" and "Event",
		/// because a missing key throws from the dictionary indexer.
		/// </summary>
		public static void GimmcikParse(GameObject gimmickObj, Dictionary<string, object> root, out List<NpcInfo> npcList, out List<PortalInfo> portalList, out List<DungeonGateInfo> dungeonList, out List<WarpInfo> warpList)
		{
			npcList = new List<NpcInfo>();
			portalList = new List<PortalInfo>();
			dungeonList = new List<DungeonGateInfo>();
			warpList = new List<WarpInfo>();

			// Tag-to-ID table filled from the "Register" "Npc" entry. SpawnNpc, HideNpc and
			// ShowNpc look up tags here, and an unregistered tag is skipped or logged.
			List<NpcRegisterInfo> registerNpc = new List<NpcRegisterInfo>();

			//	npcTag로 이름가져오기위해 register에서 npc가져오기
			{
				object registerDataList = null;
				// A missing "Npc" entry leaves registerNpc empty, and every SpawnNpc is then
				// skipped.
				if( ( ( Dictionary<string, object> )root["Register"] ).TryGetValue( "Npc", out registerDataList ) )
				{
					object[] arrNpc = ( object[] )registerDataList;
					for( int i = 0; i < arrNpc.Length; ++i )
					{
						object[] arrData = ( object[] )arrNpc[i];
						registerNpc.Add( Singleton<Register>.Instance.CreateRegisterNpc( arrData ) );
					}
				}
			}

			//Event파싱하면서 필요한 gimmick가져오기
			{
				// Events are handled in file order. Order matters because HideNpc and ShowNpc
				// search npcList, which holds only NPCs spawned by earlier actions.
				for( int i = 0; i < ( ( object[] )root["Event"] ).Length; ++i )
				{
					Dictionary<string, object> mEvent = ( ( object[] )root["Event"] )[i] as Dictionary<string, object>;

					object objCondition = mEvent["Condition"];
					// Element 0 is the condition kind. For CheckMainQuest, element 1 is Progress
					// or Completed, element 2 is the Arkand quest name and element 3 is the other
					// alliance's quest name.
					string[] arrCondition = ( string[] )objCondition;

					object objAction = null;
					// An event with no "Action" entry adds nothing.
					if( mEvent.TryGetValue( "Action", out objAction ) )
					{
						for( int j = 0; j < ( ( object[] )objAction ).Length; ++j )
						{
							// Element 0 selects the action kind and the rest is positional per
							// kind. For example, SpawnNpc is [kind, areaName, npcTag].
							string[] arrAction = ( ( object[] )objAction )[j] as string[];
							if( arrAction[0] == "SpawnNpc" )
							{
								string areaName = arrAction[1];
								// The area is found by name under gimmickObj. Its Area_Point
								// supplies the NPC position and alliance.
								Area_Point areaScript = Utility.findChild( gimmickObj, areaName ).GetComponent<Area_Point>();

								//	npcTag
								string npcTag = arrAction[2];
								NpcRegisterInfo regInfo = registerNpc.Find( delegate ( NpcRegisterInfo v ) { return v.Tag == npcTag; } );
								// An unregistered tag drops this SpawnNpc entirely, so later
								// HideNpc or ShowNpc actions for that tag find nothing.
								if( regInfo == null )
									continue;

								NpcInfo info = new NpcInfo();
								info.AreaName = areaName;
								info.NpcID = regInfo.NpcID;
								info.NpcPosition = areaScript.GetInteractionPos();
								info.AllianceType = areaScript.AllianceType;
								// Spawned NPCs start visible. Only later HideNpc handling sets
								// Hide.
								info.Hide = false;

								npcList.Add( info );
							}
							else if( arrAction[0] == "ChangeMap" )
							{
								PortalInfo info = new PortalInfo();

								string areaName = arrAction[1];
								GameObject areaGameObject = Utility.findChild( gimmickObj, areaName );

								info.AreaName = areaName;
								info.PortalPosition = areaGameObject.transform.position;
								// ChangeMap is [kind, areaName, map name], and the map name is
								// converted to the _ID_Map enum.
								info.LinkedMapID = Utility.stringToEnum<PParam3.PParamData_One._ID_Map>(arrAction[2]);
								// The area object must carry Area_TriggerPortal, which supplies
								// the info location and the dedicated-portal flag.
								info.InfoLocation = areaGameObject.GetComponent<Area_TriggerPortal>().InfoLocation;
								info.DedicatedPortal = areaGameObject.GetComponent<Area_TriggerPortal>().DedicatedPortal;

								portalList.Add( info );
							}
							else if( arrAction[0] == "SelectDungeon" )
							{
								string areaName = arrAction[1];
								GameObject areaGameObject = Utility.findChild( gimmickObj, areaName );

								string gateType = arrAction[2];
								int dungeonRepID = 0;
								// SelectDungeon is [kind, areaName, gateType, representative id].
								// A non-numeric id leaves dungeonRepID at 0, and 0 is still passed
								// to the lookup.
								int.TryParse( arrAction[3], out dungeonRepID );
								PParam3.PParamData_One.Data_DungeonRepresent dungeonRepData = PParam.Instance.GetData_DungeonRepresent( dungeonRepID );

								DungeonGateInfo info = new DungeonGateInfo();

								info.AreaName = areaName;
								info.GatePosition = areaGameObject.transform.position;
								info.DungeonType = Utility.stringToEnum<PParam3.PParamData_One.DungeonType>( gateType );
								// The dungeon ID list is derived from the representative data
								// rather than read from the gimmick.
								info.DungeonIdList = DungeonHelper.GetDungeonIDList( dungeonRepData );
								info.InfoLocation = areaGameObject.GetComponent<Area_TriggerPortal>().InfoLocation;

								dungeonList.Add( info );
							}
							else if( arrAction[0] == "Warp" )
							{
								string areaName = arrAction[1];
								GameObject areaGameObject = Utility.findChild( gimmickObj, areaName );

								WarpInfo info = new WarpInfo();
								info.AreaName = areaName;
								// A warp records only the area's position.
								info.StartPosition = areaGameObject.transform.position;

								warpList.Add( info );
							}
							else if( arrAction[0] == "HideNpc" )
							{
								//	npcTag
								string npcTag = arrAction[1];
								// HideNpc is [kind, npcTag]. The NPC is then matched by NpcID, so
								// if two spawns share an ID, only the first in npcList changes.
								NpcRegisterInfo regInfo = registerNpc.Find( delegate ( NpcRegisterInfo v ) { return v.Tag == npcTag; } );

								// Checking regInfo inside the predicate makes an unregistered tag
								// find nothing and reach the error log instead of throwing.
								NpcInfo info = npcList.Find( delegate ( NpcInfo x ) { return regInfo != null && x.NpcID == regInfo.NpcID; } );
								if( info == null )
								{
									Logger.error( "맵기믹 파싱중 hideNpc액션을 등록하는데 NpcTag : {0}, NpcID : {1}를 가진 npcInfo를 찾는데 실패했다.", npcTag, ( regInfo != null ) ? ( object )regInfo.NpcID : null );
								}
								else
								{
									// Only LoadCompleted and CheckMainQuest affect visibility
									// here. Any other condition leaves Hide as it is.
									string condition = arrCondition[0];
									if( condition == "LoadCompleted" )
									{
										// LoadCompleted hides the NPC at parse time without any
										// further check.
										info.Hide = true;
									}
									else if( condition == "CheckMainQuest" )
									{
										int parseMainQuestId = 0;
										// The quest column follows the current alliance: index 2
										// for Arkand, index 3 otherwise. Passing the current
										// alliance makes the converter's alliance check pass, and
										// "none" gives ID 0.
										ConvertToQuestPParamID( ( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand ) ? arrCondition[2] : arrCondition[3],
																																 ref parseMainQuestId,
																																 Singleton<Account>.Instance.CurrentAlliance );

										bool isHide = false;
										if( arrCondition[1] == "Progress" )
										{
											// The NPC is hidden only if the quest is in the named
											// state now. Any other state word leaves it visible.
											isHide = PO.Logic.Quest.IsProgressMainQuest( parseMainQuestId, false );
										}
										else if( arrCondition[1] == "Completed" )
										{
											isHide = PO.Logic.Quest.IsCompletedMainQuest( parseMainQuestId );
										}

										if( isHide )
											info.Hide = true;
									}
								}
							}
							else if( arrAction[0] == "ShowNpc" )
							{
								//	npcTag
								string npcTag = arrAction[1];
								NpcRegisterInfo regInfo = registerNpc.Find( delegate ( NpcRegisterInfo v ) { return v.Tag == npcTag; } );

								// Uses the same tag-to-ID match as HideNpc.
								NpcInfo info = npcList.Find( delegate ( NpcInfo x ) { return regInfo != null && x.NpcID == regInfo.NpcID; } );
								if( info == null )
								{
									Logger.error( "맵기믹 파싱중 ShowNpc액션을 등록하는데 NpcTag : {0}, NpcID : {1}를 가진 npcInfo를 찾는데 실패했다.", npcTag, ( regInfo != null ) ? ( object )regInfo.NpcID : null );
								}
								else
								{
									string condition = arrCondition[0];
									if( condition == "LoadCompleted" )
									{
										// Events apply in order, so a later ShowNpc can undo an
										// earlier HideNpc for the same NPC, and vice versa.
										info.Hide = false;
									}
									else if( condition == "CheckMainQuest" )
									{
										int parseMainQuestId = 0;
										ConvertToQuestPParamID( ( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand ) ? arrCondition[2] : arrCondition[3],
																																 ref parseMainQuestId, 
																																 Singleton<Account>.Instance.CurrentAlliance );

										bool isShow = false;
										if( arrCondition[1] == "Progress" )
										{
											isShow = PO.Logic.Quest.IsProgressMainQuest( parseMainQuestId, false );
										}
										else if( arrCondition[1] == "Completed" )
										{
											isShow = PO.Logic.Quest.IsCompletedMainQuest( parseMainQuestId );
										}

										if( isShow )
											info.Hide = false;
									}
								}
							}
						}//	Action for
					}//	if (mEvent.TryGetValue("Action", out objAction))
				}//	Event for
			}
		}

		#region   --   converting string to value --

		/// <summary>
		/// Handles the "max" keyword: int becomes int.MaxValue and float becomes float.MaxValue.
		/// Any other T returns false and leaves conversionVariable unchanged.
		/// </summary>
		private static bool _ConvertToMaxValue<T>( string parameter, ref T conversionVariable )
		{
			Type convertType = typeof( T );
			if( convertType == typeof( int ) )
			{
				conversionVariable = ( T )Convert.ChangeType( int.MaxValue, typeof( int ), CultureInfo.InvariantCulture );
				return true;
			}
			else if( convertType == typeof( float ) )
			{
				conversionVariable = ( T )Convert.ChangeType( float.MaxValue, typeof( float ), CultureInfo.InvariantCulture );
				return true;
			}

			return false;
		}

		/// <summary>
		/// Splits on separator, trims each piece and converts it to T with invariant culture,
		/// appending to the caller's list. It stops at the first piece that fails, so for int, "1;
		/// 2;x" leaves [1, 2] in the list and returns false.
		/// </summary>
		private static bool _ConvertToListBySeparator<T>( string parameter, char separator, ref List<T> conversionVariable )
		{
			string[] parameterArray = parameter.Split( separator );
			for( int i = 0; i < parameterArray.Length; ++i )
			{
				try
				{
					conversionVariable.Add( ( T )Convert.ChangeType( parameterArray[i].Trim(), typeof( T ), CultureInfo.InvariantCulture ) );
				}
				catch( Exception e )
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Tries, in order: "max" in any case, then List&lt;string&gt;, List&lt;int&gt;,
		/// List&lt;float&gt; or List&lt;bool&gt; split on ';', then enums, then any other type
		/// through Convert.ChangeType with invariant culture, so "1.5" parses as 1.5 in every
		/// locale.
		/// </summary>
		public static bool ConvertTo<T>( string parameter, ref T conversionVariable )
		{
			// parameter must not be null, because ToLower runs before any try block.
			if(parameter.ToLower() == "max")
			{
				return _ConvertToMaxValue( parameter, ref conversionVariable );
			}
			else
			{
				Type convertType = typeof( T );

				if( convertType.IsGenericType && ( convertType.GetGenericTypeDefinition() == typeof( List<> ) ) )
				{
					convertType = typeof( T ).GetGenericArguments()[0];

					if( convertType == typeof( string ) )
					{
						List<string> buffer = new List<string>();
						// The split result is not checked. A piece that fails to convert ends the
						// list early, yet true is still returned with the earlier pieces.
						_ConvertToListBySeparator( parameter, ';', ref buffer );
						// The buffer already has type T, so ChangeType hands the same list back.
						conversionVariable = ( T )Convert.ChangeType( buffer, typeof( T ), CultureInfo.InvariantCulture );

						return true;
					}
					else if( convertType == typeof( int ) )
					{
						List<int> buffer = new List<int>();
						_ConvertToListBySeparator( parameter, ';', ref buffer );
						conversionVariable = ( T )Convert.ChangeType( buffer, typeof( T ), CultureInfo.InvariantCulture );

						return true;
					}
					else if( convertType == typeof( float ) )
					{
						List<float> buffer = new List<float>();
						_ConvertToListBySeparator( parameter, ';', ref buffer );
						conversionVariable = ( T )Convert.ChangeType( buffer, typeof( T ), CultureInfo.InvariantCulture );

						return true;
					}
					else if( convertType == typeof( bool ) )
					{
						List<bool> buffer = new List<bool>();
						_ConvertToListBySeparator( parameter, ';', ref buffer );
						conversionVariable = ( T )Convert.ChangeType( buffer, typeof( T ), CultureInfo.InvariantCulture );

						return true;
					}
					else
						return false;
				}
				else if( typeof( T ).IsEnum )
				{
					try
					{
						// The name match is case-sensitive, and Enum.Parse also accepts a numeric
						// string such as "3".
						conversionVariable = ( T )Enum.Parse( typeof( T ), parameter, false );
						return true;
					}
					catch( Exception ex )
					{

						return false;
					}
				}
				else
				{
					try
					{
						// Any conversion exception is caught and reported as false, leaving the
						// target as it was.
						conversionVariable = ( T )Convert.ChangeType( parameter, typeof( T ), CultureInfo.InvariantCulture );
						return true;
					}
					catch( Exception ex )
					{
						return false;
					}
				}
			}
		}

		/// <summary>
		/// Accepts the name only when AreaManager knows an area by that name, and copies the text
		/// unchanged.
		/// </summary>
		public static bool ConvertToAreaName( string parameter, ref string conversionVariable )
		{
			if( Singleton<AreaManager>.Instance.getArea( parameter ) != null )
			{
				conversionVariable = parameter;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Case-insensitive: "none" gives false and "checkpoint" gives true. Any other text returns
		/// false and leaves the value alone.
		/// </summary>
		public static bool ConvertToCheckPoint( string parameter, ref bool conversionVariable )
		{
			string condition = parameter.ToLower();
			if( condition.Equals( "none" ) )
			{
				conversionVariable = false;
				return true;
			}
			else if( condition.Equals( "checkpoint" ) )
			{
				conversionVariable = true;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Case-insensitive: "once" gives true and "repeat" gives false. Any other text returns
		/// false.
		/// </summary>
		public static bool ConvertToOnceCheck( string parameter, ref bool conversionVariable )
		{
			string condition = parameter.ToLower();
			if( condition.Equals( "once" ) )
			{
				conversionVariable = true;
				return true;
			}
			else if( condition.Equals( "repeat" ) )
			{
				conversionVariable = false;
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Returns false without touching the value when parameterAllyType is not the player's
		/// alliance, so callers can offer one column per alliance and only the matching one
		/// applies. "none" gives 0, and an alliance other than Arkand or Belzabue returns true with
		/// the value unchanged.
		/// </summary>
		public static bool ConvertToQuestPParamID( string parameter, ref int conversionVariable, AllianceType parameterAllyType )
		{
			if( Singleton<Account>.Instance.CurrentAlliance == parameterAllyType )
			{
				if( parameter.ToLower() == "none" )
				{
					conversionVariable = 0;
				}
				else if( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand )
				{
					PParam3.PParamData_One._ID_QuestMain_Arkand input = Utility.stringToEnum<PParam3.PParamData_One._ID_QuestMain_Arkand>(parameter);
					// The quest row is looked up by the enum's integer value, and its ID becomes
					// the result.
					PParam3.PParamData_One.Data_QuestMain_Arkand questMainIdDataArkArnd = PParam.Instance.GetData_QuestMain_Arkand((int)input);
					conversionVariable = questMainIdDataArkArnd.ID;
				}
				else if( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue )
				{
					PParam3.PParamData_One._ID_QuestMain_Belzebue input = Utility.stringToEnum<PParam3.PParamData_One._ID_QuestMain_Belzebue>(parameter);
					PParam3.PParamData_One.Data_QuestMain_Belzebue questMainIdDataBelzebue = PParam.Instance.GetData_QuestMain_Belzebue( (int)input );
					conversionVariable = questMainIdDataBelzebue.ID;
				}
				else
				{
					return true;
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Accepts exactly "+", "-", "*" or "/", with no trimming.
		/// </summary>
		public static bool ConvertToOperator( string parameter, ref string conversionVariable )
		{
			if( parameter == "+" ||
				parameter == "-" ||
				parameter == "*" ||
				parameter == "/" )
			{
				conversionVariable = parameter;
				return true;
			}

			return false;
		}

		/// <summary>
		/// "none" in any case gives "None" with textID 0. Otherwise the text is parsed to a
		/// text-table ID starting from 0, and the looked-up string is stored even when it is empty
		/// and false is returned.
		/// </summary>
		public static bool ConvertByTextTableID( string parameter, ref string conversionVariable, out int textID )
		{
			if( parameter.ToLower() == "none" )
			{
				conversionVariable = "None";
				textID = 0;
				return true;
			}

			PParam3.PParamData_One._ID_TextTable textTableID = (PParam3.PParamData_One._ID_TextTable)0;
			Utility.tryStringToEnum( parameter, ref textTableID );

			conversionVariable = StringTable.GetString( textTableID );
			textID = (int)textTableID;

			if( !String.IsNullOrEmpty(conversionVariable ) )
				return true;

			return false;
		}
		#endregion	//	converting string to value
	}
}
