/*
 * Receives incoming network messages for twelve chat-related remote calls, decodes each call's
 * arguments and hands them to a replaceable delegate field. ProcessReceivedMessage reads an RmiID
 * from the front of the message and switches to one private ProcessReceivedMessage_ method per ID.
 * An unreadable or unmatched ID rewinds the message and returns false. Each private method follows
 * the same order: build an RmiContext, unmarshal the arguments, call core.PostCheckReadMessage,
 * optionally emit a text notification, optionally raise BeforeRmiInvocation, call the delegate,
 * warn if it returned false, and optionally raise AfterRmiInvocation with the elapsed
 * milliseconds. The public delegate fields, together with the inherited core object and enable
 * flags, are the state these methods share.
 */
namespace ChatS2C
{
	/// <summary>
	/// An application handles an incoming call by assigning a method to the matching delegate field
	/// below. Fields left at their defaults return false, so their calls are still consumed but
	/// each one triggers the not-implemented warning.
	/// </summary>
	public class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Returns true when the leading RmiID matches one of the twelve cases and that case's
		/// handler has run; the delegate's own true or false result does not change this return
		/// value. Returns false, with the read position restored, when the ID cannot be read or
		/// matches no case.
		/// </summary>
		public override bool ProcessReceivedMessage( Nettention.Proud.ReceivedMessage pa, System.Object hostTag )
		{
			Nettention.Proud.HostID remote = pa.RemoteHostID;
			// A remote of HostID_None only produces a warning. Processing continues, and that same
			// ID is passed to the handler, the RmiContext and the profiling summaries.
			if(remote == Nettention.Proud.HostID.HostID_None)
				ShowUnknownHostIDWarning(remote);

			Nettention.Proud.Message msg = pa.ReadOnlyMessage;
			// The starting read position is saved so that both failure paths below can rewind the
			// message to exactly where the caller left it, leaving the RmiID unconsumed.
			int readOffset = msg.ReadOffset;
			Nettention.Proud.RmiID rmiID;
			// A message too short to hold an RmiID fails here rather than reaching the default
			// case.
			if ( !msg.Read( out rmiID ) )
			{
				msg.ReadOffset = readOffset;
				return false;
			}
			
			// Each handler reads its arguments from msg starting just after the RmiID, so msg is
			// passed on with its offset already advanced. For example, a message starting with ID
			// 12004 goes to ProcessReceivedMessage_SendChat, which reads one ChatData and calls
			// the SendChat delegate.
			switch ( rmiID )
			{
				// IDs run consecutively from 12001 to 12012, each mapped to exactly one handler.
				// An ID with no case here falls into the default branch and is rejected.
				case (Nettention.Proud.RmiID)12001:
					ProcessReceivedMessage_Res_Test(msg, pa , hostTag , remote);
					break;

				case (Nettention.Proud.RmiID)12002:
					ProcessReceivedMessage_ResEnterChat(msg, pa , hostTag , remote);
					break;

				case (Nettention.Proud.RmiID)12003:
					ProcessReceivedMessage_ResChat(msg, pa , hostTag , remote);
					break;

				case (Nettention.Proud.RmiID)12004:
					ProcessReceivedMessage_SendChat(msg, pa , hostTag , remote);
					break;

				case (Nettention.Proud.RmiID)12005:
					ProcessReceivedMessage_ResWhisperChat(msg, pa , hostTag , remote);
					break;

				case (Nettention.Proud.RmiID)12006:
					ProcessReceivedMessage_SendWhisperChat(msg, pa , hostTag , remote);
					break;

				case (Nettention.Proud.RmiID)12007:
					ProcessReceivedMessage_SendSystemChat(msg, pa , hostTag , remote);
					break;

				case (Nettention.Proud.RmiID)12008:
					ProcessReceivedMessage_SendSystemChatOnlyChatWindow(msg, pa , hostTag , remote);
					break;

				case (Nettention.Proud.RmiID)12009:
					ProcessReceivedMessage_Res_Join(msg, pa , hostTag , remote);
					break;

				case (Nettention.Proud.RmiID)12010:
					ProcessReceivedMessage_Send_Guild(msg, pa , hostTag , remote);
					break;

				case (Nettention.Proud.RmiID)12011:
					ProcessReceivedMessage_Send_GuildChatIndx(msg, pa , hostTag , remote);
					break;

				case (Nettention.Proud.RmiID)12012:
					ProcessReceivedMessage_Res_GuildChatLog(msg, pa , hostTag , remote);
					break;

				default:
					{
						// Unknown IDs are treated like unreadable ones: resetting the offset puts
						// back the RmiID that was just read.
						msg.ReadOffset = readOffset;
						return false;
					}
			}
			// Reached only after a matched handler returns. An exception thrown by a delegate
			// propagates out of this method instead of producing a return value.
			return true;
		}

		#region RMI Name strings
		/// <summary>
		/// Short names for the twelve calls in ID order, from R0 for 12001 through R11 for 12012.
		/// The handlers below pass the long names, not these, to their notification and profiling
		/// calls.
		/// </summary>
		public const string RmiName_Res_Test = "R0";
		public const string RmiName_ResEnterChat = "R1";
		public const string RmiName_ResChat = "R2";
		public const string RmiName_SendChat = "R3";
		public const string RmiName_ResWhisperChat = "R4";
		public const string RmiName_SendWhisperChat = "R5";
		public const string RmiName_SendSystemChat = "R6";
		public const string RmiName_SendSystemChatOnlyChatWindow = "R7";
		public const string RmiName_Res_Join = "R8";
		public const string RmiName_Send_Guild = "R9";
		public const string RmiName_Send_GuildChatIndx = "R10";
		public const string RmiName_Res_GuildChatLog = "R11";
		/// <summary>
		/// Holds the same name that the handler for ID 12001 passes as its RMI name.
		/// </summary>
		public const string RmiName_First = "Res_Test";

		#endregion
		/// <summary>
		/// The ID list reported to the base class comes from Common.RmiIDList, not from the switch
		/// cases above, so the two are kept separately.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }

		#region Invocation Event delegate handling
		/// <summary>
		/// Both callbacks start as no-op lambdas, so the profiling blocks can invoke them without a
		/// null check. Assigning null would make those invocations throw once enableStubProfiling
		/// is on.
		/// </summary>
		public AfterRmiInvocationDelegate AfterRmiInvocation = (summary) => {};
		public BeforeRmiInvocationDelegate BeforeRmiInvocation = (summary) => {};
		#endregion
		#region delegate definition

		/// <summary>
		/// Every delegate takes the remote host ID and an RmiContext first, then the decoded
		/// arguments in the order its handler reads them. Returning true suppresses the
		/// not-implemented warning.
		/// </summary>
		public delegate bool Res_TestDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string pong);
		public delegate bool ResEnterChatDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.ErrorResult errorResult);
		public delegate bool ResChatDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.ErrorResult errorResult,string csCode);
		public delegate bool SendChatDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.ChatData chatData);
		public delegate bool ResWhisperChatDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.ErrorResult errorResult);
		public delegate bool SendWhisperChatDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string fromHeroName,long fromHIDX,string content);
		public delegate bool SendSystemChatDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string content);
		public delegate bool SendSystemChatOnlyChatWindowDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string content);
		public delegate bool Res_JoinDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.ErrorResult ret,Shared.ChatConfigData config);
		public delegate bool Send_GuildDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,long chatIndx,Shared.ChatData chatData);
		public delegate bool Send_GuildChatIndxDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,long chatIdx);
		public delegate bool Res_GuildChatLogDelegate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List< Shared.ChatLogData > list);
		#endregion
		#region delegate handler
		/// <summary>
		/// Because these are plain delegate fields, assigning with = replaces the default. Adding a
		/// handler with += keeps the default in the invocation list, and the combined call returns
		/// the result of the last delegate in that list.
		/// </summary>
		public Res_TestDelegate Res_Test = (remote, rmiContext, pong) => false;
		public ResEnterChatDelegate ResEnterChat = (remote, rmiContext, errorResult) => false;
		public ResChatDelegate ResChat = (remote, rmiContext, errorResult, csCode) => false;
		public SendChatDelegate SendChat = (remote, rmiContext, chatData) => false;
		public ResWhisperChatDelegate ResWhisperChat = (remote, rmiContext, errorResult) => false;
		public SendWhisperChatDelegate SendWhisperChat = (remote, rmiContext, fromHeroName, fromHIDX, content) => false;
		public SendSystemChatDelegate SendSystemChat = (remote, rmiContext, content) => false;
		public SendSystemChatOnlyChatWindowDelegate SendSystemChatOnlyChatWindow = (remote, rmiContext, content) => false;
		public Res_JoinDelegate Res_Join = (remote, rmiContext, ret, config) => false;
		public Send_GuildDelegate Send_Guild = (remote, rmiContext, chatIndx, chatData) => false;
		public Send_GuildChatIndxDelegate Send_GuildChatIndx = (remote, rmiContext, chatIdx) => false;
		public Res_GuildChatLogDelegate Res_GuildChatLog = (remote, rmiContext, list) => false;


		/// <summary>
		/// Handles ID 12001 by reading one string and passing it to Res_Test. Every handler below
		/// repeats this same sequence, changing only the ID, name and arguments, so a change to the
		/// sequence must be made in all twelve.
		/// </summary>
		void ProcessReceivedMessage_Res_Test( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			// A fresh context is built for each call. It copies the sender, relay flag, host tag
			// and the encryption and compression modes from the received message, so the delegate
			// can inspect how the call arrived.
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			// sentFrom holds the same RemoteHostID that ProcessReceivedMessage passed in as
			// remote.
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			string pong;			Nettention.Proud.Marshaler.Read( __msg , out pong  );

			// Called after all arguments have been read and before any notification or delegate
			// call. It gets the same name that the notification and profiling code use.
			core.PostCheckReadMessage(__msg, "Res_Test");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "Res_Test";
				// The notification text is the call name followed by each argument's ToString and
				// a comma, with no separator after the name. A pong of "ok" yields "Res_Testok,".
				__notifyStr += pong.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12001 , "Res_Test" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			// BeforeRmiInvocation fires before the timestamp below is taken, so time spent in that
			// callback is not counted in elapsedTime.
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12001;
				summary.rmiName = "Res_Test";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			// The timestamp is read whether or not profiling is on, but it is used only by the
			// AfterRmiSummary below.
			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// A false result only logs a warning. ProcessReceivedMessage still reports the message
			// as handled.
			if(!Res_Test(remote,__rmiContext, pong))
				core.ShowNotImplementedRmiWarning("Res_Test");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12001;
				summary.rmiName = "Res_Test";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Elapsed milliseconds cover the delegate call and any warning. For example,
				// readings of 1000 before and 1015 after give an elapsedTime of 15.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				AfterRmiInvocation( summary );
			}
		}
		/// <summary>
		/// Handles ID 12002 with a single ErrorResult. Because ErrorResult is a Shared type, it is
		/// read through Shared.Marshaler rather than the library Marshaler used for strings.
		/// </summary>
		void ProcessReceivedMessage_ResEnterChat( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			Shared.ErrorResult errorResult;			Shared.Marshaler.Read( __msg , out errorResult  );

			core.PostCheckReadMessage(__msg, "ResEnterChat");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "ResEnterChat";
				// ErrorResult is formatted by its own ToString, so the notification text depends
				// on how that type formats itself.
				__notifyStr += errorResult.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12002 , "ResEnterChat" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12002;
				summary.rmiName = "ResEnterChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// ResEnterChat gets only the remote, the context and the error result. There is no
			// other payload in this message.
			if(!ResEnterChat(remote,__rmiContext, errorResult))
				core.ShowNotImplementedRmiWarning("ResEnterChat");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12002;
				summary.rmiName = "ResEnterChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				AfterRmiInvocation( summary );
			}
		}
		/// <summary>
		/// Handles ID 12003. Its two arguments must be read in the order ErrorResult then string,
		/// because each read continues from where the previous one stopped.
		/// </summary>
		void ProcessReceivedMessage_ResChat( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			Shared.ErrorResult errorResult;			Shared.Marshaler.Read( __msg , out errorResult  );
			// Read directly after errorResult. Swapping these two reads would decode the bytes as
			// the wrong types.
			string csCode;			Nettention.Proud.Marshaler.Read( __msg , out csCode  );

			core.PostCheckReadMessage(__msg, "ResChat");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "ResChat";
				__notifyStr += errorResult.ToString() + ",";
				// With two arguments the text becomes the name, the first value, a comma, the
				// second value and a comma.
				__notifyStr += csCode.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12003 , "ResChat" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12003;
				summary.rmiName = "ResChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// Arguments are passed in the same order they were read.
			if(!ResChat(remote,__rmiContext, errorResult,csCode))
				core.ShowNotImplementedRmiWarning("ResChat");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12003;
				summary.rmiName = "ResChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				AfterRmiInvocation( summary );
			}
		}
		/// <summary>
		/// Handles ID 12004 with a single ChatData read through Shared.Marshaler.
		/// </summary>
		void ProcessReceivedMessage_SendChat( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			Shared.ChatData chatData;			Shared.Marshaler.Read( __msg , out chatData  );

			core.PostCheckReadMessage(__msg, "SendChat");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "SendChat";
				// The logged text comes from ChatData's ToString.
				__notifyStr += chatData.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12004 , "SendChat" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12004;
				summary.rmiName = "SendChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// SendChat receives the decoded ChatData along with the per-call context built above.
			if(!SendChat(remote,__rmiContext, chatData))
				core.ShowNotImplementedRmiWarning("SendChat");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12004;
				summary.rmiName = "SendChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				AfterRmiInvocation( summary );
			}
		}
		/// <summary>
		/// Handles ID 12005. It has the same single-ErrorResult shape as the 12002 handler but
		/// routes to its own delegate, ResWhisperChat.
		/// </summary>
		void ProcessReceivedMessage_ResWhisperChat( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			Shared.ErrorResult errorResult;			Shared.Marshaler.Read( __msg , out errorResult  );

			core.PostCheckReadMessage(__msg, "ResWhisperChat");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "ResWhisperChat";
				__notifyStr += errorResult.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12005 , "ResWhisperChat" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12005;
				summary.rmiName = "ResWhisperChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// An unassigned ResWhisperChat returns false here and triggers the warning for each
			// whisper result received.
			if(!ResWhisperChat(remote,__rmiContext, errorResult))
				core.ShowNotImplementedRmiWarning("ResWhisperChat");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12005;
				summary.rmiName = "ResWhisperChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				AfterRmiInvocation( summary );
			}
		}
		/// <summary>
		/// Handles ID 12006 with three arguments, a string, a long and a string, all read through
		/// the library Marshaler.
		/// </summary>
		void ProcessReceivedMessage_SendWhisperChat( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			string fromHeroName;			Nettention.Proud.Marshaler.Read( __msg , out fromHeroName  );
			// The long lies between the two strings in the message, so it must be read second.
			long fromHIDX;			Nettention.Proud.Marshaler.Read( __msg , out fromHIDX  );
			string content;			Nettention.Proud.Marshaler.Read( __msg , out content  );

			core.PostCheckReadMessage(__msg, "SendWhisperChat");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "SendWhisperChat";
				// A name "A", index 7 and content "hi" produce the text "SendWhisperChatA,7,hi,".
				__notifyStr += fromHeroName.ToString() + ",";
				__notifyStr += fromHIDX.ToString() + ",";
				__notifyStr += content.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12006 , "SendWhisperChat" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12006;
				summary.rmiName = "SendWhisperChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The three values go to the delegate in read order: name, index, content.
			if(!SendWhisperChat(remote,__rmiContext, fromHeroName,fromHIDX,content))
				core.ShowNotImplementedRmiWarning("SendWhisperChat");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12006;
				summary.rmiName = "SendWhisperChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				AfterRmiInvocation( summary );
			}
		}
		/// <summary>
		/// Handles ID 12007 with a single string argument.
		/// </summary>
		void ProcessReceivedMessage_SendSystemChat( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			string content;			Nettention.Proud.Marshaler.Read( __msg , out content  );

			core.PostCheckReadMessage(__msg, "SendSystemChat");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "SendSystemChat";
				__notifyStr += content.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12007 , "SendSystemChat" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12007;
				summary.rmiName = "SendSystemChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// SendSystemChat gets the raw string with no further processing in this stub.
			if(!SendSystemChat(remote,__rmiContext, content))
				core.ShowNotImplementedRmiWarning("SendSystemChat");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12007;
				summary.rmiName = "SendSystemChat";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				AfterRmiInvocation( summary );
			}
		}
		/// <summary>
		/// Handles ID 12008. It takes the same single string as the 12007 handler but calls a
		/// separate delegate, so the two calls can be handled differently.
		/// </summary>
		void ProcessReceivedMessage_SendSystemChatOnlyChatWindow( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			string content;			Nettention.Proud.Marshaler.Read( __msg , out content  );

			core.PostCheckReadMessage(__msg, "SendSystemChatOnlyChatWindow");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "SendSystemChatOnlyChatWindow";
				__notifyStr += content.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12008 , "SendSystemChatOnlyChatWindow" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12008;
				summary.rmiName = "SendSystemChatOnlyChatWindow";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// Assigning SendSystemChat does not cover this call; SendSystemChatOnlyChatWindow
			// needs its own handler.
			if(!SendSystemChatOnlyChatWindow(remote,__rmiContext, content))
				core.ShowNotImplementedRmiWarning("SendSystemChatOnlyChatWindow");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12008;
				summary.rmiName = "SendSystemChatOnlyChatWindow";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				AfterRmiInvocation( summary );
			}
		}
		/// <summary>
		/// Handles ID 12009 with an ErrorResult followed by a ChatConfigData, both read through
		/// Shared.Marshaler.
		/// </summary>
		void ProcessReceivedMessage_Res_Join( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			Shared.ErrorResult ret;			Shared.Marshaler.Read( __msg , out ret  );
			// Read after ret; both values come from the same message in sequence.
			Shared.ChatConfigData config;			Shared.Marshaler.Read( __msg , out config  );

			core.PostCheckReadMessage(__msg, "Res_Join");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "Res_Join";
				__notifyStr += ret.ToString() + ",";
				__notifyStr += config.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12009 , "Res_Join" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12009;
				summary.rmiName = "Res_Join";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The delegate receives the result and the configuration together, in read order.
			if(!Res_Join(remote,__rmiContext, ret,config))
				core.ShowNotImplementedRmiWarning("Res_Join");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12009;
				summary.rmiName = "Res_Join";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				AfterRmiInvocation( summary );
			}
		}
		/// <summary>
		/// Handles ID 12010. A long read by the library Marshaler comes first, then a ChatData read
		/// by Shared.Marshaler.
		/// </summary>
		void ProcessReceivedMessage_Send_Guild( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			long chatIndx;			Nettention.Proud.Marshaler.Read( __msg , out chatIndx  );
			// Continues from the offset left by the long read just above, so the two reads must
			// stay in this order.
			Shared.ChatData chatData;			Shared.Marshaler.Read( __msg , out chatData  );

			core.PostCheckReadMessage(__msg, "Send_Guild");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "Send_Guild";
				// The long is formatted with its numeric ToString; an index of 42 adds "42," to
				// the text.
				__notifyStr += chatIndx.ToString() + ",";
				__notifyStr += chatData.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12010 , "Send_Guild" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12010;
				summary.rmiName = "Send_Guild";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// Both values go to Send_Guild, index first, matching the delegate's parameter order.
			if(!Send_Guild(remote,__rmiContext, chatIndx,chatData))
				core.ShowNotImplementedRmiWarning("Send_Guild");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12010;
				summary.rmiName = "Send_Guild";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				AfterRmiInvocation( summary );
			}
		}
		/// <summary>
		/// Handles ID 12011 with a single long.
		/// </summary>
		void ProcessReceivedMessage_Send_GuildChatIndx( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			long chatIdx;			Nettention.Proud.Marshaler.Read( __msg , out chatIdx  );

			core.PostCheckReadMessage(__msg, "Send_GuildChatIndx");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "Send_GuildChatIndx";
				// The text for an index of 5 becomes "Send_GuildChatIndx5,".
				__notifyStr += chatIdx.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12011 , "Send_GuildChatIndx" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12011;
				summary.rmiName = "Send_GuildChatIndx";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// Send_GuildChatIndx gets only the index, without any ChatData.
			if(!Send_GuildChatIndx(remote,__rmiContext, chatIdx))
				core.ShowNotImplementedRmiWarning("Send_GuildChatIndx");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12011;
				summary.rmiName = "Send_GuildChatIndx";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				AfterRmiInvocation( summary );
			}
		}
		/// <summary>
		/// Handles ID 12012 with a list of ChatLogData decoded in one call by Shared.Marshaler.
		/// </summary>
		void ProcessReceivedMessage_Res_GuildChatLog( Nettention.Proud.Message __msg , Nettention.Proud.ReceivedMessage pa , System.Object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			// ----------------------------------------
			System.Collections.Generic.List< Shared.ChatLogData > list;			Shared.Marshaler.Read( __msg , out list  );

			// Runs after the whole list has been read, so it sees the offset just past the last
			// element.
			core.PostCheckReadMessage(__msg, "Res_GuildChatLog");

			// 로그 찍기
			if(enableNotifyCallFromStub)
			{
				string __notifyStr = "Res_GuildChatLog";
				// List<T> does not override ToString, so the notification holds the list's type
				// name rather than its entries.
				__notifyStr += list.ToString() + ",";
				NotifyCallFromStub( (Nettention.Proud.RmiID)12012 , "Res_GuildChatLog" , __notifyStr);
			}

			// profiling start.
			long __profilingBefore = 0;
			if( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12012;
				summary.rmiName = "Res_GuildChatLog";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation( summary );
			}

			__profilingBefore = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// This is the last case in the switch; after it returns, ProcessReceivedMessage
			// returns true.
			if(!Res_GuildChatLog(remote,__rmiContext, list))
				core.ShowNotImplementedRmiWarning("Res_GuildChatLog");

			// profiling end.
			if( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)12012;
				summary.rmiName = "Res_GuildChatLog";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingBefore;
				// AfterRmiInvocation fires after the delegate and the warning check, so a slow
				// Res_GuildChatLog handler shows up directly in elapsedTime.
				AfterRmiInvocation( summary );
			}
		}
		#endregion
	}
}
