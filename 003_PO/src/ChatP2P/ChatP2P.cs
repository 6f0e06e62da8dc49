/*
 * Defines two message IDs that carry no arguments, plus a class that sends them and a class that
 * receives them over the Proud RMI layer. Proxy builds a Message holding only the ID and passes it
 * to RmiSend, for one host or for a list of hosts. On the receiving side,
 * Stub.ProcessReceivedMessage reads the ID and picks the matching handler. That handler builds an
 * RmiContext from the received packet and invokes the delegate a caller has assigned. Both classes
 * report Common.RmiIDList, so both ends claim the same set of IDs.
 */
namespace ChatP2P
{
	public class Common
	{
		/// <summary>
		/// Stub's switch matches each ID by value, so sender and receiver must agree on these
		/// numbers. Changing one breaks dispatch with any peer that still uses the old value.
		/// </summary>
		public const Nettention.Proud.RmiID P2P_Test = (Nettention.Proud.RmiID)13001;
		public const Nettention.Proud.RmiID VersionTest = (Nettention.Proud.RmiID)13002;

		/// <summary>
		/// Both GetRmiIDList overrides return this array. An ID added above but left out of this
		/// array is reported by neither class.
		/// </summary>
		public static Nettention.Proud.RmiID[] RmiIDList = new Nettention.Proud.RmiID[]
		{
			P2P_Test,
			VersionTest,
		};
	}
}

namespace ChatP2P
{
	/// <summary>
	/// Each send method writes only the RmiID, because neither call has parameters beyond the
	/// target and the context.
	/// </summary>
	public class Proxy : Nettention.Proud.RmiProxy
	{
		public const string RmiName_P2P_Test = "";
		/// <summary>
		/// The single-host overload wraps remote in a one-element array, so both overloads go
		/// through the same RmiSend path.
		/// </summary>
		public bool P2P_Test(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// Copied from the core before any write, so the message is built in the packet mode
			// the core currently uses.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			// The ID must be the first value written, because the receiving Stub reads it before
			// anything else to choose a handler.
			Nettention.Proud.RmiID __rmiID = Common.P2P_Test; __msg.Write(__rmiID);


			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remotes, rmiContext, __msg, RmiName_P2P_Test, Common.P2P_Test);
		}

		/// <summary>
		/// Sends the same empty-bodied message to every host in remotes with one RmiSend call, and
		/// returns RmiSend's result unchanged.
		/// </summary>
		public bool P2P_Test(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.P2P_Test; __msg.Write(__rmiID);


			return this.RmiSend(remotes, rmiContext, __msg, RmiName_P2P_Test, Common.P2P_Test);
		}

		public const string RmiName_VersionTest = "";
		public bool VersionTest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.VersionTest; __msg.Write(__rmiID);


			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remotes, rmiContext, __msg, RmiName_VersionTest, Common.VersionTest);
		}

		public bool VersionTest(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.VersionTest; __msg.Write(__rmiID);


			return this.RmiSend(remotes, rmiContext, __msg, RmiName_VersionTest, Common.VersionTest);
		}

		public const string RmiName_First = "";

		/// <summary>
		/// Lists the IDs this proxy can send, taken from the shared array.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList()
		{
			return Common.RmiIDList;
		}
	}
}

namespace ChatP2P
{
	public class Stub : Nettention.Proud.RmiStub
	{
		public const string RmiName_P2P_Test = "";
		public const string RmiName_VersionTest = "";
		public const string RmiName_First = "";

		/// <summary>
		/// Both hooks start as no-op lambdas, so the handlers can call them without a null check.
		/// They only run when enableStubProfiling is set.
		/// </summary>
		public Nettention.Proud.RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = (Nettention.Proud.AfterRmiSummary summary) => { };
		public Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = (Nettention.Proud.BeforeRmiSummary summary) => { };

		#region Delegate and Callback Property

		public delegate bool P2P_TestDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		/// <summary>
		/// The default handler returns false, which makes the dispatcher report the call through
		/// ShowNotImplementedRmiWarning. Assign a lambda that returns true to handle the call.
		/// </summary>
		public P2P_TestDelegate P2P_Test = (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; };
		public delegate bool VersionTestDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
		public VersionTestDelegate VersionTest = (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext) => { return false; };

		#endregion

		#region Message process dispatcher

		/// <summary>
		/// Returns true only when the leading ID is one of the two known here and its handler ran.
		/// Otherwise the read position is put back so another stub can try the same message.
		/// </summary>
		public override bool ProcessReceivedMessage(Nettention.Proud.ReceivedMessage pa, object hostTag)
		{
			Nettention.Proud.HostID remote = pa.RemoteHostID;

			if (remote == Nettention.Proud.HostID.HostID_None)
				ShowUnknownHostIDWarning(remote);

			//!< read ID
			Nettention.Proud.Message __msg = pa.ReadOnlyMessage;
			// Saved so that a failed read or an unknown ID leaves the message exactly as it was
			// received.
			int mask = __msg.ReadOffset;
			Nettention.Proud.RmiID rmiID = Nettention.Proud.RmiID.RmiID_None;
			if (__msg.Read(out rmiID))
			{
				switch (rmiID)
				{
				case Common.P2P_Test:
					ProcessReceivedMessage_P2P_Test(__msg, pa, hostTag, remote);
					break;
				case Common.VersionTest:
					ProcessReceivedMessage_VersionTest(__msg, pa, hostTag, remote);
					break;
				default:
					// Rewinds past the ID just read. Without this, the next stub would start
					// reading after the ID.
					__msg.ReadOffset = mask;
					return false;
				}

				return true;
			}

			__msg.ReadOffset = mask;
			return false;

		}

		/// <summary>
		/// Order per call: build the context, check the message was fully read, send the optional
		/// debug notification, run the optional before-hook, make the timed handler call, then run
		/// the optional after-hook with the elapsed milliseconds.
		/// </summary>
		void ProcessReceivedMessage_P2P_Test(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;




			// Called after all arguments are read (here there are none), so that leftover bytes in
			// the message can be detected.
			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string debugString = "";
				NotifyCallFromStub(Common.P2P_Test, RmiName_P2P_Test, debugString);
			} 


			if (this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.P2P_Test;
				summary.rmiName = RmiName_P2P_Test;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			} 
			// The timestamps bracket the user handler and the warning that follows a false result,
			// so elapsedTime excludes the notify and hook costs. For example, 1500 before and 1503
			// after gives 3 ms.
			long beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (!this.P2P_Test(remote, __rmiContext))
				core.ShowNotImplementedRmiWarning(RmiName_P2P_Test);
			long afterTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (this.enableStubProfiling)

			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.P2P_Test;
				summary.rmiName = RmiName_P2P_Test;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = afterTime - beforeTime;
				this.AfterRmiInvocation(summary);
			} 
		} 

		/// <summary>
		/// Same sequence as the P2P_Test handler; only the ID, the name and the delegate used
		/// differ.
		/// </summary>
		void ProcessReceivedMessage_VersionTest(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;




			core.PostCheckReadMessage(__msg, "");

			if (enableNotifyCallFromStub)
			{
				string debugString = "";
				NotifyCallFromStub(Common.VersionTest, RmiName_VersionTest, debugString);
			} 


			if (this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Common.VersionTest;
				summary.rmiName = RmiName_VersionTest;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				this.BeforeRmiInvocation(summary);
			} 
			long beforeTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (!this.VersionTest(remote, __rmiContext))
				core.ShowNotImplementedRmiWarning(RmiName_VersionTest);
			long afterTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if (this.enableStubProfiling)

			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Common.VersionTest;
				summary.rmiName = RmiName_VersionTest;
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = afterTime - beforeTime;
				this.AfterRmiInvocation(summary);
			} 
		} 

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
