/*
 * Unpacks server-to-client remote calls about guilds, alliances, game options and event missions,
 * and hands each one to its matching handler in the Stub class. Every ProcessReceivedMessage_
 * method follows the same order. It copies the received packet's sender, relay flag, tag,
 * encryption and compression state into a fresh RmiContext, reads any arguments from the message
 * in a fixed order, then runs the core's post-read check. It then optionally notifies and times
 * the call for profiling around the handler. Handlers report success as a bool, and false makes
 * the core show a not-implemented warning. The only shared state used here is the core and the two
 * profiling flags.
 */
namespace GameS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Reads one Shared.GuildData and passes it, with the remote host and context, to
		/// Send_UpdateGuildData. Its RMI ID 27370 is repeated in the notify call and in both
		/// profiler summaries, so changing it means touching all three places.
		/// </summary>
		void ProcessReceivedMessage_Send_UpdateGuildData(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			// The context is rebuilt for every message from the received packet, so a handler can
			// see whether this particular call arrived relayed and which encryption and
			// compression modes it travelled with.
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			Shared.GuildData guild;
			// Arguments must be read in the same order and with the same types the sender wrote
			// them. Shared.Marshaler reads the game's own types, while Nettention.Proud.Marshaler
			// reads primitives, as the later methods show.
			Shared.Marshaler.Read(__msg, out guild);

			// This runs only after every argument has been read, so the check sees the message
			// after its arguments are consumed. Adding a parameter means adding its Read call
			// above this line.
			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				// Each argument is turned into text and followed by a comma, so the entry ends
				// with a trailing comma.
				__s+=(guild.ToString())+",";
				// Entry notification happens before the before-summary and before timing starts,
				// so its cost never appears in elapsedTime.
				NotifyCallFromStub((Nettention.Proud.RmiID)27370, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27370;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// A false return from the handler is the only thing that triggers the not-implemented
			// warning. The after-summary below is still sent either way when profiling is on.
			if(!Send_UpdateGuildData(remote,__ctx,guild))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27370;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				// GetTimeMs works in milliseconds, so a start of 1000 and an end of 1012 record an
				// elapsedTime of 12.
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Reads a list of guild news entries as a single value and forwards it under RMI ID 27371.
		/// The list goes to the handler as read, with no filtering in this method.
		/// </summary>
		void ProcessReceivedMessage_Res_GetMyGuildNewsList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			System.Collections.Generic.List<Shared.GuildNewsData> news;
			Shared.Marshaler.Read(__msg, out news);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				// List<T>.ToString does not enumerate its items, so this notification text carries
				// the list's type name rather than the news entries themselves.
				__s+=(news.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27371, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27371;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The handler gets the list after the remote host ID and the context, matching the
			// parameter order used by every method here.
			if(!Res_GetMyGuildNewsList(remote,__ctx,news))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27371;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Forwards the list of active guild skill buffs under RMI ID 27372. Only one argument is
		/// read, so the notify text holds a single comma-terminated entry.
		/// </summary>
		void ProcessReceivedMessage_Res_GetActivedGuildSkill(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			System.Collections.Generic.List<Shared.ActiveBuffData> res;
			Shared.Marshaler.Read(__msg, out res);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				__s+=(res.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27372, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27372;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Res_GetActivedGuildSkill(remote,__ctx,res))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27372;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Handles the result of activating a guild skill under RMI ID 27373. It reads three
		/// values: an Error_Guild, the skill index as an int, then the buff data.
		/// </summary>
		void ProcessReceivedMessage_Res_ActiveGuildSkill(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			Shared.Error_Guild err;
			Shared.Marshaler.Read(__msg, out err);
			int guildSkillIndex;
			// The int sits between the two Shared values on the wire. Reading data before
			// guildSkillIndex would shift every later byte and misread both values.
			Nettention.Proud.Marshaler.Read(__msg, out guildSkillIndex);
			Shared.ActiveBuffData data;
			Shared.Marshaler.Read(__msg, out data);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				__s+=(err.ToString())+",";
				// With guildSkillIndex 2, the middle entry is "2,", placed after the error text
				// and before the data text.
				__s+=(guildSkillIndex.ToString())+",";
				__s+=(data.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27373, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27373;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// All three values reach the handler in read order, after the remote ID and context.
			if(!Res_ActiveGuildSkill(remote,__ctx,err,guildSkillIndex,data))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27373;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Delivers a list of GuildDonationInfo and the int freeCountUsedToday under RMI ID 27374.
		/// The list is read before the int, and both are forwarded unchanged.
		/// </summary>
		void ProcessReceivedMessage_Res_GetMyGuildDonateInfo(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			System.Collections.Generic.List<Shared.GuildDonationInfo> infoList;
			Shared.Marshaler.Read(__msg, out infoList);
			int freeCountUsedToday;
			// The int is read only after the whole list has been consumed, so its position depends
			// on the list's marshaled length.
			Nettention.Proud.Marshaler.Read(__msg, out freeCountUsedToday);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				__s+=(infoList.ToString())+",";
				// With freeCountUsedToday at 1, this adds "1," after the list's entry.
				__s+=(freeCountUsedToday.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27374, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27374;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Res_GetMyGuildDonateInfo(remote,__ctx,infoList,freeCountUsedToday))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27374;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Handles the donation result under RMI ID 27375: a list of CostData followed by the int
		/// guildExp, both forwarded unchanged to Res_DonateGuild.
		/// </summary>
		void ProcessReceivedMessage_Res_DonateGuild(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			System.Collections.Generic.List<Shared.CostData> costList;
			Shared.Marshaler.Read(__msg, out costList);
			int guildExp;
			// guildExp is read as a 32-bit int once the cost list is fully read, so swapping these
			// two reads would misalign the message.
			Nettention.Proud.Marshaler.Read(__msg, out guildExp);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				__s+=(costList.ToString())+",";
				__s+=(guildExp.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27375, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27375;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Res_DonateGuild(remote,__ctx,costList,guildExp))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27375;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Res_LevelUpGuild carries no arguments, so nothing is read before the post-read check.
		/// The handler gets only the remote ID and context, and its RMI ID is 27376.
		/// </summary>
		void ProcessReceivedMessage_Res_LevelUpGuild(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			// Nothing has been read for this call, so the check runs directly on the message as
			// handed in.
			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				// The argument text stays empty because there are no arguments to append.
				string __s="";
				NotifyCallFromStub((Nettention.Proud.RmiID)27376, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27376;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Res_LevelUpGuild(remote,__ctx))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27376;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Reads a single int emblem index and forwards it to Res_ChangeGuildEmblem under RMI ID
		/// 27377.
		/// </summary>
		void ProcessReceivedMessage_Res_ChangeGuildEmblem(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			int emblemIdx;
			Nettention.Proud.Marshaler.Read(__msg, out emblemIdx);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				// An emblemIdx of 4 yields the text "4,".
				__s+=(emblemIdx.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27377, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27377;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Res_ChangeGuildEmblem(remote,__ctx,emblemIdx))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27377;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Reads an int index and then a GuildSimpleData under RMI ID 27378. The primitive comes
		/// first through the library marshaler, and the game type second through Shared.Marshaler.
		/// </summary>
		void ProcessReceivedMessage_Sync_GuildSimpleData(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			int index;
			Nettention.Proud.Marshaler.Read(__msg, out index);
			Shared.GuildSimpleData data;
			Shared.Marshaler.Read(__msg, out data);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				// For index 0, the text starts with "0," and is followed by the data's own text
				// and comma.
				__s+=(index.ToString())+",";
				__s+=(data.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27378, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27378;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// index is passed through exactly as read, with no range check in this method.
			if(!Sync_GuildSimpleData(remote,__ctx,index,data))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27378;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Reads one int allianceID and forwards it to Send_ChangeAllianceClasses under RMI ID
		/// 27379.
		/// </summary>
		void ProcessReceivedMessage_Send_ChangeAllianceClasses(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			int allianceID;
			Nettention.Proud.Marshaler.Read(__msg, out allianceID);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				__s+=(allianceID.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27379, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27379;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// allianceID is the handler's only argument after the remote ID and context.
			if(!Send_ChangeAllianceClasses(remote,__ctx,allianceID))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27379;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Reads an int delayMinutes and a bool syncToWorld, in that order, and forwards both under
		/// RMI ID 27380.
		/// </summary>
		void ProcessReceivedMessage_Send_BossEventEndMsg(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			int delayMinutes;
			Nettention.Proud.Marshaler.Read(__msg, out delayMinutes);
			bool syncToWorld;
			Nettention.Proud.Marshaler.Read(__msg, out syncToWorld);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				__s+=(delayMinutes.ToString())+",";
				// bool.ToString yields "True" or "False", so delayMinutes 5 with syncToWorld true
				// produces "5,True,".
				__s+=(syncToWorld.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27380, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27380;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Send_BossEventEndMsg(remote,__ctx,delayMinutes,syncToWorld))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27380;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Reads a byte type, an int idx and a bool val in that order, and forwards all three under
		/// RMI ID 27381. Because the byte and the int have different widths, each read type must
		/// match what was written.
		/// </summary>
		void ProcessReceivedMessage_Send_SyncGameOption(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			byte type;
			Nettention.Proud.Marshaler.Read(__msg, out type);
			int idx;
			Nettention.Proud.Marshaler.Read(__msg, out idx);
			bool val;
			Nettention.Proud.Marshaler.Read(__msg, out val);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				__s+=(type.ToString())+",";
				__s+=(idx.ToString())+",";
				// For type 2, idx 7 and val false, the text is "2,7,False,". byte.ToString prints
				// the number, not a name.
				__s+=(val.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27381, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27381;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The three values reach Send_SyncGameOption in the same order they were read.
			if(!Send_SyncGameOption(remote,__ctx,type,idx,val))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27381;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Reads a byte eventType and a bool onOff, and forwards them to Send_OnOffEvent under RMI
		/// ID 27382.
		/// </summary>
		void ProcessReceivedMessage_Send_OnOffEvent(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			byte eventType;
			Nettention.Proud.Marshaler.Read(__msg, out eventType);
			bool onOff;
			Nettention.Proud.Marshaler.Read(__msg, out onOff);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				__s+=(eventType.ToString())+",";
				// eventType 3 with onOff true gives "3,True,".
				__s+=(onOff.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27382, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27382;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Send_OnOffEvent(remote,__ctx,eventType,onOff))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27382;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Forwards a list of event mission data under RMI ID 27383, read as one value by
		/// Shared.Marshaler.
		/// </summary>
		void ProcessReceivedMessage_Res_GetEventMissionInfo(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			System.Collections.Generic.List<Shared.EventMissionData> eventMissionInfoList;
			Shared.Marshaler.Read(__msg, out eventMissionInfoList);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				// As with the other lists, this entry records the list type's name, not its
				// contents.
				__s+=(eventMissionInfoList.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27383, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27383;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Res_GetEventMissionInfo(remote,__ctx,eventMissionInfoList))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27383;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Reads only an Error_Event result and forwards it under RMI ID 27384. Unlike the guild
		/// skill result, no further values follow it on the wire.
		/// </summary>
		void ProcessReceivedMessage_Res_GetEventMissionReward(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			Shared.Error_Event err;
			Shared.Marshaler.Read(__msg, out err);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				__s+=(err.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27384, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27384;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The error value is the handler's sole argument, so any follow-up depends entirely on
			// Res_GetEventMissionReward.
			if(!Res_GetEventMissionReward(remote,__ctx,err))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27384;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

		/// <summary>
		/// Forwards a list of event mission sync entries under RMI ID 27385, the highest ID in this
		/// file. The IDs here run one apart from 27370, so each method's ID can be checked against
		/// its neighbours.
		/// </summary>
		void ProcessReceivedMessage_Send_UpdateEventMissionSyncDataList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx=new Nettention.Proud.RmiContext();
			__ctx.sentFrom=pa.RemoteHostID;
			__ctx.relayed=pa.IsRelayed;
			__ctx.hostTag=hostTag;
			__ctx.encryptMode=pa.EncryptMode;
			__ctx.compressMode=pa.CompressMode;

			System.Collections.Generic.List<Shared.EventMissionSyncData> dataList;
			Shared.Marshaler.Read(__msg, out dataList);

			core.PostCheckReadMessage(__msg, ""); // this prevents foreign message injection attack.

			// profiler에 함수 진입을 알린다.
			if(enableNotifyCallFromStub)
			{
				string __s="";
				__s+=(dataList.ToString())+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27385, "", __s);
			}

			// profiler에 함수 호출 직전임을 알린다.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (Nettention.Proud.RmiID)27385;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}

			// 실제 함수 호출보다 정확히 이 시간 이후에 호출이 완료된 것으로 한다.
			long __pePreAPITime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The list reaches Send_UpdateEventMissionSyncDataList as read, with the remote ID and
			// context ahead of it.
			if(!Send_UpdateEventMissionSyncDataList(remote,__ctx,dataList))
			{
				core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				// The after-summary reuses the same ID, host and tag as the before-summary, so the
				// profiler can pair the two records for this call.
				Nettention.Proud.AfterRmiSummary __af=new Nettention.Proud.AfterRmiSummary();
				__af.rmiID = (Nettention.Proud.RmiID)27385;
				__af.rmiName = "";
				__af.hostID = remote;
				__af.hostTag = hostTag;
				__af.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__pePreAPITime;
				AfterRmiInvocation(__af);
			}
		}

	}
}
