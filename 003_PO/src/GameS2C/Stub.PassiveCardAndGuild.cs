/*
 * Unpacks incoming server-to-client remote calls and hands each one to a matching Res_ handler on
 * the same Stub. Every ProcessReceivedMessage_ method follows one path: it copies arrival details
 * into a fresh RmiContext, reads its parameters from the Message in a fixed order, and lets core
 * check the finished read. It then optionally reports the call and its arguments, and calls the
 * handler between optional profiling hooks. Each method carries its own RmiID, running from 27538
 * through 27551, and uses it for the notification and both profiling summaries. A handler that
 * returns false makes core show a not-implemented warning, and nothing else follows from it here.
 */
using Nettention.Proud;
namespace GameS2C
{
	#region Proxy and Stub
	
	/// <summary>
	/// S2C (Server to Client) method call exchange
	/// </summary>
	
	public partial class Stub : Nettention.Proud.RmiStub
	{
	/// <summary>
	/// Handles RmiID 27538 by passing three lists (_passiveCardList, _afterUseItemDatas,
	/// _afterCostData) to Res_PassiveCardActivation. Every method below repeats this shape and
	/// changes only the parameter reads, the ID and the handler called.
	/// </summary>
	private void ProcessReceivedMessage_Res_PassiveCardActivation(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		// A new context is built per message, so handlers never see values left over from an
		// earlier call. It records the sender, whether the message was relayed, the caller's
		// hostTag, and the encryption and compression modes the message arrived with.
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		// The same hostTag object also goes into both profiling summaries, so handlers and
		// profiling hooks see one shared value.
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		System.Collections.Generic.List<Shared.PassiveCard> _passiveCardList;
		// The Message is read sequentially, so these reads must keep the order and types the
		// sender wrote. Swapping two reads or inserting one would shift every later value. Lists
		// and game types go through Shared.Marshaler.
		Shared.Marshaler.Read(__msg,out _passiveCardList);
		System.Collections.Generic.List<Shared.ItemData> _afterUseItemDatas;
		Shared.Marshaler.Read(__msg,out _afterUseItemDatas);
		System.Collections.Generic.List<Shared.CostData> _afterCostData;
		Shared.Marshaler.Read(__msg,out _afterCostData);
		// Runs only after every parameter has been consumed, so core checks the message's read
		// state once the whole payload has been decoded.
		core.PostCheckReadMessage(__msg,"");
		// Notification is opt-in. When it is on, each argument's ToString result is appended with
		// a trailing comma, so three arguments a, b, c give "a,b,c," with the last comma kept.
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _passiveCardList.ToString() +",";
			notifycallmsg += _afterUseItemDatas.ToString() +",";
			notifycallmsg += _afterCostData.ToString() +",";
			// The same numeric ID appears again in both profiling summaries below, so changing it
			// in one place means changing it in all three.
			NotifyCallFromStub((RmiID)27538,"", notifycallmsg);
		}
		// BeforeRmiInvocation fires before beginTime is taken, so the cost of this hook is not
		// counted in elapsedTime.
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27538;
			beforeSummary.rmiName = ""	;
			// hostID comes from the remote argument, while rmiContext.sentFrom came from
			// pa.RemoteHostID, so the two are taken from different sources.
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		// The start time is captured whether or not profiling is enabled, and only the
		// after-summary uses it.
		long beginTime = PreciseCurrentTime.GetTimeMs();
		// The handler receives remote and the context first, then the decoded arguments in wire
		// order. A false return is the only outcome acted on: it leads to the not-implemented
		// warning, and the method still goes on to the after-profiling step.
		if(!Res_PassiveCardActivation(remote,rmiContext,_passiveCardList,_afterUseItemDatas,_afterCostData))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27538;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			// Measured after the handler and any warning, so both are included. A start of 1000 ms
			// and a finish at 1012 ms give an elapsedTime of 12.
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27539 for Res_PassiveCardEnchant. The flow matches the activation handler, but
	/// an extra leading list of Shared.IntPair makes four reads instead of three.
	/// </summary>
	private void ProcessReceivedMessage_Res_PassiveCardEnchant(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		System.Collections.Generic.List<Shared.IntPair> _eraseTableRefreshTime;
		// _eraseTableRefreshTime comes first on the wire, ahead of the three lists shared with the
		// activation and reset messages, and must stay the first read.
		Shared.Marshaler.Read(__msg,out _eraseTableRefreshTime);
		System.Collections.Generic.List<Shared.PassiveCard> _passiveCardList;
		Shared.Marshaler.Read(__msg,out _passiveCardList);
		System.Collections.Generic.List<Shared.ItemData> _afterUseItemDatas;
		Shared.Marshaler.Read(__msg,out _afterUseItemDatas);
		System.Collections.Generic.List<Shared.CostData> _afterCostData;
		Shared.Marshaler.Read(__msg,out _afterCostData);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _eraseTableRefreshTime.ToString() +",";
			notifycallmsg += _passiveCardList.ToString() +",";
			notifycallmsg += _afterUseItemDatas.ToString() +",";
			notifycallmsg += _afterCostData.ToString() +",";
			NotifyCallFromStub((RmiID)27539,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27539;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		// Arguments pass in the order they were read, with _eraseTableRefreshTime directly after
		// the context.
		if(!Res_PassiveCardEnchant(remote,rmiContext,_eraseTableRefreshTime,_passiveCardList,_afterUseItemDatas,_afterCostData))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27539;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27540 for Res_PassiveCardReset. It reads the same three lists in the same
	/// order as the activation message, so on this side the two differ only by ID and handler.
	/// </summary>
	private void ProcessReceivedMessage_Res_PassiveCardReset(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		System.Collections.Generic.List<Shared.PassiveCard> _passiveCardList;
		Shared.Marshaler.Read(__msg,out _passiveCardList);
		System.Collections.Generic.List<Shared.ItemData> _afterUseItemDatas;
		Shared.Marshaler.Read(__msg,out _afterUseItemDatas);
		System.Collections.Generic.List<Shared.CostData> _afterCostData;
		Shared.Marshaler.Read(__msg,out _afterCostData);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _passiveCardList.ToString() +",";
			notifycallmsg += _afterUseItemDatas.ToString() +",";
			notifycallmsg += _afterCostData.ToString() +",";
			NotifyCallFromStub((RmiID)27540,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27540;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		// The handler gets the lists in read order; a false return gives the same warning path as
		// the other methods.
		if(!Res_PassiveCardReset(remote,rmiContext,_passiveCardList,_afterUseItemDatas,_afterCostData))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27540;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27541 for Res_PassiveCardChange. The payload is a single list of
	/// Shared.PassiveCard, with no item or cost lists.
	/// </summary>
	private void ProcessReceivedMessage_Res_PassiveCardChange(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		System.Collections.Generic.List<Shared.PassiveCard> _passiveCardList;
		Shared.Marshaler.Read(__msg,out _passiveCardList);
		// With only one read, PostCheckReadMessage follows it directly, and any field added to
		// this message must be read before this call.
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _passiveCardList.ToString() +",";
			NotifyCallFromStub((RmiID)27541,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27541;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		if(!Res_PassiveCardChange(remote,rmiContext,_passiveCardList))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27541;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27542 for Res_RestoreBeyondExpList. The payload starts with a
	/// Shared.ErrorResult, followed by a list of Shared.RestoreBeyondExpData and a list of
	/// Shared.AdvertiseData.
	/// </summary>
	private void ProcessReceivedMessage_Res_RestoreBeyondExpList(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		Shared.ErrorResult _errorResult;
		// The error result is read before the lists and passed on as it is. This method does not
		// branch on it, so any success check is left to the handler.
		Shared.Marshaler.Read(__msg,out _errorResult);
		System.Collections.Generic.List<Shared.RestoreBeyondExpData> _restoreBeyondInfoList;
		Shared.Marshaler.Read(__msg,out _restoreBeyondInfoList);
		System.Collections.Generic.List<Shared.AdvertiseData> _adList;
		Shared.Marshaler.Read(__msg,out _adList);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _errorResult.ToString() +",";
			notifycallmsg += _restoreBeyondInfoList.ToString() +",";
			notifycallmsg += _adList.ToString() +",";
			NotifyCallFromStub((RmiID)27542,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27542;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		// _errorResult is passed first after the context, then _restoreBeyondInfoList and _adList
		// in read order.
		if(!Res_RestoreBeyondExpList(remote,rmiContext,_errorResult,_restoreBeyondInfoList,_adList))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27542;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27543 for Res_RestoreBeyondExp. It has the same leading Shared.ErrorResult as
	/// the list message, then an item list and a cost list named _afterUseInfoList and
	/// _afterCostList.
	/// </summary>
	private void ProcessReceivedMessage_Res_RestoreBeyondExp(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		Shared.ErrorResult _errorResult;
		Shared.Marshaler.Read(__msg,out _errorResult);
		System.Collections.Generic.List<Shared.ItemData> _afterUseInfoList;
		Shared.Marshaler.Read(__msg,out _afterUseInfoList);
		System.Collections.Generic.List<Shared.CostData> _afterCostList;
		Shared.Marshaler.Read(__msg,out _afterCostList);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _errorResult.ToString() +",";
			notifycallmsg += _afterUseInfoList.ToString() +",";
			notifycallmsg += _afterCostList.ToString() +",";
			NotifyCallFromStub((RmiID)27543,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27543;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		// The handler receives the error result together with both lists, whatever the error
		// result's value is.
		if(!Res_RestoreBeyondExp(remote,rmiContext,_errorResult,_afterUseInfoList,_afterCostList))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27543;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27544 for Res_Beyond_Level_RankPage: one list of Shared.BeyondLevelRankData
	/// followed by two ints, _myRank and _maxPage.
	/// </summary>
	private void ProcessReceivedMessage_Res_Beyond_Level_RankPage(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		System.Collections.Generic.List<Shared.BeyondLevelRankData> _datas;
		Shared.Marshaler.Read(__msg,out _datas);
		int _myRank;
		// Plain ints go through Nettention.Proud.Marshaler, while the list above uses
		// Shared.Marshaler. Both read from the same running position in the message, so the order
		// rule still holds across them.
		Nettention.Proud.Marshaler.Read(__msg,out _myRank);
		int _maxPage;
		Nettention.Proud.Marshaler.Read(__msg,out _maxPage);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _datas.ToString() +",";
			notifycallmsg += _myRank.ToString() +",";
			notifycallmsg += _maxPage.ToString() +",";
			NotifyCallFromStub((RmiID)27544,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27544;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		if(!Res_Beyond_Level_RankPage(remote,rmiContext,_datas,_myRank,_maxPage))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27544;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27545 for Res_GuildWarRankDatas. Its wire layout matches the beyond-level rank
	/// page (a list, then _myRank, then _maxPage) and differs only in the element type
	/// Shared.GuildWarRankData, the ID and the handler.
	/// </summary>
	private void ProcessReceivedMessage_Res_GuildWarRankDatas(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		System.Collections.Generic.List<Shared.GuildWarRankData> _datas;
		Shared.Marshaler.Read(__msg,out _datas);
		int _myRank;
		Nettention.Proud.Marshaler.Read(__msg,out _myRank);
		int _maxPage;
		Nettention.Proud.Marshaler.Read(__msg,out _maxPage);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _datas.ToString() +",";
			notifycallmsg += _myRank.ToString() +",";
			notifycallmsg += _maxPage.ToString() +",";
			NotifyCallFromStub((RmiID)27545,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27545;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		// _myRank and _maxPage are both int, so swapping them in this call would compile and
		// silently exchange the values.
		if(!Res_GuildWarRankDatas(remote,rmiContext,_datas,_myRank,_maxPage))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27545;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27546 for Res_WarMVPDatas. The list of Shared.WarMvpData comes first, then a
	/// byte _result and two int member counts.
	/// </summary>
	private void ProcessReceivedMessage_Res_WarMVPDatas(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		System.Collections.Generic.List<Shared.WarMvpData> _dataList;
		Shared.Marshaler.Read(__msg,out _dataList);
		byte _result;
		// _result is a raw byte here rather than an error enum, and it is passed through without
		// being checked or converted.
		Nettention.Proud.Marshaler.Read(__msg,out _result);
		int _nMyGuildMemberCount;
		Nettention.Proud.Marshaler.Read(__msg,out _nMyGuildMemberCount);
		int _nOtherGuildMemberCount;
		Nettention.Proud.Marshaler.Read(__msg,out _nOtherGuildMemberCount);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _dataList.ToString() +",";
			notifycallmsg += _result.ToString() +",";
			notifycallmsg += _nMyGuildMemberCount.ToString() +",";
			notifycallmsg += _nOtherGuildMemberCount.ToString() +",";
			NotifyCallFromStub((RmiID)27546,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27546;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		// The counts keep their read order, _nMyGuildMemberCount before _nOtherGuildMemberCount.
		// Both are int, so exchanging them would raise no error and would hand each value to the
		// other parameter.
		if(!Res_WarMVPDatas(remote,rmiContext,_dataList,_result,_nMyGuildMemberCount,_nOtherGuildMemberCount))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27546;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27547 for Res_DragonBlood_Synthesis. The payload is a Shared.Error_DragonBlood
	/// code followed by three lists, two of them List&lt;Shared.ItemData&gt;.
	/// </summary>
	private void ProcessReceivedMessage_Res_DragonBlood_Synthesis(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		Shared.Error_DragonBlood _ErrorCode;
		Shared.Marshaler.Read(__msg,out _ErrorCode);
		System.Collections.Generic.List<Shared.ItemData> _afterItemDatas;
		Shared.Marshaler.Read(__msg,out _afterItemDatas);
		System.Collections.Generic.List<Shared.CostData> _afterpointDatas;
		Shared.Marshaler.Read(__msg,out _afterpointDatas);
		// _afterItemDatas and _downgradeDatas share the type List<Shared.ItemData>, so type cannot
		// tell their positions apart and read order alone decides which is which.
		System.Collections.Generic.List<Shared.ItemData> _downgradeDatas;
		Shared.Marshaler.Read(__msg,out _downgradeDatas);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _ErrorCode.ToString() +",";
			notifycallmsg += _afterItemDatas.ToString() +",";
			notifycallmsg += _afterpointDatas.ToString() +",";
			notifycallmsg += _downgradeDatas.ToString() +",";
			NotifyCallFromStub((RmiID)27547,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27547;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		// The two item lists go to the handler in read order, with the cost list _afterpointDatas
		// between them.
		if(!Res_DragonBlood_Synthesis(remote,rmiContext,_ErrorCode,_afterItemDatas,_afterpointDatas,_downgradeDatas))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27547;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27548 for Res_GuildTributeInfo. The payload opens with a plain int,
	/// _donationCount, read by Nettention.Proud.Marshaler, then two lists read by Shared.Marshaler.
	/// </summary>
	private void ProcessReceivedMessage_Res_GuildTributeInfo(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		int _donationCount;
		Nettention.Proud.Marshaler.Read(__msg,out _donationCount);
		System.Collections.Generic.List<Shared.TributeDonationCount> _tributeDonationCount;
		Shared.Marshaler.Read(__msg,out _tributeDonationCount);
		System.Collections.Generic.List<Shared.GuildTributeDonationInfo> _tributeDonationInfo;
		Shared.Marshaler.Read(__msg,out _tributeDonationInfo);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _donationCount.ToString() +",";
			notifycallmsg += _tributeDonationCount.ToString() +",";
			notifycallmsg += _tributeDonationInfo.ToString() +",";
			NotifyCallFromStub((RmiID)27548,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27548;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		// _donationCount is passed ahead of both lists, matching its position on the wire.
		if(!Res_GuildTributeInfo(remote,rmiContext,_donationCount,_tributeDonationCount,_tributeDonationInfo))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27548;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27549 for Res_GuildTributeDonationPoint: a Shared.Error_TributeResult, then a
	/// cost list, then an item list.
	/// </summary>
	private void ProcessReceivedMessage_Res_GuildTributeDonationPoint(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		Shared.Error_TributeResult _result;
		Shared.Marshaler.Read(__msg,out _result);
		System.Collections.Generic.List<Shared.CostData> _afterPointInfo;
		// Here the cost list comes before the item list, the reverse of the passive-card and
		// restore messages, so keep this order when changing either end.
		Shared.Marshaler.Read(__msg,out _afterPointInfo);
		System.Collections.Generic.List<Shared.ItemData> _afterItemInfo;
		Shared.Marshaler.Read(__msg,out _afterItemInfo);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _result.ToString() +",";
			notifycallmsg += _afterPointInfo.ToString() +",";
			notifycallmsg += _afterItemInfo.ToString() +",";
			NotifyCallFromStub((RmiID)27549,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27549;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		if(!Res_GuildTributeDonationPoint(remote,rmiContext,_result,_afterPointInfo,_afterItemInfo))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27549;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27550 for Res_GuildRaidDungeonInfo. It reads no lists, only a bool followed by
	/// five ints, all through Nettention.Proud.Marshaler.
	/// </summary>
	private void ProcessReceivedMessage_Res_GuildRaidDungeonInfo(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		bool _bGuildOwner;
		Nettention.Proud.Marshaler.Read(__msg,out _bGuildOwner);
		int _nWeeklyAttackCount;
		// Five int values follow in a row, so types cannot catch a misordered read. The sequence
		// _nWeeklyAttackCount, _nDailyAttackCount, _nBestDamage, _nDailyOpenCount, _preLevel must
		// match the sender exactly.
		Nettention.Proud.Marshaler.Read(__msg,out _nWeeklyAttackCount);
		int _nDailyAttackCount;
		Nettention.Proud.Marshaler.Read(__msg,out _nDailyAttackCount);
		int _nBestDamage;
		Nettention.Proud.Marshaler.Read(__msg,out _nBestDamage);
		int _nDailyOpenCount;
		Nettention.Proud.Marshaler.Read(__msg,out _nDailyOpenCount);
		int _preLevel;
		Nettention.Proud.Marshaler.Read(__msg,out _preLevel);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			// bool.ToString gives "True" or "False" in the notification text.
			notifycallmsg += _bGuildOwner.ToString() +",";
			notifycallmsg += _nWeeklyAttackCount.ToString() +",";
			notifycallmsg += _nDailyAttackCount.ToString() +",";
			notifycallmsg += _nBestDamage.ToString() +",";
			notifycallmsg += _nDailyOpenCount.ToString() +",";
			notifycallmsg += _preLevel.ToString() +",";
			NotifyCallFromStub((RmiID)27550,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27550;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		if(!Res_GuildRaidDungeonInfo(remote,rmiContext,_bGuildOwner,_nWeeklyAttackCount,_nDailyAttackCount,_nBestDamage,_nDailyOpenCount,_preLevel))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27550;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
	/// <summary>
	/// Handles RmiID 27551 for Res_GuildRaidDungeonOpen. The payload is a single
	/// Shared.Error_GuildRaidDungeon value.
	/// </summary>
	private void ProcessReceivedMessage_Res_GuildRaidDungeonOpen(Message __msg, ReceivedMessage pa,object hostTag,HostID remote)
	{
		RmiContext rmiContext=new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		Shared.Error_GuildRaidDungeon _result;
		Shared.Marshaler.Read(__msg,out _result);
		core.PostCheckReadMessage(__msg,"");
		if(enableNotifyCallFromStub)
		{
			string notifycallmsg = "";
			notifycallmsg += _result.ToString() +",";
			NotifyCallFromStub((RmiID)27551,"", notifycallmsg);
		}
		if(enableStubProfiling)
		{
			BeforeRmiSummary beforeSummary = new BeforeRmiSummary();
			beforeSummary.rmiID = (RmiID)27551;
			beforeSummary.rmiName = ""	;
			beforeSummary.hostID = remote;
			beforeSummary.hostTag = hostTag;
			BeforeRmiInvocation(beforeSummary);
		}
		long beginTime = PreciseCurrentTime.GetTimeMs();
		// The result is forwarded untouched, and this method makes no decision on its value. As in
		// every method here, only a false return from the handler triggers the warning.
		if(!Res_GuildRaidDungeonOpen(remote,rmiContext,_result))
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			AfterRmiSummary afterSummary = new AfterRmiSummary();
			afterSummary.rmiID = (RmiID)27551;
			afterSummary.rmiName = ""	;
			afterSummary.hostID = remote;
			afterSummary.hostTag = hostTag;
			afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTime;
			AfterRmiInvocation(afterSummary);
		}
		return ;
	}
}
	#endregion
}
