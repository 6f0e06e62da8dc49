/*
 * Incoming remote calls about item moves, item storage, unique items, enchanting, a single-player
 * game flow and dungeon records are unpacked and dispatched here, one private method per message.
 * Each method copies the received packet's metadata into an RmiContext, reads the arguments from
 * the message in a fixed order, then lets core check the message. It can emit a text trace of the
 * call and a before/after profiling summary, depending on the shared enableNotifyCallFromStub and
 * enableStubProfiling flags. It then calls the handler method of the matching name and asks core
 * to show a warning when that handler returns false. The sixteen methods use RmiIDs 27079 to
 * 27094, one per method.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace GameS2C
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Unpacks the message for RmiID 27079, whose only argument is a list of ItemData, and
		/// passes it with the sender and context to Res_MoveItem. Each of the other methods here
		/// follows the same sequence of steps, so a change to one usually has to be mirrored in the
		/// rest.
		/// </summary>
		private void ProcessReceivedMessage_Res_MoveItem(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// A fresh context is built for every message so the handler can see who sent it,
			// whether it came relayed, and which encryption and compression modes it arrived with.
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			List<global::Shared.ItemData> items;
			// Arguments are read in the exact order the sender wrote them. A different order or
			// type here would misread every later field in the payload.
			Shared.Marshaler.Read(__msg, out items);
			
			// In every method here this call comes after the last Read, so whatever it checks on
			// the message sees the payload as fully consumed.
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				// List<T>.ToString returns the type name, not the elements, so the trace shows the
				// list's type followed by a comma rather than its items.
				strText += items.ToString() + ",";;
				// The same numeric ID appears in the trace, the before summary and the after
				// summary; changing it in one place and not the others would make the three
				// records disagree.
				NotifyCallFromStub((RmiID)27079,"",strText);
            }

			// Declared outside the if but assigned only inside it, so it can be used only while
			// profiling is enabled.
			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27079;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			// The start time is taken whether or not profiling is on, and only after
			// unmarshalling, so the measured time covers the handler call alone.
			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler's boolean result decides whether core shows a not-implemented warning;
			// returning true suppresses it.
			if(!Res_MoveItem(remote,rmiContext,items))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27079;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				// Elapsed time in milliseconds is the later reading minus the start, e.g. a start
				// of 5000 and an end of 5012 records 12.
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Same payload and flow as the MoveItem method (one ItemData list) but with RmiID 27080
		/// and Res_MoveItem_Stackable as the target.
		/// </summary>
		private void ProcessReceivedMessage_Res_MoveItem_Stackable(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			List<global::Shared.ItemData> items;
			// Reads the single ItemData list; it must be the only field, since nothing else is
			// read before the check.
			Shared.Marshaler.Read(__msg, out items);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += items.ToString() + ",";;
				NotifyCallFromStub((RmiID)27080,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27080;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// A false return from Res_MoveItem_Stackable leads to the not-implemented warning, as
			// in the other methods.
			if(!Res_MoveItem_Stackable(remote,rmiContext,items))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27080;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Same one-list ItemData payload as the two methods above, dispatched under RmiID 27081 to
		/// Res_MultiMoveItem.
		/// </summary>
		private void ProcessReceivedMessage_Res_MultiMoveItem(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			List<global::Shared.ItemData> items;
			Shared.Marshaler.Read(__msg, out items);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += items.ToString() + ",";;
				NotifyCallFromStub((RmiID)27081,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27081;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The items list is handed to the handler unchanged.
			if(!Res_MultiMoveItem(remote,rmiContext,items))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27081;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Its payload is a list of CostData rather than items. It is dispatched under RmiID 27082
		/// to Res_ExtandItemStorage.
		/// </summary>
		private void ProcessReceivedMessage_Res_ExtandItemStorage(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			List<global::Shared.CostData> costList;
			// The cost list is the only field of this message.
			Shared.Marshaler.Read(__msg, out costList);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				// As with the item lists, only the list's type name ends up in the trace.
				strText += costList.ToString() + ",";;
				NotifyCallFromStub((RmiID)27082,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27082;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Only the sender, context and cost list reach the handler.
			if(!Res_ExtandItemStorage(remote,rmiContext,costList))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27082;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Reads two lists, ItemData first and CostData second, and passes both to
		/// Res_MakeUniqueItem under RmiID 27083.
		/// </summary>
		private void ProcessReceivedMessage_Res_MakeUniqueItem(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			List<global::Shared.ItemData> items;
			Shared.Marshaler.Read(__msg, out items);
			List<global::Shared.CostData> costList;
			// The cost list comes second on the wire; swapping these two reads would try to decode
			// item bytes as cost data.
			Shared.Marshaler.Read(__msg, out costList);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += items.ToString() + ",";;
				// Trace text is built by appending each argument's text plus a comma, so two
				// arguments A and B give "A,B,".
				strText += costList.ToString() + ",";;
				NotifyCallFromStub((RmiID)27083,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27083;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Handler arguments follow the same order as the reads: items, then costs.
			if(!Res_MakeUniqueItem(remote,rmiContext,items,costList))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27083;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Has the same two-list payload and order as the MakeUniqueItem method but uses RmiID
		/// 27084 and Res_ChangeUniqueItemOption.
		/// </summary>
		private void ProcessReceivedMessage_Res_ChangeUniqueItemOption(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			List<global::Shared.ItemData> items;
			Shared.Marshaler.Read(__msg, out items);
			List<global::Shared.CostData> costList;
			// Second read, matching the items-then-costs layout.
			Shared.Marshaler.Read(__msg, out costList);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += items.ToString() + ",";;
				strText += costList.ToString() + ",";;
				NotifyCallFromStub((RmiID)27084,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27084;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Both lists are passed through to the handler in read order.
			if(!Res_ChangeUniqueItemOption(remote,rmiContext,items,costList))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27084;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Reads three fields, an Error_Extra value, an ItemData list and a CostData list, and
		/// passes them to Res_EnchantPlusItem under RmiID 27085.
		/// </summary>
		private void ProcessReceivedMessage_Res_EnchantPlusItem(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			global::Shared.Error_Extra error;
			// The error value is the first field on the wire, ahead of both lists.
			Shared.Marshaler.Read(__msg, out error);
			List<global::Shared.ItemData> items;
			Shared.Marshaler.Read(__msg, out items);
			List<global::Shared.CostData> costDataList;
			// The cost list is the last field; PostCheckReadMessage follows directly after.
			Shared.Marshaler.Read(__msg, out costDataList);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += error.ToString() + ",";;
				strText += items.ToString() + ",";;
				// Three arguments give three comma-terminated segments in the trace.
				strText += costDataList.ToString() + ",";;
				NotifyCallFromStub((RmiID)27085,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27085;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Handler receives error, items and costs in that order.
			if(!Res_EnchantPlusItem(remote,rmiContext,error,items,costDataList))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27085;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Reads four fields for RmiID 27086. Project types go through Shared.Marshaler and the
		/// Int32 and Byte through Nettention.Proud.Marshaler, and the two kinds of read are
		/// interleaved in wire order.
		/// </summary>
		private void ProcessReceivedMessage_Res_EnterSingleGame(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			global::Shared.ErrorResult errorResult;
			Shared.Marshaler.Read(__msg, out errorResult);
			Int32 level;
			// The level is a 32-bit integer read with the library marshaler, so the sender must
			// write exactly an Int32 here.
			Nettention.Proud.Marshaler.Read(__msg, out level);
			List<global::Shared.CostData> costDataList;
			Shared.Marshaler.Read(__msg, out costDataList);
			Byte costType;
			// costType is one byte and the final field of this payload.
			Nettention.Proud.Marshaler.Read(__msg, out costType);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += errorResult.ToString() + ",";;
				strText += level.ToString() + ",";;
				strText += costDataList.ToString() + ",";;
				// Byte.ToString gives the decimal value, so a costType of 3 appends "3,".
				strText += costType.ToString() + ",";;
				NotifyCallFromStub((RmiID)27086,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27086;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// All four values go to Res_EnterSingleGame in read order.
			if(!Res_EnterSingleGame(remote,rmiContext,errorResult,level,costDataList,costType))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27086;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Reads six values for RmiID 27087, a string, four Int32 values and one Int64, all through
		/// the library marshaler, and passes them to Send_EnterSingleGame.
		/// </summary>
		private void ProcessReceivedMessage_Send_EnterSingleGame(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			string jsonStr;
			// The string is the first field, so every later read depends on its encoded length
			// being consumed correctly.
			Nettention.Proud.Marshaler.Read(__msg, out jsonStr);
			Int32 channel;
			Nettention.Proud.Marshaler.Read(__msg, out channel);
			Int32 level;
			Nettention.Proud.Marshaler.Read(__msg, out level);
			Int32 limitCount;
			Nettention.Proud.Marshaler.Read(__msg, out limitCount);
			Int64 dungeonStartTime;
			// dungeonStartTime is read as a 64-bit integer; writing it as 32 bits on the sending
			// side would shift gameIdx and make the message misread.
			Nettention.Proud.Marshaler.Read(__msg, out dungeonStartTime);
			Int32 gameIdx;
			// gameIdx is the last of the six fields.
			Nettention.Proud.Marshaler.Read(__msg, out gameIdx);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += jsonStr.ToString() + ",";;
				strText += channel.ToString() + ",";;
				strText += level.ToString() + ",";;
				strText += limitCount.ToString() + ",";;
				strText += dungeonStartTime.ToString() + ",";;
				// With six arguments the trace has six comma-terminated values, e.g. the level 2
				// contributes "2,".
				strText += gameIdx.ToString() + ",";;
				NotifyCallFromStub((RmiID)27087,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27087;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Argument order in this call mirrors the read order above.
			if(!Send_EnterSingleGame(remote,rmiContext,jsonStr,channel,level,limitCount,dungeonStartTime,gameIdx))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27087;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Carries a single Int32 result for RmiID 27088 and hands it to Send_StartSingleGame.
		/// </summary>
		private void ProcessReceivedMessage_Send_StartSingleGame(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			Int32 result;
			// The result is the only field of this message.
			Nettention.Proud.Marshaler.Read(__msg, out result);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				// Int32.ToString gives the decimal form, so a result of 1 appends "1,".
				strText += result.ToString() + ",";;
				NotifyCallFromStub((RmiID)27088,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27088;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Only the result is passed beyond the sender and context.
			if(!Send_StartSingleGame(remote,rmiContext,result))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27088;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// This message has no arguments. The method only builds the context, checks the message
		/// and calls Res_FinishSingleGame under RmiID 27089.
		/// </summary>
		private void ProcessReceivedMessage_Res_FinishSingleGame(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			
			// With nothing to read, the check runs directly on the message as received.
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				;
				// No argument text is appended, so the trace carries only the ID.
				NotifyCallFromStub((RmiID)27089,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27089;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives only the sender and context.
			if(!Res_FinishSingleGame(remote,rmiContext))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27089;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Reads one GameResult and dispatches it under RmiID 27090 to Res_ClearSingleGame.
		/// </summary>
		private void ProcessReceivedMessage_Res_ClearSingleGame(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			global::Shared.GameResult gameResult;
			// GameResult is decoded by the project's Shared.Marshaler overload for that type.
			Shared.Marshaler.Read(__msg, out gameResult);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += gameResult.ToString() + ",";;
				NotifyCallFromStub((RmiID)27090,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27090;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The decoded result is passed straight to the handler.
			if(!Res_ClearSingleGame(remote,rmiContext,gameResult))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27090;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Has the same one-GameResult payload as the ClearSingleGame method. Only the RmiID
		/// (27091) and the target Res_GiveUpSingleGame tell the two apart.
		/// </summary>
		private void ProcessReceivedMessage_Res_GiveUpSingleGame(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			global::Shared.GameResult gameResult;
			Shared.Marshaler.Read(__msg, out gameResult);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += gameResult.ToString() + ",";;
				NotifyCallFromStub((RmiID)27091,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27091;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// A false return triggers the not-implemented warning.
			if(!Res_GiveUpSingleGame(remote,rmiContext,gameResult))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27091;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Reads a GameResult followed by a list of QuickClearReward and passes both to
		/// Res_QuickClearSingleGame under RmiID 27092.
		/// </summary>
		private void ProcessReceivedMessage_Res_QuickClearSingleGame(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			global::Shared.GameResult gameResult;
			Shared.Marshaler.Read(__msg, out gameResult);
			List<global::Shared.QuickClearReward> rewards;
			// Rewards come after the game result on the wire.
			Shared.Marshaler.Read(__msg, out rewards);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += gameResult.ToString() + ",";;
				// The rewards list appears in the trace only as its type name.
				strText += rewards.ToString() + ",";;
				NotifyCallFromStub((RmiID)27092,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27092;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Result and rewards reach the handler in read order.
			if(!Res_QuickClearSingleGame(remote,rmiContext,gameResult,rewards))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27092;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Reads an Int32 result followed by a CostData list for RmiID 27093, using the library
		/// marshaler for the integer and Shared.Marshaler for the list.
		/// </summary>
		private void ProcessReceivedMessage_Res_ResetSingleGameLimitStartCount(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			Int32 result;
			Nettention.Proud.Marshaler.Read(__msg, out result);
			List<global::Shared.CostData> costDataList;
			// The list is read after the integer; the sender must write them in that order.
			Shared.Marshaler.Read(__msg, out costDataList);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += result.ToString() + ",";;
				strText += costDataList.ToString() + ",";;
				NotifyCallFromStub((RmiID)27093,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27093;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Result and cost list go to Res_ResetSingleGameLimitStartCount.
			if(!Res_ResetSingleGameLimitStartCount(remote,rmiContext,result,costDataList))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27093;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}

		/// <summary>
		/// Reads one DungeonRecodData value and dispatches it under RmiID 27094 to
		/// Res_DungeonRecodInfo.
		/// </summary>
		private void ProcessReceivedMessage_Res_DungeonRecodInfo(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext=new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed  = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode; 
			global::Shared.DungeonRecodData recodInfo;
			// The single record value is the whole payload.
			Shared.Marshaler.Read(__msg, out recodInfo);
			
			core.PostCheckReadMessage(__msg,"");

			if(enableNotifyCallFromStub)
			{
				string strText = "";
				strText += recodInfo.ToString() + ",";;
				NotifyCallFromStub((RmiID)27094,"",strText);
            }

			BeforeRmiSummary beforeRmiSummary;
			if(enableStubProfiling)
			{
				beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)27094;
				beforeRmiSummary.rmiName = "";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}

			long __stub_ManageElapsedTime_t = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The record is handed to the handler as decoded.
			if(!Res_DungeonRecodInfo(remote,rmiContext,recodInfo))
			{
				core.ShowNotImplementedRmiWarning("");
            }
			

			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary;
				afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)27094;
				afterRmiSummary.rmiName = "";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stub_ManageElapsedTime_t;
				AfterRmiInvocation(afterRmiSummary);
			}

		}
	}
}
