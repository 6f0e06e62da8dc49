/*
 * Receives five client-to-server calls and routes each one to a replaceable delegate.
 * ProcessReceivedMessage reads the leading RmiID from the incoming message and, for a known ID,
 * calls a per-call handler. That handler builds an RmiContext from the packet, reads any string
 * argument and checks the message is consumed. It then runs optional notify and profiling steps
 * around the timed delegate call. Ping carries no arguments, while the four queue calls each carry
 * one playerID string. Unknown IDs leave the message's read position as it was and return false.
 */
namespace ConnectionQueueC2S
{
	public class Stub : Nettention.Proud.RmiStub
	{
		public const string RmiName_Ping = "";
		public const string RmiName_Req_ConnectionQueue_Register = "";
		public const string RmiName_Req_ConnectionQueue_Cancel = "";
		public const string RmiName_Req_ConnectionQueue_Refresh = "";
		public const string RmiName_Req_ConnectionQueue_ConfirmConnection = "";
		public const string RmiName_First = "";

		/// <summary>
		/// The profiling hooks default to empty lambdas, so they can be invoked unconditionally
		/// when enableStubProfiling is on. Replace them to collect the summaries.
		/// </summary>
		public Nettention.Proud.RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = (Nettention.Proud.AfterRmiSummary summary) => { };
		public Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = (Nettention.Proud.BeforeRmiSummary summary) => { };

		#region Delegate and Callback Property

		/// <summary>
		/// Every delegate here returns bool. True means the call was handled; false makes the stub
		/// call ShowNotImplementedRmiWarning with the call's name.
		/// </summary>
		public delegate bool PingDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// The default returns false, so until a handler is assigned, each received Ping triggers
		/// the not-implemented warning.
		/// </summary>
		public PingDelegate Ping = (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; };
		public delegate bool Req_ConnectionQueue_RegisterDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string playerID);
		/// <summary>
		/// The playerID passed in is whatever string was read from the message. The four queue
		/// delegates share this signature and differ only in which ID routes to them.
		/// </summary>
		public Req_ConnectionQueue_RegisterDelegate Req_ConnectionQueue_Register = (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string playerID) => { return false; };
		public delegate bool Req_ConnectionQueue_CancelDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string playerID);
		public Req_ConnectionQueue_CancelDelegate Req_ConnectionQueue_Cancel = (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string playerID) => { return false; };
		public delegate bool Req_ConnectionQueue_RefreshDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string playerID);
		public Req_ConnectionQueue_RefreshDelegate Req_ConnectionQueue_Refresh = (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string playerID) => { return false; };
		public delegate bool Req_ConnectionQueue_ConfirmConnectionDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string playerID);
		public Req_ConnectionQueue_ConfirmConnectionDelegate Req_ConnectionQueue_ConfirmConnection = (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string playerID) => { return false; };

		#endregion

		#region Message process dispatcher

		/// <summary>
		/// Dispatch entry point. Returns true when the ID matched one of the five cases and its
		/// handler ran. Returns false when the ID could not be read or is not handled here.
		/// </summary>
		public override bool ProcessReceivedMessage(Nettention.Proud.ReceivedMessage pa, object hostTag)
		{
			Nettention.Proud.HostID remote = pa.RemoteHostID;

			// A sender ID of HostID_None only produces a warning; processing still continues with
			// that value.
			if (remote == Nettention.Proud.HostID.HostID_None)
				ShowUnknownHostIDWarning(remote);

			//!< read ID
			Nettention.Proud.Message __msg = pa.ReadOnlyMessage;
			// The read position before the ID. It is restored on both failure paths, so the
			// message can be handed to another stub unchanged.
			int mask = __msg.ReadOffset;
			Nettention.Proud.RmiID rmiID = Nettention.Proud.RmiID.RmiID_None;
			// When Read reports false, the switch is skipped and control falls through to the
			// rewind below.
			if (__msg.Read(out rmiID))
			{
				switch (rmiID)
				{
				case Common.Ping:
					ProcessReceivedMessage_Ping(__msg, pa, hostTag, remote);
					break;
				case Common.Req_ConnectionQueue_Register:
					ProcessReceivedMessage_Req_ConnectionQueue_Register(__msg, pa, hostTag, remote);
					break;
				case Common.Req_ConnectionQueue_Cancel:
					ProcessReceivedMessage_Req_ConnectionQueue_Cancel(__msg, pa, hostTag, remote);
					break;
				case Common.Req_ConnectionQueue_Refresh:
					ProcessReceivedMessage_Req_ConnectionQueue_Refresh(__msg, pa, hostTag, remote);
					break;
				case Common.Req_ConnectionQueue_ConfirmConnection:
					ProcessReceivedMessage_Req_ConnectionQueue_ConfirmConnection(__msg, pa, hostTag, remote);
					break;
				default:
					// Unknown ID: undo the ID read so the caller sees the message as it arrived.
					__msg.ReadOffset = mask;
					return false;
				}

				// Reached only after a handler has finished. The handler's own bool result does
				// not affect this return value.
				return true;
			}

			__msg.ReadOffset = mask;
			return false;

		}

		/// <summary>
		/// Ping has no arguments, so only the context is built before PostCheckReadMessage.
		/// </summary>
		void ProcessReceivedMessage_Ping(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;




			// Checks the message after the last argument read, which for Ping is right after the
			// ID.
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string debugString = "";
				NotifyCallFromStub(Common.Ping, RmiName_Ping, debugString);
			} 


			if (this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.Ping;
				summary.rmiName = RmiName_Ping;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			} 
			// Handler time is measured in milliseconds, from just before the delegate call until
			// after the possible warning.
			long beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (!this.Ping(remote, __rmiContext))
				core.ShowNotImplementedRmiWarning(RmiName_Ping);
			long afterTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (this.enableStubProfiling)

			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.Ping;
				summary.rmiName = RmiName_Ping;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = afterTime - beforeTime;
				this.AfterRmiInvocation(summary);
			} 
		} 

		/// <summary>
		/// Sequence: build the context from the packet, read playerID, run the post-read check,
		/// build the optional debug string, run the before-hook, make the timed delegate call, then
		/// run the after-hook.
		/// </summary>
		void ProcessReceivedMessage_Req_ConnectionQueue_Register(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			string playerID = default(string);
			// The string is read straight after the ID and is the only argument, since
			// PostCheckReadMessage follows immediately.
			Nettention.Proud.Marshaler.Read(__msg, out playerID);


			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string debugString = "";
				// The debug text lists each argument followed by a comma. For a playerID of "abc"
				// it becomes "abc,".
				debugString += playerID.ToString() + ",";
				NotifyCallFromStub(Common.Req_ConnectionQueue_Register, RmiName_Req_ConnectionQueue_Register, debugString);
			} 


			if (this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.Req_ConnectionQueue_Register;
				summary.rmiName = RmiName_Req_ConnectionQueue_Register;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			} 
			long beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// A false result from the delegate, including the default one, logs the
			// not-implemented warning but does not stop the after-hook from running.
			if (!this.Req_ConnectionQueue_Register(remote, __rmiContext, playerID))
				core.ShowNotImplementedRmiWarning(RmiName_Req_ConnectionQueue_Register);
			long afterTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (this.enableStubProfiling)

			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.Req_ConnectionQueue_Register;
				summary.rmiName = RmiName_Req_ConnectionQueue_Register;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// elapsedTime is afterTime minus beforeTime, for example 2040 - 2035 = 5 ms.
				// Because afterTime is taken after the if block, it includes the warning call when
				// the handler returned false.
				summary.elapsedTime = afterTime - beforeTime;
				this.AfterRmiInvocation(summary);
			} 
		} 

		/// <summary>
		/// Same steps as the Register handler; only the ID, the name and the delegate differ.
		/// </summary>
		void ProcessReceivedMessage_Req_ConnectionQueue_Cancel(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			string playerID = default(string);
			Nettention.Proud.Marshaler.Read(__msg, out playerID);


			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string debugString = "";
				debugString += playerID.ToString() + ",";
				NotifyCallFromStub(Common.Req_ConnectionQueue_Cancel, RmiName_Req_ConnectionQueue_Cancel, debugString);
			} 


			if (this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.Req_ConnectionQueue_Cancel;
				summary.rmiName = RmiName_Req_ConnectionQueue_Cancel;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			} 
			long beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (!this.Req_ConnectionQueue_Cancel(remote, __rmiContext, playerID))
				core.ShowNotImplementedRmiWarning(RmiName_Req_ConnectionQueue_Cancel);
			long afterTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (this.enableStubProfiling)

			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.Req_ConnectionQueue_Cancel;
				summary.rmiName = RmiName_Req_ConnectionQueue_Cancel;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = afterTime - beforeTime;
				this.AfterRmiInvocation(summary);
			} 
		} 

		/// <summary>
		/// Same steps as the Register handler, routed to the Req_ConnectionQueue_Refresh delegate.
		/// </summary>
		void ProcessReceivedMessage_Req_ConnectionQueue_Refresh(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			string playerID = default(string);
			Nettention.Proud.Marshaler.Read(__msg, out playerID);


			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string debugString = "";
				debugString += playerID.ToString() + ",";
				NotifyCallFromStub(Common.Req_ConnectionQueue_Refresh, RmiName_Req_ConnectionQueue_Refresh, debugString);
			} 


			if (this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.Req_ConnectionQueue_Refresh;
				summary.rmiName = RmiName_Req_ConnectionQueue_Refresh;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			} 
			long beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (!this.Req_ConnectionQueue_Refresh(remote, __rmiContext, playerID))
				core.ShowNotImplementedRmiWarning(RmiName_Req_ConnectionQueue_Refresh);
			long afterTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (this.enableStubProfiling)

			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.Req_ConnectionQueue_Refresh;
				summary.rmiName = RmiName_Req_ConnectionQueue_Refresh;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = afterTime - beforeTime;
				this.AfterRmiInvocation(summary);
			} 
		} 

		/// <summary>
		/// Same steps as the Register handler, routed to the Req_ConnectionQueue_ConfirmConnection
		/// delegate.
		/// </summary>
		void ProcessReceivedMessage_Req_ConnectionQueue_ConfirmConnection(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			string playerID = default(string);
			Nettention.Proud.Marshaler.Read(__msg, out playerID);


			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string debugString = "";
				debugString += playerID.ToString() + ",";
				NotifyCallFromStub(Common.Req_ConnectionQueue_ConfirmConnection, RmiName_Req_ConnectionQueue_ConfirmConnection, debugString);
			} 


			if (this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.Req_ConnectionQueue_ConfirmConnection;
				summary.rmiName = RmiName_Req_ConnectionQueue_ConfirmConnection;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			} 
			long beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (!this.Req_ConnectionQueue_ConfirmConnection(remote, __rmiContext, playerID))
				core.ShowNotImplementedRmiWarning(RmiName_Req_ConnectionQueue_ConfirmConnection);
			long afterTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (this.enableStubProfiling)

			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.Req_ConnectionQueue_ConfirmConnection;
				summary.rmiName = RmiName_Req_ConnectionQueue_ConfirmConnection;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = afterTime - beforeTime;
				this.AfterRmiInvocation(summary);
			} 
		} 

		/// <summary>
		/// Reports Common.RmiIDList as the set of IDs handled here. If that list holds an ID with
		/// no case in the switch, ProcessReceivedMessage still returns false for it.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList
		{
			get
			{
				return Common.RmiIDList;
			}
		}


		#endregion
	}
}
