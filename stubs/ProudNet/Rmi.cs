// Stands in for the ProudNet client library (Nettention.Proud): the base classes that the
// generated proxies (senders) and stubs (receivers) derive from, and the core they call.
using System;

namespace Nettention.Proud
{
	/// <summary>
	/// What a proxy or stub calls back into: the NetClient it is attached to, or nothing yet.
	/// </summary>
	public class RmiHost
	{
		internal NetClient client;

		public bool IsSimplePacketMode()
		{
			return false;
		}

		/// <summary>
		/// Called by a stub after it has read every argument. A message that was read past its end,
		/// or that has bytes left over, does not match the call it claims to be: it is refused with
		/// an exception, which the NetClient hands to its ExceptionHandler.
		/// </summary>
		public void PostCheckReadMessage(Message msg, string rmiName)
		{
			if (msg.ReadFailed)
				throw new InvalidOperationException(string.Format("RMI {0}: message read past its end ({1} bytes)", rmiName, msg.Length));
			if (msg.ReadOffset != msg.Length)
				throw new InvalidOperationException(string.Format("RMI {0}: {1} unread bytes left in message", rmiName, msg.Length - msg.ReadOffset));
		}

		public void ShowNotImplementedRmiWarning(string rmiName)
		{
			Warn(string.Format("RMI {0} is not implemented: no handler took it", rmiName));
		}

		internal void Warn(string comment)
		{
			if (client != null)
				client.RaiseWarning(comment);
		}
	}

	public abstract class RmiProxy
	{
		public RmiHost core = new RmiHost();

		public virtual RmiID[] GetRmiIDList()
		{
			return new RmiID[0];
		}

		/// <summary>
		/// Hands a written call to the NetClient this proxy is attached to. False when the proxy is
		/// attached to none or the client is not connected.
		/// </summary>
		public bool RmiSend(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
		{
			if (core.client == null)
				return false;
			return core.client.Send(remotes, rmiContext, msg, rmiID);
		}
	}

	public abstract class RmiStub
	{
		public delegate void BeforeRmiInvocationDelegate(BeforeRmiSummary summary);
		public delegate void AfterRmiInvocationDelegate(AfterRmiSummary summary);

		public RmiHost core = new RmiHost();

		/// <summary>When set, each call received is reported through NotifyCallFromStub.</summary>
		public bool enableNotifyCallFromStub;

		/// <summary>When set, each call received is reported through BeforeRmiInvocation and AfterRmiInvocation.</summary>
		public bool enableStubProfiling;

		public BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate (BeforeRmiSummary summary) { };
		public AfterRmiInvocationDelegate AfterRmiInvocation = delegate (AfterRmiSummary summary) { };

		public virtual RmiID[] GetRmiIDList
		{
			get { return new RmiID[0]; }
		}

		/// <summary>
		/// Reads the RmiID at the head of the message and runs the matching handler. True when this
		/// stub took the message; false (with the read position put back) when it is not one of its calls.
		/// </summary>
		public abstract bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag);

		public virtual void NotifyCallFromStub(RmiID rmiID, string methodName, string parameters)
		{
			Console.WriteLine("RMI {0} {1}({2})", (int)rmiID, methodName, parameters);
		}

		public void ShowUnknownHostIDWarning(HostID remote)
		{
			core.Warn(string.Format("message from unknown host {0}", (int)remote));
		}
	}
}
