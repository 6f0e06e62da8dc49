/*
 * Each method decodes one incoming remote call and forwards it to a handler method with the same
 * name minus the ProcessReceivedMessage_ prefix. Every method first builds an RmiContext from the
 * ReceivedMessage metadata. It then reads any parameters in a fixed order: built-in types through
 * the Nettention Marshaler, and Vector3 and List values through Shared.Marshaler. After
 * PostCheckReadMessage, two instance flags decide the optional steps. enableNotifyCallFromStub
 * builds a comma-terminated parameter text for NotifyCallFromStub, and enableStubProfiling wraps
 * the handler call in BeforeRmiInvocation and AfterRmiInvocation summaries. A false result from
 * the handler produces a not-implemented warning instead of an error.
 */
using Nettention.Proud;
using System.Collections.Generic;
using UnityEngine;
namespace GameC2S
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Handles id 26017. It reads a uint, a ulong, a long, four ints, a byte, a Vector3 and a
		/// List&lt;int&gt; in that order, then passes them with remote and the new context to
		/// Sync_HeroSkillAttackList.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSkillAttackList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// The context copies pa's sender host, relay flag, encryption and compression modes,
			// plus hostTag. This gives the handler the message's transport details without
			// receiving pa itself.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint num;
			// Reads consume the message sequentially, so this order must match the order in which
			// the sender wrote the fields. Swapping two reads of the same size would yield wrong
			// values rather than a read error.
			Marshaler.Read(__msg, out num);
			ulong num2;
			Marshaler.Read(__msg, out num2);
			long num3;
			Marshaler.Read(__msg, out num3);
			int num4;
			Marshaler.Read(__msg, out num4);
			int num5;
			Marshaler.Read(__msg, out num5);
			int num6;
			Marshaler.Read(__msg, out num6);
			int num7;
			Marshaler.Read(__msg, out num7);
			byte b;
			Marshaler.Read(__msg, out b);
			Vector3 vector;
			// Vector3 and List values go through Shared.Marshaler, which supplies the Read
			// overloads for these types; the Nettention Marshaler handles the numeric and string
			// fields.
			Shared.Marshaler.Read(__msg, out vector);
			List<int> list;
			Shared.Marshaler.Read(__msg, out list);
			// Runs after the last parameter is read and before any notification, profiling or
			// handler call. Every method in this file calls it, including those that read nothing.
			base.core.PostCheckReadMessage(__msg, "");
			// The parameter text is built only for the notification and is never passed to the
			// handler. Each value is followed by a comma, so values 1, 2 and 3 give "1,2,3,".
			if (this.enableNotifyCallFromStub)
			{
				string text = "";
				text = string.Concat(new string[]
				{
					text,
					num.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num2.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num3.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num4.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num5.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num6.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num7.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					b.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					vector.ToString(),
					","
				});
				text = text + list.ToString() + ",";
				// The id sent here is the same one placed in both profiling summaries of this
				// method, so a notification and its timings can be matched by id.
				base.NotifyCallFromStub((RmiID)26017, "", text);
			}
			if (this.enableStubProfiling)
			{
				// The before-summary carries no timing. The start time is taken after it, so its
				// cost is excluded from elapsedTime.
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26017,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			// The start time is taken even when profiling is off; only the after-summary consumes
			// it.
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// The handler's bool result says whether it handled the call. False neither throws nor
			// skips the later steps: it only triggers the warning, and profiling still finishes.
			if (!this.Sync_HeroSkillAttackList(remote, rmiContext, num, num2, num3, num4, num5, num6, num7, b, vector, list))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				// elapsedTime is the difference of two millisecond readings, so a start of 1000
				// and an end of 1012 give 12. When the handler returned false, it also includes
				// the warning call.
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26017,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Same steps as the previous method under id 26018, plus one trailing List&lt;Vector3&gt;.
		/// Because that list is read last, after the List&lt;int&gt;, the sender must append it at
		/// the end of the message.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSkillAttackList_Single(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// The first ten reads are identical in type and order to the previous method; only the
			// final list differs.
			uint num;
			Marshaler.Read(__msg, out num);
			ulong num2;
			Marshaler.Read(__msg, out num2);
			long num3;
			Marshaler.Read(__msg, out num3);
			int num4;
			Marshaler.Read(__msg, out num4);
			int num5;
			Marshaler.Read(__msg, out num5);
			int num6;
			Marshaler.Read(__msg, out num6);
			int num7;
			Marshaler.Read(__msg, out num7);
			byte b;
			Marshaler.Read(__msg, out b);
			Vector3 vector;
			Shared.Marshaler.Read(__msg, out vector);
			List<int> list;
			Shared.Marshaler.Read(__msg, out list);
			List<Vector3> list2;
			// The Vector3 list is read by Shared.Marshaler like the other list, and it is passed
			// as the handler's last argument.
			Shared.Marshaler.Read(__msg, out list2);
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string text = "";
				text = string.Concat(new string[]
				{
					text,
					num.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num2.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num3.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num4.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num5.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num6.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num7.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					b.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					vector.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					list.ToString(),
					","
				});
				// The last value in the text also ends with a comma, matching every other method
				// here.
				text = text + list2.ToString() + ",";
				base.NotifyCallFromStub((RmiID)26018, "", text);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26018,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// The argument order to the handler mirrors the read order exactly, so a field added
			// to the message must be inserted at the same position in both places.
			if (!this.Sync_HeroSkillAttackList_Single(remote, rmiContext, num, num2, num3, num4, num5, num6, num7, b, vector, list, list2))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26018,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Handles id 26019. It starts with a long instead of the uint and ulong of the two methods
		/// above, then reads four ints, a byte and three Vector3 values, with no lists.
		/// </summary>
		private void ProcessReceivedMessage_Sync_MobSkillAttackList_Single(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// The read sequence is long, int, int, int, int, byte, then three Vector3 values; the
			// sender must write them in that order.
			long num;
			Marshaler.Read(__msg, out num);
			int num2;
			Marshaler.Read(__msg, out num2);
			int num3;
			Marshaler.Read(__msg, out num3);
			int num4;
			Marshaler.Read(__msg, out num4);
			int num5;
			Marshaler.Read(__msg, out num5);
			byte b;
			Marshaler.Read(__msg, out b);
			Vector3 vector;
			// The three Vector3 values are distinguished only by position. They reach
			// Sync_MobSkillAttackList_Single in the same order they are read.
			Shared.Marshaler.Read(__msg, out vector);
			Vector3 vector2;
			Shared.Marshaler.Read(__msg, out vector2);
			Vector3 vector3;
			Shared.Marshaler.Read(__msg, out vector3);
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string text = "";
				text = string.Concat(new string[]
				{
					text,
					num.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num2.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num3.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num4.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num5.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					b.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					vector.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					vector2.ToString(),
					","
				});
				// The third Vector3 closes the text with a trailing comma, like every other
				// parameter text here.
				text = text + vector3.ToString() + ",";
				base.NotifyCallFromStub((RmiID)26019, "", text);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26019,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// Eight decoded values follow remote and the context, in read order.
			if (!this.Sync_MobSkillAttackList_Single(remote, rmiContext, num, num2, num3, num4, num5, b, vector, vector2, vector3))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26019,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Handles id 26020, which carries no parameters: nothing is read, yet PostCheckReadMessage
		/// is still called before dispatch.
		/// </summary>
		private void ProcessReceivedMessage_Req_CostDatas(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				// With no parameters, the notification text stays empty, but the notification is
				// still sent when the flag is on.
				string parameterString = "";
				base.NotifyCallFromStub((RmiID)26020, "", parameterString);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26020,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// The handler receives only the sender and the context, so any data it needs must come
			// from state outside this message.
			if (!this.Req_CostDatas(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26020,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Same parameterless pattern as the method above, under id 26021, dispatching to
		/// Req_ItemListInInventory.
		/// </summary>
		private void ProcessReceivedMessage_Req_ItemListInInventory(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// PostCheckReadMessage runs even though nothing was read from the message.
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string parameterString = "";
				base.NotifyCallFromStub((RmiID)26021, "", parameterString);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26021,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// A false return here leads to the same warning as in the methods with parameters.
			if (!this.Req_ItemListInInventory(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26021,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Parameterless handler under id 26022, dispatching to Req_GetPartyInfo with only remote
		/// and the context.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetPartyInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string parameterString = "";
				base.NotifyCallFromStub((RmiID)26022, "", parameterString);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26022,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			// Profiling covers only the handler call and the possible warning, because nothing is
			// read after this point.
			long timeMs = PreciseCurrentTime.GetTimeMs();
			if (!this.Req_GetPartyInfo(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26022,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Parameterless handler under id 26023, dispatching to Req_GetAchievementList.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetAchievementList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string parameterString = "";
				base.NotifyCallFromStub((RmiID)26023, "", parameterString);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26023,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// Remote is the host id the dispatcher passed in, while rmiContext.sentFrom comes from
			// pa. Both reach the handler separately.
			if (!this.Req_GetAchievementList(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26023,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Parameterless handler under id 26024, dispatching to Req_GetFriendInfo.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetFriendInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string parameterString = "";
				base.NotifyCallFromStub((RmiID)26024, "", parameterString);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26024,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			// Timing starts after the optional before-summary, as in every method in this file.
			long timeMs = PreciseCurrentTime.GetTimeMs();
			if (!this.Req_GetFriendInfo(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26024,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Parameterless handler under id 26025, dispatching to Req_DungeonClearInfos.
		/// </summary>
		private void ProcessReceivedMessage_Req_DungeonClearInfos(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string parameterString = "";
				base.NotifyCallFromStub((RmiID)26025, "", parameterString);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26025,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// The handler's result is checked only to decide whether to warn; it is not returned
			// to the caller of this method.
			if (!this.Req_DungeonClearInfos(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26025,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Parameterless handler under id 26026, dispatching to Req_RideList.
		/// </summary>
		private void ProcessReceivedMessage_Req_RideList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string parameterString = "";
				base.NotifyCallFromStub((RmiID)26026, "", parameterString);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26026,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// A handler that returns true is taken as having handled the call, and no further step
			// depends on its result.
			if (!this.Req_RideList(remote, rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26026,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Handles id 26027, which carries a single string read by the Nettention Marshaler and
		/// forwarded to Cheat_ReqCheatCommand.
		/// </summary>
		private void ProcessReceivedMessage_Cheat_ReqCheatCommand(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			string text;
			// The string is the only field, so a message carrying anything more than it fails the
			// later read check rather than being ignored silently.
			Marshaler.Read(__msg, out text);
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string text2 = "";
				// For a string, ToString returns the same text, so the notification shows the raw
				// value followed by a comma.
				text2 = text2 + text.ToString() + ",";
				base.NotifyCallFromStub((RmiID)26027, "", text2);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26027,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// The decoded string is passed on unchanged; this method applies no checks to its
			// content.
			if (!this.Cheat_ReqCheatCommand(remote, rmiContext, text))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26027,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Handles id 26028, which carries a single long that becomes the handler's only argument
		/// after remote and the context.
		/// </summary>
		private void ProcessReceivedMessage_Req_EquipItem(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long num;
			// One long is the entire payload.
			Marshaler.Read(__msg, out num);
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string text = "";
				text = string.Concat(new string[]
				{
					text,
					num.ToString(),
					","
				});
				base.NotifyCallFromStub((RmiID)26028, "", text);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26028,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// Req_EquipItem receives the long exactly as it was read.
			if (!this.Req_EquipItem(remote, rmiContext, num))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26028,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Same shape as the method above, under id 26029: one long is read and passed to
		/// Req_UnEquipItem.
		/// </summary>
		private void ProcessReceivedMessage_Req_UnEquipItem(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long num;
			Marshaler.Read(__msg, out num);
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string text = "";
				text = string.Concat(new string[]
				{
					text,
					num.ToString(),
					","
				});
				base.NotifyCallFromStub((RmiID)26029, "", text);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26029,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// The long is forwarded unchanged to the handler.
			if (!this.Req_UnEquipItem(remote, rmiContext, num))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26029,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Handles id 26030, whose only field is a List&lt;int&gt; read through Shared.Marshaler.
		/// </summary>
		private void ProcessReceivedMessage_Req_ChangeItemQuickSlot(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			List<int> list;
			// The list instance produced by the read is passed straight to the handler, with no
			// copy made in this method.
			Shared.Marshaler.Read(__msg, out list);
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string text = "";
				// The list is the only value, so the text holds just its ToString output and a
				// comma.
				text = text + list.ToString() + ",";
				base.NotifyCallFromStub((RmiID)26030, "", text);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26030,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// Req_ChangeItemQuickSlot gets the same list object that was logged above.
			if (!this.Req_ChangeItemQuickSlot(remote, rmiContext, list))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26030,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
		/// <summary>
		/// Handles id 26031: four ints followed by a byte, forwarded to Req_SellItem_Stackable.
		/// </summary>
		private void ProcessReceivedMessage_Req_SellItem_Stackable(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int num;
			// The four int reads have the same size, so their order alone tells them apart; the
			// sender must write them in exactly this sequence, with the byte last.
			Marshaler.Read(__msg, out num);
			int num2;
			Marshaler.Read(__msg, out num2);
			int num3;
			Marshaler.Read(__msg, out num3);
			int num4;
			Marshaler.Read(__msg, out num4);
			byte b;
			Marshaler.Read(__msg, out b);
			base.core.PostCheckReadMessage(__msg, "");
			if (this.enableNotifyCallFromStub)
			{
				string text = "";
				text = string.Concat(new string[]
				{
					text,
					num.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num2.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num3.ToString(),
					","
				});
				text = string.Concat(new string[]
				{
					text,
					num4.ToString(),
					","
				});
				// The byte is written as its decimal value, so 7 appears as "7,".
				text = text + b.ToString() + ",";
				base.NotifyCallFromStub((RmiID)26031, "", text);
			}
			if (this.enableStubProfiling)
			{
				this.BeforeRmiInvocation(new BeforeRmiSummary
				{
					rmiID = (RmiID)26031,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag
				});
			}
			long timeMs = PreciseCurrentTime.GetTimeMs();
			// The five values go to the handler in read order, after remote and the context.
			if (!this.Req_SellItem_Stackable(remote, rmiContext, num, num2, num3, num4, b))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if (this.enableStubProfiling)
			{
				this.AfterRmiInvocation(new AfterRmiSummary
				{
					rmiID = (RmiID)26031,
					rmiName = "",
					hostID = remote,
					hostTag = hostTag,
					elapsedTime = PreciseCurrentTime.GetTimeMs() - timeMs
				});
			}
		}
	}
}
