/*
 * Decodes sixteen kinds of incoming server-to-client RMI messages and hands each one's arguments
 * to a method of the same name on this partial Stub class. The messages cover guild raids, guild
 * territory, special events, hero name items, spell patterns and piece exchange. Every
 * ProcessReceivedMessage_ method runs the same sequence: build an RmiContext from the received
 * packet, then read the arguments in wire order, then check that the message was fully consumed.
 * It then optionally reports the call as text, then calls the user method, wrapped in before and
 * after profiling summaries when profiling is on. A false return from the user method makes the
 * core show a not-implemented warning. The RmiId constants tie each handler to the ID it reports
 * in notifications and profiling.
 */
using System.Collections.Generic;
using Nettention.Proud;

namespace GameS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// IDs for this group run consecutively from 27447 to 27462, one for each handler below.
		/// Each handler passes its own constant to NotifyCallFromStub and to both profiling
		/// summaries, so copying the wrong constant into a handler would mislabel its notifications
		/// and timings without changing how it decodes.
		/// </summary>
		private const RmiID RmiId_Send_GuildRaidInfo = (RmiID)27447;
		private const RmiID RmiId_Res_EscapeGuildTerritory = (RmiID)27448;
		private const RmiID RmiId_Res_UsurpTheGuildMaster = (RmiID)27449;
		private const RmiID RmiId_Send_GuildRaidMessage = (RmiID)27450;
		private const RmiID RmiId_Res_GetEventSpecial = (RmiID)27451;
		private const RmiID RmiId_Res_AttendEventSpecial = (RmiID)27452;
		private const RmiID RmiId_Res_ReserveGuildTerritoryEnter = (RmiID)27453;
		private const RmiID RmiId_Send_ReservedTerritoryEnter = (RmiID)27454;
		private const RmiID RmiId_Send_ShowGuidePopup = (RmiID)27455;
		private const RmiID RmiId_Res_UseChangeHeroNameItem = (RmiID)27456;
		private const RmiID RmiId_Res_GetSpellPatterns = (RmiID)27457;
		private const RmiID RmiId_Res_LockSpellPattern = (RmiID)27458;
		private const RmiID RmiId_Res_TurnSpellPatterns = (RmiID)27459;
		private const RmiID RmiId_Send_SpellPatternData = (RmiID)27460;
		private const RmiID RmiId_Res_ExchangedPieceItem = (RmiID)27461;
		private const RmiID RmiId_Res_GuildRaidBossInfo = (RmiID)27462;

		/// <summary>
		/// Handles Send_GuildRaidInfo. It reads an Error_GuildRaidInfo result, then a
		/// GuildRaidInfo, both through Shared.Marshaler, and passes them to Send_GuildRaidInfo
		/// together with the sender's host ID and the context built from the packet.
		/// </summary>
		void ProcessReceivedMessage_Send_GuildRaidInfo(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// The context copies the sender, relay flag, host tag, encryption mode and compression
			// mode from the received packet. This lets the user method see how the message arrived
			// without being given pa itself.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::Shared.Error_GuildRaidInfo result;
			// Fields must be read in the exact order the sender wrote them. Swapping this read
			// with the next one would decode the raid info bytes as the result code and leave the
			// message misaligned for the completeness check.
			global::Shared.Marshaler.Read(__msg, out result);

			global::Shared.GuildRaidInfo raidInfo;
			global::Shared.Marshaler.Read(__msg, out raidInfo);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				strNotifyMsg += result.ToString() + ",";
				strNotifyMsg += raidInfo.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Send_GuildRaidInfo, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			// beforeRmi is assigned and used only inside this branch, which is why it can stay
			// unassigned when profiling is off.
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				// The before and after summaries carry the same ID, host and tag, so a profiler
				// can pair them. rmiName is left empty in both.
				beforeRmi.rmiID = RmiId_Send_GuildRaidInfo;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			// The start time is taken whether or not profiling is enabled. The measured span
			// covers only the user call below, not the decoding or the notification above.
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Send_GuildRaidInfo(remote, rmiContext, result,raidInfo) == false)
			{
				// A false return means the user side did not handle the message. The core shows a
				// warning, and the handler still goes on to the after-profiling step.
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				// A fresh after-summary is built instead of reusing beforeRmi. Only this summary
				// carries elapsedTime.
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Send_GuildRaidInfo;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				// Elapsed time is the difference of two GetTimeMs readings. For example, a start
				// of 5000 and an end of 5012 give 12.
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Res_EscapeGuildTerritory. It reads an ErrorResult through Shared.Marshaler, then
		/// an int usedCrystal through the Proud library's own marshaler, and passes both in that
		/// order to Res_EscapeGuildTerritory.
		/// </summary>
		void ProcessReceivedMessage_Res_EscapeGuildTerritory(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::Shared.ErrorResult result;
			global::Shared.Marshaler.Read(__msg, out result);

			int usedCrystal;
			// Primitive arguments such as this int are read with the Proud library's Marshaler,
			// while game types use Shared.Marshaler. The two readers share one message position,
			// so their order must still match the sender's.
			global::Nettention.Proud.Marshaler.Read(__msg, out usedCrystal);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				strNotifyMsg += result.ToString() + ",";
				// An int prints as its decimal value, so a result R with 30 crystals produces
				// "R,30,".
				strNotifyMsg += usedCrystal.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Res_EscapeGuildTerritory, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Res_EscapeGuildTerritory;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Res_EscapeGuildTerritory(remote, rmiContext, result,usedCrystal) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Res_EscapeGuildTerritory;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Res_UsurpTheGuildMaster. It reads an Error_Guild result, then a GuildData, both
		/// through Shared.Marshaler, and forwards them to Res_UsurpTheGuildMaster.
		/// </summary>
		void ProcessReceivedMessage_Res_UsurpTheGuildMaster(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::Shared.Error_Guild result;
			global::Shared.Marshaler.Read(__msg, out result);

			global::Shared.GuildData guildData;
			// The guild data is read even when the result reports an error. The handler does no
			// checking of its own, so deciding whether guildData is meaningful is left to
			// Res_UsurpTheGuildMaster.
			global::Shared.Marshaler.Read(__msg, out guildData);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				strNotifyMsg += result.ToString() + ",";
				strNotifyMsg += guildData.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Res_UsurpTheGuildMaster, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Res_UsurpTheGuildMaster;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Res_UsurpTheGuildMaster(remote, rmiContext, result,guildData) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Res_UsurpTheGuildMaster;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Send_GuildRaidMessage. It reads a byte raidType, then a GuildRaidState, and
		/// forwards them to Send_GuildRaidMessage. Unlike most handlers here, the first argument is
		/// not a result or error value.
		/// </summary>
		void ProcessReceivedMessage_Send_GuildRaidMessage(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			byte raidType;
			// The byte comes from the Proud marshaler while the GuildRaidState comes from
			// Shared.Marshaler. The byte occupies the first position, so the state is read only
			// after it.
			global::Nettention.Proud.Marshaler.Read(__msg, out raidType);

			global::Shared.GuildRaidState raidState;
			global::Shared.Marshaler.Read(__msg, out raidState);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				// A byte prints as its decimal number, so raidType 2 contributes "2," ahead of the
				// state's text.
				strNotifyMsg += raidType.ToString() + ",";
				strNotifyMsg += raidState.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Send_GuildRaidMessage, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Send_GuildRaidMessage;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Send_GuildRaidMessage(remote, rmiContext, raidType,raidState) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Send_GuildRaidMessage;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Res_GetEventSpecial. It reads an Error_Event result, then a List of
		/// AttendEventData, and forwards both to Res_GetEventSpecial.
		/// </summary>
		void ProcessReceivedMessage_Res_GetEventSpecial(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::Shared.Error_Event result;
			global::Shared.Marshaler.Read(__msg, out result);

			global::System.Collections.Generic.List<global::Shared.AttendEventData> eventInfos;
			// The whole list arrives as one argument. Whatever Shared.Marshaler produces,
			// including an empty list, is passed unchanged to the user method; no element is
			// checked here.
			global::Shared.Marshaler.Read(__msg, out eventInfos);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				strNotifyMsg += result.ToString() + ",";
				strNotifyMsg += eventInfos.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Res_GetEventSpecial, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Res_GetEventSpecial;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Res_GetEventSpecial(remote, rmiContext, result,eventInfos) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Res_GetEventSpecial;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Res_AttendEventSpecial. It reads an Error_Event result, which is the same error
		/// type Res_GetEventSpecial uses, then an int spriteIndex, and forwards both to
		/// Res_AttendEventSpecial.
		/// </summary>
		void ProcessReceivedMessage_Res_AttendEventSpecial(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::Shared.Error_Event result;
			global::Shared.Marshaler.Read(__msg, out result);

			int spriteIndex;
			// spriteIndex is a plain int read by the Proud marshaler. No range check happens here,
			// so a negative or out-of-range value reaches the user method as sent.
			global::Nettention.Proud.Marshaler.Read(__msg, out spriteIndex);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				strNotifyMsg += result.ToString() + ",";
				// For example, result R with spriteIndex 4 yields the notification text "R,4,".
				strNotifyMsg += spriteIndex.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Res_AttendEventSpecial, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Res_AttendEventSpecial;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Res_AttendEventSpecial(remote, rmiContext, result,spriteIndex) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Res_AttendEventSpecial;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Res_ReserveGuildTerritoryEnter. Its only argument is an
		/// Error_ReserveGuildTerritoryEnter result, which is forwarded to
		/// Res_ReserveGuildTerritoryEnter.
		/// </summary>
		void ProcessReceivedMessage_Res_ReserveGuildTerritoryEnter(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::Shared.Error_ReserveGuildTerritoryEnter result;
			// With a single argument, the completeness check that follows flags any bytes the
			// sender placed after the result.
			global::Shared.Marshaler.Read(__msg, out result);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				strNotifyMsg += result.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Res_ReserveGuildTerritoryEnter, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Res_ReserveGuildTerritoryEnter;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Res_ReserveGuildTerritoryEnter(remote, rmiContext, result) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Res_ReserveGuildTerritoryEnter;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Send_ReservedTerritoryEnter, which carries no arguments. Nothing is read before
		/// the completeness check, so that check expects the message body to be empty.
		/// </summary>
		void ProcessReceivedMessage_Send_ReservedTerritoryEnter(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				// With no arguments, the notification text stays an empty string rather than a
				// comma list.
				this.NotifyCallFromStub(RmiId_Send_ReservedTerritoryEnter, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Send_ReservedTerritoryEnter;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Send_ReservedTerritoryEnter(remote, rmiContext) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Send_ReservedTerritoryEnter;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Send_ShowGuidePopup. It reads one ServerGuidePopupType through Shared.Marshaler
		/// and forwards it to Send_ShowGuidePopup.
		/// </summary>
		void ProcessReceivedMessage_Send_ShowGuidePopup(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::Shared.ServerGuidePopupType type;
			global::Shared.Marshaler.Read(__msg, out type);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				// The popup type's ToString output is followed by a comma, giving a one-item list
				// such as "T,".
				strNotifyMsg += type.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Send_ShowGuidePopup, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Send_ShowGuidePopup;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Send_ShowGuidePopup(remote, rmiContext, type) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Send_ShowGuidePopup;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Res_UseChangeHeroNameItem. Its only argument is a List of ItemData; there is no
		/// separate result code, so any success or failure signal must come from the list contents
		/// the user method receives.
		/// </summary>
		void ProcessReceivedMessage_Res_UseChangeHeroNameItem(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::System.Collections.Generic.List<global::Shared.ItemData> itemDatas;
			// Read with Shared.Marshaler as a single list value. The completeness check afterwards
			// confirms that nothing follows the list.
			global::Shared.Marshaler.Read(__msg, out itemDatas);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				strNotifyMsg += itemDatas.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Res_UseChangeHeroNameItem, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Res_UseChangeHeroNameItem;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Res_UseChangeHeroNameItem(remote, rmiContext, itemDatas) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Res_UseChangeHeroNameItem;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Res_GetSpellPatterns. It reads one List of SpellPatternData and forwards it to
		/// Res_GetSpellPatterns. As with the hero name item response, there is no result code in
		/// front of the data.
		/// </summary>
		void ProcessReceivedMessage_Res_GetSpellPatterns(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::System.Collections.Generic.List<global::Shared.SpellPatternData> datas;
			// An empty list is passed along just like a full one. The handler does not distinguish
			// between them.
			global::Shared.Marshaler.Read(__msg, out datas);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				strNotifyMsg += datas.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Res_GetSpellPatterns, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Res_GetSpellPatterns;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Res_GetSpellPatterns(remote, rmiContext, datas) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Res_GetSpellPatterns;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Res_LockSpellPattern. Its only argument is an Error_SpellPattern, named error
		/// here rather than result, and it is forwarded to Res_LockSpellPattern.
		/// </summary>
		void ProcessReceivedMessage_Res_LockSpellPattern(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::Shared.Error_SpellPattern error;
			global::Shared.Marshaler.Read(__msg, out error);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				// The error's ToString output plus a trailing comma forms the whole notification
				// text.
				strNotifyMsg += error.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Res_LockSpellPattern, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Res_LockSpellPattern;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Res_LockSpellPattern(remote, rmiContext, error) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Res_LockSpellPattern;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Res_TurnSpellPatterns. It reads a SpellPatternData, a List of ItemData and a
		/// List of CostData, in that order, and passes all three in the same order to
		/// Res_TurnSpellPatterns.
		/// </summary>
		void ProcessReceivedMessage_Res_TurnSpellPatterns(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::Shared.SpellPatternData data;
			global::Shared.Marshaler.Read(__msg, out data);

			global::System.Collections.Generic.List<global::Shared.ItemData> items;
			// The item list follows the pattern data on the wire. Reading it before the data would
			// misalign every later field.
			global::Shared.Marshaler.Read(__msg, out items);

			global::System.Collections.Generic.List<global::Shared.CostData> costs;
			// Costs are the last field. After this read the message should be fully consumed,
			// which the check below verifies.
			global::Shared.Marshaler.Read(__msg, out costs);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				strNotifyMsg += data.ToString() + ",";
				strNotifyMsg += items.ToString() + ",";
				// Three arguments produce three comma-terminated parts, such as "D,I,C,".
				strNotifyMsg += costs.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Res_TurnSpellPatterns, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Res_TurnSpellPatterns;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Res_TurnSpellPatterns(remote, rmiContext, data,items,costs) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Res_TurnSpellPatterns;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Send_SpellPatternData. It reads a single SpellPatternData, the same type
		/// Res_TurnSpellPatterns receives first, and forwards it to Send_SpellPatternData.
		/// </summary>
		void ProcessReceivedMessage_Send_SpellPatternData(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::Shared.SpellPatternData data;
			global::Shared.Marshaler.Read(__msg, out data);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				// One argument gives notification text of the form "D,".
				strNotifyMsg += data.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Send_SpellPatternData, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Send_SpellPatternData;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Send_SpellPatternData(remote, rmiContext, data) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Send_SpellPatternData;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Res_ExchangedPieceItem. It reads an Error_Exchange, a List of ItemData and a
		/// List of CostData, and forwards them in that order to Res_ExchangedPieceItem. The two
		/// trailing lists have the same types and order as in Res_TurnSpellPatterns.
		/// </summary>
		void ProcessReceivedMessage_Res_ExchangedPieceItem(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::Shared.Error_Exchange error;
			global::Shared.Marshaler.Read(__msg, out error);

			global::System.Collections.Generic.List<global::Shared.ItemData> items;
			// Items and costs are read even when the error value reports a failure. Interpreting
			// them in that case is left to the user method.
			global::Shared.Marshaler.Read(__msg, out items);

			global::System.Collections.Generic.List<global::Shared.CostData> costs;
			// The cost list is the final field. If the sender adds anything after it, the
			// completeness check below flags the leftover bytes.
			global::Shared.Marshaler.Read(__msg, out costs);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				strNotifyMsg += error.ToString() + ",";
				strNotifyMsg += items.ToString() + ",";
				strNotifyMsg += costs.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Res_ExchangedPieceItem, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Res_ExchangedPieceItem;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Res_ExchangedPieceItem(remote, rmiContext, error,items,costs) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Res_ExchangedPieceItem;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}

		/// <summary>
		/// Handles Res_GuildRaidBossInfo. It reads a single List of GuildRaidBossInfo and forwards
		/// it to Res_GuildRaidBossInfo, with no accompanying result code.
		/// </summary>
		void ProcessReceivedMessage_Res_GuildRaidBossInfo(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// 인수들을 꺼냅니다.
			global::System.Collections.Generic.List<global::Shared.GuildRaidBossInfo> bossInfo;
			// The list is the whole payload. An empty list reaches the user method unchanged.
			global::Shared.Marshaler.Read(__msg, out bossInfo);


			// 메시지에서 읽을 것을 다 읽었는지 점검합니다.
			core.PostCheckReadMessage(__msg, "");

			// User Notify call
			if(enableNotifyCallFromStub)
			{
				string strNotifyMsg = "";
				strNotifyMsg += bossInfo.ToString() + ",";
				this.NotifyCallFromStub(RmiId_Res_GuildRaidBossInfo, "", strNotifyMsg);
			}

			// user profiler
			BeforeRmiSummary beforeRmi;
			if(enableStubProfiling)
			{			
				beforeRmi = new BeforeRmiSummary();
				beforeRmi.rmiID = RmiId_Res_GuildRaidBossInfo;
				beforeRmi.rmiName = "";
				beforeRmi.hostID = remote;
				beforeRmi.hostTag = hostTag;
				this.BeforeRmiInvocation(beforeRmi);
			}
			long newStartTime;
			newStartTime=PreciseCurrentTime.GetTimeMs();

			// 실제 호출부
			if (this.Res_GuildRaidBossInfo(remote, rmiContext, bossInfo) == false)
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{	
				AfterRmiSummary afterRmi = new AfterRmiSummary();
				afterRmi.rmiID = RmiId_Res_GuildRaidBossInfo;
				afterRmi.rmiName = "";
				afterRmi.hostID = remote;
				afterRmi.hostTag = hostTag;
				afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - newStartTime;
				this.AfterRmiInvocation(afterRmi);
			}
		}
	}
}
