#define WHEN_TRUE

using System;
using System.Collections.Generic;
using System.Reflection; // MethodBase is in this library for some reason...
using Nettention.Proud;

//------------------------------------------------------------------
//------------------------------------------------------------------
//------------------------------------------------------------------
namespace GameC2S
{
/// <summary>
/// RMI 披肺弊甫 唱鸥郴绰 Stub 努贰胶
/// </summary>
public partial class Stub : RmiStub
{
	///////////////////////////////////////////////////////////////////////////
	// marshaler (called when receiving a message.)
	/////////////////////////////////////////////////////////// 

	private void ProcessReceivedMessage_Req_GetCostumeList(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			NotifyCallFromStub( (RmiID) 26146, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26146;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_GetCostumeList(remote, rmiContext))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26146;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_ActiveCostume(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		int costumeIndex; Marshaler.Read(__msg, out costumeIndex);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+costumeIndex.ToString()+",";
			NotifyCallFromStub( (RmiID) 26147, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26147;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_ActiveCostume(remote, rmiContext, costumeIndex))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26147;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_EnchantCostume(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		long materialSerial; Marshaler.Read(__msg, out materialSerial);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+materialSerial.ToString()+",";
			NotifyCallFromStub( (RmiID) 26148, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26148;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_EnchantCostume(remote, rmiContext, materialSerial))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26148;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_EquipCostume(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		long costumeSerial; Marshaler.Read(__msg, out costumeSerial);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+costumeSerial.ToString()+",";
			NotifyCallFromStub( (RmiID) 26149, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26149;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_EquipCostume(remote, rmiContext, costumeSerial))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26149;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_UnEquipCostume(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		long costumeSerial; Marshaler.Read(__msg, out costumeSerial);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+costumeSerial.ToString()+",";
			NotifyCallFromStub( (RmiID) 26150, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26150;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_UnEquipCostume(remote, rmiContext, costumeSerial))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26150;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_BlockedHeroes(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			NotifyCallFromStub( (RmiID) 26151, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26151;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_BlockedHeroes(remote, rmiContext))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26151;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_BlockHero(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		bool block; Marshaler.Read(__msg, out block);
		long blockHeroIdx; Marshaler.Read(__msg, out blockHeroIdx);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+block.ToString()+",";
			strLog=strLog+blockHeroIdx.ToString()+",";
			NotifyCallFromStub( (RmiID) 26152, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26152;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_BlockHero(remote, rmiContext, block, blockHeroIdx))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26152;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Sync_OptionFlags(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		List<byte> optionFlags; Shared.Marshaler.Read(__msg, out optionFlags);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+optionFlags.ToString()+",";
			NotifyCallFromStub( (RmiID) 26153, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26153;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Sync_OptionFlags(remote, rmiContext, optionFlags))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26153;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_GetConnectDatas(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		List<long> accountIdxs; Shared.Marshaler.Read(__msg, out accountIdxs);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+accountIdxs.ToString()+",";
			NotifyCallFromStub( (RmiID) 26154, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26154;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_GetConnectDatas(remote, rmiContext, accountIdxs))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26154;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Send_Invisible_Start(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			NotifyCallFromStub( (RmiID) 26155, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26155;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Send_Invisible_Start(remote, rmiContext))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26155;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Send_Invisible_End(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			NotifyCallFromStub( (RmiID) 26156, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26156;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Send_Invisible_End(remote, rmiContext))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26156;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_GetFairyList(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			NotifyCallFromStub( (RmiID) 26157, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26157;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_GetFairyList(remote, rmiContext))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26157;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_ActiveFairy(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		int fairyIndex; Marshaler.Read(__msg, out fairyIndex);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+fairyIndex.ToString()+",";
			NotifyCallFromStub( (RmiID) 26158, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26158;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_ActiveFairy(remote, rmiContext, fairyIndex))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26158;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_EquipFairy(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		long fairySerial; Marshaler.Read(__msg, out fairySerial);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+fairySerial.ToString()+",";
			NotifyCallFromStub( (RmiID) 26159, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26159;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_EquipFairy(remote, rmiContext, fairySerial))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26159;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_UnEquipFairy(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		long fairySerial; Marshaler.Read(__msg, out fairySerial);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+fairySerial.ToString()+",";
			NotifyCallFromStub( (RmiID) 26160, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26160;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_UnEquipFairy(remote, rmiContext, fairySerial))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26160;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_FeedFairy(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		long fairySerial; Marshaler.Read(__msg, out fairySerial);
		List<Shared.FairyFeedItemData> feedList; Shared.Marshaler.Read(__msg, out feedList);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+fairySerial.ToString()+",";
			strLog=strLog+feedList.ToString()+",";
			NotifyCallFromStub( (RmiID) 26161, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26161;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_FeedFairy(remote, rmiContext, fairySerial, feedList))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26161;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}

	private void ProcessReceivedMessage_Req_EnchantFairy(
  Message __msg,
  ReceivedMessage pa,
  object hostTag,
  HostID remote)
	{

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode;
		rmiContext.compressMode = pa.CompressMode;

		//------------------------------------------------------------
		// parameter read
		long materialSerial; Marshaler.Read(__msg, out materialSerial);
		int materialCount; Marshaler.Read(__msg, out materialCount);

		core.PostCheckReadMessage(__msg, "");


		//------------------------------------------------------------
		// RMI call

#if !BLOCK_RMI_DISPATCH_ERROR
		long pennerTimeMs=0;
		if( enableNotifyCallFromStub )
		{
			System.String strLog="";
			strLog=strLog+materialSerial.ToString()+",";
			strLog=strLog+materialCount.ToString()+",";
			NotifyCallFromStub( (RmiID) 26162, "", strLog);
		}
	
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary=new BeforeRmiSummary();
			summary.rmiID=(RmiID)26162;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			BeforeRmiInvocation(summary);
		}
		pennerTimeMs=PreciseCurrentTime.GetTimeMs();
#endif
		if(!Req_EnchantFairy(remote, rmiContext, materialSerial, materialCount))
		{
			core.ShowNotImplementedRmiWarning("");
		}

#if !BLOCK_RMI_DISPATCH_ERROR
		if(enableStubProfiling)
		{
			AfterRmiSummary summary=new AfterRmiSummary();
			summary.rmiID=(RmiID)26162;
			summary.rmiName="";
			summary.hostID=remote;
			summary.hostTag=hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs()-pennerTimeMs;
			AfterRmiInvocation(summary);
		}
#endif

	}


} // end of class

} // end of namespce
