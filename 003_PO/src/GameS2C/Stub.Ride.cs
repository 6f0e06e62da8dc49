/*
 * Turns incoming ride, dungeon, achievement, item and skill messages into calls on the matching
 * handler methods of Stub, with one ProcessReceivedMessage_ method per message id from 27095 to
 * 27109. Each method copies sender, relay, host tag, encryption and compression details from the
 * received packet into a fresh RmiContext. It then reads the parameters from the message in a
 * fixed order and calls core.PostCheckReadMessage. If enableNotifyCallFromStub is set, it reports
 * the call with a comma-joined parameter string. If enableStubProfiling is set, it brackets the
 * handler with BeforeRmiInvocation and AfterRmiInvocation, and a handler that returns false
 * triggers core.ShowNotImplementedRmiWarning.
 */
using System;
using System.Collections.Generic;
namespace GameS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Handles message 27095. It reads a string clearDungeonType and then a list of
		/// Shared.DungeonClearData, in that order, and passes both to Send_DungeonClearInfos along
		/// with remote and the context built below.
		/// </summary>
		private void ProcessReceivedMessage_Send_DungeonClearInfos( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			// A new context is made for every message, so no transport details carry over from one
			// call to the next; the handler gets the details of this packet only.
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.String clearDungeonType;
			// The string goes through Nettention.Proud.Marshaler and the list through
			// Shared.Marshaler. Each Read takes the next value from __msg, so swapping these two
			// reads would misread what the sender wrote.
			Nettention.Proud.Marshaler.Read(__msg, out clearDungeonType);

			System.Collections.Generic.List<Shared.DungeonClearData> dungeonClearInfos;
			Shared.Marshaler.Read(__msg, out dungeonClearInfos);

			// Runs only after every parameter has been read, so it sees the message positioned
			// past the last field.
			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				// Each value is followed by a comma, so the string always ends in one. A List's
				// default ToString gives its type name, not its items, so here the result is the
				// dungeon type text, a comma, the list's type name and a comma.
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)clearDungeonType).ToString() + ",");
				notifiedRmiParam+=(((System.Object)dungeonClearInfos).ToString() + ",");
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69d7) /*27095*/, "Send_DungeonClearInfos", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				// The same id and name appear in the notify call and in both profiling summaries.
				// Changing one without the others would make the reports disagree about which
				// message ran.
				summary.rmiID = (Nettention.Proud.RmiID)27095 /*0x69d7*/;
				summary.rmiName = "Send_DungeonClearInfos";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			// Taken whether or not profiling is on. The timed span covers only the handler call
			// and any warning, not the reads or the notify step.
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			if(Send_DungeonClearInfos(
				remote,__rmiContext
				, clearDungeonType
				, dungeonClearInfos
			) == false)
			{
				// A false return reaches only this warning. Processing still goes on to the
				// after-profiling step, so the elapsed time is reported either way.
				core.ShowNotImplementedRmiWarning("Send_DungeonClearInfos");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27095 /*0x69d7*/;
				summary.rmiName = "Send_DungeonClearInfos";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Milliseconds since the timestamp above. For example, a start of 5000 and an end
				// of 5007 report 7.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27096 by reading one list of Shared.RideData and handing it to
		/// Res_EquipRide. Res_EquipRide, Res_UnEquipRide, Res_LoadRide and Res_UnLoadRide each read
		/// exactly this one list under the name newRides.
		/// </summary>
		private void ProcessReceivedMessage_Res_EquipRide( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			// sentFrom comes from the packet, while remote is the separate host id argument. The
			// handler gets remote directly and sentFrom inside the context.
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.RideData> newRides;
			// The list is passed to the handler as read. This method never looks at its count, so
			// an empty list is forwarded like any other.
			Shared.Marshaler.Read(__msg, out newRides);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				// With a single parameter, the trace is the list's ToString plus one trailing
				// comma.
				notifiedRmiParam+=(((System.Object)newRides).ToString() + ",");
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69d8) /*27096*/, "Res_EquipRide", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27096 /*0x69d8*/;
				summary.rmiName = "Res_EquipRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// remote comes first and the context second, ahead of the decoded values, as in every
			// handler call in this class.
			if(Res_EquipRide(
				remote,__rmiContext
				, newRides
			) == false)
			{
				// The name passed here matches rmiName in the summaries, so warnings and profiling
				// output can be matched up.
				core.ShowNotImplementedRmiWarning("Res_EquipRide");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27096 /*0x69d8*/;
				summary.rmiName = "Res_EquipRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Reported after the handler returns, so the time includes any work the handler
				// does synchronously.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27097 the same way as the equip message: one Shared.RideData list read
		/// and forwarded to Res_UnEquipRide.
		/// </summary>
		private void ProcessReceivedMessage_Res_UnEquipRide( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			// These five context fields are copied in the same order in every method here; the
			// handler can check relayed or encryptMode to see how the packet arrived.
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.RideData> newRides;
			// Shared.Marshaler, not the Nettention.Proud one, reads lists of Shared types
			// throughout this class.
			Shared.Marshaler.Read(__msg, out newRides);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)newRides).ToString() + ",");
				// Only the id 27097 and the name tell this trace apart from the other single-list
				// ride messages, since their parameter strings look the same.
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69d9) /*27097*/, "Res_UnEquipRide", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27097 /*0x69d9*/;
				summary.rmiName = "Res_UnEquipRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			if(Res_UnEquipRide(
				remote,__rmiContext
				, newRides
			) == false)
			{
				// Issued when Res_UnEquipRide returns false; nothing else here reacts to the
				// return value.
				core.ShowNotImplementedRmiWarning("Res_UnEquipRide");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27097 /*0x69d9*/;
				summary.rmiName = "Res_UnEquipRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Start and end come from the same PreciseCurrentTime clock, so the difference is
				// in milliseconds.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27098: one Shared.RideData list read and forwarded to Res_LoadRide.
		/// </summary>
		private void ProcessReceivedMessage_Res_LoadRide( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			// The context holds packet details only; the decoded parameters travel as separate
			// arguments.
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.RideData> newRides;
			// This is the only value in the message, so PostCheckReadMessage follows immediately
			// after this read.
			Shared.Marshaler.Read(__msg, out newRides);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)newRides).ToString() + ",");
				// The hex id and the decimal value in its trailing comment both name 27098, the
				// same value cast in the profiling summaries.
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69da) /*27098*/, "Res_LoadRide", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27098 /*0x69da*/;
				summary.rmiName = "Res_LoadRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// The stub calls the handler once per received message and never retries on a false
			// result.
			if(Res_LoadRide(
				remote,__rmiContext
				, newRides
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_LoadRide");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27098 /*0x69da*/;
				summary.rmiName = "Res_LoadRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Like every after-summary here, hostID is remote, not the sentFrom value stored
				// in the context.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27099: one Shared.RideData list read and forwarded to Res_UnLoadRide.
		/// </summary>
		private void ProcessReceivedMessage_Res_UnLoadRide( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.RideData> newRides;
			// Reads the whole list in one call; Shared.Marshaler decides how many elements to
			// take.
			Shared.Marshaler.Read(__msg, out newRides);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)newRides).ToString() + ",");
				// The parameter string for this message holds one entry, ending in a comma.
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69db) /*27099*/, "Res_UnLoadRide", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27099 /*0x69db*/;
				summary.rmiName = "Res_UnLoadRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// The handler's bool result decides only whether the not-implemented warning appears.
			if(Res_UnLoadRide(
				remote,__rmiContext
				, newRides
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_UnLoadRide");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27099 /*0x69db*/;
				summary.rmiName = "Res_UnLoadRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Computed just before AfterRmiInvocation, so the profiler's own work is left out
				// of the figure.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27100. It reads a Shared.RideData list followed by a Shared.ItemData
		/// list and passes them, in that order, to Res_ActiveRide.
		/// </summary>
		private void ProcessReceivedMessage_Res_ActiveRide( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.RideData> newRides;
			// Ride data comes first on the wire here; reading the item list first would decode the
			// wrong field.
			Shared.Marshaler.Read(__msg, out newRides);

			System.Collections.Generic.List<Shared.ItemData> itemInfos;
			// The second value read. In this message it comes straight after the ride list, with
			// no count or separator read by this code.
			Shared.Marshaler.Read(__msg, out itemInfos);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)newRides).ToString() + ",");
				// The trace has two entries, the ride list type name then the item list type name,
				// each followed by a comma.
				notifiedRmiParam+=(((System.Object)itemInfos).ToString() + ",");
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69dc) /*27100*/, "Res_ActiveRide", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27100 /*0x69dc*/;
				summary.rmiName = "Res_ActiveRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// Arguments follow read order: rides, then items.
			if(Res_ActiveRide(
				remote,__rmiContext
				, newRides
				, itemInfos
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_ActiveRide");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27100 /*0x69dc*/;
				summary.rmiName = "Res_ActiveRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// If the handler throws, this line is never reached, because there is no try block
				// around the call.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27101. It reads three lists, Shared.RideData, Shared.ItemData and
		/// Shared.CostData, and forwards them in that order to Res_EvolutionRide.
		/// </summary>
		private void ProcessReceivedMessage_Res_EvolutionRide( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.RideData> newRides;
			// Message 27103 reads the same three types in this same order, so the two decode
			// identically apart from their ids.
			Shared.Marshaler.Read(__msg, out newRides);

			System.Collections.Generic.List<Shared.ItemData> itemInfos;
			Shared.Marshaler.Read(__msg, out itemInfos);

			System.Collections.Generic.List<Shared.CostData> costInfos;
			// The cost list comes last here. The skill messages read costs before items, so the
			// order is not the same across this class.
			Shared.Marshaler.Read(__msg, out costInfos);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				// Three entries make the trace end in a third comma, for example
				// "ridesType,itemsType,costsType,".
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)newRides).ToString() + ",");
				notifiedRmiParam+=(((System.Object)itemInfos).ToString() + ",");
				notifiedRmiParam+=(((System.Object)costInfos).ToString() + ",");
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69dd) /*27101*/, "Res_EvolutionRide", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27101 /*0x69dd*/;
				summary.rmiName = "Res_EvolutionRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// The three lists go to the handler in the order they were read, after remote and the
			// context.
			if(Res_EvolutionRide(
				remote,__rmiContext
				, newRides
				, itemInfos
				, costInfos
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_EvolutionRide");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27101 /*0x69dd*/;
				summary.rmiName = "Res_EvolutionRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Covers the handler call and, when it returns false, the warning as well.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27102. It reads a Shared.RideData list and then a Shared.CostData list,
		/// with no item list, and forwards them to Res_EnchantRide.
		/// </summary>
		private void ProcessReceivedMessage_Res_EnchantRide( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.RideData> newRides;
			// Rides first; unlike the evolution message, the next value read is costs, not items.
			Shared.Marshaler.Read(__msg, out newRides);

			System.Collections.Generic.List<Shared.CostData> costInfos;
			// Read directly after the ride list, so a sender writing an item list between them
			// would break this decode.
			Shared.Marshaler.Read(__msg, out costInfos);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)newRides).ToString() + ",");
				// Two entries in the trace, rides then costs.
				notifiedRmiParam+=(((System.Object)costInfos).ToString() + ",");
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69de) /*27102*/, "Res_EnchantRide", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27102 /*0x69de*/;
				summary.rmiName = "Res_EnchantRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// Two decoded arguments follow remote and the context.
			if(Res_EnchantRide(
				remote,__rmiContext
				, newRides
				, costInfos
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_EnchantRide");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27102 /*0x69de*/;
				summary.rmiName = "Res_EnchantRide";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Same subtraction as the other handlers, for example 1200 to 1203 gives 3.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27103. It reads rides, items and costs in the same order as the
		/// evolution message and forwards them to Res_GradeUpRideEssence.
		/// </summary>
		private void ProcessReceivedMessage_Res_GradeUpRideEssence( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.RideData> newRides;
			// First of three sequential reads; each must match the sender's write order exactly.
			Shared.Marshaler.Read(__msg, out newRides);

			System.Collections.Generic.List<Shared.ItemData> itemInfos;
			Shared.Marshaler.Read(__msg, out itemInfos);

			System.Collections.Generic.List<Shared.CostData> costInfos;
			// The last read before PostCheckReadMessage.
			Shared.Marshaler.Read(__msg, out costInfos);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)newRides).ToString() + ",");
				notifiedRmiParam+=(((System.Object)itemInfos).ToString() + ",");
				notifiedRmiParam+=(((System.Object)costInfos).ToString() + ",");
				// The id 0x69df here is the same value as the 27103 cast in the summaries.
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69df) /*27103*/, "Res_GradeUpRideEssence", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27103 /*0x69df*/;
				summary.rmiName = "Res_GradeUpRideEssence";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// Argument order mirrors read order: rides, items, costs.
			if(Res_GradeUpRideEssence(
				remote,__rmiContext
				, newRides
				, itemInfos
				, costInfos
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_GradeUpRideEssence");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27103 /*0x69df*/;
				summary.rmiName = "Res_GradeUpRideEssence";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Elapsed time is a difference of two millisecond readings, so a fast handler can
				// report 0.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27104. It reads a Shared.ItemData list and then a Shared.CostData list,
		/// with no ride list, and passes them to Res_GradeUpRideElement.
		/// </summary>
		private void ProcessReceivedMessage_Res_GradeUpRideElement( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.ItemData> itemInfos;
			// Items are read first here, whereas the essence message reads a ride list before its
			// items.
			Shared.Marshaler.Read(__msg, out itemInfos);

			System.Collections.Generic.List<Shared.CostData> costInfos;
			// Costs follow items, the same relative order as in the evolution and essence
			// messages.
			Shared.Marshaler.Read(__msg, out costInfos);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)itemInfos).ToString() + ",");
				// Two trace entries: item list type name, then cost list type name.
				notifiedRmiParam+=(((System.Object)costInfos).ToString() + ",");
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69e0) /*27104*/, "Res_GradeUpRideElement", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27104 /*0x69e0*/;
				summary.rmiName = "Res_GradeUpRideElement";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// Only items and costs go to this handler; no ride data is passed.
			if(Res_GradeUpRideElement(
				remote,__rmiContext
				, itemInfos
				, costInfos
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_GradeUpRideElement");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27104 /*0x69e0*/;
				summary.rmiName = "Res_GradeUpRideElement";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Reported with the same id and name used in the before-summary above.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27105. It reads a bool isClear, a Shared.CostData list, a
		/// Shared.ItemData list and an int achievementId, mixing both marshalers, and passes all
		/// four to Res_GetAchievementReward.
		/// </summary>
		private void ProcessReceivedMessage_Res_GetAchievementReward( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Boolean isClear;
			// Primitive values use Nettention.Proud.Marshaler, while the two lists use
			// Shared.Marshaler.
			Nettention.Proud.Marshaler.Read(__msg, out isClear);

			System.Collections.Generic.List<Shared.CostData> costInfos;
			// Costs come before items in this message, the reverse of the ride evolution order.
			Shared.Marshaler.Read(__msg, out costInfos);

			System.Collections.Generic.List<Shared.ItemData> itemInfos;
			Shared.Marshaler.Read(__msg, out itemInfos);

			System.Int32 achievementId;
			// The id is the last field, so it is read only after both lists have been consumed.
			Nettention.Proud.Marshaler.Read(__msg, out achievementId);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				// bool.ToString gives "True" or "False". With isClear true and achievementId 12,
				// the trace becomes "True,costsType,itemsType,12,".
				notifiedRmiParam+=(isClear.ToString() + ",");
				notifiedRmiParam+=(((System.Object)costInfos).ToString() + ",");
				notifiedRmiParam+=(((System.Object)itemInfos).ToString() + ",");
				// The int is printed as its number, unlike the lists, which print as type names.
				notifiedRmiParam+=(achievementId.ToString() + ",");
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69e1) /*27105*/, "Res_GetAchievementReward", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27105 /*0x69e1*/;
				summary.rmiName = "Res_GetAchievementReward";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// The four values go to the handler in read order.
			if(Res_GetAchievementReward(
				remote,__rmiContext
				, isClear
				, costInfos
				, itemInfos
				, achievementId
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_GetAchievementReward");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27105 /*0x69e1*/;
				summary.rmiName = "Res_GetAchievementReward";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// The start time was taken after the four reads, so decoding time is not counted.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27106. It reads a Shared.ItemData list and then a Shared.ErrorResult,
		/// and passes them to Res_UseItem.
		/// </summary>
		private void ProcessReceivedMessage_Res_UseItem( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.ItemData> itemInfos;
			Shared.Marshaler.Read(__msg, out itemInfos);

			Shared.ErrorResult errorResult;
			// Read through Shared.Marshaler like the list before it, and the last value in this
			// message.
			Shared.Marshaler.Read(__msg, out errorResult);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)itemInfos).ToString() + ",");
				// errorResult.ToString is called directly, without the cast to object used for the
				// lists.
				notifiedRmiParam+=(errorResult.ToString() + ",");
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69e2) /*27106*/, "Res_UseItem", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27106 /*0x69e2*/;
				summary.rmiName = "Res_UseItem";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// The item list and error result go to the handler as decoded, so the handler must
			// deal with whatever result the message carried.
			if(Res_UseItem(
				remote,__rmiContext
				, itemInfos
				, errorResult
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_UseItem");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27106 /*0x69e2*/;
				summary.rmiName = "Res_UseItem";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Same millisecond difference as in the other handlers.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27107. It reads one list of ints, quickSlotRideIds, and passes it to
		/// Res_ChangeSkillQuickSlot.
		/// </summary>
		private void ProcessReceivedMessage_Res_ChangeSkillQuickSlot( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<System.Int32> quickSlotRideIds;
			// A list of System.Int32 is still read through Shared.Marshaler, not the
			// Nettention.Proud one used for single ints.
			Shared.Marshaler.Read(__msg, out quickSlotRideIds);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				// The List's ToString shows the type name, so the trace holds none of the
				// individual ids.
				notifiedRmiParam+=(((System.Object)quickSlotRideIds).ToString() + ",");
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69e3) /*27107*/, "Res_ChangeSkillQuickSlot", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27107 /*0x69e3*/;
				summary.rmiName = "Res_ChangeSkillQuickSlot";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// The single list is the only decoded argument.
			if(Res_ChangeSkillQuickSlot(
				remote,__rmiContext
				, quickSlotRideIds
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_ChangeSkillQuickSlot");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27107 /*0x69e3*/;
				summary.rmiName = "Res_ChangeSkillQuickSlot";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Taken after the handler call, so slow handling shows up directly in this figure.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27108. It reads a Shared.CostData list and then a Shared.ItemData list
		/// and passes them to Res_SkillLevelUp.
		/// </summary>
		private void ProcessReceivedMessage_Res_SkillLevelUp( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.CostData> costInfos;
			// Costs are read first here, while the ride messages read items before costs, so check
			// each message's order before editing.
			Shared.Marshaler.Read(__msg, out costInfos);

			System.Collections.Generic.List<Shared.ItemData> itemInfos;
			// Items come second, read straight after the cost list.
			Shared.Marshaler.Read(__msg, out itemInfos);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)costInfos).ToString() + ",");
				// Trace order matches read order: costs, then items.
				notifiedRmiParam+=(((System.Object)itemInfos).ToString() + ",");
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69e4) /*27108*/, "Res_SkillLevelUp", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27108 /*0x69e4*/;
				summary.rmiName = "Res_SkillLevelUp";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// Costs are passed before items, in the same order as the reads.
			if(Res_SkillLevelUp(
				remote,__rmiContext
				, costInfos
				, itemInfos
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_SkillLevelUp");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27108 /*0x69e4*/;
				summary.rmiName = "Res_SkillLevelUp";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Millisecond difference reported to AfterRmiInvocation.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27109. It reads a single Shared.CostData list and passes it to
		/// Res_ResetSkillLevel.
		/// </summary>
		private void ProcessReceivedMessage_Res_ResetSkillLevel( Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, Object hostTag, Nettention.Proud.HostID remote )
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.CostData> costInfos;
			// The only parameter, read with Shared.Marshaler.
			Shared.Marshaler.Read(__msg, out costInfos);

			core.PostCheckReadMessage(__msg, "");
						
			if( enableNotifyCallFromStub )
			{
				System.String notifiedRmiParam="";
				notifiedRmiParam+=(((System.Object)costInfos).ToString() + ",");
				// A one-entry trace ending in a comma.
				NotifyCallFromStub((Nettention.Proud.RmiID)(0x69e5) /*27109*/, "Res_ResetSkillLevel", notifiedRmiParam);
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27109 /*0x69e5*/;
				summary.rmiName = "Res_ResetSkillLevel";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			
			long __profilingElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			
			// The cost list is the only value passed after remote and the context.
			if(Res_ResetSkillLevel(
				remote,__rmiContext
				, costInfos
			) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_ResetSkillLevel");
			}
			
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27109 /*0x69e5*/;
				summary.rmiName = "Res_ResetSkillLevel";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Like every after-summary here, it is reported only while enableStubProfiling is
				// set, although the start time was always taken.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __profilingElapsedTime;
				AfterRmiInvocation(summary);
			}
		}

	}
}
