#pragma warning disable 1591

namespace GameS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy {

		/**
		* @brief RMI Send function of Res_StartAgent()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param costDatas Auto-generated from the same name parameter of GameS2C_.Res_StartAgent()
		* @param data Auto-generated from the same name parameter of GameS2C_.Res_StartAgent()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Res_StartAgent( Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.CostData>  costDatas, Shared.AgentData  data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// SimplePacketMode is copied from core before anything is written, so the message is
			// framed the way this host's core is set up. Every send method here sets it first for
			// that reason.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// IDs in this proxy run in steps of one, from 27301 for Res_StartAgent to 27322 for
			// Sync_HeroSyncData_ApproachStart. A new method needs an ID the receiver maps to the
			// same signature. Reusing one of these IDs would send this payload to another handler.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27301;
			// The RmiID is written ahead of every argument, so the receiver can read it first and
			// pick the handler. Each argument after it must be written in the exact order and type
			// the receiving stub reads. Swapping two writes or changing a type shifts every later
			// field.
			__msg.Write(__rmiID);
			// The cost list goes before the agent data. The receiver reads the two in this order.
			Shared.Marshaler.Write( __msg, costDatas );
			Shared.Marshaler.Write( __msg, data );

			// The ID passed here is the same 27301 written into the header. Both literals must
			// change together, or the message header and the send call will name different
			// methods.
			return RmiSend(remotes, rmiContext, __msg, "Res_StartAgent" , (Nettention.Proud.RmiID)27301);
		}

		/**
		* @brief RMI Send function of Res_RewardAgent()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param agentLevel Auto-generated from the same name parameter of GameS2C_.Res_RewardAgent()
		* @param agentExp Auto-generated from the same name parameter of GameS2C_.Res_RewardAgent()
		* @param isMail Auto-generated from the same name parameter of GameS2C_.Res_RewardAgent()
		* @param itemDatas Auto-generated from the same name parameter of GameS2C_.Res_RewardAgent()
		* @param costDatas Auto-generated from the same name parameter of GameS2C_.Res_RewardAgent()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Res_RewardAgent(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , byte  agentLevel, int  agentExp, bool  isMail, System.Collections.Generic.List<Shared.ItemData>  itemDatas, System.Collections.Generic.List<Shared.CostData>  costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27302;
			__msg.Write(__rmiID);
			// agentLevel is written as a byte, so it carries 0 to 255 on the wire. Widening it
			// changes the message size and breaks an older receiver.
			Nettention.Proud.Marshaler.Write( __msg, agentLevel );
			// The field order is level, exp, isMail, items, costs. The receiver must read them in
			// that order.
			Nettention.Proud.Marshaler.Write( __msg, agentExp );
			Nettention.Proud.Marshaler.Write( __msg, isMail );
			Shared.Marshaler.Write( __msg, itemDatas );
			Shared.Marshaler.Write( __msg, costDatas );

            // A one-element array wraps the single target, so both overloads go through the same
            // RmiSend path. The array form below writes exactly the same bytes.
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Res_RewardAgent" , (Nettention.Proud.RmiID)27302);
		}

		/// <summary>
		/// The multicast overload builds the same bytes as the single-target form. The only
		/// difference is that the caller supplies the target array.
		/// </summary>
		public bool  Res_RewardAgent(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , byte  agentLevel, int  agentExp, bool  isMail, System.Collections.Generic.List<Shared.ItemData>  itemDatas, System.Collections.Generic.List<Shared.CostData>  costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27302;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, agentLevel );
			Nettention.Proud.Marshaler.Write( __msg, agentExp );
			Nettention.Proud.Marshaler.Write( __msg, isMail );
			Shared.Marshaler.Write( __msg, itemDatas );
			Shared.Marshaler.Write( __msg, costDatas );

			return RmiSend(remotes, rmiContext, __msg, "Res_RewardAgent" , (Nettention.Proud.RmiID)27302);
		}

		/**
		* @brief RMI Send function of Send_EnterArena()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param ip Auto-generated from the same name parameter of GameS2C_.Send_EnterArena()
		* @param port Auto-generated from the same name parameter of GameS2C_.Send_EnterArena()
		* @param zone_idx Auto-generated from the same name parameter of GameS2C_.Send_EnterArena()
		* @param mapType Auto-generated from the same name parameter of GameS2C_.Send_EnterArena()
		* @param HIDX Auto-generated from the same name parameter of GameS2C_.Send_EnterArena()
		* @param unit_idx Auto-generated from the same name parameter of GameS2C_.Send_EnterArena()
		* @param arkHero Auto-generated from the same name parameter of GameS2C_.Send_EnterArena()
		* @param belHero Auto-generated from the same name parameter of GameS2C_.Send_EnterArena()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Send_EnterArena(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , string  ip, int  port, int  zone_idx, byte  mapType, long  HIDX, int  unit_idx, System.Collections.Generic.List<Shared.HeroSimpleData2>  arkHero, System.Collections.Generic.List<Shared.HeroSimpleData2>  belHero)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27303;
			__msg.Write(__rmiID);
			// The ip string goes first and port follows, as an int. The receiver must read a
			// string and then an int, in that order.
			Nettention.Proud.Marshaler.Write( __msg, ip );
			Nettention.Proud.Marshaler.Write( __msg, port );
			Nettention.Proud.Marshaler.Write( __msg, zone_idx );
			// mapType is a single byte, while zone_idx and unit_idx on either side of it are ints.
			// The byte must stay a byte for the offsets after it to line up.
			Nettention.Proud.Marshaler.Write( __msg, mapType );
			// HIDX is written as a long, so it takes 8 bytes. The int unit_idx comes straight
			// after it.
			Nettention.Proud.Marshaler.Write( __msg, HIDX );
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			// The two hero lists are written ark first and then bel, and each is written whole.
			// The receiver tells them apart only by this order.
			Shared.Marshaler.Write( __msg, arkHero );
			Shared.Marshaler.Write( __msg, belHero );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Send_EnterArena" , (Nettention.Proud.RmiID)27303);
		}

		public bool  Send_EnterArena(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , string  ip, int  port, int  zone_idx, byte  mapType, long  HIDX, int  unit_idx, System.Collections.Generic.List<Shared.HeroSimpleData2>  arkHero, System.Collections.Generic.List<Shared.HeroSimpleData2>  belHero)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27303;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, ip );
			Nettention.Proud.Marshaler.Write( __msg, port );
			Nettention.Proud.Marshaler.Write( __msg, zone_idx );
			Nettention.Proud.Marshaler.Write( __msg, mapType );
			Nettention.Proud.Marshaler.Write( __msg, HIDX );
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			Shared.Marshaler.Write( __msg, arkHero );
			Shared.Marshaler.Write( __msg, belHero );

			return RmiSend(remotes, rmiContext, __msg, "Send_EnterArena" , (Nettention.Proud.RmiID)27303);
		}

		/**
		* @brief RMI Send function of Send_Arena_Progress_State()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param nState Auto-generated from the same name parameter of GameS2C_.Send_Arena_Progress_State()
		* @param nRemainSec Auto-generated from the same name parameter of GameS2C_.Send_Arena_Progress_State()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Send_Arena_Progress_State(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , Shared.Arena_ModeState  nState, int  nRemainSec)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27304;
			__msg.Write(__rmiID);
			// nState is an enum written through Shared.Marshaler. The wire size depends on how
			// that marshaler writes Arena_ModeState, so changing the enum's base type changes the
			// message.
			Shared.Marshaler.Write( __msg, nState );
			// nRemainSec is an int sent after the state.
			Nettention.Proud.Marshaler.Write( __msg, nRemainSec );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Send_Arena_Progress_State" , (Nettention.Proud.RmiID)27304);
		}

		public bool  Send_Arena_Progress_State(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , Shared.Arena_ModeState  nState, int  nRemainSec)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27304;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg, nState );
			Nettention.Proud.Marshaler.Write( __msg, nRemainSec );

			return RmiSend(remotes, rmiContext, __msg, "Send_Arena_Progress_State" , (Nettention.Proud.RmiID)27304);
		}

		/**
		* @brief RMI Send function of Send_ArenaScore()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param alliance_type Auto-generated from the same name parameter of GameS2C_.Send_ArenaScore()
		* @param Score Auto-generated from the same name parameter of GameS2C_.Send_ArenaScore()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Send_ArenaScore(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , byte  alliance_type, int  Score)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27305;
			__msg.Write(__rmiID);
			// alliance_type is a byte and comes before the int Score. Sending both in one message
			// keeps the team and its score together.
			Nettention.Proud.Marshaler.Write( __msg, alliance_type );
			Nettention.Proud.Marshaler.Write( __msg, Score );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Send_ArenaScore" , (Nettention.Proud.RmiID)27305);
		}

		public bool  Send_ArenaScore(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , byte  alliance_type, int  Score)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27305;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, alliance_type );
			Nettention.Proud.Marshaler.Write( __msg, Score );

			return RmiSend(remotes, rmiContext, __msg, "Send_ArenaScore" , (Nettention.Proud.RmiID)27305);
		}

		/**
		* @brief RMI Send function of Send_Arena_Result()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param result_datas Auto-generated from the same name parameter of GameS2C_.Send_Arena_Result()
		* @param playTimeSec Auto-generated from the same name parameter of GameS2C_.Send_Arena_Result()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Send_Arena_Result(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , string Guid, System.Collections.Generic.List<Shared.ArenaResult>  result_datas, int  playTimeSec)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27306;
			__msg.Write(__rmiID);
			// Guid is written first, ahead of result_datas, although the doc comment above does
			// not list it. A receiver that reads result_datas first would misread the whole
			// message.
			Nettention.Proud.Marshaler.Write( __msg, Guid );
			Shared.Marshaler.Write( __msg, result_datas );
			// playTimeSec comes after the list, so the receiver reaches it only after reading
			// every ArenaResult entry.
			Nettention.Proud.Marshaler.Write( __msg, playTimeSec );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Send_Arena_Result" , (Nettention.Proud.RmiID)27306);
		}

		public bool  Send_Arena_Result(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , string Guid, System.Collections.Generic.List<Shared.ArenaResult>  result_datas, int  playTimeSec)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27306;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, Guid );
			Shared.Marshaler.Write( __msg, result_datas );
			Nettention.Proud.Marshaler.Write( __msg, playTimeSec );

			return RmiSend(remotes, rmiContext, __msg, "Send_Arena_Result" , (Nettention.Proud.RmiID)27306);
		}

		/**
		* @brief RMI Send function of Send_Arena_PlayingInfo()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param result_datas Auto-generated from the same name parameter of GameS2C_.Send_Arena_PlayingInfo()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Send_Arena_PlayingInfo(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ArenaResult>  result_datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27307;
			__msg.Write(__rmiID);
			// The same ArenaResult list type is used by Send_Arena_Result. This message carries
			// only the list, with no Guid or play time.
			Shared.Marshaler.Write( __msg, result_datas );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Send_Arena_PlayingInfo" , (Nettention.Proud.RmiID)27307);
		}

		public bool  Send_Arena_PlayingInfo(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ArenaResult>  result_datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27307;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg, result_datas );

			return RmiSend(remotes, rmiContext, __msg, "Send_Arena_PlayingInfo" , (Nettention.Proud.RmiID)27307);
		}

		/**
		* @brief RMI Send function of Send_Arena_ConnectState()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param HIDX Auto-generated from the same name parameter of GameS2C_.Send_Arena_ConnectState()
		* @param state Auto-generated from the same name parameter of GameS2C_.Send_Arena_ConnectState()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Send_Arena_ConnectState(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , long  HIDX, Shared.ConnectState  state)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27308;
			__msg.Write(__rmiID);
			// The long HIDX comes first and then the ConnectState enum, written by
			// Shared.Marshaler.
			Nettention.Proud.Marshaler.Write( __msg, HIDX );
			Shared.Marshaler.Write( __msg, state );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Send_Arena_ConnectState" , (Nettention.Proud.RmiID)27308);
		}

		public bool  Send_Arena_ConnectState(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , long  HIDX, Shared.ConnectState  state)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27308;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, HIDX );
			Shared.Marshaler.Write( __msg, state );

			return RmiSend(remotes, rmiContext, __msg, "Send_Arena_ConnectState" , (Nettention.Proud.RmiID)27308);
		}

		/**
		* @brief RMI Send function of Res_SuccessionItem()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param itemDatas Auto-generated from the same name parameter of GameS2C_.Res_SuccessionItem()
		* @param costDatas Auto-generated from the same name parameter of GameS2C_.Res_SuccessionItem()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Res_SuccessionItem(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData>  itemDatas, System.Collections.Generic.List<Shared.CostData>  costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27309;
			__msg.Write(__rmiID);
			// Items are written before costs. Res_SuccessionExtraItem uses the same layout under
			// its own ID, 27310, so only the ID tells the two apart.
			Shared.Marshaler.Write( __msg, itemDatas );
			Shared.Marshaler.Write( __msg, costDatas );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Res_SuccessionItem" , (Nettention.Proud.RmiID)27309);
		}

		public bool  Res_SuccessionItem(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData>  itemDatas, System.Collections.Generic.List<Shared.CostData>  costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27309;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg, itemDatas );
			Shared.Marshaler.Write( __msg, costDatas );

			return RmiSend(remotes, rmiContext, __msg, "Res_SuccessionItem" , (Nettention.Proud.RmiID)27309);
		}

		/**
		* @brief RMI Send function of Res_SuccessionExtraItem()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param itemDatas Auto-generated from the same name parameter of GameS2C_.Res_SuccessionExtraItem()
		* @param costDatas Auto-generated from the same name parameter of GameS2C_.Res_SuccessionExtraItem()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Res_SuccessionExtraItem(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData>  itemDatas, System.Collections.Generic.List<Shared.CostData>  costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27310;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg, itemDatas );
			Shared.Marshaler.Write( __msg, costDatas );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Res_SuccessionExtraItem" , (Nettention.Proud.RmiID)27310);
		}

		public bool  Res_SuccessionExtraItem(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData>  itemDatas, System.Collections.Generic.List<Shared.CostData>  costDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27310;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg, itemDatas );
			Shared.Marshaler.Write( __msg, costDatas );

			return RmiSend(remotes, rmiContext, __msg, "Res_SuccessionExtraItem" , (Nettention.Proud.RmiID)27310);
		}

		/**
		* @brief RMI Send function of Res_BossEvents()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param datas Auto-generated from the same name parameter of GameS2C_.Res_BossEvents()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Res_BossEvents(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.BossEventData>  datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27311;
			__msg.Write(__rmiID);
			// The whole BossEventData list goes in one message. Send_BossEvent under 27312 carries
			// a single entry instead.
			Shared.Marshaler.Write( __msg, datas );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Res_BossEvents" , (Nettention.Proud.RmiID)27311);
		}

		public bool  Res_BossEvents(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.BossEventData>  datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27311;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg, datas );

			return RmiSend(remotes, rmiContext, __msg, "Res_BossEvents" , (Nettention.Proud.RmiID)27311);
		}

		/**
		* @brief RMI Send function of Send_BossEvent()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param data Auto-generated from the same name parameter of GameS2C_.Send_BossEvent()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Send_BossEvent(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , Shared.BossEventData  data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27312;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg, data );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Send_BossEvent" , (Nettention.Proud.RmiID)27312);
		}

		public bool  Send_BossEvent(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , Shared.BossEventData  data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27312;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg, data );

			return RmiSend(remotes, rmiContext, __msg, "Send_BossEvent" , (Nettention.Proud.RmiID)27312);
		}

		/**
		* @brief RMI Send function of Send_BossEventMsgNotify()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param BossEventID Auto-generated from the same name parameter of GameS2C_.Send_BossEventMsgNotify()
		* @param RemainTimeSEC Auto-generated from the same name parameter of GameS2C_.Send_BossEventMsgNotify()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Send_BossEventMsgNotify(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , int  BossEventID, int  RemainTimeSEC)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27313;
			__msg.Write(__rmiID);
			// Both values are ints, written event ID first and then the remaining seconds.
			Nettention.Proud.Marshaler.Write( __msg, BossEventID );
			Nettention.Proud.Marshaler.Write( __msg, RemainTimeSEC );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Send_BossEventMsgNotify" , (Nettention.Proud.RmiID)27313);
		}

		public bool  Send_BossEventMsgNotify(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , int  BossEventID, int  RemainTimeSEC)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27313;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, BossEventID );
			Nettention.Proud.Marshaler.Write( __msg, RemainTimeSEC );

			return RmiSend(remotes, rmiContext, __msg, "Send_BossEventMsgNotify" , (Nettention.Proud.RmiID)27313);
		}

		/**
		* @brief RMI Send function of Send_ReConnectionSuccessful()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param syncList Auto-generated from the same name parameter of GameS2C_.Send_ReConnectionSuccessful()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Send_ReConnectionSuccessful(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , Shared.ReConnectionSyncData  syncList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27314;
			__msg.Write(__rmiID);
			// The whole ReConnectionSyncData is written as one value by Shared.Marshaler.
			Shared.Marshaler.Write( __msg, syncList );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Send_ReConnectionSuccessful" , (Nettention.Proud.RmiID)27314);
		}

		public bool  Send_ReConnectionSuccessful(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , Shared.ReConnectionSyncData  syncList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27314;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write( __msg, syncList );

			return RmiSend(remotes, rmiContext, __msg, "Send_ReConnectionSuccessful" , (Nettention.Proud.RmiID)27314);
		}

		/**
		* @brief RMI Send function of Send_InfoOfDynamicChannelZones()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param info Auto-generated from the same name parameter of GameS2C_.Send_InfoOfDynamicChannelZones()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Send_InfoOfDynamicChannelZones(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , string  info)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27315;
			__msg.Write(__rmiID);
			// info is written as one string. Any inner structure is left to the receiver.
			Nettention.Proud.Marshaler.Write( __msg, info );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Send_InfoOfDynamicChannelZones" , (Nettention.Proud.RmiID)27315);
		}

		public bool  Send_InfoOfDynamicChannelZones(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , string  info)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27315;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, info );

			return RmiSend(remotes, rmiContext, __msg, "Send_InfoOfDynamicChannelZones" , (Nettention.Proud.RmiID)27315);
		}

		/**
		* @brief RMI Send function of Sync_HeroSyncData_Prepare()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param unit_idx Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_Prepare()
		* @param syncPrepare Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_Prepare()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Sync_HeroSyncData_Prepare(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncPrepare  syncPrepare)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27316;
			__msg.Write(__rmiID);
			// Every hero sync message writes unit_idx as an int first and then its own sync
			// struct. A receiver can rely on that shared prefix across IDs 27316 to 27322.
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			Shared.Marshaler.Write( __msg, syncPrepare );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_Prepare" , (Nettention.Proud.RmiID)27316);
		}

		public bool  Sync_HeroSyncData_Prepare(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncPrepare  syncPrepare)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27316;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			Shared.Marshaler.Write( __msg, syncPrepare );

			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_Prepare" , (Nettention.Proud.RmiID)27316);
		}

		/**
		* @brief RMI Send function of Sync_HeroSyncData_MoveStart()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param unit_idx Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_MoveStart()
		* @param syncMoveStart Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_MoveStart()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Sync_HeroSyncData_MoveStart(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncMoveStart  syncMoveStart)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27317;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			// The layout matches the other sync messages: int unit_idx, then the SyncMoveStart
			// struct.
			Shared.Marshaler.Write( __msg, syncMoveStart );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_MoveStart" , (Nettention.Proud.RmiID)27317);
		}

		public bool  Sync_HeroSyncData_MoveStart(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncMoveStart  syncMoveStart)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27317;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			Shared.Marshaler.Write( __msg, syncMoveStart );

			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_MoveStart" , (Nettention.Proud.RmiID)27317);
		}

		/**
		* @brief RMI Send function of Sync_HeroSyncData_Move()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param unit_idx Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_Move()
		* @param syncMove Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_Move()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Sync_HeroSyncData_Move(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncMove  syncMove)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27318;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			// The layout is int unit_idx, then the SyncMove struct.
			Shared.Marshaler.Write( __msg, syncMove );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_Move" , (Nettention.Proud.RmiID)27318);
		}

		public bool  Sync_HeroSyncData_Move(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncMove  syncMove)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27318;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			Shared.Marshaler.Write( __msg, syncMove );

			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_Move" , (Nettention.Proud.RmiID)27318);
		}

		/**
		* @brief RMI Send function of Sync_HeroSyncData_MoveStop()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param unit_idx Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_MoveStop()
		* @param syncMoveStop Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_MoveStop()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Sync_HeroSyncData_MoveStop(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncMoveStop  syncMoveStop)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27319;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			// The layout is int unit_idx, then the SyncMoveStop struct.
			Shared.Marshaler.Write( __msg, syncMoveStop );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_MoveStop" , (Nettention.Proud.RmiID)27319);
		}

		public bool  Sync_HeroSyncData_MoveStop(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncMoveStop  syncMoveStop)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27319;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			Shared.Marshaler.Write( __msg, syncMoveStop );

			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_MoveStop" , (Nettention.Proud.RmiID)27319);
		}

		/**
		* @brief RMI Send function of Sync_HeroSyncData_JumpStart()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param unit_idx Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_JumpStart()
		* @param syncJumpStart Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_JumpStart()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Sync_HeroSyncData_JumpStart(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncJumpStart  syncJumpStart)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27320;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			// The layout is int unit_idx, then the SyncJumpStart struct.
			Shared.Marshaler.Write( __msg, syncJumpStart );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_JumpStart" , (Nettention.Proud.RmiID)27320);
		}

		public bool  Sync_HeroSyncData_JumpStart(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncJumpStart  syncJumpStart)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27320;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			Shared.Marshaler.Write( __msg, syncJumpStart );

			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_JumpStart" , (Nettention.Proud.RmiID)27320);
		}

		/**
		* @brief RMI Send function of Sync_HeroSyncData_JumpStop()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param unit_idx Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_JumpStop()
		* @param syncJumpStop Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_JumpStop()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Sync_HeroSyncData_JumpStop(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncJumpStop  syncJumpStop)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27321;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			// The layout is int unit_idx, then the SyncJumpStop struct.
			Shared.Marshaler.Write( __msg, syncJumpStop );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_JumpStop" , (Nettention.Proud.RmiID)27321);
		}

		public bool  Sync_HeroSyncData_JumpStop(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncJumpStop  syncJumpStop)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27321;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			Shared.Marshaler.Write( __msg, syncJumpStop );

			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_JumpStop" , (Nettention.Proud.RmiID)27321);
		}

		/**
		* @brief RMI Send function of Sync_HeroSyncData_ApproachStart()
		*
		* This function is automatically created by rmi generator
		* This function calls for Serialization of parameters and send routines to transfer an RMI message to
		* remote hosts.
		*
		* @param remote recipient. You can sue HostID_Server to specify the Server.
		* @param rmiContext options of RMI call.
		* @param unit_idx Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_ApproachStart()
		* @param syncApproachStart Auto-generated from the same name parameter of GameS2C_.Sync_HeroSyncData_ApproachStart()
		* @return false if error occurred such as connection lost, incompatible protocol, protocol with
		* different-case, disagreed .NET or native C++, etc. Otherwise true. return value of this function
		* does not guarantee that recipient receives a call successfully.
		*/
		public bool  Sync_HeroSyncData_ApproachStart(Nettention.Proud.HostID remote ,  Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncApproachStart  syncApproachStart)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27322;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			// The layout is int unit_idx, then the SyncApproachStart struct.
			Shared.Marshaler.Write( __msg, syncApproachStart );

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_ApproachStart" , (Nettention.Proud.RmiID)27322);
		}

		public bool  Sync_HeroSyncData_ApproachStart(Nettention.Proud.HostID [] remotes , Nettention.Proud.RmiContext rmiContext , int  unit_idx, Shared.SyncApproachStart  syncApproachStart)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27322;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, unit_idx );
			Shared.Marshaler.Write( __msg, syncApproachStart );

			return RmiSend(remotes, rmiContext, __msg, "Sync_HeroSyncData_ApproachStart" , (Nettention.Proud.RmiID)27322);
		}
	}

}

#pragma warning restore 1591
