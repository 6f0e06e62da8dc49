/*
 * Defines one peer-to-peer remote call on the Nettention.Proud RMI classes. Proxy.P2PTest_PingPong
 * writes a message holding the call's RmiID followed by one int. On the receiving peer,
 * Stub.ProcessReceivedMessage reads the RmiID back, matches it against Common and hands the int to
 * the P2PTest_PingPong delegate. Proxy and Stub both report Common's ID list through GetRmiIDList.
 * The Proxy write order and the Stub read order must stay identical, or the int is decoded from
 * the wrong bytes.
 */
using Nettention.Proud;

namespace GameP2P
{
	public class Common
	{
		//P2P 핑퐁
		public const RmiID P2PTest_PingPong = (RmiID)28001;

		//Don't fill this manually. This will be autofilled on codegen
		public static RmiID[] RmiIDList = new RmiID[] { P2PTest_PingPong };
	}
	public class Proxy : RmiProxy
	{
		//P2P 핑퐁
		public const string RmiName_P2PTest_PingPong = "";
		public const string RmiName_First = "";
		/// <summary>
		/// This overload takes a single target and wraps it in a one-element array, so it uses the
		/// same send path as the array overload; the bool it returns is RmiSend's result.
		/// </summary>
		public bool P2PTest_PingPong(HostID remote, RmiContext rmiContext, int accountIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();

			//Write message: sendfrom=''
			RmiID __rmiID = (RmiID)Common.P2PTest_PingPong;
			// The RmiID goes first because the receiving Stub reads it first to choose the
			// handler; accountIDX must follow in exactly this order.
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, accountIDX);
			HostID[] __remoteTable = new HostID[] { remote };
			return RmiSend(__remoteTable, rmiContext, __msg, "", Common.P2PTest_PingPong);
		}

		public bool P2PTest_PingPong(HostID[] remotes, RmiContext rmiContext, int accountIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();

			//Write message: sendfrom=''
			RmiID __rmiID = (RmiID)Common.P2PTest_PingPong;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, accountIDX);
			return RmiSend(remotes, rmiContext, __msg, "", Common.P2PTest_PingPong);
		}
		public override RmiID[] GetRmiIDList()
		{
			return Common.RmiIDList;
		}
	}
	public class Stub : RmiStub
	{
		public delegate bool P2PTest_PingPongDelegate(HostID remote, RmiContext rmiContext, int accountIDX);

		//P2P 핑퐁
		public P2PTest_PingPongDelegate P2PTest_PingPong = delegate(HostID remote, RmiContext rmiContext, int accountIDX) 
		{
			return false;
		};

		//Don't fill this manually. This will be autofilled on codegen.
		public const string RmiName_P2PTest_PingPong = "";
		public const string RmiName_First = "";
   
		// Supporting RmiInvokeContext
		public AfterRmiInvocationDelegate AfterRmiInvocation = delegate(AfterRmiSummary summary) {};

		public BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(BeforeRmiSummary summary) {};

		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
            HostID remote = pa.RemoteHostID;
            // A missing sender ID only produces a warning; processing continues with HostID_None
            // as the remote.
            if (remote == HostID.HostID_None)
                ShowUnknownHostIDWarning(remote);

            Message __msg = pa.ReadOnlyMessage;
            // Saved before the RmiID is read so the position can be put back when the message is
            // not this call.
            int __msgReadOffset = __msg.ReadOffset;
            RmiID __rmiID = 0;
            if( __msg.Read(out __rmiID) && __rmiID == Common.P2PTest_PingPong )
            {
                ProcessReceivedMessage_P2PTest_PingPong( __msg,pa, hostTag, remote);
            	return true;
            }
		
			// Reached when the RmiID cannot be read or belongs to another call; restoring the
			// saved offset leaves the message unconsumed when false is returned.
			__msg.ReadOffset = __msgReadOffset;
			return false;
		}

		/// <summary>
		/// Builds an RmiContext from the received message, reads accountIDX, then notifies, times
		/// and invokes the delegate. elapsedTime in the after-summary is the millisecond difference
		/// around the call, so a start of 1000 and an end of 1004 gives 4.
		/// </summary>
		private void ProcessReceivedMessage_P2PTest_PingPong(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom     = pa.RemoteHostID;
            rmiContext.relayed      = pa.IsRelayed;
            rmiContext.hostTag      = hostTag;
            rmiContext.encryptMode  = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

			int accountIDX;
			Marshaler.Read(__msg, out accountIDX);
         core.PostCheckReadMessage(__msg, RmiName_P2PTest_PingPong);
         if(enableNotifyCallFromStub)
         {
             string text = "";
             text += accountIDX.ToString() + ",";
             NotifyCallFromStub(Common.P2PTest_PingPong, RmiName_P2PTest_PingPong, text);
         }

         if(enableStubProfiling)
         {
             BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
             beforeRmiSummary.rmiID = Common.P2PTest_PingPong;
             beforeRmiSummary.rmiName = RmiName_P2PTest_PingPong;
             beforeRmiSummary.hostID = remote;
             beforeRmiSummary.hostTag = hostTag;
             BeforeRmiInvocation(beforeRmiSummary);
         }
         // Taken even when profiling is off, although only the after-invocation summary uses it.
         long __startTime = PreciseCurrentTime.GetTimeMs();
         if(!P2PTest_PingPong(remote,rmiContext,accountIDX) )
		   {
                core.ShowNotImplementedRmiWarning(RmiName_P2PTest_PingPong);
            }
         if(enableStubProfiling)
            {
                AfterRmiSummary summary = new AfterRmiSummary();
                summary.rmiID = Common.P2PTest_PingPong;
                summary.rmiName = RmiName_P2PTest_PingPong;
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                AfterRmiInvocation(summary);
            }
        }

      public override RmiID[] GetRmiIDList
      {
         get
         {
            return Common.RmiIDList;
         }
      }
   }
}
