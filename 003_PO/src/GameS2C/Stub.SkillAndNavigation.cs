/*
 * Turns each incoming remote call in this group into a call on a matching handler method of Stub,
 * with one ProcessReceivedMessage_ method per call name. Every such method follows the same
 * sequence. It copies the sender, relay flag, host tag, encryption mode and compression mode from
 * the ReceivedMessage into a fresh RmiContext, then reads the arguments from the Message in a
 * fixed order and calls core.PostCheckReadMessage. Only when the matching flags are set does it
 * report the parameter text and a before-summary. It then times the handler call, has core warn
 * when the handler returns false, and with profiling on reports an after-summary with the elapsed
 * time. The methods share the core object and the enableNotifyCallFromStub and enableStubProfiling
 * flags.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;


#pragma warning disable 1591

namespace GameS2C
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Handles Res_UseEmotion, which carries no arguments beyond the context, so nothing is
		/// read from the message before the post-read check.
		/// </summary>
		void ProcessReceivedMessage_Res_UseEmotion(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// A new context is built for every call, so the handler sees where this particular
			// message came from and how it was carried; nothing is reused between calls.
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			// This always runs after the last argument read and before any notification or handler
			// code; here it follows the context setup directly because this call has no arguments.
			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				// With no arguments to append, the reported parameter text stays empty.
				string parameterText = System.String.Empty;
				// The numeric RmiID here, in the before-summary and in the after-summary must be
				// the same for one call; each method in this group uses its own ID, from 27493 to
				// 27507.
				NotifyCallFromStub((RmiID)27493, "Res_UseEmotion", parameterText);
			}

			// BeforeRmiInvocation is reached only when profiling is enabled, and it receives the
			// ID, name, remote host and tag but no timing.
			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27493;
				summary.rmiName = "Res_UseEmotion";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			// The start time is taken whether or not profiling is on, but its value is used only
			// in the after-summary.
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// The handler receives the sending host and the built context. When it returns false,
			// core shows a not-implemented warning naming this call, and processing still goes on
			// to the profiling step.
			if (!Res_UseEmotion(remote, __ctx ))
				core.ShowNotImplementedRmiWarning("Res_UseEmotion");
			// The after-summary is built only with profiling enabled; it repeats the ID, name,
			// host and tag of the before-summary so the two can be paired.
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27493;
				summary.rmiName = "Res_UseEmotion";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Elapsed time is the difference of two GetTimeMs readings around the handler,
				// covering the handler and any warning call but not the argument reads; a start of
				// 5000 and an end of 5012 give 12.
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Send_UsedEmotion, whose two int arguments, id and then index, are taken one
		/// after another from the same message.
		/// </summary>
		void ProcessReceivedMessage_Send_UsedEmotion(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int id;
			// The reads must stay in the order the sender wrote the values, or the handler would
			// get index in place of id and the other way round.
			Marshaler.Read(__msg,out id);
			int index;
			Marshaler.Read(__msg,out index);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				// Each value is followed by a comma, so id 7 and index 2 produce the text "7,2,"
				// with a trailing comma.
				parameterText += id + ",";
				parameterText += index + ",";
				NotifyCallFromStub((RmiID)27494, "Send_UsedEmotion", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27494;
				summary.rmiName = "Send_UsedEmotion";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// The arguments reach the handler in the order they were read, after the remote host
			// and the context.
			if (!Send_UsedEmotion(remote, __ctx , id, index))
				core.ShowNotImplementedRmiWarning("Send_UsedEmotion");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27494;
				summary.rmiName = "Send_UsedEmotion";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Res_SyncArena by reading one Shared.Arena_ModeState value followed by four ints.
		/// </summary>
		void ProcessReceivedMessage_Res_SyncArena(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			Shared.Arena_ModeState modeState;
			// The mode state is read through Shared.Marshaler, while the ints below use the
			// unqualified Marshaler; both read from the same message in turn.
			Shared.Marshaler.Read(__msg,out modeState);
			int remainingRespawnDistance;
			// The four ints come in the fixed order remainingRespawnDistance, remainingTime,
			// arenaCenter, arenaRadius, and arenaCenter arrives as a single int.
			Marshaler.Read(__msg,out remainingRespawnDistance);
			int remainingTime;
			Marshaler.Read(__msg,out remainingTime);
			int arenaCenter;
			Marshaler.Read(__msg,out arenaCenter);
			int arenaRadius;
			Marshaler.Read(__msg,out arenaRadius);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				// The mode state enters the text through its ToString, so its appearance depends
				// on that type; the ints print as decimal numbers.
				parameterText += modeState.ToString() + ",";
				parameterText += remainingRespawnDistance + ",";
				parameterText += remainingTime + ",";
				parameterText += arenaCenter + ",";
				parameterText += arenaRadius + ",";
				NotifyCallFromStub((RmiID)27495, "Res_SyncArena", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27495;
				summary.rmiName = "Res_SyncArena";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// All five arena values are passed by position, so a change in read order also needs a
			// matching change in the handler's parameter order, or a radius would land in the
			// center slot.
			if (!Res_SyncArena(remote, __ctx , modeState, remainingRespawnDistance, remainingTime, arenaCenter, arenaRadius))
				core.ShowNotImplementedRmiWarning("Res_SyncArena");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27495;
				summary.rmiName = "Res_SyncArena";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Sync_StochasticSkills_NewTarget by reading an owner ID and then a list of
		/// Shared.StochasticSkill records.
		/// </summary>
		void ProcessReceivedMessage_Sync_StochasticSkills_NewTarget(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int ownerID;
			Marshaler.Read(__msg,out ownerID);
			System.Collections.Generic.List<Shared.StochasticSkill> data;
			Shared.Marshaler.Read(__msg,out data);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				parameterText += ownerID + ",";
				// Concatenating a List adds what its ToString returns, which for List<T> is the
				// type name rather than the items; a null list adds nothing but the comma.
				parameterText += data + ",";
				NotifyCallFromStub((RmiID)27496, "Sync_StochasticSkills_NewTarget", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27496;
				summary.rmiName = "Sync_StochasticSkills_NewTarget";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// The list is handed to the handler as read; this method neither copies nor checks it.
			if (!Sync_StochasticSkills_NewTarget(remote, __ctx , ownerID, data))
				core.ShowNotImplementedRmiWarning("Sync_StochasticSkills_NewTarget");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27496;
				summary.rmiName = "Sync_StochasticSkills_NewTarget";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Sync_HeroSkillNPassiveDatas by reading a skill data list followed by a passive
		/// data list.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSkillNPassiveDatas(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.SkillData> skillData;
			// The skill list has to be read before the passive list because both come from one
			// message in sequence.
			Shared.Marshaler.Read(__msg,out skillData);
			System.Collections.Generic.List<Shared.PassiveData> passiveData;
			Shared.Marshaler.Read(__msg,out passiveData);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				// Both lists enter the text through their ToString, so the notification shows
				// their types rather than their contents.
				parameterText += skillData + ",";
				parameterText += passiveData + ",";
				NotifyCallFromStub((RmiID)27497, "Sync_HeroSkillNPassiveDatas", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27497;
				summary.rmiName = "Sync_HeroSkillNPassiveDatas";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// Only a true return from the handler suppresses the not-implemented warning; the two
			// lists are handed over exactly as read.
			if (!Sync_HeroSkillNPassiveDatas(remote, __ctx , skillData, passiveData))
				core.ShowNotImplementedRmiWarning("Sync_HeroSkillNPassiveDatas");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27497;
				summary.rmiName = "Sync_HeroSkillNPassiveDatas";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Res_UseItem_Ether by reading an error result, an int index and an item list, in
		/// that order.
		/// </summary>
		void ProcessReceivedMessage_Res_UseItem_Ether(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			Shared.ErrorResult error;
			// The error value is read first and passed through unchanged. No branch depends on it
			// here, so the handler runs whatever the error is.
			Shared.Marshaler.Read(__msg,out error);
			int etherGoldIndex;
			Marshaler.Read(__msg,out etherGoldIndex);
			System.Collections.Generic.List<Shared.ItemData> item;
			Shared.Marshaler.Read(__msg,out item);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				parameterText += error.ToString() + ",";
				parameterText += etherGoldIndex + ",";
				parameterText += item + ",";
				NotifyCallFromStub((RmiID)27498, "Res_UseItem_Ether", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27498;
				summary.rmiName = "Res_UseItem_Ether";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Res_UseItem_Ether(remote, __ctx , error, etherGoldIndex, item))
				core.ShowNotImplementedRmiWarning("Res_UseItem_Ether");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27498;
				summary.rmiName = "Res_UseItem_Ether";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Res_ContentNavigationInfo, whose only argument is a list of navigation reward
		/// records.
		/// </summary>
		void ProcessReceivedMessage_Res_ContentNavigationInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.NavigationRewardInfo> info;
			Shared.Marshaler.Read(__msg,out info);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				// As elsewhere, the list shows up in the text only through its ToString, followed
				// by one comma.
				parameterText += info + ",";
				NotifyCallFromStub((RmiID)27499, "Res_ContentNavigationInfo", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27499;
				summary.rmiName = "Res_ContentNavigationInfo";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// The reward list goes to the handler unexamined, so an empty or null list is
			// forwarded the same way as a full one.
			if (!Res_ContentNavigationInfo(remote, __ctx , info))
				core.ShowNotImplementedRmiWarning("Res_ContentNavigationInfo");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27499;
				summary.rmiName = "Res_ContentNavigationInfo";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Res_Receive_ContentNavigation, which carries only a navigation error value.
		/// </summary>
		void ProcessReceivedMessage_Res_Receive_ContentNavigation(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			Shared.Error_Navigation error;
			Shared.Marshaler.Read(__msg,out error);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				parameterText += error.ToString() + ",";
				NotifyCallFromStub((RmiID)27500, "Res_Receive_ContentNavigation", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27500;
				summary.rmiName = "Res_Receive_ContentNavigation";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// The error is passed to the handler without inspection, so every result value reaches
			// it alike.
			if (!Res_Receive_ContentNavigation(remote, __ctx , error))
				core.ShowNotImplementedRmiWarning("Res_Receive_ContentNavigation");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27500;
				summary.rmiName = "Res_Receive_ContentNavigation";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Send_TriggerCommand_Teleport by reading an int teleport ID and then a Unity
		/// Vector3 position.
		/// </summary>
		void ProcessReceivedMessage_Send_TriggerCommand_Teleport(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int teleportID;
			Marshaler.Read(__msg,out teleportID);
			UnityEngine.Vector3 pos;
			// The Vector3 is read through Shared.Marshaler, which provides the overload for this
			// Unity type, while the int above uses the unqualified Marshaler.
			Shared.Marshaler.Read(__msg,out pos);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				parameterText += teleportID + ",";
				// The position enters the text through Vector3's ToString, after the teleport ID
				// and its comma.
				parameterText += pos + ",";
				NotifyCallFromStub((RmiID)27501, "Send_TriggerCommand_Teleport", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27501;
				summary.rmiName = "Send_TriggerCommand_Teleport";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Send_TriggerCommand_Teleport(remote, __ctx , teleportID, pos))
				core.ShowNotImplementedRmiWarning("Send_TriggerCommand_Teleport");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27501;
				summary.rmiName = "Send_TriggerCommand_Teleport";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Send_TriggerCommand_Door by reading a string door ID and then a bool open flag.
		/// </summary>
		void ProcessReceivedMessage_Send_TriggerCommand_Door(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			string doorID;
			// If this read yields null, the concatenation below prints an empty field before the
			// comma.
			Marshaler.Read(__msg,out doorID);
			bool open;
			Marshaler.Read(__msg,out open);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				parameterText += doorID + ",";
				// A bool concatenates as "True" or "False", so door "A" opened gives "A,True,".
				parameterText += open + ",";
				NotifyCallFromStub((RmiID)27502, "Send_TriggerCommand_Door", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27502;
				summary.rmiName = "Send_TriggerCommand_Door";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// The door ID and open flag reach the handler as read; this method does no lookup of
			// the door.
			if (!Send_TriggerCommand_Door(remote, __ctx , doorID, open))
				core.ShowNotImplementedRmiWarning("Send_TriggerCommand_Door");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27502;
				summary.rmiName = "Send_TriggerCommand_Door";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Send_State_DoorList by reading one list of Shared.DoorState entries.
		/// </summary>
		void ProcessReceivedMessage_Send_State_DoorList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.DoorState> doorStateList;
			Shared.Marshaler.Read(__msg,out doorStateList);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				parameterText += doorStateList + ",";
				NotifyCallFromStub((RmiID)27503, "Send_State_DoorList", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27503;
				summary.rmiName = "Send_State_DoorList";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// The whole door state list is passed in one call, so the handler gets every entry
			// together rather than one call per door.
			if (!Send_State_DoorList(remote, __ctx , doorStateList))
				core.ShowNotImplementedRmiWarning("Send_State_DoorList");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27503;
				summary.rmiName = "Send_State_DoorList";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Sync_StochasticSkillStart by reading an owner ID and a single
		/// Shared.StochasticSkill_Start value rather than a list.
		/// </summary>
		void ProcessReceivedMessage_Sync_StochasticSkillStart(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int ownerID;
			Marshaler.Read(__msg,out ownerID);
			Shared.StochasticSkill_Start data;
			Shared.Marshaler.Read(__msg,out data);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				parameterText += ownerID + ",";
				parameterText += data + ",";
				NotifyCallFromStub((RmiID)27504, "Sync_StochasticSkillStart", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27504;
				summary.rmiName = "Sync_StochasticSkillStart";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// ownerID is read before data and is also passed to the handler first.
			if (!Sync_StochasticSkillStart(remote, __ctx , ownerID, data))
				core.ShowNotImplementedRmiWarning("Sync_StochasticSkillStart");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27504;
				summary.rmiName = "Sync_StochasticSkillStart";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Sync_ObjectPosData by reading one list of position sync records and passing it
		/// straight to the handler.
		/// </summary>
		void ProcessReceivedMessage_Sync_ObjectPosData(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.PosSyncData> posData;
			Shared.Marshaler.Read(__msg,out posData);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				parameterText += posData + ",";
				NotifyCallFromStub((RmiID)27505, "Sync_ObjectPosData", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27505;
				summary.rmiName = "Sync_ObjectPosData";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// The list is not counted or checked here, so an empty list is forwarded like any
			// other.
			if (!Sync_ObjectPosData(remote, __ctx , posData))
				core.ShowNotImplementedRmiWarning("Sync_ObjectPosData");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27505;
				summary.rmiName = "Sync_ObjectPosData";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Res_MapTeleport by reading a move-zone error, a sub-error and an int elapsedTime
		/// from the message.
		/// </summary>
		void ProcessReceivedMessage_Res_MapTeleport(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			Shared.Error_MoveZone error;
			Shared.Marshaler.Read(__msg,out error);
			Shared.SubError_MoveZone suberror;
			Shared.Marshaler.Read(__msg,out suberror);
			int elapsedTime;
			// This elapsedTime is a message argument and has no relation to the
			// summary.elapsedTime computed from the local start time further down.
			Marshaler.Read(__msg,out elapsedTime);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				parameterText += error.ToString() + ",";
				parameterText += suberror.ToString() + ",";
				parameterText += elapsedTime + ",";
				NotifyCallFromStub((RmiID)27506, "Res_MapTeleport", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27506;
				summary.rmiName = "Res_MapTeleport";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Res_MapTeleport(remote, __ctx , error, suberror, elapsedTime))
				core.ShowNotImplementedRmiWarning("Res_MapTeleport");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27506;
				summary.rmiName = "Res_MapTeleport";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Here summary.elapsedTime measures the local handler call, not the elapsedTime
				// value received in the message.
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handles Send_PartyRaidResult by reading a string ID, a byte result, an int gold amount
		/// and a list of party raid result records, in that order.
		/// </summary>
		void ProcessReceivedMessage_Send_PartyRaidResult(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			string InvokeMasterUniqueID;
			Marshaler.Read(__msg,out InvokeMasterUniqueID);
			byte Result;
			// The result is a single byte, so it holds a value from 0 to 255 and prints as a
			// decimal number in the parameter text.
			Marshaler.Read(__msg,out Result);
			int gold;
			Marshaler.Read(__msg,out gold);
			System.Collections.Generic.List<Shared.PartyRaidResult> data;
			Shared.Marshaler.Read(__msg,out data);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string parameterText = System.String.Empty;
				parameterText += InvokeMasterUniqueID + ",";
				parameterText += Result + ",";
				parameterText += gold + ",";
				parameterText += data + ",";
				NotifyCallFromStub((RmiID)27507, "Send_PartyRaidResult", parameterText);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = (RmiID)27507;
				summary.rmiName = "Send_PartyRaidResult";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			// InvokeMasterUniqueID and Result are passed by position like the other arguments, so
			// only their place in the call matters to the handler.
			if (!Send_PartyRaidResult(remote, __ctx , InvokeMasterUniqueID, Result, gold, data))
				core.ShowNotImplementedRmiWarning("Send_PartyRaidResult");
			if(enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = (RmiID)27507;
				summary.rmiName = "Send_PartyRaidResult";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(summary);
			}
		}
	}
}
#pragma warning restore 1591
