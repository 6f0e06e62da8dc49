using Nettention.Proud;

namespace ConnectionQueueS2C 
{
        public class Common 
	{
		/// <summary>
		/// These six IDs form a contiguous block for the connection-queue server-to-client
		/// messages. New IDs added here must not collide with IDs used by other RMI groups on the
		/// same connection.
		/// </summary>
		public const RmiID Pong = (RmiID)44001; 
		public const RmiID Res_ConnectionQueue_Register = (RmiID)44002; 
		public const RmiID Res_ConnectionQueue_Refresh = (RmiID)44003; 
		public const RmiID Notify_ContentServer_AbleToEnter = (RmiID)44004; 
		public const RmiID Res_ConnectionQueue_ConfirmConnection = (RmiID)44005; 
		public const RmiID Notify_Error = (RmiID)44006; 
		/// <summary>
		/// GetRmiIDList returns this same static array, so changes made to it through that call are
		/// seen by every reader. Each ID listed here must also appear as a constant above and in
		/// the matching Proxy method.
		/// </summary>
		public static RmiID[] RmiIDList = new RmiID[]
		{
			(RmiID)44001,
			(RmiID)44002,
			(RmiID)44003,
			(RmiID)44004,
			(RmiID)44005,
			(RmiID)44006,
		}; 
	}
}
