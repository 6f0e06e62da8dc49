/*
 * Turns guild, event and item results into ProudNet messages and sends them from the server to one
 * or more client hosts through the inherited RmiSend. Every method takes the same path: it creates
 * a new Message, copies the core's simple-packet setting onto it, writes a fixed RmiID, writes
 * each argument in parameter order, then passes the message and that same RmiID to RmiSend and
 * returns its bool. Most RMIs come as a pair of overloads. The single-host overload wraps its
 * HostID in a one-element array and otherwise matches the array overload. The IDs run without gaps
 * from 27365 to 27389, one per RMI name, and both overloads of a name share the same ID.
 */
using System.Collections.Generic;
using Nettention.Proud;

namespace GameS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy {
		/// <summary>
		/// This RMI is declared only in the array form, so a caller with a single host builds the
		/// one-element array itself. The message holds nothing but RmiID 27365, so the receiver can
		/// only tell that the event happened. The method returns whatever RmiSend reports.
		/// </summary>
		public bool Res_DisbandGuild(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			// Each call builds a new Message in a local variable, so bytes from an earlier send
			// cannot carry over into this one.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// Copies the core's IsSimplePacketMode result onto this message before anything is
			// written, the same order every method below follows.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// The ID is written ahead of any argument, and the same constant is passed to RmiSend
			// again. When an ID is renumbered, both occurrences in both overloads have to change
			// together.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27365;
		__msg.Write(__rmiID);
		
			// The bool from RmiSend goes back to the caller unchanged. Nothing here retries or
			// reacts when it is false.
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27365);
		}

		/// <summary>
		/// This is the single-host form. The Error_Guild code goes after the ID, then the one
		/// HostID is wrapped in an array so both overloads reach RmiSend the same way.
		/// </summary>
		public bool Res_ChangeGuildNotice(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.Error_Guild error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27366;
				__msg.Write(__rmiID);
				// Project types such as Error_Guild go through Shared.Marshaler, while plain int,
				// bool and byte values elsewhere in this class use Nettention.Proud.Marshaler. The
				// receiving side has to read each value back with the matching marshaler.
				Shared.Marshaler.Write(__msg, error);
				// Example: with remote = H, __remoteArray becomes { H } with length 1, so RmiSend
				// targets exactly that host.
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27366);
		}
		/// <summary>
		/// Array form of 27366. The payload is built once, however many hosts are in remotes, and
		/// the same message goes to all of them.
		/// </summary>
		public bool Res_ChangeGuildNotice(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Guild error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27366;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, error);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27366);
		}


		/// <summary>
		/// Like the disband result, message 27367 carries only its RmiID and no arguments.
		/// </summary>
		public bool Res_ChangeGuildInfomation(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27367;
				__msg.Write(__rmiID);
				
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27367);
		}
		/// <summary>
		/// Array form of the argument-less 27367 message. The body is just the ID, so every listed
		/// host receives identical bytes.
		/// </summary>
		public bool Res_ChangeGuildInfomation(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27367;
		__msg.Write(__rmiID);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27367);
		}

		/// <summary>
		/// After the ID, the body is a single Error_Guild, the same shape as 27366 and 27369. On
		/// the wire, only the ID tells these three results apart.
		/// </summary>
		public bool Res_TurnOverGuildMaster(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.Error_Guild error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27368;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, error);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27368);
		}
		/// <summary>
		/// Array form of 27368. Its write order matches the single-host overload exactly, so a
		/// receiver reads both the same way.
		/// </summary>
		public bool Res_TurnOverGuildMaster(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Guild error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27368;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, error);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27368);
		}

		/// <summary>
		/// Single-host result for 27369, carrying one Error_Guild after the ID. It is built the
		/// same way as the notice and guild-master results above.
		/// </summary>
		public bool Res_ChangeGuildAdmin(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.Error_Guild error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27369;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, error);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27369);
		}
		/// <summary>
		/// Array form of 27369. The error code is written once and the message is shared by every
		/// host in remotes.
		/// </summary>
		public bool Res_ChangeGuildAdmin(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Guild error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27369;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, error);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27369);
		}

		/// <summary>
		/// Pushes a whole GuildData as one Shared.Marshaler call, so the order of its contents on
		/// the wire is set by that overload, not by this method.
		/// </summary>
		public bool Send_UpdateGuildData(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.GuildData guild)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27370;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, guild);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27370);
		}
		/// <summary>
		/// Array form of 27370. It sends the same serialized GuildData to every host in remotes, so
		/// one call can refresh several clients at once.
		/// </summary>
		public bool Send_UpdateGuildData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.GuildData guild)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27370;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, guild);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27370);
		}

		/// <summary>
		/// The news list is passed straight to Shared.Marshaler as a single value. This method does
		/// no null or empty check of its own.
		/// </summary>
		public bool Res_GetMyGuildNewsList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.GuildNewsData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27371;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, datas);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27371);
		}
		/// <summary>
		/// Array form of 27371. The list is serialized once into the shared message rather than
		/// once per host.
		/// </summary>
		public bool Res_GetMyGuildNewsList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.GuildNewsData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27371;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, datas);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27371);
		}

		/// <summary>
		/// Sends the list of active buff entries under ID 27372. As with the other list results,
		/// the whole list is one Shared.Marshaler write.
		/// </summary>
		public bool Res_GetActivedGuildSkill(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ActiveBuffData> activedSkills)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27372;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, activedSkills);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27372);
		}
		/// <summary>
		/// Array form of 27372. It has the same single list argument and the same write order as
		/// the single-host overload.
		/// </summary>
		public bool Res_GetActivedGuildSkill(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ActiveBuffData> activedSkills)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27372;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, activedSkills);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27372);
		}

		/// <summary>
		/// Writes three values in parameter order: error through Shared.Marshaler, guildPower as an
		/// int through Nettention.Proud.Marshaler, and activeBuffData through Shared.Marshaler. The
		/// receiver has to read them back in that same order, so reordering the parameters changes
		/// the wire layout.
		/// </summary>
		public bool Res_ActiveGuildSkill(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.Error_Guild error, int guildPower, Shared.ActiveBuffData activeBuffData)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27373;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, error);
				// guildPower is a plain int, so it goes through the library marshaler, not the
				// Shared one used for the values on either side of it.
				Nettention.Proud.Marshaler.Write(__msg, guildPower);
			Shared.Marshaler.Write(__msg, activeBuffData);
			
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27373);
		}
		/// <summary>
		/// Array form of 27373. Its three writes appear in the same order as the single-host
		/// overload, so both produce the same body.
		/// </summary>
		public bool Res_ActiveGuildSkill(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Guild error, int guildPower, Shared.ActiveBuffData activeBuffData)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27373;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, error);
		Nettention.Proud.Marshaler.Write(__msg, guildPower);
		Shared.Marshaler.Write(__msg, activeBuffData);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27373);
		}

		/// <summary>
		/// The donation list is written first and remainTime, an int, after it. Swapping those two
		/// writes would break any reader that expects the list first.
		/// </summary>
		public bool Res_GetMyGuildDonateInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.GuildDonationInfo> GuildDonationInfoList, int remainTime)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27374;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, GuildDonationInfoList);
				Nettention.Proud.Marshaler.Write(__msg, remainTime);
				
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27374);
		}
		/// <summary>
		/// Array form of 27374. It uses the same list-then-int layout and delivers it to every host
		/// in remotes.
		/// </summary>
		public bool Res_GetMyGuildDonateInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.GuildDonationInfo> GuildDonationInfoList, int remainTime)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27374;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, GuildDonationInfoList);
		Nettention.Proud.Marshaler.Write(__msg, remainTime);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27374);
		}

		/// <summary>
		/// The body is the cost list followed by one int, value. It mixes a Shared.Marshaler write
		/// with a Nettention.Proud.Marshaler write in that order.
		/// </summary>
		public bool Res_DonateGuild(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> costDatas, int value)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27375;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, costDatas);
				Nettention.Proud.Marshaler.Write(__msg, value);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27375);
		}
		/// <summary>
		/// Array form of 27375. It has the same two-part body and the same order as the single-host
		/// overload.
		/// </summary>
		public bool Res_DonateGuild(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> costDatas, int value)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27375;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, costDatas);
		Nettention.Proud.Marshaler.Write(__msg, value);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27375);
		}

		/// <summary>
		/// Message 27376 has no arguments after the ID, so only its arrival carries meaning.
		/// </summary>
		public bool Res_LevelUpGuild(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27376;
				__msg.Write(__rmiID);
				
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27376);
		}
		/// <summary>
		/// Array form of the argument-less 27376 message. Every listed host receives only the ID.
		/// </summary>
		public bool Res_LevelUpGuild(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27376;
		__msg.Write(__rmiID);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27376);
		}

		/// <summary>
		/// The only payload is the int guildPower, written with the library marshaler right after
		/// the ID.
		/// </summary>
		public bool Res_ChangeGuildEmblem(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, int guildPower)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27377;
				__msg.Write(__rmiID);
				Nettention.Proud.Marshaler.Write(__msg, guildPower);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27377);
		}
		/// <summary>
		/// Array form of 27377. It carries the same single int to every host in remotes.
		/// </summary>
		public bool Res_ChangeGuildEmblem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int guildPower)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27377;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, guildPower);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27377);
		}

		/// <summary>
		/// The int actorIDX comes before the GuildSimpleData, so a receiver reads the int first and
		/// then hands the rest to the Shared reader.
		/// </summary>
		public bool Sync_GuildSimpleData(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, int actorIDX, Shared.GuildSimpleData data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27378;
				__msg.Write(__rmiID);
				Nettention.Proud.Marshaler.Write(__msg, actorIDX);
				Shared.Marshaler.Write(__msg, data);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27378);
		}
		/// <summary>
		/// Array form of 27378. The same actor index and data are written once and sent to all
		/// listed hosts.
		/// </summary>
		public bool Sync_GuildSimpleData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int actorIDX, Shared.GuildSimpleData data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27378;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, actorIDX);
		Shared.Marshaler.Write(__msg, data);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27378);
		}

		/// <summary>
		/// The body is a single int, pparamID, written with the library marshaler. The name is kept
		/// exactly as declared.
		/// </summary>
		public bool Send_ChangeAllianceClasses(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, int pparamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27379;
				__msg.Write(__rmiID);
				Nettention.Proud.Marshaler.Write(__msg, pparamID);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27379);
		}
		/// <summary>
		/// Array form of 27379. It sends the same one-int body to every host in remotes.
		/// </summary>
		public bool Send_ChangeAllianceClasses(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int pparamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27379;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, pparamID);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27379);
		}

		/// <summary>
		/// Writes BossEventID as an int and then isKilled as a bool, both with
		/// Nettention.Proud.Marshaler and in that order.
		/// </summary>
		public bool Send_BossEventEndMsg(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, int BossEventID, bool isKilled)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27380;
				__msg.Write(__rmiID);
				Nettention.Proud.Marshaler.Write(__msg, BossEventID);
				Nettention.Proud.Marshaler.Write(__msg, isKilled);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27380);
		}
		/// <summary>
		/// Array form of 27380. It has the same int-then-bool layout and builds the body once for
		/// all hosts.
		/// </summary>
		public bool Send_BossEventEndMsg(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int BossEventID, bool isKilled)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27380;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, BossEventID);
		Nettention.Proud.Marshaler.Write(__msg, isKilled);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27380);
		}

		/// <summary>
		/// Three primitives are written with Nettention.Proud.Marshaler in the order optionFlags
		/// (byte), actorIDX (int), onOff (bool). The receiver must read them back in that order.
		/// </summary>
		public bool Send_SyncGameOption(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, byte optionFlags, int actorIDX, bool onOff)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27381;
				__msg.Write(__rmiID);
				Nettention.Proud.Marshaler.Write(__msg, optionFlags);
				Nettention.Proud.Marshaler.Write(__msg, actorIDX);
				Nettention.Proud.Marshaler.Write(__msg, onOff);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27381);
		}
		/// <summary>
		/// Array form of 27381. Its three writes appear in the same order as the single-host
		/// overload.
		/// </summary>
		public bool Send_SyncGameOption(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte optionFlags, int actorIDX, bool onOff)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27381;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, optionFlags);
		Nettention.Proud.Marshaler.Write(__msg, actorIDX);
		Nettention.Proud.Marshaler.Write(__msg, onOff);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27381);
		}

		/// <summary>
		/// The body is eventType as a byte followed by onOff as a bool, both written with the
		/// library marshaler.
		/// </summary>
		public bool Send_OnOffEvent(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, byte eventType, bool onOff)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27382;
				__msg.Write(__rmiID);
				Nettention.Proud.Marshaler.Write(__msg, eventType);
				Nettention.Proud.Marshaler.Write(__msg, onOff);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27382);
		}
		/// <summary>
		/// Array form of 27382. Every host in remotes gets the same two-value body.
		/// </summary>
		public bool Send_OnOffEvent(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte eventType, bool onOff)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27382;
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, eventType);
		Nettention.Proud.Marshaler.Write(__msg, onOff);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27382);
		}

		/// <summary>
		/// Sends the event mission list under ID 27383 as one Shared.Marshaler write, with no
		/// checks of its own.
		/// </summary>
		public bool Res_GetEventMissionInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.EventMissionData> infos)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27383;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, infos);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27383);
		}
		/// <summary>
		/// Array form of 27383. The list is serialized once into the shared message.
		/// </summary>
		public bool Res_GetEventMissionInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.EventMissionData> infos)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27383;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, infos);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27383);
		}

		/// <summary>
		/// The error type changes here: this result carries a Shared.Error_Event, not the
		/// Error_Guild used by the guild results above. The receiver must read that type.
		/// </summary>
		public bool Res_GetEventMissionReward(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.Error_Event error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27384;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, error);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27384);
		}
		/// <summary>
		/// Array form of 27384. It sends one Error_Event after the ID to every listed host.
		/// </summary>
		public bool Res_GetEventMissionReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Event error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27384;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, error);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27384);
		}

		/// <summary>
		/// Pushes the list of mission sync entries under ID 27385 as a single Shared.Marshaler
		/// write.
		/// </summary>
		public bool Send_UpdateEventMissionSyncDataList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.EventMissionSyncData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27385;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, datas);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27385);
		}
		/// <summary>
		/// Array form of 27385. It has the same single list argument and is built once for all
		/// hosts.
		/// </summary>
		public bool Send_UpdateEventMissionSyncDataList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.EventMissionSyncData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27385;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, datas);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27385);
		}

		/// <summary>
		/// Sends a list of Shared.IntPair values under ID 27386. The list is written as one value,
		/// like the other list results.
		/// </summary>
		public bool Res_GetEventHotTimeBuffInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.IntPair> infos)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27386;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, infos);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27386);
		}
		/// <summary>
		/// Array form of 27386. It sends the same IntPair list to every host in remotes.
		/// </summary>
		public bool Res_GetEventHotTimeBuffInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.IntPair> infos)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27386;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, infos);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27386);
		}

		/// <summary>
		/// Writes an Error_Event with Shared.Marshaler, then the int index with the library
		/// marshaler, so the two values are in that order on the wire.
		/// </summary>
		public bool Res_GetEventOfflineReward(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.Error_Event error, int index)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27387;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, error);
				Nettention.Proud.Marshaler.Write(__msg, index);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27387);
		}
		/// <summary>
		/// Array form of 27387. It uses the same error-then-index layout as the single-host
		/// overload.
		/// </summary>
		public bool Res_GetEventOfflineReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Event error, int index)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27387;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, error);
		Nettention.Proud.Marshaler.Write(__msg, index);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27387);
		}

		/// <summary>
		/// The body is one Error_Event after ID 27388, the same shape as 27384. Only the ID
		/// separates the two on the wire.
		/// </summary>
		public bool Res_ReceiveEventOfflineReward(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, Shared.Error_Event error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27388;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, error);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27388);
		}
		/// <summary>
		/// Array form of 27388. It sends the single Error_Event to every listed host.
		/// </summary>
		public bool Res_ReceiveEventOfflineReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Event error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27388;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, error);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27388);
		}

		/// <summary>
		/// This is the highest ID in the class, 27389. It sends the list of ItemData as one
		/// Shared.Marshaler write after the ID.
		/// </summary>
		public bool Res_UseChangeCustomizingItem(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> itemDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27389;
				__msg.Write(__rmiID);
				Shared.Marshaler.Write(__msg, itemDatas);
				var __remoteArray = new Nettention.Proud.HostID[1] {remote};
			return RmiSend(__remoteArray,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27389);
		}
		/// <summary>
		/// Array form of 27389. It has the same single list argument and returns RmiSend's bool
		/// unchanged.
		/// </summary>
		public bool Res_UseChangeCustomizingItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ItemData> itemDatas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27389;
		__msg.Write(__rmiID);
		Shared.Marshaler.Write(__msg, itemDatas);
		
			return RmiSend(remotes,rmiContext,__msg,@"",(Nettention.Proud.RmiID)27389);
		}

	}
}
