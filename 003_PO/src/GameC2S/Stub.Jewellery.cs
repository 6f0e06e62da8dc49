/*
 * Turns each incoming client call in this group into a typed call on a Req_ handler. Each
 * ProcessReceivedMessage_ method builds an RmiContext from the received message and reads its
 * arguments in a fixed order. It then calls base.core.PostCheckReadMessage, optionally sends a
 * notification and a before-profiling summary, and calls the matching Req_ method with the remote
 * host ID, the context and the arguments. When that handler returns false, the core shows a
 * warning, and if profiling is on an after-summary with the elapsed milliseconds follows. The
 * enableNotifyCallFromStub and enableStubProfiling flags are shared by every method here.
 */
#pragma warning disable 1591

namespace GameC2S
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Reads two long arguments, InvenSlot then EquipSlot, and passes them with the context to
		/// Req_ItemRandomOptionSelectChange under RMI ID 26388. That ID is used in all three places
		/// below: the notification, the before-summary and the after-summary.
		/// </summary>
		private void ProcessReceivedMessage_Req_ItemRandomOptionSelectChange(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// A new context per call means the handler sees only this message's sender, relay
			// flag, tag and transport modes, never those of an earlier message.
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();

			// Set information to RmiContext
			__ctx.sentFrom = pa.RemoteHostID;
			// The relay flag and the encryption and compression modes come straight from pa, so a
			// handler can check how this particular message reached the server before acting on
			// it.
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;


			// Both arguments are long, so reading them in the wrong order would swap the two slots
			// with no type mismatch to reveal it; the order must match the order the sender wrote
			// them.
			long InvenSlot;
			Nettention.Proud.Marshaler.Read(__msg,out InvenSlot);
			long EquipSlot;
			Nettention.Proud.Marshaler.Read(__msg,out EquipSlot);


			// Runs only after every argument has been read and before any notification or handler
			// call, so the core sees the message in its fully read state.
			base.core.PostCheckReadMessage(__msg, ""); 

			// The notification text is each argument's ToString followed by a comma, so InvenSlot
			// 3 and EquipSlot 7 give "3,7," with a trailing comma.
			if(enableNotifyCallFromStub)
			{
				string __text="";
				__text += InvenSlot.ToString() + ",";
				__text += EquipSlot.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)26388, "", __text);
			}


			// The before-summary is sent only when profiling is enabled, and always before the
			// handler runs, so it pairs with the after-summary built below.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID=(Nettention.Proud.RmiID)26388;
				__bs.rmiName="";
				__bs.hostID=remote;
				__bs.hostTag=hostTag;
				BeforeRmiInvocation(__bs);
			}
			// The start time is taken even when profiling is off; it is read only inside the
			// after-profiling block.
			long __elapsedTimeForStubProfiling=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The handler runs whatever the two flags are set to; a false return only adds the
			// core's warning and does not stop the after-profiling step.
			if(!Req_ItemRandomOptionSelectChange(remote,__ctx,InvenSlot,EquipSlot))
			{       
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as=new Nettention.Proud.AfterRmiSummary();
				__as.rmiID=(Nettention.Proud.RmiID)26388;
				__as.rmiName="";
				__as.hostID=remote;
				__as.hostTag=hostTag;
				// Elapsed time is the difference of two millisecond readings around the handler
				// call, e.g. start 1000 and end 1012 give 12.
				__as.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForStubProfiling;
				AfterRmiInvocation(__as);
			}
		}
		/// <summary>
		/// Takes no arguments, so nothing is read between filling the context and
		/// PostCheckReadMessage; calls Req_BPBonusAbilityIndex under RMI ID 26389.
		/// </summary>
		private void ProcessReceivedMessage_Req_BPBonusAbilityIndex(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();

			// Set information to RmiContext
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;



			base.core.PostCheckReadMessage(__msg, ""); 

			if(enableNotifyCallFromStub)
			{
				// With no arguments, the notification carries no argument text.
				string __text="";
				NotifyCallFromStub((Nettention.Proud.RmiID)26389, "", __text);
			}


			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID=(Nettention.Proud.RmiID)26389;
				__bs.rmiName="";
				__bs.hostID=remote;
				__bs.hostTag=hostTag;
				BeforeRmiInvocation(__bs);
			}
			long __elapsedTimeForStubProfiling=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_BPBonusAbilityIndex(remote,__ctx))
			{       
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as=new Nettention.Proud.AfterRmiSummary();
				__as.rmiID=(Nettention.Proud.RmiID)26389;
				__as.rmiName="";
				__as.hostID=remote;
				__as.hostTag=hostTag;
				__as.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForStubProfiling;
				AfterRmiInvocation(__as);
			}
		}
		/// <summary>
		/// Same argument-free pattern as the method above, calling Req_GetViewRankReward under RMI
		/// ID 26390; the profiling bracket is identical.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetViewRankReward(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();

			// Set information to RmiContext
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;



			base.core.PostCheckReadMessage(__msg, ""); 

			if(enableNotifyCallFromStub)
			{
				string __text="";
				NotifyCallFromStub((Nettention.Proud.RmiID)26390, "", __text);
			}


			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID=(Nettention.Proud.RmiID)26390;
				__bs.rmiName="";
				__bs.hostID=remote;
				__bs.hostTag=hostTag;
				BeforeRmiInvocation(__bs);
			}
			long __elapsedTimeForStubProfiling=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_GetViewRankReward(remote,__ctx))
			{       
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as=new Nettention.Proud.AfterRmiSummary();
				__as.rmiID=(Nettention.Proud.RmiID)26390;
				__as.rmiName="";
				__as.hostID=remote;
				__as.hostTag=hostTag;
				__as.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForStubProfiling;
				AfterRmiInvocation(__as);
			}
		}
		/// <summary>
		/// Argument-free; calls Req_RankerBuffList under RMI ID 26391, with only the remote host ID
		/// and context reaching the handler.
		/// </summary>
		private void ProcessReceivedMessage_Req_RankerBuffList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();

			// Set information to RmiContext
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;



			base.core.PostCheckReadMessage(__msg, ""); 

			if(enableNotifyCallFromStub)
			{
				string __text="";
				NotifyCallFromStub((Nettention.Proud.RmiID)26391, "", __text);
			}


			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID=(Nettention.Proud.RmiID)26391;
				__bs.rmiName="";
				__bs.hostID=remote;
				__bs.hostTag=hostTag;
				BeforeRmiInvocation(__bs);
			}
			long __elapsedTimeForStubProfiling=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_RankerBuffList(remote,__ctx))
			{       
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as=new Nettention.Proud.AfterRmiSummary();
				__as.rmiID=(Nettention.Proud.RmiID)26391;
				__as.rmiName="";
				__as.hostID=remote;
				__as.hostTag=hostTag;
				__as.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForStubProfiling;
				AfterRmiInvocation(__as);
			}
		}
		/// <summary>
		/// Argument-free; calls Req_GetAllActiveRankerBuff under RMI ID 26392.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetAllActiveRankerBuff(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();

			// Set information to RmiContext
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;



			base.core.PostCheckReadMessage(__msg, ""); 

			if(enableNotifyCallFromStub)
			{
				string __text="";
				NotifyCallFromStub((Nettention.Proud.RmiID)26392, "", __text);
			}


			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID=(Nettention.Proud.RmiID)26392;
				__bs.rmiName="";
				__bs.hostID=remote;
				__bs.hostTag=hostTag;
				BeforeRmiInvocation(__bs);
			}
			long __elapsedTimeForStubProfiling=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_GetAllActiveRankerBuff(remote,__ctx))
			{       
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as=new Nettention.Proud.AfterRmiSummary();
				__as.rmiID=(Nettention.Proud.RmiID)26392;
				__as.rmiName="";
				__as.hostID=remote;
				__as.hostTag=hostTag;
				__as.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForStubProfiling;
				AfterRmiInvocation(__as);
			}
		}
		/// <summary>
		/// Argument-free; calls Req_DeployRankerBuff under RMI ID 26393. Any data the handler needs
		/// must come from the context or from server-side state, since the message supplies none.
		/// </summary>
		private void ProcessReceivedMessage_Req_DeployRankerBuff(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();

			// Set information to RmiContext
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;



			base.core.PostCheckReadMessage(__msg, ""); 

			if(enableNotifyCallFromStub)
			{
				string __text="";
				NotifyCallFromStub((Nettention.Proud.RmiID)26393, "", __text);
			}


			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID=(Nettention.Proud.RmiID)26393;
				__bs.rmiName="";
				__bs.hostID=remote;
				__bs.hostTag=hostTag;
				BeforeRmiInvocation(__bs);
			}
			long __elapsedTimeForStubProfiling=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_DeployRankerBuff(remote,__ctx))
			{       
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as=new Nettention.Proud.AfterRmiSummary();
				__as.rmiID=(Nettention.Proud.RmiID)26393;
				__as.rmiName="";
				__as.hostID=remote;
				__as.hostTag=hostTag;
				__as.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForStubProfiling;
				AfterRmiInvocation(__as);
			}
		}
		/// <summary>
		/// Argument-free; calls Req_JewelleryBoxData under RMI ID 26394.
		/// </summary>
		private void ProcessReceivedMessage_Req_JewelleryBoxData(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();

			// Set information to RmiContext
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;



			base.core.PostCheckReadMessage(__msg, ""); 

			if(enableNotifyCallFromStub)
			{
				string __text="";
				NotifyCallFromStub((Nettention.Proud.RmiID)26394, "", __text);
			}


			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID=(Nettention.Proud.RmiID)26394;
				__bs.rmiName="";
				__bs.hostID=remote;
				__bs.hostTag=hostTag;
				BeforeRmiInvocation(__bs);
			}
			long __elapsedTimeForStubProfiling=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_JewelleryBoxData(remote,__ctx))
			{       
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as=new Nettention.Proud.AfterRmiSummary();
				__as.rmiID=(Nettention.Proud.RmiID)26394;
				__as.rmiName="";
				__as.hostID=remote;
				__as.hostTag=hostTag;
				__as.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForStubProfiling;
				AfterRmiInvocation(__as);
			}
		}
		/// <summary>
		/// Reads a long InvenSlot followed by a single-byte JeweleryBagSlot and passes both to
		/// Req_JewelleryInsertBox under RMI ID 26395.
		/// </summary>
		private void ProcessReceivedMessage_Req_JewelleryInsertBox(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();

			// Set information to RmiContext
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;


			long InvenSlot;
			Nettention.Proud.Marshaler.Read(__msg,out InvenSlot);
			// The bag slot is a byte, so it can only hold 0 to 255. The read width differs from
			// the long before it, so both the order and the type must match what the sender wrote.
			byte JeweleryBagSlot;
			Nettention.Proud.Marshaler.Read(__msg,out JeweleryBagSlot);


			base.core.PostCheckReadMessage(__msg, ""); 

			if(enableNotifyCallFromStub)
			{
				string __text="";
				__text += InvenSlot.ToString() + ",";
				// A byte prints as a plain decimal, so InvenSlot 12 and bag slot 4 give "12,4,".
				__text += JeweleryBagSlot.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)26395, "", __text);
			}


			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID=(Nettention.Proud.RmiID)26395;
				__bs.rmiName="";
				__bs.hostID=remote;
				__bs.hostTag=hostTag;
				BeforeRmiInvocation(__bs);
			}
			long __elapsedTimeForStubProfiling=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_JewelleryInsertBox(remote,__ctx,InvenSlot,JeweleryBagSlot))
			{       
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as=new Nettention.Proud.AfterRmiSummary();
				__as.rmiID=(Nettention.Proud.RmiID)26395;
				__as.rmiName="";
				__as.hostID=remote;
				__as.hostTag=hostTag;
				__as.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForStubProfiling;
				AfterRmiInvocation(__as);
			}
		}
		/// <summary>
		/// Reads one long InvenSlot and passes it to Req_JewelleryExtractBox under RMI ID 26396.
		/// </summary>
		private void ProcessReceivedMessage_Req_JewelleryExtractBox(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();

			// Set information to RmiContext
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;


			long InvenSlot;
			Nettention.Proud.Marshaler.Read(__msg,out InvenSlot);


			base.core.PostCheckReadMessage(__msg, ""); 

			if(enableNotifyCallFromStub)
			{
				string __text="";
				__text += InvenSlot.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)26396, "", __text);
			}


			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID=(Nettention.Proud.RmiID)26396;
				__bs.rmiName="";
				__bs.hostID=remote;
				__bs.hostTag=hostTag;
				BeforeRmiInvocation(__bs);
			}
			long __elapsedTimeForStubProfiling=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_JewelleryExtractBox(remote,__ctx,InvenSlot))
			{       
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as=new Nettention.Proud.AfterRmiSummary();
				__as.rmiID=(Nettention.Proud.RmiID)26396;
				__as.rmiName="";
				__as.hostID=remote;
				__as.hostTag=hostTag;
				__as.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForStubProfiling;
				AfterRmiInvocation(__as);
			}
		}
		/// <summary>
		/// Reads one int AddSize and passes it to Req_JewelleryBoxSizeUp under RMI ID 26397.
		/// </summary>
		private void ProcessReceivedMessage_Req_JewelleryBoxSizeUp(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();

			// Set information to RmiContext
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;


			int AddSize;
			// No range check is made here, so zero or negative values reach the handler exactly as
			// read.
			Nettention.Proud.Marshaler.Read(__msg,out AddSize);


			base.core.PostCheckReadMessage(__msg, ""); 

			if(enableNotifyCallFromStub)
			{
				string __text="";
				__text += AddSize.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)26397, "", __text);
			}


			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID=(Nettention.Proud.RmiID)26397;
				__bs.rmiName="";
				__bs.hostID=remote;
				__bs.hostTag=hostTag;
				BeforeRmiInvocation(__bs);
			}
			long __elapsedTimeForStubProfiling=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_JewelleryBoxSizeUp(remote,__ctx,AddSize))
			{       
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as=new Nettention.Proud.AfterRmiSummary();
				__as.rmiID=(Nettention.Proud.RmiID)26397;
				__as.rmiName="";
				__as.hostID=remote;
				__as.hostTag=hostTag;
				__as.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForStubProfiling;
				AfterRmiInvocation(__as);
			}
		}
		/// <summary>
		/// Reads a long bag index and then two List&lt;long&gt; arguments, and passes all three to
		/// Req_Confirmed_Enchant_Jewel under RMI ID 26398.
		/// </summary>
		private void ProcessReceivedMessage_Req_Confirmed_Enchant_Jewel(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();

			// Set information to RmiContext
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;


			long _selectedJewelBagIndex;
			Nettention.Proud.Marshaler.Read(__msg,out _selectedJewelBagIndex);
			System.Collections.Generic.List<long> pmMaterialBagIndexList;
			// The list arguments are read through Shared.Marshaler rather than
			// Nettention.Proud.Marshaler. Of the two lists, the material bag indexes are read
			// first and the inventory slots second.
			Shared.Marshaler.Read(__msg,out pmMaterialBagIndexList);
			System.Collections.Generic.List<long> pmInvenSlotList;
			Shared.Marshaler.Read(__msg,out pmInvenSlotList);


			base.core.PostCheckReadMessage(__msg, ""); 

			if(enableNotifyCallFromStub)
			{
				string __text="";
				__text += _selectedJewelBagIndex.ToString() + ",";
				// Each list is turned into text with List<long>.ToString, which in .NET returns
				// the type name rather than the elements, so the notification shows the bag index
				// value and two type names.
				__text += pmMaterialBagIndexList.ToString() + ",";
				__text += pmInvenSlotList.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)26398, "", __text);
			}


			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs=new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID=(Nettention.Proud.RmiID)26398;
				__bs.rmiName="";
				__bs.hostID=remote;
				__bs.hostTag=hostTag;
				BeforeRmiInvocation(__bs);
			}
			long __elapsedTimeForStubProfiling=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The handler receives the same list instances that were just read, in the same order
			// as read.
			if(!Req_Confirmed_Enchant_Jewel(remote,__ctx,_selectedJewelBagIndex,pmMaterialBagIndexList,pmInvenSlotList))
			{       
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as=new Nettention.Proud.AfterRmiSummary();
				__as.rmiID=(Nettention.Proud.RmiID)26398;
				__as.rmiName="";
				__as.hostID=remote;
				__as.hostTag=hostTag;
				__as.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForStubProfiling;
				AfterRmiInvocation(__as);
			}
		}

		/// <summary>
		/// Returns the shared Common.RmiIDList array itself each time the property is read.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
	}
}

#pragma warning restore 1591
