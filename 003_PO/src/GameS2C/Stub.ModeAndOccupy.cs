/*
 * Each method here unpacks one incoming remote call from a ProudNet message and hands its
 * arguments to a matching handler method on this partial Stub class. Every method takes the same
 * path: build an RmiContext from the receive info, read the arguments in a fixed order, run the
 * core's post-read check, then call the handler. Around that call it can optionally send a notify
 * report and profiling summaries. The handler's boolean result decides whether the core shows a
 * not-implemented warning. Two class-wide flags, enableNotifyCallFromStub and enableStubProfiling,
 * switch the optional reporting on, and the fifteen methods use RmiIDs 27048 to 27062, one each.
 */
using Nettention.Proud;
using System.Collections.Generic;
using UnityEngine;

namespace GameS2C
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Reads one list of ride records and passes it to Res_RideList under RmiID 27048. Its
		/// layout matches ProcessReceivedMessage_Send_UpdateRideList exactly, so the two calls
		/// differ only by ID, name and handler.
		/// </summary>
		void ProcessReceivedMessage_Res_RideList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// The context carries facts about this delivery to the handler: the sending host,
			// whether it was relayed, the host tag, and the encryption and compression modes. The
			// handler also receives the remote HostID as a separate argument.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.RideData> rideDatas;
			// Project types such as this list go through the Shared marshaler, while plain values
			// elsewhere use the library's Marshaler. Arguments must be read in the same order and
			// types the sender wrote them, or every later read and the post-read check see shifted
			// data.
			Shared.Marshaler.Read(__msg, out rideDatas);
			// The post-read check runs after every argument is read and before any handler code.
			// It is labelled with the RMI name so that whatever it reports points at this call.
			base.core.PostCheckReadMessage(__msg, "rmi name: Res_RideList");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				// For a List, the default ToString gives the type name and not the items. The
				// notify text for a list argument therefore shows only its type followed by a
				// comma.
				additionalMessage += rideDatas.ToString() + ",";
				// The ID, the name and the argument text are reported only when
				// enableNotifyCallFromStub is set. The text is built inside the branch, so no
				// string work happens when the flag is off.
				NotifyCallFromStub((RmiID)27048, "Res_RideList", additionalMessage);
			}

			if(enableStubProfiling)
			{
				// The before-summary holds the ID, name, remote host and tag. The after-summary
				// repeats the same four fields and adds the elapsed time, so a profiler can pair
				// the two reports.
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27048;
				beforeRmiSummary.rmiName="Res_RideList";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			// beginTime is read after the notify and before-hook steps, so the measured span
			// covers only the handler call. It is read even when profiling is off. Example:
			// beginTime 5000 and a reading of 5007 after the handler give an elapsedTime of 7 ms.
			long beginTime=PreciseCurrentTime.GetTimeMs();

			// A false return means the handler did not take this call. The warning is shown, and
			// the after-profiling step still runs afterwards.
			if (!Res_RideList(remote,rmiContext, rideDatas)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Res_RideList");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27048;
				afterRmiSummary.rmiName="Res_RideList";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads one list of ride records under RmiID 27049 and passes it to Send_UpdateRideList.
		/// The read, notify and profiling steps are identical to those of Res_RideList.
		/// </summary>
		void ProcessReceivedMessage_Send_UpdateRideList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.RideData> rideDatas;
			// Swapping this read for another type would misalign the message, because the sender's
			// write order is the only framing the reads rely on.
			Shared.Marshaler.Read(__msg, out rideDatas);
			base.core.PostCheckReadMessage(__msg, "rmi name: Send_UpdateRideList");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				// Like the list in Res_RideList, this list prints only its type name, so the
				// notify text cannot tell apart two lists with different contents.
				additionalMessage += rideDatas.ToString() + ",";
				NotifyCallFromStub((RmiID)27049, "Send_UpdateRideList", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27049;
				beforeRmiSummary.rmiName="Send_UpdateRideList";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			// The handler receives the list as read; nothing here checks it for emptiness or
			// content before the call.
			if (!Send_UpdateRideList(remote,rmiContext, rideDatas)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Send_UpdateRideList");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27049;
				afterRmiSummary.rmiName="Send_UpdateRideList";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads three values in order, a byte Mode, an int _time and an int _occID, and calls
		/// Send_ModeStart under RmiID 27050.
		/// </summary>
		void ProcessReceivedMessage_Send_ModeStart(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			byte Mode;
			// The byte comes first, then two ints; a sender that writes these in any other order
			// or width would shift _time and _occID.
			Marshaler.Read(__msg, out Mode);
			int _time;
			Marshaler.Read(__msg, out _time);
			int _occID;
			Marshaler.Read(__msg, out _occID);
			base.core.PostCheckReadMessage(__msg, "rmi name: Send_ModeStart");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += Mode.ToString() + ",";
				additionalMessage += _time.ToString() + ",";
				additionalMessage += _occID.ToString() + ",";
				// The values join in read order, each followed by a comma. Example: Mode 2, _time
				// 30 and _occID 5 give "2,30,5,", with the trailing comma kept.
				NotifyCallFromStub((RmiID)27050, "Send_ModeStart", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27050;
				beforeRmiSummary.rmiName="Send_ModeStart";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			// The three values are passed in the order they were read, after the remote HostID and
			// the context.
			if (!Send_ModeStart(remote,rmiContext, Mode, _time, _occID)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Send_ModeStart");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27050;
				afterRmiSummary.rmiName="Send_ModeStart";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads a byte mode then an int _time and calls Send_ModeEnd under RmiID 27051. It carries
		/// the same first two values as Send_ModeStart but no _occID.
		/// </summary>
		void ProcessReceivedMessage_Send_ModeEnd(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			byte mode;
			Marshaler.Read(__msg, out mode);
			int _time;
			Marshaler.Read(__msg, out _time);
			base.core.PostCheckReadMessage(__msg, "rmi name: Send_ModeEnd");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += mode.ToString() + ",";
				additionalMessage += _time.ToString() + ",";
				// Example: mode 2 and _time 0 produce "2,0," for the notify report.
				NotifyCallFromStub((RmiID)27051, "Send_ModeEnd", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27051;
				beforeRmiSummary.rmiName="Send_ModeEnd";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			// As in the other methods, the timing start is taken right before the handler so
			// deserialisation cost is left out.
			long beginTime=PreciseCurrentTime.GetTimeMs();

			if (!Send_ModeEnd(remote,rmiContext, mode, _time)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Send_ModeEnd");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27051;
				afterRmiSummary.rmiName="Send_ModeEnd";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads five values in the order byte mode, int curr_time, byte occState, int _belongID
		/// and int _timeOrCount, then calls Send_ModeCurrentState under RmiID 27052.
		/// </summary>
		void ProcessReceivedMessage_Send_ModeCurrentState(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			byte mode;
			Marshaler.Read(__msg, out mode);
			int curr_time;
			Marshaler.Read(__msg, out curr_time);
			byte occState;
			// The two bytes are not adjacent: mode and occState sit on either side of curr_time.
			// Reading them together would misplace every following int.
			Marshaler.Read(__msg, out occState);
			int _belongID;
			Marshaler.Read(__msg, out _belongID);
			int _timeOrCount;
			Marshaler.Read(__msg, out _timeOrCount);
			base.core.PostCheckReadMessage(__msg, "rmi name: Send_ModeCurrentState");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += mode.ToString() + ",";
				additionalMessage += curr_time.ToString() + ",";
				additionalMessage += occState.ToString() + ",";
				additionalMessage += _belongID.ToString() + ",";
				additionalMessage += _timeOrCount.ToString() + ",";
				// Example: mode 1, curr_time 120, occState 0, _belongID 7 and _timeOrCount 3
				// produce "1,120,0,7,3,".
				NotifyCallFromStub((RmiID)27052, "Send_ModeCurrentState", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27052;
				beforeRmiSummary.rmiName="Send_ModeCurrentState";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			// The handler gets the five values in read order. Whether _timeOrCount holds a time or
			// a count is left to the handler.
			if (!Send_ModeCurrentState(remote,rmiContext, mode, curr_time, occState, _belongID, _timeOrCount)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Send_ModeCurrentState");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27052;
				afterRmiSummary.rmiName="Send_ModeCurrentState";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Carries no arguments: after building the context it goes straight to the post-read check
		/// and then calls Send_ModeReturnToZone under RmiID 27053.
		/// </summary>
		void ProcessReceivedMessage_Send_ModeReturnToZone(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// With nothing read, the post-read check sees the message exactly as received, so any
			// payload the sender adds would be left unread at this point.
			base.core.PostCheckReadMessage(__msg, "rmi name: Send_ModeReturnToZone");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				// The notify text stays empty because there are no values to append.
				NotifyCallFromStub((RmiID)27053, "Send_ModeReturnToZone", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27053;
				beforeRmiSummary.rmiName="Send_ModeReturnToZone";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			if (!Send_ModeReturnToZone(remote,rmiContext)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Send_ModeReturnToZone");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27053;
				afterRmiSummary.rmiName="Send_ModeReturnToZone";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads an ErrorResult, a long joinTime, an int curntCount and a byte raceType, then calls
		/// Res_RVR under RmiID 27054.
		/// </summary>
		void ProcessReceivedMessage_Res_RVR(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.ErrorResult errorResult;
			// The result comes first and through the Shared marshaler, while the remaining three
			// use the library marshaler. The long must be read as a long, not an int, to keep
			// later reads aligned.
			Shared.Marshaler.Read(__msg, out errorResult);
			long joinTime;
			Marshaler.Read(__msg, out joinTime);
			int curntCount;
			Marshaler.Read(__msg, out curntCount);
			byte raceType;
			Marshaler.Read(__msg, out raceType);
			base.core.PostCheckReadMessage(__msg, "rmi name: Res_RVR");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += errorResult.ToString() + ",";
				additionalMessage += joinTime.ToString() + ",";
				additionalMessage += curntCount.ToString() + ",";
				additionalMessage += raceType.ToString() + ",";
				// The text joins four values, each followed by a comma; the first part comes from
				// the ErrorResult type's own ToString.
				NotifyCallFromStub((RmiID)27054, "Res_RVR", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27054;
				beforeRmiSummary.rmiName="Res_RVR";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			if (!Res_RVR(remote,rmiContext, errorResult, joinTime, curntCount, raceType)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Res_RVR");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27054;
				afterRmiSummary.rmiName="Res_RVR";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads an ErrorResult, a long waitTime and an int queuePoint, then calls Res_CancelRVR
		/// under RmiID 27055. Its layout matches the start of Res_RVR but without the trailing
		/// byte.
		/// </summary>
		void ProcessReceivedMessage_Res_CancelRVR(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.ErrorResult errorResult;
			Shared.Marshaler.Read(__msg, out errorResult);
			long waitTime;
			// waitTime is a long and queuePoint an int. Their order after the result must match
			// the sender's.
			Marshaler.Read(__msg, out waitTime);
			int queuePoint;
			Marshaler.Read(__msg, out queuePoint);
			base.core.PostCheckReadMessage(__msg, "rmi name: Res_CancelRVR");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += errorResult.ToString() + ",";
				additionalMessage += waitTime.ToString() + ",";
				additionalMessage += queuePoint.ToString() + ",";
				// Example: waitTime 15000 and queuePoint 4 append "15000,4," after the result
				// text.
				NotifyCallFromStub((RmiID)27055, "Res_CancelRVR", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27055;
				beforeRmiSummary.rmiName="Res_CancelRVR";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			if (!Res_CancelRVR(remote,rmiContext, errorResult, waitTime, queuePoint)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Res_CancelRVR");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27055;
				afterRmiSummary.rmiName="Res_CancelRVR";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads seven values, string nickname, int key, int channel, byte enterNum, long timeEnd,
		/// int belongID and a guild record, then calls Send_EnterOccupy under RmiID 27056.
		/// </summary>
		void ProcessReceivedMessage_Send_EnterOccupy(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			string nickname;
			// The string is read first, so its length framing decides where the key and all later
			// values start.
			Marshaler.Read(__msg, out nickname);
			int key;
			Marshaler.Read(__msg, out key);
			int channel;
			Marshaler.Read(__msg, out channel);
			byte enterNum;
			Marshaler.Read(__msg, out enterNum);
			long timeEnd;
			Marshaler.Read(__msg, out timeEnd);
			int belongID;
			Marshaler.Read(__msg, out belongID);
			Shared.Guild_Contents guildInfo;
			// The guild record is read last and through the Shared marshaler, after six
			// library-marshaled values.
			Shared.Marshaler.Read(__msg, out guildInfo);
			base.core.PostCheckReadMessage(__msg, "rmi name: Send_EnterOccupy");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += nickname.ToString() + ",";
				additionalMessage += key.ToString() + ",";
				additionalMessage += channel.ToString() + ",";
				additionalMessage += enterNum.ToString() + ",";
				additionalMessage += timeEnd.ToString() + ",";
				additionalMessage += belongID.ToString() + ",";
				additionalMessage += guildInfo.ToString() + ",";
				// Seven comma-terminated parts are built; the guild part depends on that type's
				// own ToString.
				NotifyCallFromStub((RmiID)27056, "Send_EnterOccupy", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27056;
				beforeRmiSummary.rmiName="Send_EnterOccupy";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			// All seven values go to the handler in read order, after the remote HostID and the
			// context.
			if (!Send_EnterOccupy(remote,rmiContext, nickname, key, channel, enterNum, timeEnd, belongID, guildInfo)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Send_EnterOccupy");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27056;
				afterRmiSummary.rmiName="Send_EnterOccupy";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads a byte receivedMode then a bool _matchingState and calls Send_MatchingState under
		/// RmiID 27057.
		/// </summary>
		void ProcessReceivedMessage_Send_MatchingState(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			byte receivedMode;
			Marshaler.Read(__msg, out receivedMode);
			bool _matchingState;
			Marshaler.Read(__msg, out _matchingState);
			base.core.PostCheckReadMessage(__msg, "rmi name: Send_MatchingState");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += receivedMode.ToString() + ",";
				// A bool prints as True or False, so mode 3 with state true gives "3,True,".
				additionalMessage += _matchingState.ToString() + ",";
				NotifyCallFromStub((RmiID)27057, "Send_MatchingState", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27057;
				beforeRmiSummary.rmiName="Send_MatchingState";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			if (!Send_MatchingState(remote,rmiContext, receivedMode, _matchingState)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Send_MatchingState");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27057;
				afterRmiSummary.rmiName="Send_MatchingState";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads two ints, zeroBelongIDCnt then dragonBloodUsingCnt, and calls Send_OccupyReqCnt
		/// under RmiID 27058.
		/// </summary>
		void ProcessReceivedMessage_Send_OccupyReqCnt(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int zeroBelongIDCnt;
			Marshaler.Read(__msg, out zeroBelongIDCnt);
			int dragonBloodUsingCnt;
			Marshaler.Read(__msg, out dragonBloodUsingCnt);
			base.core.PostCheckReadMessage(__msg, "rmi name: Send_OccupyReqCnt");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += zeroBelongIDCnt.ToString() + ",";
				additionalMessage += dragonBloodUsingCnt.ToString() + ",";
				// Example: counts 0 and 12 give "0,12,".
				NotifyCallFromStub((RmiID)27058, "Send_OccupyReqCnt", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27058;
				beforeRmiSummary.rmiName="Send_OccupyReqCnt";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			if (!Send_OccupyReqCnt(remote,rmiContext, zeroBelongIDCnt, dragonBloodUsingCnt)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Send_OccupyReqCnt");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27058;
				afterRmiSummary.rmiName="Send_OccupyReqCnt";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads a byte changeBelongID then an int dragonBloodUsingCnt and calls
		/// Send_DragonBloodPoint under RmiID 27059. Here the belong value is a byte, unlike the int
		/// belong values in Send_ModeCurrentState and Send_EnterOccupy.
		/// </summary>
		void ProcessReceivedMessage_Send_DragonBloodPoint(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			byte changeBelongID;
			// Reading this as an int would consume three extra bytes and corrupt
			// dragonBloodUsingCnt.
			Marshaler.Read(__msg, out changeBelongID);
			int dragonBloodUsingCnt;
			Marshaler.Read(__msg, out dragonBloodUsingCnt);
			base.core.PostCheckReadMessage(__msg, "rmi name: Send_DragonBloodPoint");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += changeBelongID.ToString() + ",";
				additionalMessage += dragonBloodUsingCnt.ToString() + ",";
				NotifyCallFromStub((RmiID)27059, "Send_DragonBloodPoint", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27059;
				beforeRmiSummary.rmiName="Send_DragonBloodPoint";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			if (!Send_DragonBloodPoint(remote,rmiContext, changeBelongID, dragonBloodUsingCnt)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Send_DragonBloodPoint");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27059;
				afterRmiSummary.rmiName="Send_DragonBloodPoint";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads an ErrorResult followed by two lists, capture results then gimmick data, all
		/// through the Shared marshaler, and calls Res_RVR_PlayingResult under RmiID 27060.
		/// </summary>
		void ProcessReceivedMessage_Res_RVR_PlayingResult(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.ErrorResult errorResult;
			Shared.Marshaler.Read(__msg, out errorResult);
			System.Collections.Generic.List<Shared.CaptureResult> captureInfo;
			Shared.Marshaler.Read(__msg, out captureInfo);
			System.Collections.Generic.List<Shared.GimmickSimpleData> gimmickInfo;
			// The gimmick list follows the capture list directly, so the capture list must be
			// fully consumed first.
			Shared.Marshaler.Read(__msg, out gimmickInfo);
			base.core.PostCheckReadMessage(__msg, "rmi name: Res_RVR_PlayingResult");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += errorResult.ToString() + ",";
				additionalMessage += captureInfo.ToString() + ",";
				additionalMessage += gimmickInfo.ToString() + ",";
				// Both list parts show only their type names, so the notify text reveals the
				// result but not how many entries each list had.
				NotifyCallFromStub((RmiID)27060, "Res_RVR_PlayingResult", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27060;
				beforeRmiSummary.rmiName="Res_RVR_PlayingResult";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			if (!Res_RVR_PlayingResult(remote,rmiContext, errorResult, captureInfo, gimmickInfo)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Res_RVR_PlayingResult");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27060;
				afterRmiSummary.rmiName="Res_RVR_PlayingResult";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads an int nMaxValue then a list of ints and calls Send_KillAssistInfo under RmiID
		/// 27061.
		/// </summary>
		void ProcessReceivedMessage_Send_KillAssistInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int nMaxValue;
			Marshaler.Read(__msg, out nMaxValue);
			System.Collections.Generic.List<int> killAssistData;
			// The list of ints uses the Shared marshaler even though its elements are plain ints,
			// while nMaxValue before it uses the library marshaler.
			Shared.Marshaler.Read(__msg, out killAssistData);
			base.core.PostCheckReadMessage(__msg, "rmi name: Send_KillAssistInfo");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += nMaxValue.ToString() + ",";
				// As with the other lists, this appends the List type name rather than the kill
				// and assist numbers.
				additionalMessage += killAssistData.ToString() + ",";
				NotifyCallFromStub((RmiID)27061, "Send_KillAssistInfo", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27061;
				beforeRmiSummary.rmiName="Send_KillAssistInfo";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			if (!Send_KillAssistInfo(remote,rmiContext, nMaxValue, killAssistData)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Send_KillAssistInfo");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27061;
				afterRmiSummary.rmiName="Send_KillAssistInfo";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Reads an ErrorResult, an int gimmickID, an int charKey and a Unity Vector3 gimmickArea,
		/// then calls Res_Occupy_BombAttack under RmiID 27062.
		/// </summary>
		void ProcessReceivedMessage_Res_Occupy_BombAttack(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.ErrorResult errorResult;
			Shared.Marshaler.Read(__msg, out errorResult);
			int gimmickID;
			Marshaler.Read(__msg, out gimmickID);
			int charKey;
			Marshaler.Read(__msg, out charKey);
			UnityEngine.Vector3 gimmickArea;
			// The Vector3 is read last through the Shared marshaler, after two library-marshaled
			// ints.
			Shared.Marshaler.Read(__msg, out gimmickArea);
			base.core.PostCheckReadMessage(__msg, "rmi name: Res_Occupy_BombAttack");

			if(this.enableNotifyCallFromStub)
			{
				string additionalMessage = "" ;
				additionalMessage += errorResult.ToString() + ",";
				additionalMessage += gimmickID.ToString() + ",";
				additionalMessage += charKey.ToString() + ",";
				// Unity's Vector3 ToString prints its three components in parentheses, so this
				// part of the text itself contains commas besides the separator.
				additionalMessage += gimmickArea.ToString() + ",";
				NotifyCallFromStub((RmiID)27062, "Res_Occupy_BombAttack", additionalMessage);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID=(RmiID)27062;
				beforeRmiSummary.rmiName="Res_Occupy_BombAttack";
				beforeRmiSummary.hostID=remote;
				beforeRmiSummary.hostTag=hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beginTime=PreciseCurrentTime.GetTimeMs();

			// The four values go to the handler in read order. As everywhere in this class, a
			// false return only produces a warning and does not stop the after-profiling report.
			if (!Res_Occupy_BombAttack(remote,rmiContext, errorResult, gimmickID, charKey, gimmickArea)) 
			{
				base.core.ShowNotImplementedRmiWarning("rmi name: Res_Occupy_BombAttack");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID=(RmiID)27062;
				afterRmiSummary.rmiName="Res_Occupy_BombAttack";
				afterRmiSummary.hostID=remote;
				afterRmiSummary.hostTag=hostTag;
				afterRmiSummary.elapsedTime=PreciseCurrentTime.GetTimeMs()-beginTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	}


}
