/*
 * Turns incoming server-to-client remote calls about outlaw-field points, outlaw shop goods and
 * talisman storage into calls on matching bool-returning handler members of the partial Stub
 * class. Each of the fourteen ProcessReceivedMessage methods follows the same path: it copies
 * routing and transport flags from the received packet into a fresh RmiContext, reads the
 * arguments off the message in a fixed order, and lets core check the read. It then optionally
 * reports and profiles the call, invokes the handler, and shows a warning when the handler returns
 * false. Besides core, the only shared state they read is the enableNotifyCallFromStub and
 * enableStubProfiling flags, and each method uses one RMI ID for its notify, before and after
 * reports.
 */
namespace GameS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Unpacks the call with RMI ID 27567, whose single argument is a uint point sum, and
		/// forwards it to Res_OutlawField_OutlawPoint together with the sender and a context built
		/// from the packet.
		/// </summary>
		void ProcessReceivedMessage_Res_OutlawField_OutlawPoint(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			// A new context is built for every message, so flags from one packet never leak into
			// the handler of the next.
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			// sentFrom and relayed come from the packet itself, while remote arrives as a separate
			// parameter; the handler receives both, remote directly and the packet values inside
			// the context.
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			// Encryption and compression modes are copied only so the handler can inspect how this
			// packet travelled; nothing in this method acts on them.
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Declared without a value because Marshaler.Read assigns it through an out parameter.
			uint pointSum;
			// Reads consume the message in sequence, so the type and position of each read must
			// match what the sender wrote; reading a different width would shift every later
			// value.
			Nettention.Proud.Marshaler.Read(__msg,out pointSum);

// The check runs after all argument reads and before any hook or handler, so it sees the message
// with its read position at the end of the arguments. The timing variable is declared here but set
// only after the before-hooks, so hook time is not counted in elapsedTime.
core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
// Warning 162 is C#'s unreachable-code warning; it is disabled around these flag checks so the
// blocks compile quietly when a flag makes them dead. Each value is appended followed by a comma,
// so a pointSum of 250 gives the text "250,".
if ( enableNotifyCallFromStub ) { string __text = "";
__text = __text + pointSum.ToString() + ",";
// The RMI name passed here is empty, so listeners can tell calls apart only by the numeric ID
// 27567.
NotifyCallFromStub((Nettention.Proud.RmiID)27567,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27567;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
// The before-summary carries ID, host and tag but no timing; it is sent before the clock starts.
BeforeRmiInvocation(__s); }
#pragma warning restore 162
// Set unconditionally, so the after-block always reads an assigned start time even when profiling
// was off at the before-block.
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// The handler gets the sender, the context and the arguments in the order they were read; a false
// return only triggers a warning, and the after-profiling below still runs.
if(!Res_OutlawField_OutlawPoint(remote,__rmiContext,pointSum))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
// The after-summary repeats the ID, host and tag of the before-summary so the two reports can be
// paired.
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27567;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
// Elapsed time is the difference of two millisecond readings; a start of 1000 and an end of 1012
// report 12, which covers the handler and any warning it caused.
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27568 and forwards two values, a uint nickNameDBId followed by an int
		/// point, to Send_OutlawField_OutlawPoint.
		/// </summary>
		void ProcessReceivedMessage_Send_OutlawField_OutlawPoint(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// nickNameDBId is read first and point second; swapping these reads would hand each
			// value to the wrong parameter, because both are read without tags.
			uint nickNameDBId;
			Nettention.Proud.Marshaler.Read(__msg,out nickNameDBId);
			int point;
			Nettention.Proud.Marshaler.Read(__msg,out point);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
// Notify text joins the values in read order, so nickNameDBId 7 and point -3 give "7,-3,".
__text = __text + nickNameDBId.ToString() + ",";
__text = __text + point.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27568,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27568;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// The arguments are passed in the same order as they were read, which is also the handler's
// parameter order.
if(!Send_OutlawField_OutlawPoint(remote,__rmiContext,nickNameDBId,point))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27568;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27569, forwarding a Shared.Outlaw_Message value and an int nickNameDBId
		/// to Send_Outlaw_Message.
		/// </summary>
		void ProcessReceivedMessage_Send_Outlaw_Message(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Shared.Outlaw_Message message;
			// Game-specific types go through the Shared.Marshaler overloads, while primitive
			// values use the library's own Marshaler; both read from the same message in turn.
			Shared.Marshaler.Read(__msg,out message);
			// Read as int here, while the handler for ID 27568 reads a field of the same name as
			// uint; each read has to follow the type the sender used for this particular call.
			int nickNameDBId;
			Nettention.Proud.Marshaler.Read(__msg,out nickNameDBId);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
// The message value is turned into text by its own ToString, so what appears in the notification
// depends on how Shared.Outlaw_Message formats itself.
__text = __text + message.ToString() + ",";
__text = __text + nickNameDBId.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27569,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27569;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// The false branch below is the only reaction to an unhandled call; the already decoded arguments
// are simply dropped.
if(!Send_Outlaw_Message(remote,__rmiContext,message,nickNameDBId))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27569;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27570, forwarding a shop error code and a list of shop goods to
		/// Res_GetShopGoodsListOutlaw.
		/// </summary>
		void ProcessReceivedMessage_Res_GetShopGoodsListOutlaw(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Shop errorType;
			// The error code is read before the list, so the list is decoded whatever the code's
			// value; this method never skips a read based on an earlier value.
			Shared.Marshaler.Read(__msg,out errorType);
			System.Collections.Generic.List<Shared.ShopGoods> shopGoodsList;
			// The list is built by Shared.Marshaler and handed to the handler as is, so the
			// handler owns it once the call is made.
			Shared.Marshaler.Read(__msg,out shopGoodsList);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
__text = __text + errorType.ToString() + ",";
// List<T>.ToString returns the type name rather than the items, so this adds text like
// "System.Collections.Generic.List`1[Shared.ShopGoods]," and not the goods themselves.
__text = __text + shopGoodsList.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27570,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27570;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// Both values reach the handler unchanged; interpreting the error code against the list is left
// entirely to Res_GetShopGoodsListOutlaw.
if(!Res_GetShopGoodsListOutlaw(remote,__rmiContext,errorType,shopGoodsList))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27570;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27571, forwarding an error code, a bool success flag and one ShopGoods
		/// record to Res_PurchasShopGoodsOutlaw.
		/// </summary>
		void ProcessReceivedMessage_Res_PurchasShopGoodsOutlaw(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Shop errorType;
			Shared.Marshaler.Read(__msg,out errorType);
			bool isSuccess;
			// The bool sits between two Shared values, so it is read with the library Marshaler in
			// the middle of the sequence; this method does not check it against errorType.
			Nettention.Proud.Marshaler.Read(__msg,out isSuccess);
			Shared.ShopGoods ShopGoodsInfo;
			// The goods record is always read, even when isSuccess is false, because the read
			// sequence is fixed.
			Shared.Marshaler.Read(__msg,out ShopGoodsInfo);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
__text = __text + errorType.ToString() + ",";
__text = __text + isSuccess.ToString() + ",";
__text = __text + ShopGoodsInfo.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27571,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27571;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// Parameters are passed in read order: error code, success flag, then the goods record.
if(!Res_PurchasShopGoodsOutlaw(remote,__rmiContext,errorType,isSuccess,ShopGoodsInfo))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27571;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27572, whose only argument is a list of point-exchange item records for
		/// Res_OutlawField_Point_Exchanged_Item_Info.
		/// </summary>
		void ProcessReceivedMessage_Res_OutlawField_Point_Exchanged_Item_Info(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.OutlawFieldPointExchangeItemInfo> outlawPointExchangItemInfoList;
			// With a single argument, the check that follows sees the message right after this one
			// list.
			Shared.Marshaler.Read(__msg,out outlawPointExchangItemInfoList);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
// As with the other lists, only the list's type name ends up in the notify text.
__text = __text + outlawPointExchangItemInfoList.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27572,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27572;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// The decoded list is passed straight through without copying or filtering.
if(!Res_OutlawField_Point_Exchanged_Item_Info(remote,__rmiContext,outlawPointExchangItemInfoList))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27572;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27573, the widest talisman storage reply, forwarding a message code, two
		/// TalismanData lists and two short counts to Res_TalismanListInStorage.
		/// </summary>
		void ProcessReceivedMessage_Res_TalismanListInStorage(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Shared.TalismanMessage message;
			Shared.Marshaler.Read(__msg,out message);
			System.Collections.Generic.List<Shared.TalismanData> talismanDataList;
			// Two lists of the same type follow each other, so only their order tells
			// talismanDataList from updateTalismanDataList; swapping the reads would swap their
			// meaning.
			Shared.Marshaler.Read(__msg,out talismanDataList);
			System.Collections.Generic.List<Shared.TalismanData> updateTalismanDataList;
			Shared.Marshaler.Read(__msg,out updateTalismanDataList);
			short talismanLength;
			// Both counts are 16-bit signed values, so each can only carry numbers from -32768 to
			// 32767.
			Nettention.Proud.Marshaler.Read(__msg,out talismanLength);
			short storageSize;
			Nettention.Proud.Marshaler.Read(__msg,out storageSize);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
__text = __text + message.ToString() + ",";
__text = __text + talismanDataList.ToString() + ",";
__text = __text + updateTalismanDataList.ToString() + ",";
// Shorts format as plain numbers, so a length of 12 and a size of 50 add "12,50," after the two
// list type names.
__text = __text + talismanLength.ToString() + ",";
__text = __text + storageSize.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27573,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27573;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// Seven parameters go to the handler: sender, context and the five read values in read order.
if(!Res_TalismanListInStorage(remote,__rmiContext,message,talismanDataList,updateTalismanDataList,talismanLength,storageSize))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27573;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27574, forwarding a message code and a list of updated talisman records
		/// to Res_TalismanMoveItem.
		/// </summary>
		void ProcessReceivedMessage_Res_TalismanMoveItem(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Shared.TalismanMessage message;
			Shared.Marshaler.Read(__msg,out message);
			System.Collections.Generic.List<Shared.TalismanData> updateTalismanDataList;
			// The update list is the last argument; the check after it sees the message at the end
			// of these two reads.
			Shared.Marshaler.Read(__msg,out updateTalismanDataList);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
__text = __text + message.ToString() + ",";
__text = __text + updateTalismanDataList.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27574,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27574;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// The handler receives the code and update list as read; this method does nothing to apply the
// update itself.
if(!Res_TalismanMoveItem(remote,__rmiContext,message,updateTalismanDataList))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27574;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27575, forwarding a message code, a byte result list, updated talismans,
		/// updated items and cost records to Res_TalismanEnchant.
		/// </summary>
		void ProcessReceivedMessage_Res_TalismanEnchant(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Shared.TalismanMessage message;
			Shared.Marshaler.Read(__msg,out message);
			System.Collections.Generic.List<byte> resultList;
			// The byte list is read through Shared.Marshaler like the other lists, not as a raw
			// byte array.
			Shared.Marshaler.Read(__msg,out resultList);
			System.Collections.Generic.List<Shared.TalismanData> updateTalismanDataList;
			Shared.Marshaler.Read(__msg,out updateTalismanDataList);
			System.Collections.Generic.List<Shared.ItemData> updateItemData;
			Shared.Marshaler.Read(__msg,out updateItemData);
			System.Collections.Generic.List<Shared.CostData> costInfo;
			// Cost records are read last, after both update lists, matching the handler's
			// parameter order.
			Shared.Marshaler.Read(__msg,out costInfo);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
__text = __text + message.ToString() + ",";
// Because List<byte>.ToString gives the type name, the result bytes themselves never appear in the
// notification.
__text = __text + resultList.ToString() + ",";
__text = __text + updateTalismanDataList.ToString() + ",";
__text = __text + updateItemData.ToString() + ",";
__text = __text + costInfo.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27575,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27575;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// All five decoded values are passed in read order after the sender and context.
if(!Res_TalismanEnchant(remote,__rmiContext,message,resultList,updateTalismanDataList,updateItemData,costInfo))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27575;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27576, shaped like the enchant reply except that its result list holds
		/// TalismanSuccessionResult records; it forwards to Res_TalismanSuccession.
		/// </summary>
		void ProcessReceivedMessage_Res_TalismanSuccession(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Shared.TalismanMessage message;
			Shared.Marshaler.Read(__msg,out message);
			System.Collections.Generic.List<Shared.TalismanSuccessionResult> resultList;
			// The result list comes second, right after the message code, as in the enchant reply,
			// so the two replies share a read order apart from this list's element type.
			Shared.Marshaler.Read(__msg,out resultList);
			System.Collections.Generic.List<Shared.TalismanData> updateTalismanDataList;
			Shared.Marshaler.Read(__msg,out updateTalismanDataList);
			System.Collections.Generic.List<Shared.ItemData> updateItemData;
			Shared.Marshaler.Read(__msg,out updateItemData);
			System.Collections.Generic.List<Shared.CostData> costInfo;
			Shared.Marshaler.Read(__msg,out costInfo);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
__text = __text + message.ToString() + ",";
__text = __text + resultList.ToString() + ",";
__text = __text + updateTalismanDataList.ToString() + ",";
__text = __text + updateItemData.ToString() + ",";
__text = __text + costInfo.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27576,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27576;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// Handler parameters mirror the read order: code, results, talisman updates, item updates, costs.
if(!Res_TalismanSuccession(remote,__rmiContext,message,resultList,updateTalismanDataList,updateItemData,costInfo))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27576;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27577 for Res_TalismanDecompose, reading a message code, updated
		/// talismans, a result list of items and cost records.
		/// </summary>
		void ProcessReceivedMessage_Res_TalismanDecompose(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Shared.TalismanMessage message;
			Shared.Marshaler.Read(__msg,out message);
			System.Collections.Generic.List<Shared.TalismanData> updateTalismanDataList;
			// Here the talisman update list is read before the result list, unlike the enchant and
			// succession replies, so copying their read order would misread this message.
			Shared.Marshaler.Read(__msg,out updateTalismanDataList);
			System.Collections.Generic.List<Shared.ItemData> resultList;
			// The result list holds ItemData records rather than bytes or succession results.
			Shared.Marshaler.Read(__msg,out resultList);
			System.Collections.Generic.List<Shared.CostData> costInfo;
			Shared.Marshaler.Read(__msg,out costInfo);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
__text = __text + message.ToString() + ",";
__text = __text + updateTalismanDataList.ToString() + ",";
__text = __text + resultList.ToString() + ",";
__text = __text + costInfo.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27577,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27577;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// The handler is called with the update list before the result list, matching how they were read.
if(!Res_TalismanDecompose(remote,__rmiContext,message,updateTalismanDataList,resultList,costInfo))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27577;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27578, forwarding a message code, an int total and a list of updated
		/// talismans to Res_TalismanSell.
		/// </summary>
		void ProcessReceivedMessage_Res_TalismanSell(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Shared.TalismanMessage message;
			Shared.Marshaler.Read(__msg,out message);
			int totalCost;
			// The int total is read between the code and the list, so it must be written at that
			// same position by the sender.
			Nettention.Proud.Marshaler.Read(__msg,out totalCost);
			System.Collections.Generic.List<Shared.TalismanData> updateTalismanDataList;
			Shared.Marshaler.Read(__msg,out updateTalismanDataList);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
__text = __text + message.ToString() + ",";
// Ints format as plain numbers, so a total of 1500 adds "1500," before the list's type name.
__text = __text + totalCost.ToString() + ",";
__text = __text + updateTalismanDataList.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27578,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27578;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// Values are handed over in read order: code, total, update list.
if(!Res_TalismanSell(remote,__rmiContext,message,totalCost,updateTalismanDataList))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27578;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27579, forwarding a message code, two short values and cost records to
		/// Res_TalismanExtendStorage.
		/// </summary>
		void ProcessReceivedMessage_Res_TalismanExtendStorage(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Shared.TalismanMessage message;
			Shared.Marshaler.Read(__msg,out message);
			short storageSize;
			// storageSize and needGem are both shorts read back to back, so their order alone
			// keeps them apart, and each is limited to -32768 through 32767.
			Nettention.Proud.Marshaler.Read(__msg,out storageSize);
			short needGem;
			Nettention.Proud.Marshaler.Read(__msg,out needGem);
			System.Collections.Generic.List<Shared.CostData> costInfo;
			// Cost records are read last, after the two shorts.
			Shared.Marshaler.Read(__msg,out costInfo);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
__text = __text + message.ToString() + ",";
__text = __text + storageSize.ToString() + ",";
__text = __text + needGem.ToString() + ",";
__text = __text + costInfo.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27579,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27579;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// The handler gets code, size, gem count and costs in the same order as read.
if(!Res_TalismanExtendStorage(remote,__rmiContext,message,storageSize,needGem,costInfo))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27579;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}

		/// <summary>
		/// Handles RMI ID 27580, the last in this range, forwarding two TalismanData lists and no
		/// message code to Send_UpdateTalismanDataList.
		/// </summary>
		void ProcessReceivedMessage_Send_UpdateTalismanDataList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,
			object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.TalismanData> talismanDataList;
			Shared.Marshaler.Read(__msg,out talismanDataList);
			System.Collections.Generic.List<Shared.TalismanData> updateTalismanDataList;
			// As in the storage list reply, two same-typed lists are told apart only by their
			// position in the message.
			Shared.Marshaler.Read(__msg,out updateTalismanDataList);

core.PostCheckReadMessage(__msg, ""); long __profilingBeginTime;
#pragma warning disable 162
if ( enableNotifyCallFromStub ) { string __text = "";
__text = __text + talismanDataList.ToString() + ",";
// Both lists add their type names to the text, so this notification reads the same for any list
// contents.
__text = __text + updateTalismanDataList.ToString() + ",";
NotifyCallFromStub((Nettention.Proud.RmiID)27580,"",__text); } if ( enableStubProfiling ) { Nettention.Proud.BeforeRmiSummary __s = new Nettention.Proud.BeforeRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27580;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
BeforeRmiInvocation(__s); }
#pragma warning restore 162
__profilingBeginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
// A false return shows the same warning as every other handler here; the decoded lists are then
// discarded.
if(!Send_UpdateTalismanDataList(remote,__rmiContext,talismanDataList,updateTalismanDataList))
			{
		  // It has returned false, which informs there was no matched function.
       core.ShowNotImplementedRmiWarning("");
			}
#pragma warning disable 162
if ( enableStubProfiling ) { Nettention.Proud.AfterRmiSummary __s = new Nettention.Proud.AfterRmiSummary();
__s.rmiID = (Nettention.Proud.RmiID)27580;
__s.rmiName = "";
__s.hostID = remote;
__s.hostTag = hostTag;
// The final profiling report uses the same ID, host and tag as its before-summary, with elapsed
// time measured from the start just before the handler call.
__s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBeginTime; AfterRmiInvocation(__s); }
#pragma warning restore 162
		}
	}
}
