/*
 * Decodes incoming remote calls about fairies, agents, mob direction and the arena, with one
 * private handler per call inside a partial RmiStub. Every handler follows the same order: build
 * an RmiContext from the received packet, read the arguments from the message in wire order, let
 * the core check the finished read, optionally report the call as text, optionally wrap the call
 * in before/after profiling summaries, and call the matching method with the decoded values. All
 * fifteen handlers share the flags enableNotifyCallFromStub and enableStubProfiling, the core
 * object, and the BeforeRmiInvocation/AfterRmiInvocation hooks. If any called method returns
 * false, the core shows its not-implemented warning.
 */
using System.Collections.Generic;
using Nettention.Proud;

namespace GameS2C
{
public partial class Stub: Nettention.Proud.RmiStub
{
	/// <summary>
	/// Signature a FeedFairy result handler must match: the sender's HostID, the context built
	/// below, then a fairy list and an item list in the order they are read. Returning false makes
	/// the stub warn that the call was not handled.
	/// </summary>
	public delegate bool Res_FeedFairyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  System.Collections.Generic.List<Shared.FairyData>  fairydatalist_,  System.Collections.Generic.List<Shared.ItemData>  itemdatalist_ );
	/// <summary>
	/// Decodes one FeedFairy message and dispatches it. pa carries the packet metadata. hostTag
	/// passes untouched into the context and both profiling summaries. remote is the HostID given
	/// to the handler and the summaries, while rmiContext.sentFrom is taken from pa instead.
	/// </summary>
	private void ProcessReceivedMessage_Res_FeedFairy(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		// A new context is made for each message, so nothing from an earlier call carries into
		// this one. Its five fields are copied from the packet metadata before any argument is
		// read.
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// Arguments must be read in exactly the order and types the sender wrote them. The message
		// is consumed in sequence, so reading the item list first would parse the fairy bytes as
		// items. Game types go through Shared.Marshaler and primitives through
		// Nettention.Proud.Marshaler; the overload is picked by the out variable's type.
		System.Collections.Generic.List<Shared.FairyData> fairydatalist_;
		Shared.Marshaler.Read(__msg,out fairydatalist_);
		System.Collections.Generic.List<Shared.ItemData> itemdatalist_;
		Shared.Marshaler.Read(__msg,out itemdatalist_);
		
		// Runs only after every argument has been read, so the core sees the message's final read
		// position for this call.
		core.PostCheckReadMessage(__msg, "");
		// The notify text is built only when call notification is on. List<T> does not override
		// ToString, so each list adds its type name rather than its contents, and every value is
		// followed by a comma.
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=fairydatalist_.ToString()+",";
			strNotify+=itemdatalist_.ToString()+",";
			// The same RmiID, 27293, is used here and in both profiling summaries. Each handler in
			// this class has its own ID, rising by one per handler from 27293 to 27307.
			NotifyCallFromStub((Nettention.Proud.RmiID)27293, "", strNotify);
		}
		if(enableStubProfiling)
		{
			// The before summary is raised ahead of the handler call. If the handler then throws,
			// the code after it does not run, so no after summary is raised.
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27293;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		// The start stamp is taken whether or not profiling is on; its only use is the elapsedTime
		// subtraction below.
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		// The handler's result only decides the warning. False logs a not-implemented warning,
		// true adds nothing, and the profiling step after it runs in both cases.
		if( Res_FeedFairy(remote, rmiContext ,  fairydatalist_ ,  itemdatalist_ ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27293;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			// Elapsed milliseconds between the start stamp and now, covering the handler call and
			// the possible warning. For example, a start of 5000 and an end of 5012 give 12.
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Handler signature for an enchant result: one fairy, then an item list and a cost list, in
	/// wire order.
	/// </summary>
	public delegate bool Res_EnchantFairyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  Shared.FairyData  fairydata_,  System.Collections.Generic.List<Shared.ItemData>  itemdatalist_,  System.Collections.Generic.List<Shared.CostData>  costdatalist_ );
	/// <summary>
	/// Uses the same context, read, check, notify, profile and dispatch sequence as FeedFairy,
	/// under RmiID 27294, with three arguments instead of two.
	/// </summary>
	private void ProcessReceivedMessage_Res_EnchantFairy(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// A single FairyData comes first, then the item list, then the cost list. The delegate's
		// parameter order mirrors this read order, so a change on the sending side needs matching
		// edits to the reads, the delegate and the call.
		Shared.FairyData fairydata_;
		Shared.Marshaler.Read(__msg,out fairydata_);
		System.Collections.Generic.List<Shared.ItemData> itemdatalist_;
		Shared.Marshaler.Read(__msg,out itemdatalist_);
		System.Collections.Generic.List<Shared.CostData> costdatalist_;
		Shared.Marshaler.Read(__msg,out costdatalist_);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			// For the single fairy, the notify text uses whatever ToString Shared.FairyData
			// provides, while both lists add only their type names.
			strNotify+=fairydata_.ToString()+",";
			strNotify+=itemdatalist_.ToString()+",";
			strNotify+=costdatalist_.ToString()+",";
			NotifyCallFromStub((Nettention.Proud.RmiID)27294, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27294;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		if( Res_EnchantFairy(remote, rmiContext ,  fairydata_ ,  itemdatalist_ ,  costdatalist_ ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27294;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Has the same argument types and order as the enchant result, so the two handlers differ only
	/// in the RmiID (27295 here) and the method they call.
	/// </summary>
	public delegate bool Res_EvolutionFairyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  Shared.FairyData  fairydata_,  System.Collections.Generic.List<Shared.ItemData>  itemdatalist_,  System.Collections.Generic.List<Shared.CostData>  costdatalist_ );
	private void ProcessReceivedMessage_Res_EvolutionFairy(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// The reads use the same Shared.Marshaler overloads as the enchant handler, so any change
		// to how FairyData or these lists are read affects both.
		Shared.FairyData fairydata_;
		Shared.Marshaler.Read(__msg,out fairydata_);
		System.Collections.Generic.List<Shared.ItemData> itemdatalist_;
		Shared.Marshaler.Read(__msg,out itemdatalist_);
		System.Collections.Generic.List<Shared.CostData> costdatalist_;
		Shared.Marshaler.Read(__msg,out costdatalist_);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=fairydata_.ToString()+",";
			strNotify+=itemdatalist_.ToString()+",";
			strNotify+=costdatalist_.ToString()+",";
			NotifyCallFromStub((Nettention.Proud.RmiID)27295, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27295;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		if( Res_EvolutionFairy(remote, rmiContext ,  fairydata_ ,  itemdatalist_ ,  costdatalist_ ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27295;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Signature for an equipped-fairy message: an int _uid followed by a fairy.
	/// </summary>
	public delegate bool Send_EquippedFairyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  int  _uid,  Shared.FairyData  fairydata_ );
	private void ProcessReceivedMessage_Send_EquippedFairy(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// The local is named __uid while the delegate parameter is _uid. The int is read with the
		// Proud marshaler before the fairy, and swapping the two reads would misalign everything
		// after them.
		int __uid;
		Nettention.Proud.Marshaler.Read(__msg,out __uid);
		Shared.FairyData fairydata_;
		Shared.Marshaler.Read(__msg,out fairydata_);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=__uid.ToString()+",";
			strNotify+=fairydata_.ToString()+",";
			// Here the int's decimal text and the fairy's ToString form the notify string under
			// RmiID 27296.
			NotifyCallFromStub((Nettention.Proud.RmiID)27296, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27296;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		// Passes __uid positionally into the handler's _uid parameter.
		if( Send_EquippedFairy(remote, rmiContext ,  __uid ,  fairydata_ ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27296;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Signature for a fairy skill start, carrying a single FairyAttackData.
	/// </summary>
	public delegate bool Send_Fairy_StartSkillDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  Shared.FairyAttackData  param_ );
	private void ProcessReceivedMessage_Send_Fairy_StartSkill(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// This message carries only one argument, read as a whole through the Shared.Marshaler
		// overload for FairyAttackData.
		Shared.FairyAttackData param_;
		Shared.Marshaler.Read(__msg,out param_);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=param_.ToString()+",";
			// RmiID 27297 is used here and in both summaries for this handler.
			NotifyCallFromStub((Nettention.Proud.RmiID)27297, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27297;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		// The handler receives only the context and the decoded attack data beyond the sender's
		// HostID.
		if( Send_Fairy_StartSkill(remote, rmiContext ,  param_ ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27297;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Same int-then-FairyData layout as Send_EquippedFairy, under RmiID 27298, so a change to that
	/// layout has to be made in both handlers.
	/// </summary>
	public delegate bool Send_SyncEnchantEvolutionFairyDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  int  _uid,  Shared.FairyData  fairydata_ );
	private void ProcessReceivedMessage_Send_SyncEnchantEvolutionFairy(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// The uid is read first with the Proud int overload, then the fairy with the Shared one,
		// matching the order the delegate declares.
		int __uid;
		Nettention.Proud.Marshaler.Read(__msg,out __uid);
		Shared.FairyData fairydata_;
		Shared.Marshaler.Read(__msg,out fairydata_);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=__uid.ToString()+",";
			strNotify+=fairydata_.ToString()+",";
			NotifyCallFromStub((Nettention.Proud.RmiID)27298, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27298;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		// Dispatch passes the same three kinds of values as the equipped-fairy handler: HostID,
		// context, int, then FairyData.
		if( Send_SyncEnchantEvolutionFairy(remote, rmiContext ,  __uid ,  fairydata_ ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27298;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Signature for a mob direction change: an int _uid and a byte _direction_, so the direction
	/// arrives as one of 256 values from 0 to 255.
	/// </summary>
	public delegate bool Send_Mob_SetDirectionDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  int  _uid,  byte  _direction_ );
	private void ProcessReceivedMessage_Send_Mob_SetDirection(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		int __uid;
		Nettention.Proud.Marshaler.Read(__msg,out __uid);
		// The byte overload is chosen by this local's type, so it must stay a byte to match what
		// the sender wrote. A wider type would read extra bytes.
		byte _direction_;
		Nettention.Proud.Marshaler.Read(__msg,out _direction_);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=__uid.ToString()+",";
			// The byte prints as its decimal number, for example 3, in the notify text under RmiID
			// 27299.
			strNotify+=_direction_.ToString()+",";
			NotifyCallFromStub((Nettention.Proud.RmiID)27299, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27299;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		if( Send_Mob_SetDirection(remote, rmiContext ,  __uid ,  _direction_ ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27299;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Signature for a batch of agent data delivered as one list.
	/// </summary>
	public delegate bool Res_AgentDatasDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  System.Collections.Generic.List<Shared.AgentData>  datas_ );
	private void ProcessReceivedMessage_Res_AgentDatas(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// The whole payload is one Shared.Marshaler list read. An empty list from the sender still
		// arrives as a list object, whose ToString is its type name.
		System.Collections.Generic.List<Shared.AgentData> datas_;
		Shared.Marshaler.Read(__msg,out datas_);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=datas_.ToString()+",";
			// RmiID 27300 for this handler's notify and profiling entries.
			NotifyCallFromStub((Nettention.Proud.RmiID)27300, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27300;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		if( Res_AgentDatas(remote, rmiContext ,  datas_ ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27300;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Signature for an agent start result: the cost list comes first, then one AgentData. This is
	/// the reverse of the enchant handlers, which put costs last.
	/// </summary>
	public delegate bool Res_StartAgentDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  System.Collections.Generic.List<Shared.CostData>  cost_,  Shared.AgentData  data_ );
	private void ProcessReceivedMessage_Res_StartAgent(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// Cost list before agent data; the two reads must keep this order, or the AgentData read
		// would start inside the cost list's bytes.
		System.Collections.Generic.List<Shared.CostData> cost_;
		Shared.Marshaler.Read(__msg,out cost_);
		Shared.AgentData data_;
		Shared.Marshaler.Read(__msg,out data_);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=cost_.ToString()+",";
			strNotify+=data_.ToString()+",";
			// Notify under RmiID 27301, with the cost list's type name followed by the agent
			// data's ToString text.
			NotifyCallFromStub((Nettention.Proud.RmiID)27301, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27301;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		if( Res_StartAgent(remote, rmiContext ,  cost_ ,  data_ ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27301;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Signature for an agent reward result with five arguments: byte slotlist_, int uid_, bool
	/// isperfect_, an item list and a cost list.
	/// </summary>
	public delegate bool Res_RewardAgentDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  byte  slotlist_,  int  uid_,  bool  isperfect_,  System.Collections.Generic.List<Shared.ItemData>  itemdata_,  System.Collections.Generic.List<Shared.CostData>  needcost_ );
	private void ProcessReceivedMessage_Res_RewardAgent(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// Three primitives are read through the Proud marshaler, then two lists through
		// Shared.Marshaler. slotlist_ is a single byte, not a list.
		byte slotlist_;
		Nettention.Proud.Marshaler.Read(__msg,out slotlist_);
		int uid_;
		Nettention.Proud.Marshaler.Read(__msg,out uid_);
		bool isperfect_;
		Nettention.Proud.Marshaler.Read(__msg,out isperfect_);
		System.Collections.Generic.List<Shared.ItemData> itemdata_;
		Shared.Marshaler.Read(__msg,out itemdata_);
		System.Collections.Generic.List<Shared.CostData> needcost_;
		Shared.Marshaler.Read(__msg,out needcost_);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			// bool.ToString writes True or False, so a perfect reward appears in the notify text
			// as True between the uid and the item list's type name.
			strNotify+=slotlist_.ToString()+",";
			strNotify+=uid_.ToString()+",";
			strNotify+=isperfect_.ToString()+",";
			strNotify+=itemdata_.ToString()+",";
			strNotify+=needcost_.ToString()+",";
			NotifyCallFromStub((Nettention.Proud.RmiID)27302, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27302;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		// All five decoded values go to the handler in read order under RmiID 27302.
		if( Res_RewardAgent(remote, rmiContext ,  slotlist_ ,  uid_ ,  isperfect_ ,  itemdata_ ,  needcost_ ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27302;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Signature for arena entry with eight arguments: a string, two ints, a byte, a long, another
	/// int, then two HeroSimpleData2 lists.
	/// </summary>
	public delegate bool Send_EnterArenaDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  string  _userName,  int  uid,  int  servercode,  byte  _joinType,  long  pushID,  int  dNA_,  System.Collections.Generic.List<Shared.HeroSimpleData2>  _toplist,  System.Collections.Generic.List<Shared.HeroSimpleData2>  _hetreroes_ );
	private void ProcessReceivedMessage_Send_EnterArena(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// Six primitives come before the two lists. pushID is a long, so the long overload must be
		// used to consume its full width before dNA_ is read.
		string _userName;
		Nettention.Proud.Marshaler.Read(__msg,out _userName);
		int uid;
		Nettention.Proud.Marshaler.Read(__msg,out uid);
		int servercode;
		Nettention.Proud.Marshaler.Read(__msg,out servercode);
		byte _joinType;
		Nettention.Proud.Marshaler.Read(__msg,out _joinType);
		long pushID;
		Nettention.Proud.Marshaler.Read(__msg,out pushID);
		int dNA_;
		Nettention.Proud.Marshaler.Read(__msg,out dNA_);
		System.Collections.Generic.List<Shared.HeroSimpleData2> _toplist;
		Shared.Marshaler.Read(__msg,out _toplist);
		System.Collections.Generic.List<Shared.HeroSimpleData2> _hetreroes_;
		Shared.Marshaler.Read(__msg,out _hetreroes_);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			// For a string, ToString returns the same string, so the user name appears verbatim at
			// the start of the notify text.
			strNotify+=_userName.ToString()+",";
			strNotify+=uid.ToString()+",";
			strNotify+=servercode.ToString()+",";
			strNotify+=_joinType.ToString()+",";
			strNotify+=pushID.ToString()+",";
			strNotify+=dNA_.ToString()+",";
			strNotify+=_toplist.ToString()+",";
			strNotify+=_hetreroes_.ToString()+",";
			NotifyCallFromStub((Nettention.Proud.RmiID)27303, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27303;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		// RmiID 27303. All eight decoded values are passed in exactly the order they were read,
		// with _toplist before _hetreroes_.
		if( Send_EnterArena(remote, rmiContext ,  _userName ,  uid ,  servercode ,  _joinType ,  pushID ,  dNA_ ,  _toplist ,  _hetreroes_ ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27303;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Signature for an arena state change: a Shared.Arena_ModeState and an int _remain_times.
	/// </summary>
	public delegate bool Send_Arena_Progress_StateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  Shared.Arena_ModeState  _newstate,  int  _remain_times );
	private void ProcessReceivedMessage_Send_Arena_Progress_State(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// The mode state is read through Shared.Marshaler rather than the Proud one, and
		// _remain_times follows as a plain int through the Proud overload.
		Shared.Arena_ModeState _newstate;
		Shared.Marshaler.Read(__msg,out _newstate);
		int _remain_times;
		Nettention.Proud.Marshaler.Read(__msg,out _remain_times);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=_newstate.ToString()+",";
			strNotify+=_remain_times.ToString()+",";
			// Notify under RmiID 27304, with the state's ToString text and the remaining value as
			// a decimal.
			NotifyCallFromStub((Nettention.Proud.RmiID)27304, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27304;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		if( Send_Arena_Progress_State(remote, rmiContext ,  _newstate ,  _remain_times ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27304;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Signature for an arena score update: a byte _uidx, then an int _score.
	/// </summary>
	public delegate bool Send_ArenaScoreDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  byte  _uidx,  int  _score );
	private void ProcessReceivedMessage_Send_ArenaScore(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// The index is a byte, so it ranges from 0 to 255, and it is read before the score. The
		// delegate's order is byte then int, and the call below keeps that order.
		byte _uidx;
		Nettention.Proud.Marshaler.Read(__msg,out _uidx);
		int _score;
		Nettention.Proud.Marshaler.Read(__msg,out _score);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=_uidx.ToString()+",";
			strNotify+=_score.ToString()+",";
			// RmiID 27305 for this handler.
			NotifyCallFromStub((Nettention.Proud.RmiID)27305, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27305;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		if( Send_ArenaScore(remote, rmiContext ,  _uidx ,  _score ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27305;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Signature for an arena result: a string, a list of ArenaResult, then an int _pickType.
	/// </summary>
	public delegate bool Send_Arena_ResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  string  _fightingreport_fileds,  System.Collections.Generic.List<Shared.ArenaResult>  _resultList,  int  _pickType );
	private void ProcessReceivedMessage_Send_Arena_Result(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// The string is read first and the int last, with the list read between them through
		// Shared.Marshaler. Reading _pickType earlier would take bytes that belong to the string
		// or the list.
		string _fightingreport_fileds;
		Nettention.Proud.Marshaler.Read(__msg,out _fightingreport_fileds);
		System.Collections.Generic.List<Shared.ArenaResult> _resultList;
		Shared.Marshaler.Read(__msg,out _resultList);
		int _pickType;
		Nettention.Proud.Marshaler.Read(__msg,out _pickType);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=_fightingreport_fileds.ToString()+",";
			strNotify+=_resultList.ToString()+",";
			strNotify+=_pickType.ToString()+",";
			// Notify under RmiID 27306: the string verbatim, the list's type name, then the pick
			// type as a decimal.
			NotifyCallFromStub((Nettention.Proud.RmiID)27306, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27306;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		if( Send_Arena_Result(remote, rmiContext ,  _fightingreport_fileds ,  _resultList ,  _pickType ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27306;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}

	/// <summary>
	/// Signature for in-progress arena info: one ArenaResult list, the same element type the result
	/// handler reads.
	/// </summary>
	public delegate bool Send_Arena_PlayingInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,  System.Collections.Generic.List<Shared.ArenaResult>  _list );
	private void ProcessReceivedMessage_Send_Arena_PlayingInfo(Nettention.Proud.Message __msg, 
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;
		
		// The single list read here uses the same Shared.Marshaler overload as the result
		// handler's _resultList.
		System.Collections.Generic.List<Shared.ArenaResult> _list;
		Shared.Marshaler.Read(__msg,out _list);
		
		core.PostCheckReadMessage(__msg, "");
		if(enableNotifyCallFromStub)
		{
			string strNotify="";
			strNotify+=_list.ToString()+",";
			// RmiID 27307, the last of the consecutive IDs used in this class.
			NotifyCallFromStub((Nettention.Proud.RmiID)27307, "", strNotify);
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.BeforeRmiSummary before=new Nettention.Proud.BeforeRmiSummary();
			before.rmiID	= (Nettention.Proud.RmiID)27307;
			before.rmiName	= "";
			before.hostID	= remote;
			before.hostTag	= hostTag;
			BeforeRmiInvocation(before);
		}
		long __stub_StartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
		// The handler gets the decoded list directly. A false result leads only to the core
		// warning, and profiling still finishes.
		if( Send_Arena_PlayingInfo(remote, rmiContext ,  _list ) == false )
		{
			core.ShowNotImplementedRmiWarning("");
		}
		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary after=new Nettention.Proud.AfterRmiSummary();
			after.rmiID	= (Nettention.Proud.RmiID)27307;
			after.rmiName	= "";
			after.hostID	= remote;
			after.hostTag	= hostTag;
			after.elapsedTime	= Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_StartTime;
			AfterRmiInvocation(after);
		}
	}
}

}
