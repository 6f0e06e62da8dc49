/*
 * Builds and sends client-to-server remote calls through the Nettention.Proud RMI layer, one
 * public method per message name. Every method takes the same path: create a Message, copy the
 * core's simple-packet setting onto it, write a fixed RmiID, write the arguments in parameter
 * order, then hand the message and that same RmiID to RmiSend and return its bool. Most messages
 * have two overloads: one for a single HostID and one for an array of them. The single-target form
 * wraps its HostID in a one-element array so that both forms reach RmiSend the same way. Apart
 * from core, the methods share no state, and each call builds its own message.
 */
using System;
using Nettention.Proud;

namespace GameC2S
{
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Only the array-target form is shown for this message. The arguments go out as one Byte
		/// followed by two Int32 values. For example, ModeType 2, zonePParamID 1001 and roomIndex 0
		/// land after the ID in that order, so a reader that takes them in another order or width
		/// would misread every field.
		/// </summary>
		public bool Req_Observer_EnterZone(HostID[] remotes,RmiContext rmiContext,System.Byte ModeType,System.Int32 zonePParamID,System.Int32 roomIndex)
		{
			// A new Message on every call, so two sends never write into the same buffer even when
			// they happen back to back.
			Message __msg = new Message();
			// Set before anything is written, so the whole message follows the core's setting at
			// call time rather than a value cached in the proxy.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			// This number and the one passed to RmiSend must stay equal. This file gives each
			// message name its own number, running from 26319 here to 26344 for the last message.
			RmiID __rmiID = (RmiID)26319;
			// Written before the arguments, so the argument values always follow the ID in the
			// message.
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, ModeType);
			Marshaler.Write(__msg, zonePParamID);
			Marshaler.Write(__msg, roomIndex);
			// Returns RmiSend's result unchanged. The proxy makes no check of its own on remotes
			// or rmiContext.
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26319);
		}
		/// <summary>
		/// Carries no arguments, so the message holds only its ID.
		/// </summary>
		public bool Req_GetPParamVersion(HostID remote,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26320;
			__msg.Write(__rmiID);
			// A fresh one-element array on each call lets the single-target form reuse the
			// array-based RmiSend with the same arguments as the other overload.
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26320);
		}
		/// <summary>
		/// Same message as the single-target form. A null or empty remotes array goes straight to
		/// RmiSend with no check here.
		/// </summary>
		public bool Req_GetPParamVersion(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26320;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26320);
		}
		/// <summary>
		/// ID-only message. Its two overloads differ only in how the targets are given.
		/// </summary>
		public bool Req_Unity_SkipPacketRecvTime(HostID remote,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26321;
			__msg.Write(__rmiID);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26321);
		}
		public bool Req_Unity_SkipPacketRecvTime(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26321;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26321);
		}
		/// <summary>
		/// The Boolean goes last, so a reader must take a Byte and then an Int32 before it. Both
		/// true and false are sent, which means a decline is an explicit message too.
		/// </summary>
		public bool Req_MatchingRecruitInviteHero(HostID remote,RmiContext rmiContext,System.Byte modeType,System.Int32 zonePParamID,System.Boolean isAccept)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26322;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, modeType);
			Marshaler.Write(__msg, zonePParamID);
			Marshaler.Write(__msg, isAccept);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26322);
		}
		/// <summary>
		/// The array form writes the same three fields in the same order, so one receiver layout
		/// serves both overloads.
		/// </summary>
		public bool Req_MatchingRecruitInviteHero(HostID[] remotes,RmiContext rmiContext,System.Byte modeType,System.Int32 zonePParamID,System.Boolean isAccept)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26322;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, modeType);
			Marshaler.Write(__msg, zonePParamID);
			Marshaler.Write(__msg, isAccept);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26322);
		}
		/// <summary>
		/// itemIdx is Int64, so an index above Int32.MaxValue, such as 3000000000, is written
		/// without truncation.
		/// </summary>
		public bool Req_ExchangedPlusItem(HostID remote,RmiContext rmiContext,System.Int64 itemIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26323;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, itemIdx);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26323);
		}
		public bool Req_ExchangedPlusItem(HostID[] remotes,RmiContext rmiContext,System.Int64 itemIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26323;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, itemIdx);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26323);
		}
		/// <summary>
		/// dungeonPParamID comes before stage. Calling with (5001, 12) writes 5001 and then 12
		/// after the ID. Swapping the two at a call site is not caught here and changes what is
		/// sent.
		/// </summary>
		public bool Req_QuickClearSingleGame_Infinity(HostID remote,RmiContext rmiContext,System.Int32 dungeonPParamID,System.Int32 stage)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26324;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, dungeonPParamID);
			Marshaler.Write(__msg, stage);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26324);
		}
		public bool Req_QuickClearSingleGame_Infinity(HostID[] remotes,RmiContext rmiContext,System.Int32 dungeonPParamID,System.Int32 stage)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26324;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, dungeonPParamID);
			Marshaler.Write(__msg, stage);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26324);
		}
		/// <summary>
		/// channelIndex is a UInt16, so only 0 to 65535 can be sent. A caller holding an int must
		/// cast, and under unchecked conversion 70000 would wrap to 4464 before it reaches this
		/// method.
		/// </summary>
		public bool Req_ChannelMove(HostID remote,RmiContext rmiContext,System.UInt16 channelIndex)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26325;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, channelIndex);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26325);
		}
		/// <summary>
		/// The same UInt16 field goes to every host in remotes.
		/// </summary>
		public bool Req_ChannelMove(HostID[] remotes,RmiContext rmiContext,System.UInt16 channelIndex)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26325;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, channelIndex);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26325);
		}
		/// <summary>
		/// ID-only request with no arguments.
		/// </summary>
		public bool Req_ChannelInfo(HostID remote,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26326;
			__msg.Write(__rmiID);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26326);
		}
		public bool Req_ChannelInfo(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26326;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26326);
		}
		/// <summary>
		/// HIDX is written as the Int64 it is given. The proxy does not check it against zero or
		/// any range.
		/// </summary>
		public bool Req_HeroDuelInvite(HostID remote,RmiContext rmiContext,System.Int64 HIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26327;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, HIDX);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26327);
		}
		public bool Req_HeroDuelInvite(HostID[] remotes,RmiContext rmiContext,System.Int64 HIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26327;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, HIDX);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26327);
		}
		/// <summary>
		/// Carries only the Boolean, so an acceptance and a refusal differ by that single value
		/// under the same ID.
		/// </summary>
		public bool Req_HeroDuelInviteAccept(HostID remote,RmiContext rmiContext,System.Boolean isAccept)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26328;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, isAccept);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26328);
		}
		public bool Req_HeroDuelInviteAccept(HostID[] remotes,RmiContext rmiContext,System.Boolean isAccept)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26328;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, isAccept);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26328);
		}
		/// <summary>
		/// ID-only request. No arguments are written between the ID and the send.
		/// </summary>
		public bool Req_GetAllianceMoveEvent(HostID remote,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26329;
			__msg.Write(__rmiID);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26329);
		}
		public bool Req_GetAllianceMoveEvent(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26329;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26329);
		}
		/// <summary>
		/// Also ID-only. 26329 and 26330 both carry no arguments, so the RmiID alone tells these
		/// two requests apart.
		/// </summary>
		public bool Req_AllianceMove(HostID remote,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26330;
			__msg.Write(__rmiID);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26330);
		}
		public bool Req_AllianceMove(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26330;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26330);
		}
		/// <summary>
		/// ID-only request under 26331.
		/// </summary>
		public bool Req_GetEventProbControlInfo(HostID remote,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26331;
			__msg.Write(__rmiID);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26331);
		}
		public bool Req_GetEventProbControlInfo(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26331;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26331);
		}
		/// <summary>
		/// secondClassID is written as given, with no check that it names an existing class.
		/// </summary>
		public bool Req_ChangeSecondClass(HostID remote,RmiContext rmiContext,System.Int32 secondClassID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26332;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, secondClassID);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26332);
		}
		public bool Req_ChangeSecondClass(HostID[] remotes,RmiContext rmiContext,System.Int32 secondClassID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26332;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, secondClassID);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26332);
		}
		/// <summary>
		/// ID-only request. Unlike the card messages that follow it, it has no card fields.
		/// </summary>
		public bool Req_PassiveCardInfo(HostID remote,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26333;
			__msg.Write(__rmiID);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26333);
		}
		public bool Req_PassiveCardInfo(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26333;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26333);
		}
		/// <summary>
		/// CardOrder then CardDiretion, both Int32. The same two leading fields recur in the
		/// enchant, reset and change messages, each under its own ID, so a change to their order
		/// must be made in all of them.
		/// </summary>
		public bool Req_PassiveCardActivation(HostID remote,RmiContext rmiContext,System.Int32 CardOrder,System.Int32 CardDiretion)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26334;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, CardOrder);
			Marshaler.Write(__msg, CardDiretion);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26334);
		}
		public bool Req_PassiveCardActivation(HostID[] remotes,RmiContext rmiContext,System.Int32 CardOrder,System.Int32 CardDiretion)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26334;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, CardOrder);
			Marshaler.Write(__msg, CardDiretion);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26334);
		}
		/// <summary>
		/// round is added after the two card fields, making three Int32 values. For example, (0, 1,
		/// 3) writes CardOrder 0, CardDiretion 1 and round 3 in that order.
		/// </summary>
		public bool Req_PassiveCardEnchant(HostID remote,RmiContext rmiContext,System.Int32 CardOrder,System.Int32 CardDiretion,System.Int32 round)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26335;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, CardOrder);
			Marshaler.Write(__msg, CardDiretion);
			Marshaler.Write(__msg, round);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26335);
		}
		public bool Req_PassiveCardEnchant(HostID[] remotes,RmiContext rmiContext,System.Int32 CardOrder,System.Int32 CardDiretion,System.Int32 round)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26335;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, CardOrder);
			Marshaler.Write(__msg, CardDiretion);
			Marshaler.Write(__msg, round);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26335);
		}
		public bool Req_PassiveCardReset(HostID remote,RmiContext rmiContext,System.Int32 CardOrder,System.Int32 CardDiretion,Shared.PassiveCardResetType CostType)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26336;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, CardOrder);
			Marshaler.Write(__msg, CardDiretion);
			// The enum goes through Shared.Marshaler rather than the base Marshaler, so its form
			// in the message is whatever that overload writes for PassiveCardResetType. Changing
			// the parameter's type needs a Write overload that accepts the new type.
			Shared.Marshaler.Write(__msg, CostType);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26336);
		}
		public bool Req_PassiveCardReset(HostID[] remotes,RmiContext rmiContext,System.Int32 CardOrder,System.Int32 CardDiretion,Shared.PassiveCardResetType CostType)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26336;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, CardOrder);
			Marshaler.Write(__msg, CardDiretion);
			Shared.Marshaler.Write(__msg, CostType);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26336);
		}
		/// <summary>
		/// Same two card fields as activation, but under 26337. Only the ID separates a change from
		/// an activation on the receiving side.
		/// </summary>
		public bool Req_PassiveCardChange(HostID remote,RmiContext rmiContext,System.Int32 CardOrder,System.Int32 CardDiretion)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26337;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, CardOrder);
			Marshaler.Write(__msg, CardDiretion);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26337);
		}
		public bool Req_PassiveCardChange(HostID[] remotes,RmiContext rmiContext,System.Int32 CardOrder,System.Int32 CardDiretion)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26337;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, CardOrder);
			Marshaler.Write(__msg, CardDiretion);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26337);
		}
		/// <summary>
		/// ID-only request under 26338.
		/// </summary>
		public bool Req_RestoreBeyondExpList(HostID remote,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26338;
			__msg.Write(__rmiID);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26338);
		}
		public bool Req_RestoreBeyondExpList(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26338;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26338);
		}
		/// <summary>
		/// selectedIndex is Int64 and comes before costType. costType is an enum written through
		/// Shared.Marshaler, like the card reset cost.
		/// </summary>
		public bool Req_RestoreBeyondExp(HostID remote,RmiContext rmiContext,System.Int64 selectedIndex,Shared.RestoreBeyondExpCostType costType)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26339;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, selectedIndex);
			Shared.Marshaler.Write(__msg, costType);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26339);
		}
		public bool Req_RestoreBeyondExp(HostID[] remotes,RmiContext rmiContext,System.Int64 selectedIndex,Shared.RestoreBeyondExpCostType costType)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26339;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, selectedIndex);
			Shared.Marshaler.Write(__msg, costType);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26339);
		}
		/// <summary>
		/// ID-only request with no paging fields, unlike the guild war rank request further down.
		/// </summary>
		public bool Req_Beyond_Level_RankPage(HostID remote,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26340;
			__msg.Write(__rmiID);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26340);
		}
		public bool Req_Beyond_Level_RankPage(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26340;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26340);
		}
		/// <summary>
		/// ID-only request under 26341.
		/// </summary>
		public bool Req_SafeEscapeHero(HostID remote,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26341;
			__msg.Write(__rmiID);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26341);
		}
		public bool Req_SafeEscapeHero(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26341;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26341);
		}
		/// <summary>
		/// startNum then count. A request for (0, 20) and one for (20, 20) differ only in the first
		/// value. Zero or negative values are sent as given.
		/// </summary>
		public bool Req_GuildWarRankDatas(HostID remote,RmiContext rmiContext,System.Int32 startNum,System.Int32 count)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26342;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, startNum);
			Marshaler.Write(__msg, count);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26342);
		}
		public bool Req_GuildWarRankDatas(HostID[] remotes,RmiContext rmiContext,System.Int32 startNum,System.Int32 count)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26342;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, startNum);
			Marshaler.Write(__msg, count);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26342);
		}
		/// <summary>
		/// warMvpType is a single Byte, so only 0 to 255 can be sent.
		/// </summary>
		public bool Req_WarMVPDatas(HostID remote,RmiContext rmiContext,System.Byte warMvpType)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26343;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, warMvpType);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26343);
		}
		public bool Req_WarMVPDatas(HostID[] remotes,RmiContext rmiContext,System.Byte warMvpType)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26343;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, warMvpType);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26343);
		}
		/// <summary>
		/// The list goes through Shared.Marshaler, which decides how its length and elements are
		/// written. A null or empty list is handed to that overload without a check here.
		/// </summary>
		public bool Req_DragonBlood_Synthesis(HostID remote,RmiContext rmiContext,System.Collections.Generic.List<System.Int64> dragonBlood_idxs)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26344;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, dragonBlood_idxs);
			HostID[] __list = new HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, "",(RmiID)26344);
		}
		/// <summary>
		/// Same list encoding as the single-target form, sent to every host in remotes.
		/// </summary>
		public bool Req_DragonBlood_Synthesis(HostID[] remotes,RmiContext rmiContext,System.Collections.Generic.List<System.Int64> dragonBlood_idxs)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			
			RmiID __rmiID = (RmiID)26344;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, dragonBlood_idxs);
			return RmiSend(remotes,rmiContext, __msg, "",(RmiID)26344);
		}
	}
}
