/*
 * Turns sixteen incoming remote calls into calls to per-message handlers, with each message tagged
 * by its own RmiID constant. Every ProcessReceivedMessage_ method runs the same steps in the same
 * order. It copies the transport details of the ReceivedMessage into a fresh RmiContext, reads the
 * arguments from the message in a fixed order, and runs core.PostCheckReadMessage. It then
 * optionally emits a comma-joined trace and a before-profiling summary, times the handler call,
 * and warns through core.ShowNotImplementedRmiWarning when the handler returns false. Last, it
 * optionally emits an after-profiling summary with the elapsed time. The methods share no per-call
 * state; they read only the enableNotifyCallFromStub and enableStubProfiling flags and the core
 * object.
 */
namespace GameC2S
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Identifiers for the sixteen messages, running without gaps from 26372 to 26387. In the
		/// code here each constant is used only as the rmiID tag passed to NotifyCallFromStub and
		/// written into the profiling summaries of its own method, so traces and timings can be
		/// matched to one call.
		/// </summary>
		private const Nettention.Proud.RmiID Rmi_Req_GuildQuestRegist = (Nettention.Proud.RmiID)26372;
		private const Nettention.Proud.RmiID Rmi_Req_GuildQuestRetrieve = (Nettention.Proud.RmiID)26373;
		private const Nettention.Proud.RmiID Rmi_Req_GuildQuestCancel = (Nettention.Proud.RmiID)26374;
		private const Nettention.Proud.RmiID Rmi_Req_GuildQuestPointDistributeChange = (Nettention.Proud.RmiID)26375;
		private const Nettention.Proud.RmiID Rmi_Req_JumpingEvent = (Nettention.Proud.RmiID)26376;
		private const Nettention.Proud.RmiID Rmi_Req_GetEventJumpingInfo = (Nettention.Proud.RmiID)26377;
		private const Nettention.Proud.RmiID Rmi_Req_GuildActiveEnchantDatas = (Nettention.Proud.RmiID)26378;
		private const Nettention.Proud.RmiID Rmi_Req_GuildActiveEnchant = (Nettention.Proud.RmiID)26379;
		private const Nettention.Proud.RmiID Rmi_Req_GrowthItem = (Nettention.Proud.RmiID)26380;
		private const Nettention.Proud.RmiID Rmi_Req_GetAdvertiseInfo = (Nettention.Proud.RmiID)26381;
		private const Nettention.Proud.RmiID Rmi_Req_GetAdvertiseChoiceInfo = (Nettention.Proud.RmiID)26382;
		private const Nettention.Proud.RmiID Rmi_Req_StartAdvertise = (Nettention.Proud.RmiID)26383;
		private const Nettention.Proud.RmiID Rmi_Req_EndAdvertise = (Nettention.Proud.RmiID)26384;
		private const Nettention.Proud.RmiID Rmi_Req_EndRestoreBeyondExpAdvertise = (Nettention.Proud.RmiID)26385;
		private const Nettention.Proud.RmiID Rmi_Req_AdvertiseSkipData = (Nettention.Proud.RmiID)26386;
		private const Nettention.Proud.RmiID Rmi_Req_ItemRandomOptionAllChange = (Nettention.Proud.RmiID)26387;

		/// <summary>
		/// Handler shape for this message: the sender host and per-call context, then the decoded
		/// arguments in the order they are read from the wire. The call in the method below passes
		/// exactly these values and treats a false result as "not implemented".
		/// </summary>
		public delegate bool Req_GuildQuestRegistDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int group_id ,int data_change_counter );
		/// <summary>
		/// Decodes two ints, group_id and then data_change_counter, and dispatches them to
		/// Req_GuildQuestRegist. The later methods in this class repeat this sequence, differing
		/// only in the arguments they read.
		/// </summary>
		private void ProcessReceivedMessage_Req_GuildQuestRegist(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			// A new context is built for every message, so the sender, relay, encryption and
			// compression details of one call never carry over into the next.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			// sentFrom comes from the received message's RemoteHostID, while the profiling
			// summaries below use the separate remote parameter; both are kept as given.
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int group_id;
			// Arguments must be read in the same order and with the same types as the sender wrote
			// them. Here group_id comes first, then data_change_counter; swapping these reads
			// would hand each value to the other parameter.
			Nettention.Proud.Marshaler.Read(__msg, out group_id);
			int data_change_counter;
			Nettention.Proud.Marshaler.Read(__msg, out data_change_counter);

			// Runs the library's post-read check once every argument has been consumed, so it has
			// to stay after the last Read and before anything uses the values.
			core.PostCheckReadMessage(__msg, "");

			// Declared here but set only just before the handler call, so the trace and the
			// before-summary are not counted in the measured time.
			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				// Trace text is each argument's ToString followed by a comma. For example,
				// group_id 7 and data_change_counter 3 give "7,3,", with a trailing comma.
				string text = "";
				text += group_id.ToString()+",";
				text += data_change_counter.ToString()+",";
				NotifyCallFromStub(Rmi_Req_GuildQuestRegist,"", text);
			}
			if(enableStubProfiling)
			{
				// The before-summary carries the id, the readable name, the remote host and the
				// hostTag, but no timing; the elapsed time is only known after the handler
				// returns.
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GuildQuestRegist;
				summary.rmiName = "Req_GuildQuestRegist";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler's bool result only decides whether a not-implemented warning is shown.
			// Nothing else in this method depends on it, and the warning call falls inside the
			// timed window.
			if (!Req_GuildQuestRegist(remote, rmiContext , group_id, data_change_counter))
			{
				core.ShowNotImplementedRmiWarning("Req_GuildQuestRegist");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GuildQuestRegist;
				summary.rmiName = "Req_GuildQuestRegist";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Elapsed time is the difference of two GetTimeMs readings; a start of 1000 and an
				// end of 1004 record 4. The hook runs whether the handler returned true or false.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Same parameter shape as the registration handler: group_id first, then
		/// data_change_counter, both int.
		/// </summary>
		public delegate bool Req_GuildQuestRetrieveDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int group_id ,int data_change_counter );
		/// <summary>
		/// Decodes two ints in the order group_id, data_change_counter and dispatches them to
		/// Req_GuildQuestRetrieve, using the same context, trace, profiling and timing steps as the
		/// registration method above.
		/// </summary>
		private void ProcessReceivedMessage_Req_GuildQuestRetrieve(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int group_id;
			Nettention.Proud.Marshaler.Read(__msg, out group_id);
			int data_change_counter;
			// data_change_counter is read second; the sender must have written it after group_id
			// for both values to land correctly.
			Nettention.Proud.Marshaler.Read(__msg, out data_change_counter);

			// Must follow both reads; moving it earlier would run the check before
			// data_change_counter is consumed.
			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				// With group_id 12 and data_change_counter 0 the trace text becomes "12,0,".
				text += group_id.ToString()+",";
				text += data_change_counter.ToString()+",";
				NotifyCallFromStub(Rmi_Req_GuildQuestRetrieve,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GuildQuestRetrieve;
				summary.rmiName = "Req_GuildQuestRetrieve";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if (!Req_GuildQuestRetrieve(remote, rmiContext , group_id, data_change_counter))
			{
				// Reached only when Req_GuildQuestRetrieve returns false.
				core.ShowNotImplementedRmiWarning("Req_GuildQuestRetrieve");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GuildQuestRetrieve;
				summary.rmiName = "Req_GuildQuestRetrieve";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Third handler shape with the same two ints in the same order as registration and
		/// retrieval.
		/// </summary>
		public delegate bool Req_GuildQuestCancelDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int group_id ,int data_change_counter );
		/// <summary>
		/// Decodes group_id then data_change_counter and dispatches them to Req_GuildQuestCancel,
		/// following the same pipeline as the two methods above.
		/// </summary>
		private void ProcessReceivedMessage_Req_GuildQuestCancel(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int group_id;
			Nettention.Proud.Marshaler.Read(__msg, out group_id);
			int data_change_counter;
			// Keep this read after group_id to match the sender's write order.
			Nettention.Proud.Marshaler.Read(__msg, out data_change_counter);

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				text += group_id.ToString()+",";
				text += data_change_counter.ToString()+",";
				NotifyCallFromStub(Rmi_Req_GuildQuestCancel,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GuildQuestCancel;
				summary.rmiName = "Req_GuildQuestCancel";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			// The start time is taken after the optional trace and before-summary, so only the
			// handler call and a possible warning are measured.
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if (!Req_GuildQuestCancel(remote, rmiContext , group_id, data_change_counter))
			{
				core.ShowNotImplementedRmiWarning("Req_GuildQuestCancel");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GuildQuestCancel;
				summary.rmiName = "Req_GuildQuestCancel";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Takes a single byte, so the value handed to the handler is always in the range 0 to 255.
		/// </summary>
		public delegate bool Req_GuildQuestPointDistributeChangeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte change );
		/// <summary>
		/// Reads one byte, change, and dispatches it to Req_GuildQuestPointDistributeChange. This
		/// is the first method in this class that reads a single argument instead of two ints.
		/// </summary>
		private void ProcessReceivedMessage_Req_GuildQuestPointDistributeChange(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			byte change;
			// Only one byte is consumed; if the sender wrote any other type or count, the
			// post-read check below sees the mismatch instead of this line.
			Nettention.Proud.Marshaler.Read(__msg, out change);

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				// A byte prints as a plain decimal number, so change 2 yields "2,".
				text += change.ToString()+",";
				NotifyCallFromStub(Rmi_Req_GuildQuestPointDistributeChange,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GuildQuestPointDistributeChange;
				summary.rmiName = "Req_GuildQuestPointDistributeChange";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Only change is forwarded besides the host and context.
			if (!Req_GuildQuestPointDistributeChange(remote, rmiContext , change))
			{
				core.ShowNotImplementedRmiWarning("Req_GuildQuestPointDistributeChange");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GuildQuestPointDistributeChange;
				summary.rmiName = "Req_GuildQuestPointDistributeChange";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Takes one bool named IsJumpingoff, used here as it stands.
		/// </summary>
		public delegate bool Req_JumpingEventDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool IsJumpingoff );
		/// <summary>
		/// Reads one bool and dispatches it to Req_JumpingEvent with the usual context, trace and
		/// profiling steps.
		/// </summary>
		private void ProcessReceivedMessage_Req_JumpingEvent(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			bool IsJumpingoff;
			Nettention.Proud.Marshaler.Read(__msg, out IsJumpingoff);

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				// A bool's ToString gives "True" or "False", so the trace text is "True," or
				// "False,".
				text += IsJumpingoff.ToString()+",";
				NotifyCallFromStub(Rmi_Req_JumpingEvent,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_JumpingEvent;
				summary.rmiName = "Req_JumpingEvent";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the decoded flag unchanged.
			if (!Req_JumpingEvent(remote, rmiContext , IsJumpingoff))
			{
				core.ShowNotImplementedRmiWarning("Req_JumpingEvent");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_JumpingEvent;
				summary.rmiName = "Req_JumpingEvent";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// No arguments beyond the sender host and context.
		/// </summary>
		public delegate bool Req_GetEventJumpingInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		/// <summary>
		/// Carries no payload: nothing is read, but the post-read check still runs before
		/// dispatching to Req_GetEventJumpingInfo.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetEventJumpingInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// With nothing to read, this check runs on the message straight after the context is
			// built.
			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				// With no arguments the trace text stays the empty string, and NotifyCallFromStub
				// is still called with it.
				string text = "";
				NotifyCallFromStub(Rmi_Req_GetEventJumpingInfo,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GetEventJumpingInfo;
				summary.rmiName = "Req_GetEventJumpingInfo";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler gets only the host and context.
			if (!Req_GetEventJumpingInfo(remote, rmiContext ))
			{
				core.ShowNotImplementedRmiWarning("Req_GetEventJumpingInfo");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GetEventJumpingInfo;
				summary.rmiName = "Req_GetEventJumpingInfo";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// No arguments beyond the sender host and context.
		/// </summary>
		public delegate bool Req_GuildActiveEnchantDatasDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		/// <summary>
		/// Another payload-free message. It runs the post-read check, the optional empty trace and
		/// the profiling around a call to Req_GuildActiveEnchantDatas.
		/// </summary>
		private void ProcessReceivedMessage_Req_GuildActiveEnchantDatas(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// Still required even though no Read precedes it, matching every other method here.
			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				NotifyCallFromStub(Rmi_Req_GuildActiveEnchantDatas,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GuildActiveEnchantDatas;
				summary.rmiName = "Req_GuildActiveEnchantDatas";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// A false result triggers the same not-implemented warning path as the methods above.
			if (!Req_GuildActiveEnchantDatas(remote, rmiContext ))
			{
				core.ShowNotImplementedRmiWarning("Req_GuildActiveEnchantDatas");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GuildActiveEnchantDatas;
				summary.rmiName = "Req_GuildActiveEnchantDatas";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Takes one byte, active_enchant_data_id, in the range 0 to 255.
		/// </summary>
		public delegate bool Req_GuildActiveEnchantDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte active_enchant_data_id );
		/// <summary>
		/// Reads a single byte and dispatches it to Req_GuildActiveEnchant.
		/// </summary>
		private void ProcessReceivedMessage_Req_GuildActiveEnchant(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			byte active_enchant_data_id;
			// The only value read for this message; the post-read check follows directly.
			Nettention.Proud.Marshaler.Read(__msg, out active_enchant_data_id);

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				// An id of 5 gives the trace text "5,".
				text += active_enchant_data_id.ToString()+",";
				NotifyCallFromStub(Rmi_Req_GuildActiveEnchant,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GuildActiveEnchant;
				summary.rmiName = "Req_GuildActiveEnchant";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The decoded byte is passed on without any range check here.
			if (!Req_GuildActiveEnchant(remote, rmiContext , active_enchant_data_id))
			{
				core.ShowNotImplementedRmiWarning("Req_GuildActiveEnchant");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GuildActiveEnchant;
				summary.rmiName = "Req_GuildActiveEnchant";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Takes two longs: the item's unique id first, then the material's unique id.
		/// </summary>
		public delegate bool Req_GrowthItemDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , long item_unique_id ,long material_unique_id );
		/// <summary>
		/// Reads two 64-bit ids in the order item_unique_id, material_unique_id and dispatches them
		/// to Req_GrowthItem.
		/// </summary>
		private void ProcessReceivedMessage_Req_GrowthItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long item_unique_id;
			// item_unique_id must be read before material_unique_id. Both are longs, so a swapped
			// order would raise no type error and would silently exchange the two ids.
			Nettention.Proud.Marshaler.Read(__msg, out item_unique_id);
			long material_unique_id;
			Nettention.Proud.Marshaler.Read(__msg, out material_unique_id);

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				// Ids 100 and 200 produce "100,200,".
				text += item_unique_id.ToString()+",";
				text += material_unique_id.ToString()+",";
				NotifyCallFromStub(Rmi_Req_GrowthItem,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GrowthItem;
				summary.rmiName = "Req_GrowthItem";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The ids reach the handler in the order they were read.
			if (!Req_GrowthItem(remote, rmiContext , item_unique_id, material_unique_id))
			{
				core.ShowNotImplementedRmiWarning("Req_GrowthItem");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GrowthItem;
				summary.rmiName = "Req_GrowthItem";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				// Reports the elapsed time of the Req_GrowthItem call.
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Takes a single Shared.AdvertiseType value.
		/// </summary>
		public delegate bool Req_GetAdvertiseInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.AdvertiseType type );
		/// <summary>
		/// Reads one Shared.AdvertiseType and dispatches it to Req_GetAdvertiseInfo.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetAdvertiseInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.AdvertiseType type;
			// This type is read with Shared.Marshaler rather than Nettention.Proud.Marshaler, so
			// its wire format is set by the Shared read overload for AdvertiseType.
			Shared.Marshaler.Read(__msg, out type);

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				// The trace uses whatever ToString the Shared.AdvertiseType value provides.
				text += type.ToString()+",";
				NotifyCallFromStub(Rmi_Req_GetAdvertiseInfo,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GetAdvertiseInfo;
				summary.rmiName = "Req_GetAdvertiseInfo";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the decoded type as is.
			if (!Req_GetAdvertiseInfo(remote, rmiContext , type))
			{
				core.ShowNotImplementedRmiWarning("Req_GetAdvertiseInfo");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GetAdvertiseInfo;
				summary.rmiName = "Req_GetAdvertiseInfo";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// No arguments beyond the sender host and context.
		/// </summary>
		public delegate bool Req_GetAdvertiseChoiceInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		/// <summary>
		/// Payload-free message dispatched to Req_GetAdvertiseChoiceInfo, after the post-read check
		/// and the optional empty trace.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetAdvertiseChoiceInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				NotifyCallFromStub(Rmi_Req_GetAdvertiseChoiceInfo,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GetAdvertiseChoiceInfo;
				summary.rmiName = "Req_GetAdvertiseChoiceInfo";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// A false return shows the not-implemented warning for this call name.
			if (!Req_GetAdvertiseChoiceInfo(remote, rmiContext ))
			{
				core.ShowNotImplementedRmiWarning("Req_GetAdvertiseChoiceInfo");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GetAdvertiseChoiceInfo;
				summary.rmiName = "Req_GetAdvertiseChoiceInfo";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Takes one Shared.AdvertiseData value.
		/// </summary>
		public delegate bool Req_StartAdvertiseDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.AdvertiseData advertiseData );
		/// <summary>
		/// Reads one Shared.AdvertiseData through Shared.Marshaler and dispatches it to
		/// Req_StartAdvertise.
		/// </summary>
		private void ProcessReceivedMessage_Req_StartAdvertise(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.AdvertiseData advertiseData;
			// The whole AdvertiseData comes from the Shared read overload; any change to how it is
			// written must be mirrored there.
			Shared.Marshaler.Read(__msg, out advertiseData);

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				// The trace relies on AdvertiseData's ToString for its text.
				text += advertiseData.ToString()+",";
				NotifyCallFromStub(Rmi_Req_StartAdvertise,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_StartAdvertise;
				summary.rmiName = "Req_StartAdvertise";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The decoded AdvertiseData object goes to the handler.
			if (!Req_StartAdvertise(remote, rmiContext , advertiseData))
			{
				core.ShowNotImplementedRmiWarning("Req_StartAdvertise");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_StartAdvertise;
				summary.rmiName = "Req_StartAdvertise";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Takes three values in wire order: an AdvertiseData, an int flymanCost and a
		/// List&lt;int&gt; named resetUiymIds.
		/// </summary>
		public delegate bool Req_EndAdvertiseDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.AdvertiseData data , int flymanCost ,System.Collections.Generic.List<int> resetUiymIds );
		/// <summary>
		/// Reads three arguments that mix both marshalers and dispatches them to Req_EndAdvertise.
		/// data and resetUiymIds go through Shared.Marshaler, while flymanCost goes through
		/// Nettention.Proud.Marshaler.
		/// </summary>
		private void ProcessReceivedMessage_Req_EndAdvertise(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.AdvertiseData data;
			// First read: the AdvertiseData, which must come before flymanCost on the wire.
			Shared.Marshaler.Read(__msg, out data);
			int flymanCost;
			// Second read, an int through the library marshaler between the two Shared reads.
			Nettention.Proud.Marshaler.Read(__msg, out flymanCost);
			System.Collections.Generic.List<int> resetUiymIds;
			// Last read: the list of ints through the Shared overload.
			Shared.Marshaler.Read(__msg, out resetUiymIds);

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				text += data.ToString()+",";
				text += flymanCost.ToString()+",";
				// List<int> does not override ToString, so this part of the trace shows the list's
				// type name rather than its elements.
				text += resetUiymIds.ToString()+",";
				NotifyCallFromStub(Rmi_Req_EndAdvertise,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_EndAdvertise;
				summary.rmiName = "Req_EndAdvertise";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The three values are passed on in the order they were read.
			if (!Req_EndAdvertise(remote, rmiContext , data, flymanCost, resetUiymIds))
			{
				core.ShowNotImplementedRmiWarning("Req_EndAdvertise");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_EndAdvertise;
				summary.rmiName = "Req_EndAdvertise";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Takes four values in wire order: AdvertiseData, int flymanCost, long restoreExp and a
		/// Shared.RestoreBeyondExpCostType.
		/// </summary>
		public delegate bool Req_EndRestoreBeyondExpAdvertiseDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.AdvertiseData data , int flymanCost ,long restoreExp , Shared.RestoreBeyondExpCostType restoreBeyondExpCostType );
		/// <summary>
		/// Reads four arguments and dispatches them to Req_EndRestoreBeyondExpAdvertise. It uses
		/// the Shared marshaler for the first and last values and the library marshaler for the int
		/// and the long in between.
		/// </summary>
		private void ProcessReceivedMessage_Req_EndRestoreBeyondExpAdvertise(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.AdvertiseData data;
			// The AdvertiseData comes first, matching the end-of-advertise message's opening
			// argument.
			Shared.Marshaler.Read(__msg, out data);
			int flymanCost;
			Nettention.Proud.Marshaler.Read(__msg, out flymanCost);
			long restoreExp;
			// restoreExp is a 64-bit value read after the 32-bit flymanCost; reading them as the
			// other width would shift every later byte.
			Nettention.Proud.Marshaler.Read(__msg, out restoreExp);
			Shared.RestoreBeyondExpCostType restoreBeyondExpCostType;
			// The cost type is read last through the Shared overload.
			Shared.Marshaler.Read(__msg, out restoreBeyondExpCostType);

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				text += data.ToString()+",";
				text += flymanCost.ToString()+",";
				// For example, flymanCost 50 and restoreExp 1200 add "50,1200," between the data
				// and cost-type parts of the trace.
				text += restoreExp.ToString()+",";
				text += restoreBeyondExpCostType.ToString()+",";
				NotifyCallFromStub(Rmi_Req_EndRestoreBeyondExpAdvertise,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_EndRestoreBeyondExpAdvertise;
				summary.rmiName = "Req_EndRestoreBeyondExpAdvertise";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// All four decoded values reach the handler in read order.
			if (!Req_EndRestoreBeyondExpAdvertise(remote, rmiContext , data, flymanCost, restoreExp, restoreBeyondExpCostType))
			{
				core.ShowNotImplementedRmiWarning("Req_EndRestoreBeyondExpAdvertise");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_EndRestoreBeyondExpAdvertise;
				summary.rmiName = "Req_EndRestoreBeyondExpAdvertise";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// No arguments beyond the sender host and context.
		/// </summary>
		public delegate bool Req_AdvertiseSkipDataDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		/// <summary>
		/// Payload-free message dispatched to Req_AdvertiseSkipData after the post-read check, with
		/// the usual optional trace and profiling.
		/// </summary>
		private void ProcessReceivedMessage_Req_AdvertiseSkipData(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				NotifyCallFromStub(Rmi_Req_AdvertiseSkipData,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_AdvertiseSkipData;
				summary.rmiName = "Req_AdvertiseSkipData";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// A false return shows the not-implemented warning.
			if (!Req_AdvertiseSkipData(remote, rmiContext ))
			{
				core.ShowNotImplementedRmiWarning("Req_AdvertiseSkipData");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_AdvertiseSkipData;
				summary.rmiName = "Req_AdvertiseSkipData";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Takes one long, item_unique_id.
		/// </summary>
		public delegate bool Req_ItemRandomOptionAllChangeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , long item_unique_id );
		/// <summary>
		/// Reads a single 64-bit item id and dispatches it to Req_ItemRandomOptionAllChange.
		/// </summary>
		private void ProcessReceivedMessage_Req_ItemRandomOptionAllChange(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag , Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long item_unique_id;
			// The only read for this message; the post-read check follows.
			Nettention.Proud.Marshaler.Read(__msg, out item_unique_id);

			core.PostCheckReadMessage(__msg, "");

			long __stubElapsed;

			if(enableNotifyCallFromStub)
			{
				string text = "";
				// An id of 42 gives the trace text "42,".
				text += item_unique_id.ToString()+",";
				NotifyCallFromStub(Rmi_Req_ItemRandomOptionAllChange,"", text);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_ItemRandomOptionAllChange;
				summary.rmiName = "Req_ItemRandomOptionAllChange";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			__stubElapsed = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The id is forwarded unchanged.
			if (!Req_ItemRandomOptionAllChange(remote, rmiContext , item_unique_id))
			{
				core.ShowNotImplementedRmiWarning("Req_ItemRandomOptionAllChange");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_ItemRandomOptionAllChange;
				summary.rmiName = "Req_ItemRandomOptionAllChange";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Measures the same window as every other method here: from just before the
				// handler call to just after the optional warning.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubElapsed;
				AfterRmiInvocation(summary);
			}
		}
	}
}
