using Nettention.Proud;

namespace ConnectionQueueS2C 
{

        public class Proxy : RmiProxy 
	{
		public const string RmiName_Pong = "";
		public const string RmiName_Res_ConnectionQueue_Register = "";
		public const string RmiName_Res_ConnectionQueue_Refresh = "";
		public const string RmiName_Notify_ContentServer_AbleToEnter = "";
		public const string RmiName_Res_ConnectionQueue_ConfirmConnection = "";
		public const string RmiName_Notify_Error = "";
		public const string RmiName_First = "";
		public bool Pong(HostID remote, RmiContext rmiContext) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			// The ID written here must equal Common.Pong and the ID passed to RmiSend below. The
			// receiving side dispatches on this value, so a mismatch sends the call to the wrong
			// handler.
			RmiID __rmiID = (RmiID)44001; 
			// The RMI ID goes first, before any argument. Readers take it first to pick the
			// handler, then read the arguments in the order they were written.
			__msg.Write(__rmiID); 
			
			
			// The single-remote overload wraps the target in a one-element array so that both
			// overloads share the same RmiSend path.
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			// The result of RmiSend is passed straight back to the caller, with no retry and no
			// logging here.
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44001); 
		}
		/// <summary>
		/// Every overload builds its own Message. The packet-mode flag is read from the core on
		/// each call, so a change in the core's mode applies to the next send.
		/// </summary>
		public bool Pong(HostID[] remotes, RmiContext rmiContext) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44001; 
			__msg.Write(__rmiID); 
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44001); 
		}
		public bool Res_ConnectionQueue_Register(HostID remote, RmiContext rmiContext, int queueIDX, int myIDX) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44002; 
			__msg.Write(__rmiID); 
			// Wire order is queueIDX, then myIDX. The receiving stub must read them in the same
			// order, because both are ints and a swap would not be caught by type.
			Marshaler.Write(__msg, queueIDX);
			Marshaler.Write(__msg, myIDX);
			
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44002); 
		}
		public bool Res_ConnectionQueue_Register(HostID[] remotes, RmiContext rmiContext, int queueIDX, int myIDX) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44002; 
			__msg.Write(__rmiID); 
			Marshaler.Write(__msg, queueIDX);
			Marshaler.Write(__msg, myIDX);
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44002); 
		}
		public bool Res_ConnectionQueue_Refresh(HostID remote, RmiContext rmiContext, int queueIDX) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44003; 
			__msg.Write(__rmiID); 
			Marshaler.Write(__msg, queueIDX);
			
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44003); 
		}
		public bool Res_ConnectionQueue_Refresh(HostID[] remotes, RmiContext rmiContext, int queueIDX) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44003; 
			__msg.Write(__rmiID); 
			// Only queueIDX travels with a refresh. Any other state the receiver needs must
			// already be known from the register reply.
			Marshaler.Write(__msg, queueIDX);
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44003); 
		}
		public bool Notify_ContentServer_AbleToEnter(HostID remote, RmiContext rmiContext, string credentialKey) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44004; 
			__msg.Write(__rmiID); 
			// The credential key is marshaled as a string exactly as given. This method does not
			// check it for null or length.
			Marshaler.Write(__msg, credentialKey);
			
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44004); 
		}
		public bool Notify_ContentServer_AbleToEnter(HostID[] remotes, RmiContext rmiContext, string credentialKey) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44004; 
			__msg.Write(__rmiID); 
			Marshaler.Write(__msg, credentialKey);
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44004); 
		}
		public bool Res_ConnectionQueue_ConfirmConnection(HostID remote, RmiContext rmiContext) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44005; 
			// Confirmation carries no payload, so the RMI ID alone identifies the message.
			__msg.Write(__rmiID); 
			
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44005); 
		}
		public bool Res_ConnectionQueue_ConfirmConnection(HostID[] remotes, RmiContext rmiContext) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44005; 
			__msg.Write(__rmiID); 
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44005); 
		}
		public bool Notify_Error(HostID remote, RmiContext rmiContext, ErrorType errorType) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44006; 
			__msg.Write(__rmiID); 
			// errorType is written through the Marshaler overload for ErrorType. The reader must
			// use the same overload so that the value's encoded size matches.
			Marshaler.Write(__msg, errorType);
			
			
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo, rmiContext, __msg, "", (RmiID)44006); 
		}
		public bool Notify_Error(HostID[] remotes, RmiContext rmiContext, ErrorType errorType) 
		{
			Message __msg = new Message(); 
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			RmiID __rmiID = (RmiID)44006; 
			__msg.Write(__rmiID); 
			Marshaler.Write(__msg, errorType);
			
			
			return RmiSend(remotes, rmiContext, __msg, "", (RmiID)44006); 
		}
		public override RmiID[] GetRmiIDList() 
		{
			return Common.RmiIDList;
		}
	}
} // end of namespace
