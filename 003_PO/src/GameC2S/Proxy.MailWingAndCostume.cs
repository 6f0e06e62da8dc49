/*
 * Builds and sends client-to-server remote calls through the base RmiProxy, named for zone
 * loading, mail, hero revival, alliance info and ranking, wings, time slots and costumes. Every
 * method takes the same path: it creates a fresh Message, copies the core's simple-packet mode
 * onto it, writes a fixed RmiID, marshals its arguments in parameter order, then passes the
 * message, the target host IDs and the ID to RmiSend and returns RmiSend's result. The IDs run
 * consecutively from 26124 to 26150, one per call name. Each single-host overload has the same
 * body as its array overload, except that it first wraps the host in a one-element array. The only
 * state these methods read is the core field, and they read it once per message.
 */
namespace GameC2S
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Sends a message that carries nothing after RmiID 26124, so the receiver can tell this
		/// call apart only by that ID. The remotes array goes to RmiSend as given, with no length
		/// or null check in this method.
		/// </summary>
		public bool Send_ZoneLoadingStart( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			// A new Message is built on every call, so no buffer is shared between sends.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The packet mode is read from core for every message rather than cached, so a change
			// to the core's setting applies to the next message built here. It is set before
			// anything is written into the message.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			// The ID is the first value in the message and must equal the ID the receiving side
			// expects for this call. Renumbering it only here would send the message to a
			// different handler on the receiver, or to none.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26124 );
			__msg.Write(__rmiID);
			// RmiSend's bool is returned unchanged; nothing here retries, logs or throws when it
			// is false.
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// This single-host form writes the same ID-only message as the array form below it. Both
		/// forms therefore reach RmiSend with identical payloads, and they differ only in how the
		/// target list is supplied.
		/// </summary>
		public bool Send_ZoneLoadingEnd( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26125 );
			__msg.Write(__rmiID);
			// The one-element array is made after the payload is written. Moving this line would
			// not change the message bytes, because the host list is not written into the message.
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// The ID here, 26125, is the same as in the single-host form. Use this form to send one
		/// identical message to several hosts in a single RmiSend call.
		/// </summary>
		public bool Send_ZoneLoadingEnd( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26125 );
			__msg.Write(__rmiID);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Sends RmiID 26126 with no arguments, so this request carries no paging, filtering or
		/// range for the list.
		/// </summary>
		public bool Req_GetMailList( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26126 );
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// This is the array form of the same argument-free request, with the same ID 26126.
		/// </summary>
		public bool Req_GetMailList( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26126 );
			__msg.Write(__rmiID);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// The payload is the ID followed by mailIdx, written as a 64-bit long by Nettention's
		/// Marshaler. For example, mailIdx = 42 gives RmiID 26127 and then the long 42. No value is
		/// rejected here, so 0 or a negative index is sent as it is.
		/// </summary>
		public bool Req_ReceiveMail( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long mailIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26127 );
			__msg.Write(__rmiID);
			// mailIdx must follow the ID. The receiver reads the ID first to choose the handler,
			// and only then reads the argument.
			Nettention.Proud.Marshaler.Write(__msg,mailIdx);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// This form has the same layout as the single-host form: ID 26127, then the long mailIdx.
		/// </summary>
		public bool Req_ReceiveMail( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long mailIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26127 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,mailIdx);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// The list is written by Shared.Marshaler, not by Nettention.Proud.Marshaler, so its wire
		/// format is defined by that marshaler. The receiver must read it back with the matching
		/// reader. This method passes mailIdxs on without checking it for null or emptiness.
		/// </summary>
		public bool Req_ReceiveMail_All( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> mailIdxs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26128 );
			__msg.Write(__rmiID);
			// For example, the list {5, 9} produces RmiID 26128 followed by whatever
			// Shared.Marshaler.Write emits for that list, all in one message. It does not produce
			// one message per index.
			Shared.Marshaler.Write(__msg,mailIdxs);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_ReceiveMail_All( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> mailIdxs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26128 );
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,mailIdxs);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// This request uses its own ID, 26129, which differs from GetMailList's 26126. The
		/// receiver can dispatch the two requests separately even though neither carries arguments.
		/// </summary>
		public bool Req_GetServerMailList( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26129 );
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_GetServerMailList( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26129 );
			__msg.Write(__rmiID);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// The layout matches Req_ReceiveMail (ID, then a long index), but the ID here is 26130.
		/// Because the payloads are identical, the ID alone decides which of the two mail paths
		/// handles the request.
		/// </summary>
		public bool Req_ReceiveServerMail( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long mailIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26130 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,mailIdx);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// This form has the same layout as the single-host form: ID 26130, then the long mailIdx.
		/// </summary>
		public bool Req_ReceiveServerMail( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long mailIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26130 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,mailIdx);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// The layout mirrors Req_ReceiveMail_All, using Shared.Marshaler for the list, but the ID
		/// is 26131. The list is not checked here before it is written.
		/// </summary>
		public bool Req_ReceiveServerMail_All( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> mailIdxs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26131 );
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,mailIdxs);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_ReceiveServerMail_All( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> mailIdxs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26131 );
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,mailIdxs);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// useDia is written as a bool after ID 26132. Both true and false produce a valid message,
		/// so the choice between the two revival options rests entirely on this one value.
		/// </summary>
		public bool Req_RevivalHero( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool useDia)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26132 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,useDia);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// This form has the same payload as the single-host form: ID 26132, then the bool.
		/// </summary>
		public bool Req_RevivalHero( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool useDia)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26132 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,useDia);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Sends ID 26133 with no arguments. This is a separate call from Req_RevivalHero; sending
		/// one does not send the other.
		/// </summary>
		public bool Sync_C2S_CompleteRevivalHero( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26133 );
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Sync_C2S_CompleteRevivalHero( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26133 );
			__msg.Write(__rmiID);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Sends ID 26134 with no arguments.
		/// </summary>
		public bool Req_AllianceInfo( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26134 );
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_AllianceInfo( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26134 );
			__msg.Write(__rmiID);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// startNum is written before count, and the receiver must read them in that same order.
		/// For example, startNum = 0 and count = 20 give RmiID 26135, then 0, then 20. If the two
		/// Write lines were swapped, 20 would be read as the start and 0 as the count. Neither
		/// value is range-checked here, so a zero or negative count is sent as it is.
		/// </summary>
		public bool Req_GetAllianceRankDataList( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int startNum, int count)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26135 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,startNum);
			Nettention.Proud.Marshaler.Write(__msg,count);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// This form has the same field order as the single-host form: ID 26135, then startNum,
		/// then count.
		/// </summary>
		public bool Req_GetAllianceRankDataList( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int startNum, int count)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26135 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,startNum);
			Nettention.Proud.Marshaler.Write(__msg,count);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Sends ID 26136 with no arguments. This request names no alliance or player, so any such
		/// target is not carried in the payload.
		/// </summary>
		public bool Req_GetMyAllianceRankData( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26136 );
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_GetMyAllianceRankData( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26136 );
			__msg.Write(__rmiID);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Sends ID 26137 with no arguments.
		/// </summary>
		public bool Req_WingList( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26137 );
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_WingList( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26137 );
			__msg.Write(__rmiID);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// The payload mixes widths: ID 26138, then wingIdx as a 64-bit long, then deltaEther as a
		/// 32-bit int. The receiver must read a long and then an int. The int type allows negative
		/// deltaEther, and nothing here restricts it.
		/// </summary>
		public bool Req_EnchantWing( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long wingIdx, int deltaEther)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26138 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,wingIdx);
			Nettention.Proud.Marshaler.Write(__msg,deltaEther);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// This form has the same layout as the single-host form: ID 26138, then the long wingIdx,
		/// then the int deltaEther.
		/// </summary>
		public bool Req_EnchantWing( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long wingIdx, int deltaEther)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26138 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,wingIdx);
			Nettention.Proud.Marshaler.Write(__msg,deltaEther);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Promote, equip and unequip wing all send the same layout: an ID followed by one long
		/// wingIdx. Only the IDs 26139, 26140 and 26141 tell them apart, so a wrong ID would
		/// silently turn one action into another.
		/// </summary>
		public bool Req_PromotionWing( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long wingIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26139 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,wingIdx);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_PromotionWing( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long wingIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26139 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,wingIdx);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Uses ID 26140, with the same single-long layout as the promote and unequip calls.
		/// </summary>
		public bool Req_EquipWing( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long wingIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26140 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,wingIdx);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_EquipWing( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long wingIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26140 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,wingIdx);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Uses ID 26141. The receiver can tell this unequip from the equip call only by the ID.
		/// </summary>
		public bool Req_UnEquipWing( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long wingIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26141 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,wingIdx);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_UnEquipWing( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long wingIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26141 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,wingIdx);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Sends ID 26142 with no arguments.
		/// </summary>
		public bool Req_GetTimeSlotDatas( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26142 );
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_GetTimeSlotDatas( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26142 );
			__msg.Write(__rmiID);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// slotIdx is a byte, so the type limits it to 0 through 255. A caller that holds an int
		/// must cast it, and out-of-range values then wrap or throw depending on the checked
		/// context. For example, slotIdx 3 and itemIdx 1001 give RmiID 26143, the byte 3, then the
		/// long 1001.
		/// </summary>
		public bool Req_SetItemInTimeSlot( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte slotIdx, long itemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26143 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,slotIdx);
			Nettention.Proud.Marshaler.Write(__msg,itemIdx);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// This form has the same layout as the single-host form: ID 26143, then the byte slotIdx,
		/// then the long itemIdx.
		/// </summary>
		public bool Req_SetItemInTimeSlot( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte slotIdx, long itemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26143 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,slotIdx);
			Nettention.Proud.Marshaler.Write(__msg,itemIdx);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Writes the byte slotIdx and then the bool useDia after ID 26144. Reordering these two
		/// writes would change what the receiver reads for each field.
		/// </summary>
		public bool Req_OpenTimeSlot( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte slotIdx, bool useDia)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26144 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,slotIdx);
			Nettention.Proud.Marshaler.Write(__msg,useDia);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// This form has the same layout as the single-host form: ID 26144, then the byte slot,
		/// then the bool.
		/// </summary>
		public bool Req_OpenTimeSlot( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte slotIdx, bool useDia)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26144 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,slotIdx);
			Nettention.Proud.Marshaler.Write(__msg,useDia);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Sends ID 26145 with no arguments. Because the request names no slot, it cannot pick
		/// which time slot is affected.
		/// </summary>
		public bool Req_ExtandTimeSlot( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26145 );
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_ExtandTimeSlot( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26145 );
			__msg.Write(__rmiID);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Sends ID 26146 with no arguments.
		/// </summary>
		public bool Req_GetCostumeList( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26146 );
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_GetCostumeList( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26146 );
			__msg.Write(__rmiID);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Unlike the other costume calls, which send a long costumeIdx, this one writes a 32-bit
		/// int costumePParamID after ID 26147. The receiver must read an int here, not a long.
		/// </summary>
		public bool Req_ActiveCostume( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int costumePParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26147 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,costumePParamID);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// This form has the same layout as the single-host form: ID 26147, then the int.
		/// </summary>
		public bool Req_ActiveCostume( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int costumePParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26147 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,costumePParamID);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Sends ID 26148 followed by the long costumeIdx, which the Nettention Marshaler writes
		/// after the ID.
		/// </summary>
		public bool Req_EnchantCostume( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long costumeIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26148 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,costumeIdx);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_EnchantCostume( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long costumeIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26148 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,costumeIdx);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// Equip and unequip costume share the single-long layout used by enchant. Only IDs 26149
		/// and 26150 separate them on the wire.
		/// </summary>
		public bool Req_EquipCostume( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long costumeIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26149 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,costumeIdx);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_EquipCostume( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long costumeIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26149 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,costumeIdx);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		/// <summary>
		/// ID 26150 is the highest ID in this set; any new call added after it would need an ID the
		/// receiver also knows.
		/// </summary>
		public bool Req_UnEquipCostume( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long costumeIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26150 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,costumeIdx);
			Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[] { remote  };
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
		public bool Req_UnEquipCostume( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long costumeIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)( 26150 );
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,costumeIdx);
			return RmiSend( remotes, rmiContext, __msg , "" ,__rmiID );
		}
	}
}
