/*
 * Receives the connection-queue messages the server sends to this client and hands each one to a
 * callback field that the application can replace. ProcessReceivedMessage reads the RMI ID from
 * the message and switches to a private handler for that ID. Each handler copies transport details
 * into an RmiContext, reads the arguments in order and checks the read with core. It then reports
 * the call if notification or profiling is enabled and calls the delegate, warning when the
 * delegate returns false. When an ID is not handled, the read offset is put back and false is
 * returned, so the message is left as it came in.
 */
using System;
using System.Runtime.InteropServices;	// For CharSet
using Nettention.Proud;

namespace ConnectionQueueS2C
{
	/// <summary>
	/// Dispatches incoming messages to public delegate fields, one per RMI. The members core,
	/// enableNotifyCallFromStub, enableStubProfiling, NotifyCallFromStub and
	/// ShowUnknownHostIDWarning are used here without being declared, so they come from RmiStub.
	/// </summary>
	public class Stub : RmiStub
	{
		/// <summary>
		/// Rmi name of Pong. This RMI has no name
		/// </summary>
		public const string RmiName_Pong = "";

		/// <summary>
		/// Rmi name of Res_ConnectionQueue_Register. This RMI has no name
		/// </summary>
		public const string RmiName_Res_ConnectionQueue_Register = "";

		/// <summary>
		/// Rmi name of Res_ConnectionQueue_Refresh. This RMI has no name
		/// </summary>
		public const string RmiName_Res_ConnectionQueue_Refresh = "";

		/// <summary>
		/// Rmi name of Notify_ContentServer_AbleToEnter. This RMI has no name
		/// </summary>
		public const string RmiName_Notify_ContentServer_AbleToEnter = "";

		/// <summary>
		/// Rmi name of Res_ConnectionQueue_ConfirmConnection. This RMI has no name
		/// </summary>
		public const string RmiName_Res_ConnectionQueue_ConfirmConnection = "";

		/// <summary>
		/// Rmi name of Notify_Error. This RMI has no name
		/// </summary>
		public const string RmiName_Notify_Error = "";

		/// <summary>
		/// Makes it easier to delete {RmiName} part when the rmi name needs changed. 
		/// </summary>
		public const string RmiName_First = "";

		//forward declarations
		public delegate bool PongDelegate(
			HostID remote, 
			RmiContext rmiContext);


		/// <summary>
		/// queueIDX and myIDX are passed in the order the handler reads them from the message:
		/// queueIDX first, then myIDX.
		/// </summary>
		public delegate bool Res_ConnectionQueue_RegisterDelegate(
			HostID remote, 
			RmiContext rmiContext, 
			int queueIDX, 
			int myIDX);


		public delegate bool Res_ConnectionQueue_RefreshDelegate(
			HostID remote, 
			RmiContext rmiContext, 
			int queueIDX);


		/// <summary>
		/// credentialKey is passed to the callback as read. The notification path masks it and
		/// never prints it.
		/// </summary>
		public delegate bool Notify_ContentServer_AbleToEnterDelegate(
			HostID remote, 
			RmiContext rmiContext, 
			string credentialKey);


		public delegate bool Res_ConnectionQueue_ConfirmConnectionDelegate(
			HostID remote, 
			RmiContext rmiContext);


		/// <summary>
		/// errorType is read with the Marshaler overload for ErrorType, so the sender must write
		/// the same type.
		/// </summary>
		public delegate bool Notify_ErrorDelegate(
			HostID remote, 
			RmiContext rmiContext, 
			ErrorType errorType);

		// Callback event setter
		public PongDelegate Pong = (
			HostID remote, 
			RmiContext rmiContext)=>
{ 
// Every default callback returns false, and its handler treats false as not handled and calls
// ShowNotImplementedRmiWarning. Until the application assigns its own lambda returning true, each
// received RMI of this kind logs that warning.
return false;// to prevent warning
};
		public Res_ConnectionQueue_RegisterDelegate Res_ConnectionQueue_Register = (
			HostID remote, 
			RmiContext rmiContext, 
			int queueIDX, 
			int myIDX)=>
{ 
return false;// to prevent warning
};
		public Res_ConnectionQueue_RefreshDelegate Res_ConnectionQueue_Refresh = (
			HostID remote, 
			RmiContext rmiContext, 
			int queueIDX)=>
{ 
return false;// to prevent warning
};
		public Notify_ContentServer_AbleToEnterDelegate Notify_ContentServer_AbleToEnter = (
			HostID remote, 
			RmiContext rmiContext, 
			string credentialKey)=>
{ 
return false;// to prevent warning
};
		public Res_ConnectionQueue_ConfirmConnectionDelegate Res_ConnectionQueue_ConfirmConnection = (
			HostID remote, 
			RmiContext rmiContext)=>
{ 
return false;// to prevent warning
};
		public Notify_ErrorDelegate Notify_Error = (
			HostID remote, 
			RmiContext rmiContext, 
			ErrorType errorType)=>
{ 
return false;// to prevent warning
};


		/// <summary>
		/// Returns true once a known RMI ID has been dispatched, whatever the callback returned. It
		/// returns false when the ID cannot be read or is not one of the six cases, and in that
		/// case the message's read position is left as it was on entry.
		/// </summary>
		public override bool ProcessReceivedMessage( ReceivedMessage pa, object hostTag )
		{
			HostID remote = pa.RemoteHostID;
			// A missing remote host ID only produces a warning. The message is still decoded and
			// dispatched with HostID_None as the sender.
			if( remote == HostID.HostID_None )
			{
				ShowUnknownHostIDWarning( remote );
			}

			Message __msg = pa.ReadOnlyMessage;
			// The offset is saved before the RMI ID is read, so the ID can be un-read if no case
			// matches.
			int __messageReadOffset = __msg.ReadOffset;
			RmiID rmiID;
			// Reads RmiID by value which is called as 'rmiID'. This must be second argument.
			if( __msg.Read(out rmiID)==true)
			{
				// Each case passes the same message, whose offset now sits just past the ID, so
				// the handler reads its arguments from there.
				switch( rmiID )
				{
				case Common.Pong:
					ProcessReceivedMessage_Pong( __msg, pa, hostTag, remote );
					return true;
				case Common.Res_ConnectionQueue_Register:
					ProcessReceivedMessage_Res_ConnectionQueue_Register( __msg, pa, hostTag, remote );
					return true;
				case Common.Res_ConnectionQueue_Refresh:
					ProcessReceivedMessage_Res_ConnectionQueue_Refresh( __msg, pa, hostTag, remote );
					return true;
				case Common.Notify_ContentServer_AbleToEnter:
					ProcessReceivedMessage_Notify_ContentServer_AbleToEnter( __msg, pa, hostTag, remote );
					return true;
				case Common.Res_ConnectionQueue_ConfirmConnection:
					ProcessReceivedMessage_Res_ConnectionQueue_ConfirmConnection( __msg, pa, hostTag, remote );
					return true;
				case Common.Notify_Error:
					ProcessReceivedMessage_Notify_Error( __msg, pa, hostTag, remote );
					return true;
				}
			}

			// This is reached when reading the ID fails or the ID matches no case. Rewinding to
			// the saved offset leaves the message as it arrived, so whoever receives the false
			// return can read it from the start.
			__msg.ReadOffset = __messageReadOffset;
			return false;
		}

		/// <summary>
		/// Empty by default. It is called only when enableStubProfiling is true, before the
		/// callback runs.
		/// </summary>
		public BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(BeforeRmiSummary summary)
		{ 
		};

		/// <summary>
		/// Empty by default. It is called only when profiling is on, after the callback, with the
		/// measured elapsed time.
		/// </summary>
		public AfterRmiInvocationDelegate AfterRmiInvocation = delegate(AfterRmiSummary summary)
		{ 
		};

		/// <summary>
		/// Pong carries no arguments, so the post-read check follows the context setup directly.
		/// </summary>
		private void ProcessReceivedMessage_Pong(Message __msg,ReceivedMessage pa, object hostTag, HostID remote)
		{
			// A fresh context is built for every message, so a callback may keep it without seeing
			// it change on the next message.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// The check comes after all argument reads, which for Pong means none. Moving it
			// before the reads would check the message at the wrong offset.
			core.PostCheckReadMessage(__msg, "");

			//summary events
			if ( enableNotifyCallFromStub == true )
			{
				string tempToBeCalled = "";
				// The argument string stays empty because Pong has no parameters to list.
				NotifyCallFromStub( Common.Pong, "" , tempToBeCalled );
			}

			if ( enableStubProfiling == true )
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = Common.Pong;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			// The start tick is taken after BeforeRmiInvocation. The elapsed time therefore covers
			// the callback and any not-implemented warning, but not the before-summary hook. For
			// example, a start of 5000 ms and an end of 5012 ms give an elapsed time of 12.
			Int64 __rmiBeginTick = PreciseCurrentTime.GetTimeMs();

			// A false return only logs a warning. No exception is raised, and profiling still runs
			// after it.
			if (Pong(remote, __rmiContext) == false)
			{
				core.ShowNotImplementedRmiWarning( "Pong" );
			}

			if (enableStubProfiling == true)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = Common.Pong;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiBeginTick;
				AfterRmiInvocation( summary );
			}
		}

		private void ProcessReceivedMessage_Res_ConnectionQueue_Register(Message __msg,ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int queueIDX;				
			// Arguments must be read in the exact order the sender wrote them. Swapping these two
			// reads would exchange queueIDX and myIDX without any error, because both are ints.
			Marshaler.Read(__msg, out queueIDX); 
			int myIDX;				
			Marshaler.Read(__msg, out myIDX); 

			// This runs only after both ints are read, so the check sees the offset that follows
			// the last argument.
			core.PostCheckReadMessage(__msg, "");

			//summary events
			if ( enableNotifyCallFromStub == true )
			{
				string tempToBeCalled = "";
// Each argument is appended followed by a comma. With queueIDX 3 and myIDX 7 the string becomes
// "3,7," including the trailing comma.
tempToBeCalled = tempToBeCalled + queueIDX.ToString() + ",";
tempToBeCalled = tempToBeCalled + myIDX.ToString() + ",";
				NotifyCallFromStub( Common.Res_ConnectionQueue_Register, "" , tempToBeCalled );
			}

			if ( enableStubProfiling == true )
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = Common.Res_ConnectionQueue_Register;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			Int64 __rmiBeginTick = PreciseCurrentTime.GetTimeMs();

			// Both values are passed exactly as read. No range or sign check is done here, so a
			// negative or zero index reaches the callback unchanged.
			if (Res_ConnectionQueue_Register(remote, __rmiContext, queueIDX,myIDX) == false)
			{
				core.ShowNotImplementedRmiWarning( "Res_ConnectionQueue_Register" );
			}

			if (enableStubProfiling == true)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = Common.Res_ConnectionQueue_Register;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiBeginTick;
				AfterRmiInvocation( summary );
			}
		}

		private void ProcessReceivedMessage_Res_ConnectionQueue_Refresh(Message __msg,ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int queueIDX;				
			// This is the only argument. The post-read check follows right after it, so any bytes
			// left over are visible to that check.
			Marshaler.Read(__msg, out queueIDX); 

			core.PostCheckReadMessage(__msg, "");

			//summary events
			if ( enableNotifyCallFromStub == true )
			{
				string tempToBeCalled = "";
// With queueIDX 12 the notification argument string is "12,".
tempToBeCalled = tempToBeCalled + queueIDX.ToString() + ",";
				NotifyCallFromStub( Common.Res_ConnectionQueue_Refresh, "" , tempToBeCalled );
			}

			if ( enableStubProfiling == true )
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = Common.Res_ConnectionQueue_Refresh;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			Int64 __rmiBeginTick = PreciseCurrentTime.GetTimeMs();

			if (Res_ConnectionQueue_Refresh(remote, __rmiContext, queueIDX) == false)
			{
				core.ShowNotImplementedRmiWarning( "Res_ConnectionQueue_Refresh" );
			}

			if (enableStubProfiling == true)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = Common.Res_ConnectionQueue_Refresh;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiBeginTick;
				AfterRmiInvocation( summary );
			}
		}

		private void ProcessReceivedMessage_Notify_ContentServer_AbleToEnter(Message __msg,ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			string credentialKey;				
			// Reads the string argument with the string overload of Marshaler.Read before the
			// post-read check.
			Marshaler.Read(__msg, out credentialKey); 

			core.PostCheckReadMessage(__msg, "");

			//summary events
			if ( enableNotifyCallFromStub == true )
			{
				string tempToBeCalled = "";
// The credential is replaced with three asterisks in the notification text, so the real key never
// appears in call notifications. The string is always "***," whatever the key's length, even when
// the key is empty.
tempToBeCalled = tempToBeCalled + "***" + ",";
				NotifyCallFromStub( Common.Notify_ContentServer_AbleToEnter, "" , tempToBeCalled );
			}

			if ( enableStubProfiling == true )
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = Common.Notify_ContentServer_AbleToEnter;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			Int64 __rmiBeginTick = PreciseCurrentTime.GetTimeMs();

			// This is the only place the unmasked credentialKey leaves the stub.
			if (Notify_ContentServer_AbleToEnter(remote, __rmiContext, credentialKey) == false)
			{
				core.ShowNotImplementedRmiWarning( "Notify_ContentServer_AbleToEnter" );
			}

			if (enableStubProfiling == true)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = Common.Notify_ContentServer_AbleToEnter;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiBeginTick;
				AfterRmiInvocation( summary );
			}
		}

		private void ProcessReceivedMessage_Res_ConnectionQueue_ConfirmConnection(Message __msg,ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// Like Pong, this RMI has no arguments, so nothing is read before the check.
			core.PostCheckReadMessage(__msg, "");

			//summary events
			if ( enableNotifyCallFromStub == true )
			{
				string tempToBeCalled = "";
				NotifyCallFromStub( Common.Res_ConnectionQueue_ConfirmConnection, "" , tempToBeCalled );
			}

			if ( enableStubProfiling == true )
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = Common.Res_ConnectionQueue_ConfirmConnection;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			Int64 __rmiBeginTick = PreciseCurrentTime.GetTimeMs();

			// Only the remote ID and context are passed. The callback must rely on the call
			// arriving at all, because no payload comes with it.
			if (Res_ConnectionQueue_ConfirmConnection(remote, __rmiContext) == false)
			{
				core.ShowNotImplementedRmiWarning( "Res_ConnectionQueue_ConfirmConnection" );
			}

			if (enableStubProfiling == true)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = Common.Res_ConnectionQueue_ConfirmConnection;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiBeginTick;
				AfterRmiInvocation( summary );
			}
		}

		private void ProcessReceivedMessage_Notify_Error(Message __msg,ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			ErrorType errorType;				
			// This is read with the ErrorType overload, so both sides must agree on the type's
			// wire form.
			Marshaler.Read(__msg, out errorType); 

			core.PostCheckReadMessage(__msg, "");

			//summary events
			if ( enableNotifyCallFromStub == true )
			{
				string tempToBeCalled = "";
// The notification text uses errorType.ToString() followed by a comma.
tempToBeCalled = tempToBeCalled + errorType.ToString() + ",";
				NotifyCallFromStub( Common.Notify_Error, "" , tempToBeCalled );
			}

			if ( enableStubProfiling == true )
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID = Common.Notify_Error;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			Int64 __rmiBeginTick = PreciseCurrentTime.GetTimeMs();

			// An unhandled error notification produces only the generic not-implemented warning,
			// so errors from the server can pass unnoticed unless this delegate is assigned.
			if (Notify_Error(remote, __rmiContext, errorType) == false)
			{
				core.ShowNotImplementedRmiWarning( "Notify_Error" );
			}

			if (enableStubProfiling == true)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID = Common.Notify_Error;
				summary.rmiName = "";
			    summary.hostID = remote;
			    summary.hostTag = hostTag;
				summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiBeginTick;
				AfterRmiInvocation( summary );
			}
		}

		/// <summary>
		/// Returns the ID list from Common, the same class the switch cases draw their constants
		/// from. Keep the list and the cases in step, or an ID could be listed but not dispatched,
		/// or dispatched but not listed.
		/// </summary>
		public override RmiID[] GetRmiIDList
		{
			get
			{
				return Common.RmiIDList;
			}
		}

	}
}
