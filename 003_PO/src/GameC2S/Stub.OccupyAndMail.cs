/*
 * Decodes incoming client-to-server remote calls for occupy play, item use, zone moves and mail.
 * There is one handler method per call, and each method is bound to a fixed RmiID from 26113 to
 * 26128. Every method follows the same path. It copies transport details into a fresh RmiContext,
 * reads its parameters from __msg in a fixed order and checks the read with PostCheckReadMessage.
 * It then optionally reports the call as text and optionally wraps it in Before and After
 * profiling summaries with a measured elapsed time. Finally it calls the matching Req_ or Send_
 * method, whose false result only produces a not-implemented warning. Warning 1591 is disabled for
 * this file and restored at its end.
 */
#pragma warning disable 1591



#region "Stub"

namespace GameC2S
{

public partial class Stub : Nettention.Proud.RmiStub
{

/// <summary>
/// Handles RmiID 26113 by reading one Shared.Occupy_Role and passing it to Req_Occupy_Role_Select.
/// pa supplies facts about the received packet, remote is the host named in the profiling
/// summaries, and hostTag is copied into both the context and the summaries.
/// </summary>
void ProcessReceivedMessage_Req_Occupy_Role_Select(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	// A new context is built for every message, so values set for one call never carry over to the
	// next. The handler learns the sender, whether the message was relayed, and the encryption and
	// compression modes used on it.
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	// sentFrom is taken from pa.RemoteHostID, while the profiling summaries below use the remote
	// parameter. The two values are kept separately and are not compared here.
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;

	Shared.Occupy_Role role;
	// Project types such as Occupy_Role are read through Shared.Marshaler and primitives through
	// Nettention.Proud.Marshaler. Both advance the same read position in __msg, so the read order
	// must match the order in which the sender wrote the values.
	Shared.Marshaler.Read(__msg,out role);

	// Runs after the last parameter read, so it sees the final read position of __msg. Every
	// handler in this class passes this same label text.
	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	// Declared here but assigned only after the notify and Before blocks, so the measured time
	// leaves those steps out.
	long __pi_elapsedTime;
	// The parameter text is built only while enableNotifyCallFromStub is set, so the ToString work
	// costs nothing when call notification is off.
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		// The role's ToString text is appended with a trailing comma, so one parameter yields that
		// text followed by ",".
		__pi_paramStrBuilder.Append( role.ToString() + "," );
		// Uses the same RmiID as both profiling summaries in this method, so the notify, Before
		// and After records of one call all carry 26113.
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26113,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	// enableStubProfiling is read once here and again after the call, so Before and After
	// summaries are produced only while the flag is set at each of those points.
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26113;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	// The start time is taken in milliseconds whether or not profiling is on, right before the
	// handler call. For example, a start of 5000 and an end of 5012 give an elapsedTime of 12.
	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// A true result means the handler dealt with the call. A false result only logs a
	// not-implemented warning naming the method, and the After summary below is still produced.
	if(!Req_Occupy_Role_Select(
	remote,__rmiContext, role	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_Occupy_Role_Select" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26113;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		// Subtracts the start time taken just before the handler call, so this covers the handler
		// alone and not the reading, checking or notification steps.
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26114 by reading one long, idx, and passing it to Req_Occupy_Leader_Change. The
/// context, notify and profiling steps are the same as in the role-select handler.
/// </summary>
void ProcessReceivedMessage_Req_Occupy_Leader_Change(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;

	long idx;
	// idx is read as a 64-bit long, so the sender must have written a long at this point. A value
	// of a different width would shift the read position that PostCheckReadMessage then sees.
	Nettention.Proud.Marshaler.Read(__msg,out idx);

	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		// idx is written in decimal with a trailing comma, so an idx of 42 produces "42,".
		__pi_paramStrBuilder.Append( idx.ToString() + "," );
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26114,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26114;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// Passes idx exactly as it was read. Any check on its value is left to
	// Req_Occupy_Leader_Change.
	if(!Req_Occupy_Leader_Change(
	remote,__rmiContext, idx	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_Occupy_Leader_Change" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26114;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		// Elapsed time for RmiID 26114 is computed the same way, as the current milliseconds minus
		// the start taken just before the call.
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26115, which carries no parameters. Nothing is read from __msg, and the handler
/// receives only the sender and the context.
/// </summary>
void ProcessReceivedMessage_Req_Occupy_Leader_Require(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;


	// With no reads before it, this check sees the read position exactly as it was when the method
	// was entered.
	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		// The notify text stays empty because there are no parameters to append.
		__pi_paramStrBuilder.Append("");
		
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26115,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26115;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// Only remote and the context are passed, since the message carries no payload for this call.
	if(!Req_Occupy_Leader_Require(
	remote,__rmiContext	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_Occupy_Leader_Require" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26115;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26116 by reading idx and then is_success, and passing both to
/// Req_Occupy_Leader_Require_Ans.
/// </summary>
void ProcessReceivedMessage_Req_Occupy_Leader_Require_Ans(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;

	long idx;
	// idx must be read before is_success, matching their order in the message. Swapping the two
	// reads would decode the wrong bytes for both values.
	Nettention.Proud.Marshaler.Read(__msg,out idx);
	bool is_success;
	// is_success is read with Nettention.Proud.Marshaler right after the long, at the position the
	// idx read left.
	Nettention.Proud.Marshaler.Read(__msg,out is_success);

	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		__pi_paramStrBuilder.Append( idx.ToString() + "," );
		// bool.ToString gives "True" or "False", so an idx of 7 with success produces the text
		// "7,True,".
		__pi_paramStrBuilder.Append( is_success.ToString() + "," );
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26116,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26116;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// Both values reach the handler unchanged. This method does not act on is_success itself.
	if(!Req_Occupy_Leader_Require_Ans(
	remote,__rmiContext, idx, is_success	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_Occupy_Leader_Require_Ans" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26116;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26117 by reading droneIdx, index and order, and passing them in that same order to
/// Req_Occupy_Order.
/// </summary>
void ProcessReceivedMessage_Req_Occupy_Order(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;

	int droneIdx;
	Nettention.Proud.Marshaler.Read(__msg,out droneIdx);
	int index;
	// index is the second int and is read straight after droneIdx. The two have the same type, so
	// a swapped write on the sender's side would go undetected here.
	Nettention.Proud.Marshaler.Read(__msg,out index);
	Shared.Occupy_Order order;
	// order is a Shared.Occupy_Order, read through Shared.Marshaler after the two ints.
	Shared.Marshaler.Read(__msg,out order);

	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		__pi_paramStrBuilder.Append( droneIdx.ToString() + "," );
		__pi_paramStrBuilder.Append( index.ToString() + "," );
		// Three values give three trailing commas. For example, droneIdx 2 and index 5 produce
		// text that starts with "2,5," and is followed by the order text and a comma.
		__pi_paramStrBuilder.Append( order.ToString() + "," );
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26117,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26117;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// Arguments keep the order in which they were read. The handler receives the context second,
	// after remote.
	if(!Req_Occupy_Order(
	remote,__rmiContext, droneIdx, index, order	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_Occupy_Order" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26117;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26118 by reading five values in turn: droneIndex, objIdx, action, currentTime and
/// progressTime. All five are forwarded unchanged to Req_Obj_Handling_Action.
/// </summary>
void ProcessReceivedMessage_Req_Obj_Handling_Action(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;

	int droneIndex;
	Nettention.Proud.Marshaler.Read(__msg,out droneIndex);
	int objIdx;
	Nettention.Proud.Marshaler.Read(__msg,out objIdx);
	Shared.Obj_Handing_Action action;
	// The action's type is Shared.Obj_Handing_Action. It is read through Shared.Marshaler between
	// the two ints and the two floats.
	Shared.Marshaler.Read(__msg,out action);
	float currentTime;
	// currentTime and progressTime are single-precision floats read in that order. No range or
	// ordering check between them happens here.
	Nettention.Proud.Marshaler.Read(__msg,out currentTime);
	float progressTime;
	Nettention.Proud.Marshaler.Read(__msg,out progressTime);

	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		__pi_paramStrBuilder.Append( droneIndex.ToString() + "," );
		__pi_paramStrBuilder.Append( objIdx.ToString() + "," );
		__pi_paramStrBuilder.Append( action.ToString() + "," );
		// float.ToString uses the current culture, so a value such as 1.5 can appear as "1,5". On
		// such machines this comma-separated text then holds more commas than parameters.
		__pi_paramStrBuilder.Append( currentTime.ToString() + "," );
		__pi_paramStrBuilder.Append( progressTime.ToString() + "," );
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26118,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26118;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// All five values go to the handler as read. Any relation between currentTime and progressTime
	// is for the handler to judge.
	if(!Req_Obj_Handling_Action(
	remote,__rmiContext, droneIndex, objIdx, action, currentTime, progressTime	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_Obj_Handling_Action" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26118;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26119 by reading one value, idx, and passing it to Req_Occupy_PlayPoint.
/// </summary>
void ProcessReceivedMessage_Req_Occupy_PlayPoint(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;

	int idx;
	// Here idx is a 32-bit int, unlike the long idx of the leader handlers, so the sender must
	// write an int at this point.
	Nettention.Proud.Marshaler.Read(__msg,out idx);

	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		__pi_paramStrBuilder.Append( idx.ToString() + "," );
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26119,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26119;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// idx is passed without any range check, so any int value the sender wrote reaches the
	// handler.
	if(!Req_Occupy_PlayPoint(
	remote,__rmiContext, idx	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_Occupy_PlayPoint" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26119;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26120 by reading attackType, dummyDroneIndex and a UnityEngine.Vector3 targetPos,
/// then calling Req_Occupy_BombAttack.
/// </summary>
void ProcessReceivedMessage_Req_Occupy_BombAttack(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;

	int attackType;
	Nettention.Proud.Marshaler.Read(__msg,out attackType);
	int dummyDroneIndex;
	Nettention.Proud.Marshaler.Read(__msg,out dummyDroneIndex);
	UnityEngine.Vector3 targetPos;
	// The Vector3 is read through Shared.Marshaler, while the two ints before it come from
	// Nettention.Proud.Marshaler. It must be read last to match its place in the message.
	Shared.Marshaler.Read(__msg,out targetPos);

	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		__pi_paramStrBuilder.Append( attackType.ToString() + "," );
		__pi_paramStrBuilder.Append( dummyDroneIndex.ToString() + "," );
		// Vector3.ToString produces a parenthesised component list that itself contains commas, so
		// this parameter text has more commas than parameters.
		__pi_paramStrBuilder.Append( targetPos.ToString() + "," );
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26120,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26120;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// attackType stays a plain int. Its meaning is decided by the handler, not here.
	if(!Req_Occupy_BombAttack(
	remote,__rmiContext, attackType, dummyDroneIndex, targetPos	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_Occupy_BombAttack" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26120;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26121, which carries no parameters. It calls Req_OpenedEvents with only the sender
/// and the context.
/// </summary>
void ProcessReceivedMessage_Req_OpenedEvents(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;


	// Nothing is read before this check, so it sees the read position as it was when the method
	// was entered.
	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26121,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26121;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// A false result logs the warning under the name Req_OpenedEvents, which is the same name as
	// the handler.
	if(!Req_OpenedEvents(
	remote,__rmiContext	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_OpenedEvents" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26121;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26122 by reading one int, idx, and passing it to Req_UseItem_QuickSlot.
/// </summary>
void ProcessReceivedMessage_Req_UseItem_QuickSlot(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;

	int idx;
	// idx is read as a 32-bit int. No bounds check is made here, so any int value, including a
	// negative one, reaches the handler.
	Nettention.Proud.Marshaler.Read(__msg,out idx);

	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		__pi_paramStrBuilder.Append( idx.ToString() + "," );
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26122,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26122;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// The handler decides whether the slot index is usable. This method only forwards it.
	if(!Req_UseItem_QuickSlot(
	remote,__rmiContext, idx	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_UseItem_QuickSlot" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26122;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26123 by reading destZoneId and then moveType, and passing both to Req_MoveZone.
/// </summary>
void ProcessReceivedMessage_Req_MoveZone(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;

	int destZoneId;
	Nettention.Proud.Marshaler.Read(__msg,out destZoneId);
	Shared.MoveZoneType moveType;
	// moveType is a Shared.MoveZoneType read through Shared.Marshaler, after the int zone id.
	Shared.Marshaler.Read(__msg,out moveType);

	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		__pi_paramStrBuilder.Append( destZoneId.ToString() + "," );
		// The moveType text follows the zone id, so a destZoneId of 3 produces text that starts
		// with "3,".
		__pi_paramStrBuilder.Append( moveType.ToString() + "," );
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26123,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26123;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// destZoneId and moveType arrive in their read order. Whether the zone exists is not checked
	// in this method.
	if(!Req_MoveZone(
	remote,__rmiContext, destZoneId, moveType	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_MoveZone" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26123;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26124, which carries no parameters. It has a Send_ name but takes the same receive
/// path as the Req_ handlers and calls Send_ZoneLoadingStart.
/// </summary>
void ProcessReceivedMessage_Send_ZoneLoadingStart(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;


	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26124,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26124;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// Receives only the sender and the context, with no payload values.
	if(!Send_ZoneLoadingStart(
	remote,__rmiContext	) )
		base.core.ShowNotImplementedRmiWarning( @"Send_ZoneLoadingStart" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26124;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26125, which carries no parameters, and calls Send_ZoneLoadingEnd. Its steps
/// mirror those of the loading-start handler, using the next RmiID.
/// </summary>
void ProcessReceivedMessage_Send_ZoneLoadingEnd(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;


	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26125,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26125;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// A false result logs the warning under Send_ZoneLoadingEnd. The After summary is still
	// produced when profiling is on.
	if(!Send_ZoneLoadingEnd(
	remote,__rmiContext	) )
		base.core.ShowNotImplementedRmiWarning( @"Send_ZoneLoadingEnd" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26125;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26126, which carries no parameters, and calls Req_GetMailList with the sender and
/// the context.
/// </summary>
void ProcessReceivedMessage_Req_GetMailList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;


	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26126,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26126;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// The request has no payload, so which mail list to return is determined from remote or the
	// context.
	if(!Req_GetMailList(
	remote,__rmiContext	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_GetMailList" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26126;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26127 by reading one long, mailId, and passing it to Req_ReceiveMail.
/// </summary>
void ProcessReceivedMessage_Req_ReceiveMail(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;

	long mailId;
	// mailId is read as a 64-bit long. Any value, including zero or a negative one, is passed on
	// without checks.
	Nettention.Proud.Marshaler.Read(__msg,out mailId);

	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		__pi_paramStrBuilder.Append( mailId.ToString() + "," );
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26127,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26127;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// Receives a single id. The list form of the same request is handled by the RmiID 26128 method
	// below.
	if(!Req_ReceiveMail(
	remote,__rmiContext, mailId	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_ReceiveMail" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26127;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

/// <summary>
/// Handles RmiID 26128 by reading a List&lt;long&gt; of mail ids and passing it to
/// Req_ReceiveMail_All.
/// </summary>
void ProcessReceivedMessage_Req_ReceiveMail_All(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
{
	Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
	__rmiContext.sentFrom = pa.RemoteHostID;
	__rmiContext.relayed= pa.IsRelayed;
	__rmiContext.hostTag = hostTag;
	__rmiContext.encryptMode = pa.EncryptMode;
	__rmiContext.compressMode = pa.CompressMode;

	System.Collections.Generic.List<long> mailId;
	// The whole list is read through Shared.Marshaler. Whatever list the read produces, including
	// an empty one, is passed on with no count check here.
	Shared.Marshaler.Read(__msg,out mailId);

	base.core.PostCheckReadMessage( __msg,
		@"C2S_SPAWN_REQ" );

	long __pi_elapsedTime;
	if( enableNotifyCallFromStub ){
		System.Text.StringBuilder __pi_paramStrBuilder = new System.Text.StringBuilder();
		__pi_paramStrBuilder.Append("");
		
		// List<long>.ToString returns the type name rather than the ids, so the notify text shows
		// that name followed by a comma.
		__pi_paramStrBuilder.Append( mailId.ToString() + "," );
		NotifyCallFromStub(
			(Nettention.Proud.RmiID)26128,
			"",
			__pi_paramStrBuilder.ToString()
		);	// end of NotifyCallFromStub

	}
	if( enableStubProfiling ){
		Nettention.Proud.BeforeRmiSummary __stubProfileSummary = new Nettention.Proud.BeforeRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26128;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		BeforeRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )

	__pi_elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
	// The same list object that was read is handed to the handler. Any change the handler makes to
	// it is not seen again in this method.
	if(!Req_ReceiveMail_All(
	remote,__rmiContext, mailId	) )
		base.core.ShowNotImplementedRmiWarning( @"Req_ReceiveMail_All" );
	if( enableStubProfiling ){
		Nettention.Proud.AfterRmiSummary __stubProfileSummary = new Nettention.Proud.AfterRmiSummary();
		__stubProfileSummary.rmiID = (Nettention.Proud.RmiID)26128;
		__stubProfileSummary.rmiName = "";
		__stubProfileSummary.hostID = remote;
		__stubProfileSummary.hostTag = hostTag;
		// Elapsed time for RmiID 26128 covers only the Req_ReceiveMail_All call, measured from the
		// start taken just before it.
		__stubProfileSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __pi_elapsedTime;
		AfterRmiInvocation(__stubProfileSummary);
	} // if( RmiStub.enableStubProfiling )
}

}; // Stub

} // namespace GameC2S


#endregion

#pragma warning restore 1591
