/*
 * Decodes incoming server-to-client remote calls for the partial Stub class, with one delegate
 * type and one processing method per call. Each processing method copies the receive details from
 * the ReceivedMessage into a fresh RmiContext and reads the parameters from the message in order.
 * It then lets the core check the message, optionally reports the decoded values through
 * NotifyCallFromStub, and calls the member of the same name with the remote host, the context and
 * the values. When profiling is on, a BeforeRmiSummary and an AfterRmiSummary with the same RmiID
 * surround that call, and the After summary holds the measured milliseconds. A false return from
 * the member makes the core show its not-implemented warning.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
namespace GameS2C
{
public partial class Stub : Nettention.Proud.RmiStub
{
	/// <summary>
	/// Signature a handler for this call must match: the remote host, the receive context, then the
	/// one decoded text; a false return tells the stub the call was not handled.
	/// </summary>
	public delegate bool Send_MngNoticeDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, System.String message );
	/// <summary>
	/// Receives the message, its receive info pa, the hostTag and the remote host ID. The remote
	/// value goes to the handler and to both profiling summaries, while the context's sentFrom is
	/// taken from pa instead.
	/// </summary>
	void ProcessReceivedMessage_Send_MngNotice(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		// A new context is built for each message, so the handler sees only this message's origin,
		// relay flag, tag, and encryption and compression modes.
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		System.String message;
		// Each Read takes the next value from the message, so parameters must be read in the same
		// order and with the same types the sender wrote them; one mismatch shifts every later
		// value.
		Nettention.Proud.Marshaler.Read(__msg, out message );
		
		// Runs after the last Read so the core can check the message once all parameters have been
		// taken from it.
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			// Each value becomes text followed by a comma, so a message of hello gives the text
			// hello, for the notification.
			__text += (string)(("")+ message.ToString() + ",");
			// This RmiID is the same one used in both profiling summaries below, so notifications
			// and timings for this call can be matched.
			NotifyCallFromStub( (RmiID)27477, "", __text);
		}
		
		// Profiling is optional; when it is off neither summary is built, though the start time
		// below is still read.
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27477;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		// Read after BeforeRmiInvocation returns, so the measured time covers the handler and any
		// not-implemented warning, but not the Before callback.
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		// True means the handler dealt with the call; false, the only result checked, makes the
		// core show its not-implemented warning and processing continues.
		if(Send_MngNotice(remote, __rmiContext , message ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27477;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			// Difference of two millisecond readings: a start of 5000 and an end of 5012 give an
			// elapsedTime of 12.
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Three values arrive in this order: a list of ViewRankData, then modeType, then
	/// characterType, and the handler gets them in the same order.
	/// </summary>
	public delegate bool Res_GetRankPerModeWinCountListDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.ViewRankData> getData , int modeType , int characterType );
	void ProcessReceivedMessage_Res_GetRankPerModeWinCountList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		System.Collections.Generic.List<Shared.ViewRankData> getData;
		// The list is read with Shared.Marshaler, which reads the project's own types, while the
		// plain ints below go through the Proud marshaler.
		Shared.Marshaler.Read(__msg, out getData );
		int modeType;
		Nettention.Proud.Marshaler.Read(__msg, out modeType );
		int characterType;
		Nettention.Proud.Marshaler.Read(__msg, out characterType );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			// Three parameters give three comma-ended parts; with modeType 2 and characterType 5
			// the text ends in 2,5, after the list's own text.
			__text += (string)(("")+ getData.ToString() + ",");
			__text += (string)(("")+ modeType.ToString() + ",");
			__text += (string)(("")+ characterType.ToString() + ",");
			NotifyCallFromStub( (RmiID)27478, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27478;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		// The handler gets the list exactly as it was decoded; nothing here checks its length or
		// the two ints.
		if(Res_GetRankPerModeWinCountList(remote, __rmiContext , getData , modeType , characterType ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27478;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries the mode state, a play time, a list of IntBytePair entries and a list of board
	/// members, decoded in exactly that order.
	/// </summary>
	public delegate bool Res_Occupy_BoardDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, Shared.Occupy_ModeState state , int resultPlayTime , System.Collections.Generic.List<Shared.IntBytePair> winLossInfos , System.Collections.Generic.List<Shared.Occupy_Board_Member> members );
	void ProcessReceivedMessage_Res_Occupy_Board(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		Shared.Occupy_ModeState state;
		// Occupy_ModeState is read with Shared.Marshaler; swapping this read with the int read
		// below would misalign all of the later values.
		Shared.Marshaler.Read(__msg, out state );
		int resultPlayTime;
		Nettention.Proud.Marshaler.Read(__msg, out resultPlayTime );
		System.Collections.Generic.List<Shared.IntBytePair> winLossInfos;
		Shared.Marshaler.Read(__msg, out winLossInfos );
		System.Collections.Generic.List<Shared.Occupy_Board_Member> members;
		Shared.Marshaler.Read(__msg, out members );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			__text += (string)(("")+ state.ToString() + ",");
			// With a resultPlayTime of 300, this part adds 300, to the text after the state's
			// part.
			__text += (string)(("")+ resultPlayTime.ToString() + ",");
			__text += (string)(("")+ winLossInfos.ToString() + ",");
			__text += (string)(("")+ members.ToString() + ",");
			NotifyCallFromStub( (RmiID)27479, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27479;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		// Four decoded values go to the handler, in the same order as they were read.
		if(Res_Occupy_Board(remote, __rmiContext , state , resultPlayTime , winLossInfos , members ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27479;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries a single list of ints; the handler gets it even when it is empty, since nothing here
	/// checks its length.
	/// </summary>
	public delegate bool Res_CollaboEventsDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, System.Collections.Generic.List<int> idList );
	void ProcessReceivedMessage_Res_CollaboEvents(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		System.Collections.Generic.List<int> idList;
		// The list of ints is read with Shared.Marshaler rather than the Proud marshaler used for
		// single ints.
		Shared.Marshaler.Read(__msg, out idList );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			__text += (string)(("")+ idList.ToString() + ",");
			NotifyCallFromStub( (RmiID)27480, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27480;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		// A false return leads to the not-implemented warning, as in every method here.
		if(Res_CollaboEvents(remote, __rmiContext , idList ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27480;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries one list of ByteLongPair entries, which the handler receives unchanged.
	/// </summary>
	public delegate bool Res_DisplayItemInfoDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.ByteLongPair> itemInfos );
	void ProcessReceivedMessage_Res_DisplayItemInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		System.Collections.Generic.List<Shared.ByteLongPair> itemInfos;
		// This is the only value in the message, so the core check on the next line follows right
		// after it.
		Shared.Marshaler.Read(__msg, out itemInfos );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			__text += (string)(("")+ itemInfos.ToString() + ",");
			NotifyCallFromStub( (RmiID)27481, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27481;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		if(Res_DisplayItemInfo(remote, __rmiContext , itemInfos ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27481;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries a single bool, read by the Proud marshaler.
	/// </summary>
	public delegate bool Res_ChangeDisplayItemDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, bool isComplete );
	void ProcessReceivedMessage_Res_ChangeDisplayItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		bool isComplete;
		Nettention.Proud.Marshaler.Read(__msg, out isComplete );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			// bool.ToString gives True or False, so isComplete true gives the text True, for the
			// notification.
			__text += (string)(("")+ isComplete.ToString() + ",");
			NotifyCallFromStub( (RmiID)27482, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27482;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		if(Res_ChangeDisplayItem(remote, __rmiContext , isComplete ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27482;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries charNumber, an ItemType and an IntShortPair slot, which must be read in that order.
	/// </summary>
	public delegate bool Send_SyncChangeDisplayItemDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, int charNumber , Shared.ItemType type , Shared.IntShortPair slot );
	void ProcessReceivedMessage_Send_SyncChangeDisplayItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		int charNumber;
		// The int comes first on the wire; ItemType and IntShortPair follow and are read with
		// Shared.Marshaler.
		Nettention.Proud.Marshaler.Read(__msg, out charNumber );
		Shared.ItemType type;
		Shared.Marshaler.Read(__msg, out type );
		Shared.IntShortPair slot;
		Shared.Marshaler.Read(__msg, out slot );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			// With charNumber 1 the text begins 1, and the parts for type and slot follow, each
			// ending in a comma.
			__text += (string)(("")+ charNumber.ToString() + ",");
			__text += (string)(("")+ type.ToString() + ",");
			__text += (string)(("")+ slot.ToString() + ",");
			NotifyCallFromStub( (RmiID)27483, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27483;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		if(Send_SyncChangeDisplayItem(remote, __rmiContext , charNumber , type , slot ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27483;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Here type is a plain int read by the Proud marshaler, unlike the ItemType in the previous
	/// call.
	/// </summary>
	public delegate bool Send_MapBuffNoticeMessageDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, int type );
	void ProcessReceivedMessage_Send_MapBuffNoticeMessage(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		int type;
		Nettention.Proud.Marshaler.Read(__msg, out type );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			// With type 4 the notification text is 4,
			__text += (string)(("")+ type.ToString() + ",");
			NotifyCallFromStub( (RmiID)27484, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27484;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		// The int goes to the handler as decoded; no range check on type is made here.
		if(Send_MapBuffNoticeMessage(remote, __rmiContext , type ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27484;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries one list of SubHeroData, which the handler receives unchanged.
	/// </summary>
	public delegate bool Res_SubHeroDatasDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.SubHeroData> subheroData );
	void ProcessReceivedMessage_Res_SubHeroDatas(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		System.Collections.Generic.List<Shared.SubHeroData> subheroData;
		// Read with Shared.Marshaler, as for every list in this class.
		Shared.Marshaler.Read(__msg, out subheroData );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			__text += (string)(("")+ subheroData.ToString() + ",");
			NotifyCallFromStub( (RmiID)27485, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27485;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		if(Res_SubHeroDatas(remote, __rmiContext , subheroData ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27485;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries a single Error_Revival value that tells the handler the result.
	/// </summary>
	public delegate bool Res_RevivalSubHeroDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, Shared.Error_Revival error );
	void ProcessReceivedMessage_Res_RevivalSubHero(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		Shared.Error_Revival error;
		// The value is passed on as decoded; the stub does not branch on which result it holds.
		Shared.Marshaler.Read(__msg, out error );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			__text += (string)(("")+ error.ToString() + ",");
			NotifyCallFromStub( (RmiID)27486, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27486;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		if(Res_RevivalSubHero(remote, __rmiContext , error ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27486;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries two ints, stage then floor; swapping the two reads would swap the values the handler
	/// receives.
	/// </summary>
	public delegate bool Res_InfinityDungeonInfoDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, int stage , int floor );
	void ProcessReceivedMessage_Res_InfinityDungeonInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		int stage;
		Nettention.Proud.Marshaler.Read(__msg, out stage );
		int floor;
		Nettention.Proud.Marshaler.Read(__msg, out floor );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			// With stage 3 and floor 7 the notification text is 3,7,
			__text += (string)(("")+ stage.ToString() + ",");
			__text += (string)(("")+ floor.ToString() + ",");
			NotifyCallFromStub( (RmiID)27487, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27487;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		// The handler receives stage before floor, matching the read order.
		if(Res_InfinityDungeonInfo(remote, __rmiContext , stage , floor ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27487;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries a list of InfinityRankData, then totalCount and selfRank as ints.
	/// </summary>
	public delegate bool Res_Infinity_RankPageDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.InfinityRankData> datas , int totalCount , int selfRank );
	void ProcessReceivedMessage_Res_Infinity_RankPage(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		System.Collections.Generic.List<Shared.InfinityRankData> datas;
		Shared.Marshaler.Read(__msg, out datas );
		int totalCount;
		// The two ints follow the list on the wire, so the list must be read in full before they
		// can be read correctly.
		Nettention.Proud.Marshaler.Read(__msg, out totalCount );
		int selfRank;
		Nettention.Proud.Marshaler.Read(__msg, out selfRank );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			__text += (string)(("")+ datas.ToString() + ",");
			// With totalCount 120 and selfRank 15, these two parts add 120,15, after the list's
			// text.
			__text += (string)(("")+ totalCount.ToString() + ",");
			__text += (string)(("")+ selfRank.ToString() + ",");
			NotifyCallFromStub( (RmiID)27488, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27488;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		if(Res_Infinity_RankPage(remote, __rmiContext , datas , totalCount , selfRank ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27488;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries an ErrorResult and then a skill ID, and the handler receives both.
	/// </summary>
	public delegate bool Res_Infinity_UseFairySkillDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, Shared.ErrorResult error , int skillID );
	void ProcessReceivedMessage_Res_Infinity_UseFairySkill(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		Shared.ErrorResult error;
		// ErrorResult is read with Shared.Marshaler before the int skillID, matching the order the
		// sender wrote them.
		Shared.Marshaler.Read(__msg, out error );
		int skillID;
		Nettention.Proud.Marshaler.Read(__msg, out skillID );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			__text += (string)(("")+ error.ToString() + ",");
			__text += (string)(("")+ skillID.ToString() + ",");
			NotifyCallFromStub( (RmiID)27489, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27489;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		// The stub passes error and skillID to the handler without checking them against each
		// other.
		if(Res_Infinity_UseFairySkill(remote, __rmiContext , error , skillID ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27489;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries an ErrorResult and a list of CostData, read in that order.
	/// </summary>
	public delegate bool Res_EnterSingleGame_InfinityDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, Shared.ErrorResult error , System.Collections.Generic.List<Shared.CostData> costData );
	void ProcessReceivedMessage_Res_EnterSingleGame_Infinity(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		Shared.ErrorResult error;
		Shared.Marshaler.Read(__msg, out error );
		System.Collections.Generic.List<Shared.CostData> costData;
		// The cost list is read after the error value, so it is decoded whatever the error holds.
		Shared.Marshaler.Read(__msg, out costData );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			__text += (string)(("")+ error.ToString() + ",");
			__text += (string)(("")+ costData.ToString() + ",");
			NotifyCallFromStub( (RmiID)27490, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27490;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		// The handler receives both values and decides what to do with the cost list for a given
		// error.
		if(Res_EnterSingleGame_Infinity(remote, __rmiContext , error , costData ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27490;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries a single Error_GuildRename value from the sender.
	/// </summary>
	public delegate bool Res_GuildReNameDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext, Shared.Error_GuildRename error );
	void ProcessReceivedMessage_Res_GuildReName(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		Shared.Error_GuildRename error;
		// Read with Shared.Marshaler, which reads this type.
		Shared.Marshaler.Read(__msg, out error );
		
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			__text += (string)(("")+ error.ToString() + ",");
			NotifyCallFromStub( (RmiID)27491, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27491;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		// As elsewhere, a false return only causes the not-implemented warning.
		if(Res_GuildReName(remote, __rmiContext , error ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27491;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
	/// <summary>
	/// Carries no values, so the handler receives only the remote host and the context.
	/// </summary>
	public delegate bool Send_RefreshGuildinfoDelegate(Nettention.Proud.HostID remote, RmiContext rmiContext );
	void ProcessReceivedMessage_Send_RefreshGuildinfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
	{
		RmiContext __rmiContext = new RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		
		// The core check still runs even though no parameters were read.
		base.core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string __text="";
			// No parts are added to the text because this call has no values.
			NotifyCallFromStub( (RmiID)27492, "", __text);
		}
		
		if(enableStubProfiling)
		{
			BeforeRmiSummary __bsum = new BeforeRmiSummary();
			__bsum.rmiID = (RmiID)27492;
			__bsum.rmiName = "";
			__bsum.hostID = remote;
			__bsum.hostTag = hostTag;
			BeforeRmiInvocation(__bsum);	
		}
		long __startTime = PreciseCurrentTime.GetTimeMs();
		
		// Timing and the warning work as in the other methods, although there are no values to
		// pass.
		if(Send_RefreshGuildinfo(remote, __rmiContext ) == false)
		{
			base.core.ShowNotImplementedRmiWarning("");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary __asum= new AfterRmiSummary();
			__asum.rmiID = (RmiID)27492;
			__asum.rmiName = "";
			__asum.hostID = remote;
			__asum.hostTag = hostTag;
			// Measures only the handler and warning time, as in every other method here.
			__asum.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime; 
			AfterRmiInvocation(__asum);	
		}
	}
	
};
};
