/*
 * Serializes client-to-server remote calls into Proud messages and sends them through the RmiProxy
 * base. Every method follows one path: it creates a fresh Message, copies the packet mode from
 * core, writes a numeric RmiID, appends each argument in parameter order, then passes the target
 * hosts, the message, a call-name string and the id to RmiSend and returns its bool. Most calls
 * come as a pair of overloads. One takes a single HostID and wraps it in a one-element array; the
 * other takes an array of hosts. Both write the same id, name and fields. The only shared state
 * read is core's simple-packet setting, queried again on every send.
 */
using Nettention.Proud;

namespace GameC2S
{ 
	public partial class Proxy : RmiProxy
	{

		/// <summary>
		/// Only the array-target form exists for this call, and nothing follows the id, so the
		/// receiver gets no parameters. To reach one host, pass a one-element array.
		/// </summary>
		public bool Send_StartSingleGame(
			HostID[] remotes,
			RmiContext rmiContext)
		{
		
			 // A new Message per call keeps one send's fields from mixing into another's.
			 Message __msg=new Message();
			 // Read from core on every call rather than cached, so a change to core's mode applies
			 // to the next message built here.
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 // Ids in this file run from 26049 to 26074, one per call name. Both overloads of a
			 // call write the same id, so a change to one must be repeated in its twin and in any
			 // code that matches on it.
			 RmiID __rmiID = (RmiID)26049;
			 // The id goes into the message before any argument, so it is always the first value
			 // in the payload.
			 __msg.Write(__rmiID);
			 // RmiSend receives the name string alongside the id; its bool result is returned to
			 // the caller unchanged.
			 return RmiSend(remotes,rmiContext,__msg,"c2s_StartSingleGame",__rmiID);
		}


		/// <summary>
		/// Single-host form with no arguments after the id. It shares id 26050 and the call name
		/// with the array form below and differs only in how the target is passed.
		/// </summary>
		public bool Req_FinishSingleGame(
			HostID remote,
			RmiContext rmiContext
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26050;
			 __msg.Write(__rmiID);
			 // Wrapping the single target lets both overloads reach RmiSend the same way; remote X
			 // becomes the array [X].
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_FinishSingleGame",__rmiID);
		}

		/// <summary>
		/// Array form: one message is built and handed to RmiSend with every host in remotes. The
		/// array is passed on without any check for null or empty.
		/// </summary>
		public bool Req_FinishSingleGame(
			HostID[] remotes,
			RmiContext rmiContext)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26050;
			 __msg.Write(__rmiID);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_FinishSingleGame",__rmiID);
		}


		/// <summary>
		/// Payload is three fields in parameter order: dungeonPParamID, stage, cheatRankType. For
		/// dungeon 1001, stage 3 and cheatRankType 0, the message holds id 26051, then 1001, 3 and
		/// the byte 0. A reader must take them back in that order and with those types: int, int,
		/// byte.
		/// </summary>
		public bool Req_ClearSingleGame(
			HostID remote,
			RmiContext rmiContext,
			int dungeonPParamID,
			int stage,
			byte cheatRankType
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26051;
			 __msg.Write(__rmiID);
			// The order of these Write calls is the payload order. Swapping two of them changes
			// which value lands in which field when the message is read.
			Marshaler.Write(__msg, dungeonPParamID);
			Marshaler.Write(__msg, stage);
			// cheatRankType is a byte, so callers must narrow any wider value before calling;
			// values above 255 cannot be passed.
			Marshaler.Write(__msg, cheatRankType);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_ClearSingleGame",__rmiID);
		}

		/// <summary>
		/// Array form of the clear call, writing the same id 26051 and the same three fields in the
		/// same order as the single-host form above.
		/// </summary>
		public bool Req_ClearSingleGame(
			HostID[] remotes,
			RmiContext rmiContext,
			int dungeonPParamID,
			int stage,
			byte cheatRankType
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26051;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, dungeonPParamID);
			Marshaler.Write(__msg, stage);
			Marshaler.Write(__msg, cheatRankType);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_ClearSingleGame",__rmiID);
		}


		/// <summary>
		/// One int follows id 26052: the dungeonPParamID being given up.
		/// </summary>
		public bool Req_GiveUpSingleGame(
			HostID remote,
			RmiContext rmiContext,
			int dungeonPParamID
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26052;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, dungeonPParamID);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_GiveUpSingleGame",__rmiID);
		}

		public bool Req_GiveUpSingleGame(
			HostID[] remotes,
			RmiContext rmiContext,
			int dungeonPParamID)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26052;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, dungeonPParamID);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_GiveUpSingleGame",__rmiID);
		}


		/// <summary>
		/// Two ints follow id 26053: dungeonPParamID, then round. For dungeon 1001 and round 5 the
		/// payload reads 26053, 1001, 5.
		/// </summary>
		public bool Req_QuickClearSingleGame(
			HostID remote,
			RmiContext rmiContext,
			int dungeonPParamID,
			int round
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26053;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, dungeonPParamID);
			Marshaler.Write(__msg, round);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_QuickClearSingleGame",__rmiID);
		}

		/// <summary>
		/// Same id and field order as the single-host quick-clear form; only the target list
		/// differs.
		/// </summary>
		public bool Req_QuickClearSingleGame(
			HostID[] remotes,
			RmiContext rmiContext,
			int dungeonPParamID,
			int round
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26053;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, dungeonPParamID);
			Marshaler.Write(__msg, round);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_QuickClearSingleGame",__rmiID);
		}


		/// <summary>
		/// Sends id 26054 with one int, the dungeonPParamID whose start count is reset.
		/// </summary>
		public bool Req_ResetSingleGameLimitStartCount(
			HostID remote,
			RmiContext rmiContext,
			int dungeonPParamID
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26054;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, dungeonPParamID);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_ResetSingleGameLimitStartCount",__rmiID);
		}

		public bool Req_ResetSingleGameLimitStartCount(
			HostID[] remotes,
			RmiContext rmiContext,
			int dungeonPParamID)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26054;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, dungeonPParamID);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_ResetSingleGameLimitStartCount",__rmiID);
		}
		
		/// <summary>
		/// Sends id 26055 with one dungeon int. The method name and the string given to RmiSend are
		/// separate, so renaming the method leaves the sent name unchanged.
		/// </summary>
		public bool Req_DungeonRecodInfo(
			HostID remote,
			RmiContext rmiContext,
			int dungeonPParamID
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26055;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, dungeonPParamID);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_DungeonRecodInfo",__rmiID);
		}

		public bool Req_DungeonRecodInfo(
			HostID[] remotes,
			RmiContext rmiContext,
			int dungeonPParamID)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26055;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, dungeonPParamID);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_DungeonRecodInfo",__rmiID);
		}

		/// <summary>
		/// The whole cMonListSingleGame object is written through Shared.Marshaler, not the
		/// Marshaler used for plain ints and longs. Its payload layout is therefore whatever that
		/// Write overload produces, and changes to the class's fields must be matched by that
		/// overload and by its counterpart on the reading side.
		/// </summary>
		public bool Send_MonListSingleGame(
			HostID remote,
			RmiContext rmiContext,
			Shared.cMonListSingleGame datas
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26056;
			 __msg.Write(__rmiID);
			// Nothing here checks datas; a null object is handed straight to the Shared.Marshaler
			// overload.
			Shared.Marshaler.Write(__msg, datas);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_MonListSingleGame",__rmiID);
		}

		public bool Send_MonListSingleGame(
			HostID[] remotes,
			RmiContext rmiContext,
			Shared.cMonListSingleGame datas)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26056;
			 __msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_MonListSingleGame",__rmiID);
		}


		/// <summary>
		/// Two ints follow id 26057: BuffPParamID, then nUnitIdx. For buff 300 on unit 2 the
		/// payload reads 26057, 300, 2.
		/// </summary>
		public bool Send_RemoveDamageImmuneTrigger_Single(
			HostID remote,
			RmiContext rmiContext,
			int BuffPParamID,
			int nUnitIdx
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26057;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, BuffPParamID);
			Marshaler.Write(__msg, nUnitIdx);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_RemoveDamageImmuneTrigger_Single",__rmiID);
		}

		public bool Send_RemoveDamageImmuneTrigger_Single(
			HostID[] remotes,
			RmiContext rmiContext,
			int BuffPParamID,
			int nUnitIdx
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26057;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, BuffPParamID);
			Marshaler.Write(__msg, nUnitIdx);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_RemoveDamageImmuneTrigger_Single",__rmiID);
		}


		/// <summary>
		/// The ride is identified by a 64-bit long index, unlike the int PParamIDs used elsewhere
		/// here. An int argument widens to long implicitly, so passing a PParamID here by mistake
		/// compiles without warning.
		/// </summary>
		public bool Req_EquipRide(
			HostID remote,
			RmiContext rmiContext,
			long try_equip_ride_idx
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26058;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, try_equip_ride_idx);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_EquipRide",__rmiID);
		}

		public bool Req_EquipRide(
			HostID[] remotes,
			RmiContext rmiContext,
			long try_equip_ride_idx)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26058;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, try_equip_ride_idx);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_EquipRide",__rmiID);
		}


		/// <summary>
		/// Same shape as the equip call: one long index under id 26059.
		/// </summary>
		public bool Req_UnEquipRide(
			HostID remote,
			RmiContext rmiContext,
			long try_unequip_ride_idx
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26059;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, try_unequip_ride_idx);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_UnEquipRide",__rmiID);
		}

		public bool Req_UnEquipRide(
			HostID[] remotes,
			RmiContext rmiContext,
			long try_unequip_ride_idx)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26059;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, try_unequip_ride_idx);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_UnEquipRide",__rmiID);
		}


		/// <summary>
		/// One long index under id 26060.
		/// </summary>
		public bool Req_LoadRide(
			HostID remote,
			RmiContext rmiContext,
			long try_load_ride_idx
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26060;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, try_load_ride_idx);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_LoadRide",__rmiID);
		}

		public bool Req_LoadRide(
			HostID[] remotes,
			RmiContext rmiContext,
			long try_load_ride_idx)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26060;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, try_load_ride_idx);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_LoadRide",__rmiID);
		}


		/// <summary>
		/// One long index under id 26061. The four equip, unequip, load and unload calls carry
		/// identical payloads, so only the id tells them apart.
		/// </summary>
		public bool Req_UnLoadRide(
			HostID remote,
			RmiContext rmiContext,
			long try_unload_ride_idx
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26061;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, try_unload_ride_idx);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_UnLoadRide",__rmiID);
		}

		public bool Req_UnLoadRide(
			HostID[] remotes,
			RmiContext rmiContext,
			long try_unload_ride_idx)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26061;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, try_unload_ride_idx);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_UnLoadRide",__rmiID);
		}
		
		/// <summary>
		/// Sends an int ridePParamID rather than a long index. Moving a long ride index into this
		/// call needs an explicit narrowing cast.
		/// </summary>
		public bool Req_ActiveRide(
			HostID remote,
			RmiContext rmiContext,
			int ridePParamID
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26062;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, ridePParamID);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_ActiveRide",__rmiID);
		}

		public bool Req_ActiveRide(
			HostID[] remotes,
			RmiContext rmiContext,
			int ridePParamID)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26062;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, ridePParamID);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_ActiveRide",__rmiID);
		}

		
		/// <summary>
		/// Sends a single long rideIdx under id 26063.
		/// </summary>
		public bool Req_EvolutionRide(
			HostID remote,
			RmiContext rmiContext,
			long rideIdx
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26063;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, rideIdx);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_EvolutionRide",__rmiID);
		}

		public bool Req_EvolutionRide(
			HostID[] remotes,
			RmiContext rmiContext,
			long rideIdx)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26063;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, rideIdx);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_EvolutionRide",__rmiID);
		}		

		/// <summary>
		/// Same payload as the evolution call, a single long rideIdx, but under id 26064. The id
		/// alone separates the two requests.
		/// </summary>
		public bool Req_EnchantRide(
			HostID remote,
			RmiContext rmiContext,
			long rideIdx
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26064;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, rideIdx);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_EnchantRide",__rmiID);
		}

		public bool Req_EnchantRide(
			HostID[] remotes,
			RmiContext rmiContext,
			long rideIdx)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26064;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, rideIdx);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_EnchantRide",__rmiID);
		}

		
		/// <summary>
		/// Three fields follow id 26065: long rideIdx, int rideEssencePParamID, int count. For ride
		/// index 70000000001, essence 5001 and count 2, the payload reads 26065, 70000000001, 5001,
		/// 2. count is sent as given; zero or negative values are not checked here.
		/// </summary>
		public bool Req_GradeUpRideEssence(
			HostID remote,
			RmiContext rmiContext,
			long rideIdx,
			int rideEssencePParamID,
			int count
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26065;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, rideIdx);
			Marshaler.Write(__msg, rideEssencePParamID);
			Marshaler.Write(__msg, count);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_GradeUpRideEssence",__rmiID);
		}

		/// <summary>
		/// Array form with the same three fields in the same order and the same long/int/int types.
		/// </summary>
		public bool Req_GradeUpRideEssence(
			HostID[] remotes,
			RmiContext rmiContext,
			long rideIdx,
			int rideEssencePParamID,
			int count
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26065;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, rideIdx);
			Marshaler.Write(__msg, rideEssencePParamID);
			Marshaler.Write(__msg, count);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_GradeUpRideEssence",__rmiID);
		}
		

		/// <summary>
		/// Two ints follow id 26066: resultItemPParamID, then count. As with the essence call,
		/// count is not range-checked before sending.
		/// </summary>
		public bool Req_GradeUpRideElement(
			HostID remote,
			RmiContext rmiContext,
			int resultItemPParamID,
			int count
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26066;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, resultItemPParamID);
			Marshaler.Write(__msg, count);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_GradeUpRideElement",__rmiID);
		}

		public bool Req_GradeUpRideElement(
			HostID[] remotes,
			RmiContext rmiContext,
			int resultItemPParamID,
			int count
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26066;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, resultItemPParamID);
			Marshaler.Write(__msg, count);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_GradeUpRideElement",__rmiID);
		}
		

		/// <summary>
		/// Sends one int achievementPParamID under id 26067.
		/// </summary>
		public bool Req_GetAchievementReward(
			HostID remote,
			RmiContext rmiContext,
			int achievementPParamID
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26067;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, achievementPParamID);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_GetAchievementReward",__rmiID);
		}

		public bool Req_GetAchievementReward(
			HostID[] remotes,
			RmiContext rmiContext,
			int achievementPParamID)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26067;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, achievementPParamID);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_GetAchievementReward",__rmiID);
		}
		

		/// <summary>
		/// Sends one long item index under id 26068.
		/// </summary>
		public bool Req_UseItem(
			HostID remote,
			RmiContext rmiContext,
			long useItemIdx
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26068;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, useItemIdx);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_UseItem",__rmiID);
		}

		public bool Req_UseItem(
			HostID[] remotes,
			RmiContext rmiContext,
			long useItemIdx)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26068;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, useItemIdx);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_UseItem",__rmiID);
		}
		

		/// <summary>
		/// The list is written as one value through Shared.Marshaler. How a null or empty list is
		/// encoded depends on that overload, since nothing here checks it. Element order is passed
		/// on as it stands in the list.
		/// </summary>
		public bool Req_ChangeSkillQuickSlot(
			HostID remote,
			RmiContext rmiContext,
			System.Collections.Generic.List<int> pparamIDs
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26069;
			 __msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, pparamIDs);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_ChangeSkillQuickSlot",__rmiID);
		}

		/// <summary>
		/// Array form; the same list object is serialized once into the single message sent to all
		/// targets.
		/// </summary>
		public bool Req_ChangeSkillQuickSlot(
			HostID[] remotes,
			RmiContext rmiContext,
			System.Collections.Generic.List<int> pparamIDs)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26069;
			 __msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, pparamIDs);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_ChangeSkillQuickSlot",__rmiID);
		}
		

		/// <summary>
		/// Sends one int skillPParamID under id 26070.
		/// </summary>
		public bool Req_SkillLevelUp(
			HostID remote,
			RmiContext rmiContext,
			int skillPParamID
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26070;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, skillPParamID);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_SkillLevelUp",__rmiID);
		}

		public bool Req_SkillLevelUp(
			HostID[] remotes,
			RmiContext rmiContext,
			int skillPParamID)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26070;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, skillPParamID);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_SkillLevelUp",__rmiID);
		}
		

		/// <summary>
		/// No payload after id 26071; the call name and id alone carry the request.
		/// </summary>
		public bool Req_ResetSkillLevel(
			HostID remote,
			RmiContext rmiContext
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26071;
			 __msg.Write(__rmiID);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_ResetSkillLevel",__rmiID);
		}

		public bool Req_ResetSkillLevel(
			HostID[] remotes,
			RmiContext rmiContext)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26071;
			 __msg.Write(__rmiID);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_ResetSkillLevel",__rmiID);
		}
		

		/// <summary>
		/// No payload after id 26072.
		/// </summary>
		public bool Req_UpdateChargedCosts(
			HostID remote,
			RmiContext rmiContext
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26072;
			 __msg.Write(__rmiID);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_UpdateChargedCosts",__rmiID);
		}

		public bool Req_UpdateChargedCosts(
			HostID[] remotes,
			RmiContext rmiContext)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26072;
			 __msg.Write(__rmiID);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_UpdateChargedCosts",__rmiID);
		}

		
		/// <summary>
		/// Sends a long targetHIDX under id 26073. As a long, a wider value than the int party
		/// index used by the join call fits here.
		/// </summary>
		public bool Req_InviteToParty(
			HostID remote,
			RmiContext rmiContext,
			long targetHIDX
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26073;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, targetHIDX);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_InviteToParty",__rmiID);
		}

		public bool Req_InviteToParty(
			HostID[] remotes,
			RmiContext rmiContext,
			long targetHIDX)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26073;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, targetHIDX);
			 return RmiSend(remotes,rmiContext,__msg,"c2s_InviteToParty",__rmiID);
		}
		

		/// <summary>
		/// Only the single-host form exists for this call. It sends int party_uidx under id 26074,
		/// the highest id in this file.
		/// </summary>
		public bool Req_JoinToParty(
			HostID remote,
			RmiContext rmiContext,
			int party_uidx
		)
		{
		
			 Message __msg=new Message();
			 __msg.SimplePacketMode = core.IsSimplePacketMode();
			 RmiID __rmiID = (RmiID)26074;
			 __msg.Write(__rmiID);
			Marshaler.Write(__msg, party_uidx);
			 HostID[] __remotes = new HostID[1];
			 __remotes[0] = remote;
			 return RmiSend(__remotes,rmiContext,__msg,"c2s_JoinToParty",__rmiID);
		}
	}
}
