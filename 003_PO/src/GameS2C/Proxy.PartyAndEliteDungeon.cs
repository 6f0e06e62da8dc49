using System;
using System.Collections.Generic;
using UnityEngine;
using Nettention.Proud;

namespace GameS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		// boolean Res_TurnOverPartyOwner(HostID remote, RmiContext rmiContext, Shared::Error_Party error);
		/// <summary>
		/// Function pair of void Res_TurnOverPartyOwner(
		/// in: Shared.Error_Party error
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Res_TurnOverPartyOwner function in stub class.
		/// </summary>
		public bool Res_TurnOverPartyOwner(HostID remote, RmiContext rmiContext, Shared.Error_Party error)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The flag is copied from the core each time so that this message's header format
			// matches what the connection currently expects. A message built with the wrong mode
			// would not be read correctly by the peer.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_TurnOverPartyOwner;			
			// The RMI id must be the first value in the body, because the receiving stub reads it
			// first to choose the handler. Any parameter written before it would be taken as the
			// id.
			__msg.Write(__rmiID);
			// Parameters must be written in exactly the order and type the matching stub reads
			// them. Reordering, adding or dropping a write here without the same change on the
			// receiving side shifts every later field.
			Shared.Marshaler.Write(__msg, error);
			// The single peer is wrapped in a one-element array so that both overloads share the
			// same RmiSend path. This gives one remote and the multiple-send version identical
			// wire output.
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			// The same id is given again to RmiSend alongside the message. It has to stay the same
			// enum member that was written into the body, or the two will disagree. The bool
			// result from RmiSend is handed straight back to the caller, who can use it to detect
			// a send that did not go out.
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_TurnOverPartyOwner);
		}

		// boolean Res_TurnOverPartyOwner(HostID[] remotes, RmiContext rmiContext, Shared::Error_Party error);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Res_TurnOverPartyOwner(HostID remote, RmiContext rmiContext, Shared.Error_Party error)"/>
		/// </summary>
		public bool Res_TurnOverPartyOwner(HostID[] remotes, RmiContext rmiContext, Shared.Error_Party error)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_TurnOverPartyOwner;			
			// As in the single-peer version, the id goes first so the receiver can dispatch the
			// message before it reads any parameters.
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			// The caller's array is passed through unchanged, so one message body is built once
			// and sent to every listed peer. Duplicate or empty entries are left to RmiSend, with
			// no check here.
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_TurnOverPartyOwner);
		}

		// boolean Res_ExpelFromParty(HostID remote, RmiContext rmiContext, Shared::Error_Party error);
		/// <summary>
		/// Function pair of void Res_ExpelFromParty(
		/// in: Shared.Error_Party error
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Res_ExpelFromParty function in stub class.
		/// </summary>
		public bool Res_ExpelFromParty(HostID remote, RmiContext rmiContext, Shared.Error_Party error)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_ExpelFromParty;			
			// Without the id first, the stub would pick its handler from the error field.
			__msg.Write(__rmiID);
			// This reply carries only the error code. A receiver expecting more fields would read
			// past the end of the message.
			Shared.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_ExpelFromParty);
		}

		// boolean Res_ExpelFromParty(HostID[] remotes, RmiContext rmiContext, Shared::Error_Party error);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Res_ExpelFromParty(HostID remote, RmiContext rmiContext, Shared.Error_Party error)"/>
		/// </summary>
		public bool Res_ExpelFromParty(HostID[] remotes, RmiContext rmiContext, Shared.Error_Party error)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_ExpelFromParty;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_ExpelFromParty);
		}

		// boolean Res_GetRecommendPartyHero(HostID remote, RmiContext rmiContext, Shared::Error_Party error, List<Shared::PartyHeroRecommendData> party_hero_recommned_data_list);
		/// <summary>
		/// Function pair of void Res_GetRecommendPartyHero(
		/// in: Shared.Error_Party error
		/// in: System.Collections.Generic.List`1[Shared.PartyHeroRecommendData] party_hero_recommned_data_list
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Res_GetRecommendPartyHero function in stub class.
		/// </summary>
		public bool Res_GetRecommendPartyHero(HostID remote, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List<Shared.PartyHeroRecommendData> party_hero_recommned_data_list)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_GetRecommendPartyHero;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			// The list follows the error code. The stub must read it after the error, using the
			// same Shared marshaler, because the list encoding is defined there and not by the
			// Proud marshaler.
			Shared.Marshaler.Write(__msg, party_hero_recommned_data_list);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_GetRecommendPartyHero);
		}

		// boolean Res_GetRecommendPartyHero(HostID[] remotes, RmiContext rmiContext, Shared::Error_Party error, List<Shared::PartyHeroRecommendData> party_hero_recommned_data_list);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Res_GetRecommendPartyHero(HostID remote, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List&lt;Shared.PartyHeroRecommendData&gt; party_hero_recommned_data_list)"/>
		/// </summary>
		public bool Res_GetRecommendPartyHero(HostID[] remotes, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List<Shared.PartyHeroRecommendData> party_hero_recommned_data_list)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_GetRecommendPartyHero;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			// The order is error, then list, the same as the single-peer version, so both
			// overloads produce identical bodies for the same arguments.
			Shared.Marshaler.Write(__msg, party_hero_recommned_data_list);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_GetRecommendPartyHero);
		}

		// boolean Res_FindPartyHeroByName(HostID remote, RmiContext rmiContext, Shared::Error_Party error, List<Shared::PartyHeroRecommendData> party_hero_recommned_data_list);
		/// <summary>
		/// Function pair of void Res_FindPartyHeroByName(
		/// in: Shared.Error_Party error
		/// in: System.Collections.Generic.List`1[Shared.PartyHeroRecommendData] party_hero_recommned_data_list
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Res_FindPartyHeroByName function in stub class.
		/// </summary>
		public bool Res_FindPartyHeroByName(HostID remote, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List<Shared.PartyHeroRecommendData> party_hero_recommned_data_list)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_FindPartyHeroByName;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			// This has the same layout as the recommend-hero reply, error then hero list, but it
			// goes under a different id. The stub tells the two apart only by that id.
			Shared.Marshaler.Write(__msg, party_hero_recommned_data_list);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_FindPartyHeroByName);
		}

		// boolean Res_FindPartyHeroByName(HostID[] remotes, RmiContext rmiContext, Shared::Error_Party error, List<Shared::PartyHeroRecommendData> party_hero_recommned_data_list);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Res_FindPartyHeroByName(HostID remote, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List&lt;Shared.PartyHeroRecommendData&gt; party_hero_recommned_data_list)"/>
		/// </summary>
		public bool Res_FindPartyHeroByName(HostID[] remotes, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List<Shared.PartyHeroRecommendData> party_hero_recommned_data_list)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_FindPartyHeroByName;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			Shared.Marshaler.Write(__msg, party_hero_recommned_data_list);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_FindPartyHeroByName);
		}

		// boolean Res_GetRecommendParty(HostID remote, RmiContext rmiContext, Shared::Error_Party error, List<Shared::PartyInfoData> party_data_info_list);
		/// <summary>
		/// Function pair of void Res_GetRecommendParty(
		/// in: Shared.Error_Party error
		/// in: System.Collections.Generic.List`1[Shared.PartyInfoData] party_data_info_list
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Res_GetRecommendParty function in stub class.
		/// </summary>
		public bool Res_GetRecommendParty(HostID remote, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List<Shared.PartyInfoData> party_data_info_list)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_GetRecommendParty;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			// The party list is written by the Shared marshaler, after the error code.
			Shared.Marshaler.Write(__msg, party_data_info_list);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_GetRecommendParty);
		}

		// boolean Res_GetRecommendParty(HostID[] remotes, RmiContext rmiContext, Shared::Error_Party error, List<Shared::PartyInfoData> party_data_info_list);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Res_GetRecommendParty(HostID remote, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List&lt;Shared.PartyInfoData&gt; party_data_info_list)"/>
		/// </summary>
		public bool Res_GetRecommendParty(HostID[] remotes, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List<Shared.PartyInfoData> party_data_info_list)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_GetRecommendParty;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			Shared.Marshaler.Write(__msg, party_data_info_list);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_GetRecommendParty);
		}

		// boolean Res_GetRecommendPartyByComment(HostID remote, RmiContext rmiContext, Shared::Error_Party error, List<Shared::PartyInfoData> party_data_info_list);
		/// <summary>
		/// Function pair of void Res_GetRecommendPartyByComment(
		/// in: Shared.Error_Party error
		/// in: System.Collections.Generic.List`1[Shared.PartyInfoData] party_data_info_list
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Res_GetRecommendPartyByComment function in stub class.
		/// </summary>
		public bool Res_GetRecommendPartyByComment(HostID remote, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List<Shared.PartyInfoData> party_data_info_list)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_GetRecommendPartyByComment;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			// This has the same body layout as the plain recommend-party reply, and only the RMI
			// id differs. Changing one layout without the other lets the two drift apart.
			Shared.Marshaler.Write(__msg, party_data_info_list);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_GetRecommendPartyByComment);
		}

		// boolean Res_GetRecommendPartyByComment(HostID[] remotes, RmiContext rmiContext, Shared::Error_Party error, List<Shared::PartyInfoData> party_data_info_list);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Res_GetRecommendPartyByComment(HostID remote, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List&lt;Shared.PartyInfoData&gt; party_data_info_list)"/>
		/// </summary>
		public bool Res_GetRecommendPartyByComment(HostID[] remotes, RmiContext rmiContext, Shared.Error_Party error, System.Collections.Generic.List<Shared.PartyInfoData> party_data_info_list)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_GetRecommendPartyByComment;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			Shared.Marshaler.Write(__msg, party_data_info_list);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_GetRecommendPartyByComment);
		}

		// boolean Res_PartySetting(HostID remote, RmiContext rmiContext, Shared::Error_Party error);
		/// <summary>
		/// Function pair of void Res_PartySetting(
		/// in: Shared.Error_Party error
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Res_PartySetting function in stub class.
		/// </summary>
		public bool Res_PartySetting(HostID remote, RmiContext rmiContext, Shared.Error_Party error)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_PartySetting;			
			__msg.Write(__rmiID);
			// The settings reply carries only an error code, while the settings themselves travel
			// separately in the settings-data message.
			Shared.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_PartySetting);
		}

		// boolean Res_PartySetting(HostID[] remotes, RmiContext rmiContext, Shared::Error_Party error);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Res_PartySetting(HostID remote, RmiContext rmiContext, Shared.Error_Party error)"/>
		/// </summary>
		public bool Res_PartySetting(HostID[] remotes, RmiContext rmiContext, Shared.Error_Party error)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Res_PartySetting;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Res_PartySetting);
		}

		// boolean Send_PartySettingData(HostID remote, RmiContext rmiContext, Shared::PartyInfoBase Party_Info_Base);
		/// <summary>
		/// Function pair of void Send_PartySettingData(
		/// in: Shared.PartyInfoBase Party_Info_Base
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_PartySettingData function in stub class.
		/// </summary>
		public bool Send_PartySettingData(HostID remote, RmiContext rmiContext, Shared.PartyInfoBase Party_Info_Base)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_PartySettingData;			
			__msg.Write(__rmiID);
			// The whole party info object is written by the Shared marshaler, so its field layout
			// is defined there. Changing that type changes this message on the wire.
			Shared.Marshaler.Write(__msg, Party_Info_Base);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_PartySettingData);
		}

		// boolean Send_PartySettingData(HostID[] remotes, RmiContext rmiContext, Shared::PartyInfoBase Party_Info_Base);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_PartySettingData(HostID remote, RmiContext rmiContext, Shared.PartyInfoBase Party_Info_Base)"/>
		/// </summary>
		public bool Send_PartySettingData(HostID[] remotes, RmiContext rmiContext, Shared.PartyInfoBase Party_Info_Base)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_PartySettingData;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, Party_Info_Base);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_PartySettingData);
		}

		// boolean Send_SyncPartyMember(HostID remote, RmiContext rmiContext, long HIDX, short level, int curHP, int maxHP, int ZonePParamID, Vector3 position, int battlePower);
		/// <summary>
		/// Function pair of void Send_SyncPartyMember(
		/// in: long HIDX
		/// in: short level
		/// in: int curHP
		/// in: int maxHP
		/// in: int ZonePParamID
		/// in: Vector3 position
		/// in: int battlePower
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_SyncPartyMember function in stub class.
		/// </summary>
		public bool Send_SyncPartyMember(HostID remote, RmiContext rmiContext, long HIDX, short level, int curHP, int maxHP, int ZonePParamID, UnityEngine.Vector3 position, int battlePower)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_SyncPartyMember;			
			__msg.Write(__rmiID);
			// The fields are written in the order HIDX, level, curHP, maxHP, ZonePParamID,
			// position, battlePower. The stub must read them in the same order and with the same
			// widths.
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			// level is a short, so it is written in the width of a short. Widening it to int here
			// without changing the reader misaligns every field that follows.
			Nettention.Proud.Marshaler.Write(__msg, level);
			Nettention.Proud.Marshaler.Write(__msg, curHP);
			Nettention.Proud.Marshaler.Write(__msg, maxHP);
			Nettention.Proud.Marshaler.Write(__msg, ZonePParamID);
			// position is the only field in this message written with the Shared marshaler,
			// because the Proud marshaler used for the numeric fields is not used here for a
			// Vector3. Switching marshalers changes the encoding.
			Shared.Marshaler.Write(__msg, position);
			// battlePower is written last, after position. Moving it ahead of position breaks
			// older readers.
			Nettention.Proud.Marshaler.Write(__msg, battlePower);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_SyncPartyMember);
		}

		// boolean Send_SyncPartyMember(HostID[] remotes, RmiContext rmiContext, long HIDX, short level, int curHP, int maxHP, int ZonePParamID, Vector3 position, int battlePower);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_SyncPartyMember(HostID remote, RmiContext rmiContext, long HIDX, short level, int curHP, int maxHP, int ZonePParamID, UnityEngine.Vector3 position, int battlePower)"/>
		/// </summary>
		public bool Send_SyncPartyMember(HostID[] remotes, RmiContext rmiContext, long HIDX, short level, int curHP, int maxHP, int ZonePParamID, UnityEngine.Vector3 position, int battlePower)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_SyncPartyMember;			
			__msg.Write(__rmiID);
			// Same order as the single-peer overload: HIDX, level, curHP, maxHP, ZonePParamID,
			// position, battlePower.
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, level);
			Nettention.Proud.Marshaler.Write(__msg, curHP);
			Nettention.Proud.Marshaler.Write(__msg, maxHP);
			Nettention.Proud.Marshaler.Write(__msg, ZonePParamID);
			// The Vector3 again goes through the Shared marshaler, matching the single-peer
			// encoding.
			Shared.Marshaler.Write(__msg, position);
			Nettention.Proud.Marshaler.Write(__msg, battlePower);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_SyncPartyMember);
		}

		// boolean Send_EliteDungeonEnterAsk(HostID remote, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, Shared::EliteDungeon_EnterType enter_type);
		/// <summary>
		/// Function pair of void Send_EliteDungeonEnterAsk(
		/// in: long HIDX
		/// in: byte zone_type
		/// in: int zonePParamID
		/// in: Shared.EliteDungeon_EnterType enter_type
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_EliteDungeonEnterAsk function in stub class.
		/// </summary>
		public bool Send_EliteDungeonEnterAsk(HostID remote, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, Shared.EliteDungeon_EnterType enter_type)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeonEnterAsk;			
			__msg.Write(__rmiID);
			// The body is HIDX, zone_type, zonePParamID, enter_type, in that order.
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			// zone_type is a byte, so it occupies that width on the wire and the reader must take
			// it as a byte too.
			Nettention.Proud.Marshaler.Write(__msg, zone_type);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			// The enum is written with the Shared marshaler, so its wire width is defined there
			// rather than by its underlying C# type.
			Shared.Marshaler.Write(__msg, enter_type);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeonEnterAsk);
		}

		// boolean Send_EliteDungeonEnterAsk(HostID[] remotes, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, Shared::EliteDungeon_EnterType enter_type);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_EliteDungeonEnterAsk(HostID remote, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, Shared.EliteDungeon_EnterType enter_type)"/>
		/// </summary>
		public bool Send_EliteDungeonEnterAsk(HostID[] remotes, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, Shared.EliteDungeon_EnterType enter_type)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeonEnterAsk;			
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, zone_type);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Shared.Marshaler.Write(__msg, enter_type);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeonEnterAsk);
		}

		// boolean Send_EliteDungeonAnswer(HostID remote, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, Shared::EliteDungeon_EnterType enter_type, Shared::EliteDungeon_AcceptType accept_type);
		/// <summary>
		/// Function pair of void Send_EliteDungeonAnswer(
		/// in: long HIDX
		/// in: byte zone_type
		/// in: int zonePParamID
		/// in: Shared.EliteDungeon_EnterType enter_type
		/// in: Shared.EliteDungeon_AcceptType accept_type
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_EliteDungeonAnswer function in stub class.
		/// </summary>
		public bool Send_EliteDungeonAnswer(HostID remote, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, Shared.EliteDungeon_EnterType enter_type, Shared.EliteDungeon_AcceptType accept_type)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeonAnswer;			
			__msg.Write(__rmiID);
			// The answer repeats the ask's first four fields and then appends accept_type. A
			// receiver can parse the common prefix the same way for both messages.
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, zone_type);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Shared.Marshaler.Write(__msg, enter_type);
			// accept_type comes last. Inserting anything before it would break that shared prefix
			// with the ask message.
			Shared.Marshaler.Write(__msg, accept_type);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeonAnswer);
		}

		// boolean Send_EliteDungeonAnswer(HostID[] remotes, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, Shared::EliteDungeon_EnterType enter_type, Shared::EliteDungeon_AcceptType accept_type);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_EliteDungeonAnswer(HostID remote, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, Shared.EliteDungeon_EnterType enter_type, Shared.EliteDungeon_AcceptType accept_type)"/>
		/// </summary>
		public bool Send_EliteDungeonAnswer(HostID[] remotes, RmiContext rmiContext, long HIDX, byte zone_type, int zonePParamID, Shared.EliteDungeon_EnterType enter_type, Shared.EliteDungeon_AcceptType accept_type)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeonAnswer;			
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, zone_type);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Shared.Marshaler.Write(__msg, enter_type);
			Shared.Marshaler.Write(__msg, accept_type);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeonAnswer);
		}

		// boolean Send_EliteDungeonCancel(HostID remote, RmiContext rmiContext, byte zone_type, int zonePParamID);
		/// <summary>
		/// Function pair of void Send_EliteDungeonCancel(
		/// in: byte zone_type
		/// in: int zonePParamID
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_EliteDungeonCancel function in stub class.
		/// </summary>
		public bool Send_EliteDungeonCancel(HostID remote, RmiContext rmiContext, byte zone_type, int zonePParamID)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeonCancel;			
			__msg.Write(__rmiID);
			// A cancel identifies the zone only by zone_type and zonePParamID, with no HIDX.
			Nettention.Proud.Marshaler.Write(__msg, zone_type);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeonCancel);
		}

		// boolean Send_EliteDungeonCancel(HostID[] remotes, RmiContext rmiContext, byte zone_type, int zonePParamID);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_EliteDungeonCancel(HostID remote, RmiContext rmiContext, byte zone_type, int zonePParamID)"/>
		/// </summary>
		public bool Send_EliteDungeonCancel(HostID[] remotes, RmiContext rmiContext, byte zone_type, int zonePParamID)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeonCancel;			
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, zone_type);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeonCancel);
		}

		// boolean Send_EnterEliteDungeon(HostID remote, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx);
		/// <summary>
		/// Function pair of void Send_EnterEliteDungeon(
		/// in: string ip
		/// in: int port
		/// in: int zonePParamID
		/// in: int zone_idx
		/// in: long HIDX
		/// in: int unit_idx
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_EnterEliteDungeon function in stub class.
		/// </summary>
		public bool Send_EnterEliteDungeon(HostID remote, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EnterEliteDungeon;			
			__msg.Write(__rmiID);
			// ip is the first field and is a string, so its length sits in the encoding and
			// decides where port begins. The reader must take it first.
			Nettention.Proud.Marshaler.Write(__msg, ip);
			// The body is ip, port, zonePParamID, zone_idx, HIDX, unit_idx, and the event-dungeon
			// enter message uses the same order.
			Nettention.Proud.Marshaler.Write(__msg, port);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			// HIDX is a long here but sits after two ints. Its position must match the stub, not
			// the order used in the ask messages.
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EnterEliteDungeon);
		}

		// boolean Send_EnterEliteDungeon(HostID[] remotes, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_EnterEliteDungeon(HostID remote, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx)"/>
		/// </summary>
		public bool Send_EnterEliteDungeon(HostID[] remotes, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EnterEliteDungeon;			
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ip);
			Nettention.Proud.Marshaler.Write(__msg, port);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EnterEliteDungeon);
		}

		// boolean Send_EliteDungeonResult(HostID remote, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, List<Shared::EliteDungeonResult> result_datas);
		/// <summary>
		/// Function pair of void Send_EliteDungeonResult(
		/// in: string Guid
		/// in: byte clear_rank_type
		/// in: int play_time
		/// in: System.Collections.Generic.List`1[Shared.EliteDungeonResult] result_datas
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_EliteDungeonResult function in stub class.
		/// </summary>
		public bool Send_EliteDungeonResult(HostID remote, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, System.Collections.Generic.List<Shared.EliteDungeonResult> result_datas)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeonResult;			
			__msg.Write(__rmiID);
			// Guid is sent as a string, not a GUID type, so the receiver gets the text the server
			// passed in.
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			// clear_rank_type is a single byte.
			Nettention.Proud.Marshaler.Write(__msg, clear_rank_type);
			// play_time is written as an int between the rank byte and the result list.
			Nettention.Proud.Marshaler.Write(__msg, play_time);
			// The result list is last and goes through the Shared marshaler, so its element layout
			// is defined by that type.
			Shared.Marshaler.Write(__msg, result_datas);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeonResult);
		}

		// boolean Send_EliteDungeonResult(HostID[] remotes, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, List<Shared::EliteDungeonResult> result_datas);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_EliteDungeonResult(HostID remote, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, System.Collections.Generic.List&lt;Shared.EliteDungeonResult&gt; result_datas)"/>
		/// </summary>
		public bool Send_EliteDungeonResult(HostID[] remotes, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, System.Collections.Generic.List<Shared.EliteDungeonResult> result_datas)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeonResult;			
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, clear_rank_type);
			Nettention.Proud.Marshaler.Write(__msg, play_time);
			Shared.Marshaler.Write(__msg, result_datas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeonResult);
		}

		// boolean Send_EliteDungeonMatchingCancel(HostID remote, RmiContext rmiContext, int party_uidx);
		/// <summary>
		/// Function pair of void Send_EliteDungeonMatchingCancel(
		/// in: int party_uidx
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_EliteDungeonMatchingCancel function in stub class.
		/// </summary>
		public bool Send_EliteDungeonMatchingCancel(HostID remote, RmiContext rmiContext, int party_uidx)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeonMatchingCancel;			
			__msg.Write(__rmiID);
			// Only the party index is carried. The stub reads a single int after the id.
			Nettention.Proud.Marshaler.Write(__msg, party_uidx);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeonMatchingCancel);
		}

		// boolean Send_EliteDungeonMatchingCancel(HostID[] remotes, RmiContext rmiContext, int party_uidx);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_EliteDungeonMatchingCancel(HostID remote, RmiContext rmiContext, int party_uidx)"/>
		/// </summary>
		public bool Send_EliteDungeonMatchingCancel(HostID[] remotes, RmiContext rmiContext, int party_uidx)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeonMatchingCancel;			
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, party_uidx);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeonMatchingCancel);
		}

		// boolean Send_EliteDungeon_Progress_State(HostID remote, RmiContext rmiContext, Shared::EliteDungeon_ModeState nState, int nRemainSec);
		/// <summary>
		/// Function pair of void Send_EliteDungeon_Progress_State(
		/// in: Shared.EliteDungeon_ModeState nState
		/// in: int nRemainSec
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_EliteDungeon_Progress_State function in stub class.
		/// </summary>
		public bool Send_EliteDungeon_Progress_State(HostID remote, RmiContext rmiContext, Shared.EliteDungeon_ModeState nState, int nRemainSec)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeon_Progress_State;			
			__msg.Write(__rmiID);
			// The state enum is written before the remaining seconds, which is the reverse of the
			// wave message, where the number comes before the enum.
			Shared.Marshaler.Write(__msg, nState);
			// nRemainSec is written as a plain int, so a negative or zero value is sent unchanged.
			// This method does not clamp it.
			Nettention.Proud.Marshaler.Write(__msg, nRemainSec);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeon_Progress_State);
		}

		// boolean Send_EliteDungeon_Progress_State(HostID[] remotes, RmiContext rmiContext, Shared::EliteDungeon_ModeState nState, int nRemainSec);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_EliteDungeon_Progress_State(HostID remote, RmiContext rmiContext, Shared.EliteDungeon_ModeState nState, int nRemainSec)"/>
		/// </summary>
		public bool Send_EliteDungeon_Progress_State(HostID[] remotes, RmiContext rmiContext, Shared.EliteDungeon_ModeState nState, int nRemainSec)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeon_Progress_State;			
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, nState);
			Nettention.Proud.Marshaler.Write(__msg, nRemainSec);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeon_Progress_State);
		}

		// boolean Send_EliteDungeon_WaveInfo(HostID remote, RmiContext rmiContext, int waveLevel, Shared::EliteDungeon_WaveState nState);
		/// <summary>
		/// Function pair of void Send_EliteDungeon_WaveInfo(
		/// in: int waveLevel
		/// in: Shared.EliteDungeon_WaveState nState
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_EliteDungeon_WaveInfo function in stub class.
		/// </summary>
		public bool Send_EliteDungeon_WaveInfo(HostID remote, RmiContext rmiContext, int waveLevel, Shared.EliteDungeon_WaveState nState)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeon_WaveInfo;			
			__msg.Write(__rmiID);
			// waveLevel comes before the wave state, the opposite of the progress-state order.
			// Readers must not share one parser for the two messages.
			Nettention.Proud.Marshaler.Write(__msg, waveLevel);
			Shared.Marshaler.Write(__msg, nState);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeon_WaveInfo);
		}

		// boolean Send_EliteDungeon_WaveInfo(HostID[] remotes, RmiContext rmiContext, int waveLevel, Shared::EliteDungeon_WaveState nState);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_EliteDungeon_WaveInfo(HostID remote, RmiContext rmiContext, int waveLevel, Shared.EliteDungeon_WaveState nState)"/>
		/// </summary>
		public bool Send_EliteDungeon_WaveInfo(HostID[] remotes, RmiContext rmiContext, int waveLevel, Shared.EliteDungeon_WaveState nState)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EliteDungeon_WaveInfo;			
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, waveLevel);
			Shared.Marshaler.Write(__msg, nState);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EliteDungeon_WaveInfo);
		}

		// boolean Send_EnterEventDungeon(HostID remote, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx);
		/// <summary>
		/// Function pair of void Send_EnterEventDungeon(
		/// in: string ip
		/// in: int port
		/// in: int zonePParamID
		/// in: int zone_idx
		/// in: long HIDX
		/// in: int unit_idx
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_EnterEventDungeon function in stub class.
		/// </summary>
		public bool Send_EnterEventDungeon(HostID remote, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EnterEventDungeon;			
			__msg.Write(__rmiID);
			// The layout is identical to the elite-dungeon enter message; only the RMI id
			// distinguishes an event-dungeon entry.
			Nettention.Proud.Marshaler.Write(__msg, ip);
			Nettention.Proud.Marshaler.Write(__msg, port);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EnterEventDungeon);
		}

		// boolean Send_EnterEventDungeon(HostID[] remotes, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_EnterEventDungeon(HostID remote, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx)"/>
		/// </summary>
		public bool Send_EnterEventDungeon(HostID[] remotes, RmiContext rmiContext, string ip, int port, int zonePParamID, int zone_idx, long HIDX, int unit_idx)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EnterEventDungeon;			
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ip);
			Nettention.Proud.Marshaler.Write(__msg, port);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EnterEventDungeon);
		}

		// boolean Send_EventDungeonResult(HostID remote, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, List<Shared::EventDungeonResult> result_datas);
		/// <summary>
		/// Function pair of void Send_EventDungeonResult(
		/// in: string Guid
		/// in: byte clear_rank_type
		/// in: int play_time
		/// in: System.Collections.Generic.List`1[Shared.EventDungeonResult] result_datas
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_EventDungeonResult function in stub class.
		/// </summary>
		public bool Send_EventDungeonResult(HostID remote, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, System.Collections.Generic.List<Shared.EventDungeonResult> result_datas)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EventDungeonResult;			
			__msg.Write(__rmiID);
			// This has the same field order as the elite result, Guid, rank, time, list, but the
			// list element type is EventDungeonResult, so the two bodies are not interchangeable.
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, clear_rank_type);
			Nettention.Proud.Marshaler.Write(__msg, play_time);
			// The list is written with the Shared marshaler after play_time.
			Shared.Marshaler.Write(__msg, result_datas);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EventDungeonResult);
		}

		// boolean Send_EventDungeonResult(HostID[] remotes, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, List<Shared::EventDungeonResult> result_datas);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_EventDungeonResult(HostID remote, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, System.Collections.Generic.List&lt;Shared.EventDungeonResult&gt; result_datas)"/>
		/// </summary>
		public bool Send_EventDungeonResult(HostID[] remotes, RmiContext rmiContext, string Guid, byte clear_rank_type, int play_time, System.Collections.Generic.List<Shared.EventDungeonResult> result_datas)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EventDungeonResult;			
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, Guid);
			Nettention.Proud.Marshaler.Write(__msg, clear_rank_type);
			Nettention.Proud.Marshaler.Write(__msg, play_time);
			Shared.Marshaler.Write(__msg, result_datas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EventDungeonResult);
		}

		// boolean Send_EventDungeon_Progress_State(HostID remote, RmiContext rmiContext, Shared::EventDungeon_ModeState nState, int nRemainSec);
		/// <summary>
		/// Function pair of void Send_EventDungeon_Progress_State(
		/// in: Shared.EventDungeon_ModeState nState
		/// in: int nRemainSec
		/// ) of the stub interface.
		/// This function sends to remotes a RMI call packet that requests Send_EventDungeon_Progress_State function in stub class.
		/// </summary>
		public bool Send_EventDungeon_Progress_State(HostID remote, RmiContext rmiContext, Shared.EventDungeon_ModeState nState, int nRemainSec)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EventDungeon_Progress_State;			
			__msg.Write(__rmiID);
			// The event progress state uses its own enum type but the same order as the elite
			// version: state first, then seconds.
			Shared.Marshaler.Write(__msg, nState);
			Nettention.Proud.Marshaler.Write(__msg, nRemainSec);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EventDungeon_Progress_State);
		}

		// boolean Send_EventDungeon_Progress_State(HostID[] remotes, RmiContext rmiContext, Shared::EventDungeon_ModeState nState, int nRemainSec);
		/// <summary>
		/// The multiple send version of
		/// <see cref="Send_EventDungeon_Progress_State(HostID remote, RmiContext rmiContext, Shared.EventDungeon_ModeState nState, int nRemainSec)"/>
		/// </summary>
		public bool Send_EventDungeon_Progress_State(HostID[] remotes, RmiContext rmiContext, Shared.EventDungeon_ModeState nState, int nRemainSec)
		{	
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)Common.Send_EventDungeon_Progress_State;			
			__msg.Write(__rmiID);
			// Same order as the single-peer version: state, then remaining seconds.
			Shared.Marshaler.Write(__msg, nState);
			Nettention.Proud.Marshaler.Write(__msg, nRemainSec);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)Common.Send_EventDungeon_Progress_State);
		}
	}
}
