/*
 * Serializes and sends server-to-client remote calls on the shared RmiProxy core, one message ID
 * per method name. Every method takes the same path: it creates a Message, copies the packet mode
 * from core, writes a numeric RmiID, marshals the arguments in parameter order, and returns
 * RmiSend's result unchanged. Most messages have two overloads. One wraps a single HostID in a
 * one-element array, and the other passes a HostID array straight through. Res_PassiveCardReset
 * exists only in array form and Res_ExtraExchangePurchaseInfo only in single form. IDs run
 * consecutively from 27540 to 27559, and receivers must read fields in exactly the order written.
 */
using Nettention.Proud;
using System.Collections.Generic;

namespace GameS2C
{
	public partial class Proxy : RmiProxy
	{
		// S2C Res_PassiveCardReset
		public bool Res_PassiveCardReset(HostID[] remotes,RmiContext rmiContext, List<Shared.PassiveCard> PassiveCardList, List<Shared.ItemData> ItemDatas, List<Shared.CostData> CostDatas)
		{
			// A fresh Message is built on every call, so calls share no buffer; the only shared
			// state read is core.
			Message __msg = new Message();
			// The packet mode is copied from core before any field is written, so each message
			// carries whatever mode the core reports at the moment of the call.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			// The ID is written first so the receiver can pick the handler before reading any
			// field. 27540 pairs this message with its receiving stub, so changing it on one side
			// alone breaks that pairing.
			RmiID __rmiID = (RmiID)27540;
			__msg.Write(__rmiID);
			// The three lists go through Shared.Marshaler, which writes the game's own types.
			// Their order here is the wire layout, so moving these lines changes what the receiver
			// reads.
			Shared.Marshaler.Write(__msg, PassiveCardList);
			Shared.Marshaler.Write(__msg, ItemDatas);
			Shared.Marshaler.Write(__msg, CostDatas);

			// Recipients are used exactly as given. This message has no single-HostID overload, so
			// a caller with one client must build the array itself.
			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_PassiveCardChange
		public bool Res_PassiveCardChange(HostID remote,RmiContext rmiContext, List<Shared.PassiveCard> PassiveCardList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			// Both Res_PassiveCardChange overloads write 27541, so a receiver cannot tell which
			// overload produced a message.
			RmiID __rmiID = (RmiID)27541;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, PassiveCardList);

			// RmiSend takes an array, so the single recipient is wrapped in a new one-element
			// array. For example, remote X becomes {X}, and the rest of the send matches the array
			// overload.
			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		/// <summary>
		/// The body is identical to the single form except that remotes goes to RmiSend as a whole.
		/// The message is built once, whatever the number of recipients.
		/// </summary>
		public bool Res_PassiveCardChange(HostID[] remotes,RmiContext rmiContext, List<Shared.PassiveCard> PassiveCardList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27541;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, PassiveCardList);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_RestoreBeyondExpList
		public bool Res_RestoreBeyondExpList(HostID remote,RmiContext rmiContext, Shared.ErrorResult error_result, List<Shared.RestoreBeyondExpData> RestoreBeyondExpDataList, 
			List<Shared.AdvertiseData> advertiseDataList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27542;
			__msg.Write(__rmiID);
			// The error result is written before the data lists and is read first. Both lists keep
			// their places whatever the error value, since nothing here branches on it.
			Shared.Marshaler.Write(__msg, error_result);
			Shared.Marshaler.Write(__msg, RestoreBeyondExpDataList);
			// advertiseDataList comes last, and its position after RestoreBeyondExpDataList is
			// part of the layout for ID 27542.
			Shared.Marshaler.Write(__msg, advertiseDataList);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			// RmiSend's bool is returned without being inspected, so any handling of a failed send
			// is left to the caller.
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_RestoreBeyondExpList(HostID[] remotes,RmiContext rmiContext, Shared.ErrorResult error_result, List<Shared.RestoreBeyondExpData> RestoreBeyondExpDataList, 
			List<Shared.AdvertiseData> advertiseDataList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27542;
			__msg.Write(__rmiID);
			// This has the same layout as the single-recipient form: error, restore list,
			// advertise list.
			Shared.Marshaler.Write(__msg, error_result);
			Shared.Marshaler.Write(__msg, RestoreBeyondExpDataList);
			Shared.Marshaler.Write(__msg, advertiseDataList);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_RestoreBeyondExp
		public bool Res_RestoreBeyondExp(HostID remote,RmiContext rmiContext, Shared.ErrorResult error_result, List<Shared.ItemData> itemDatas, 
			List<Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			// 27543 uses the same ErrorResult type as 27542 but carries item and cost lists
			// instead of restore and advertise lists.
			RmiID __rmiID = (RmiID)27543;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error_result);
			// itemDatas precedes costDatas, the same item-then-cost order used by
			// Res_PassiveCardReset.
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_RestoreBeyondExp(HostID[] remotes,RmiContext rmiContext, Shared.ErrorResult error_result, List<Shared.ItemData> itemDatas, 
			List<Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27543;
			__msg.Write(__rmiID);
			// The field order must stay identical to the single-recipient overload above, because
			// both write ID 27543.
			Shared.Marshaler.Write(__msg, error_result);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_Beyond_Level_RankPage
		public bool Res_Beyond_Level_RankPage(HostID remote,RmiContext rmiContext, List<Shared.BeyondLevelRankData> datas, int rank, int beyondLevel)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27544;
			__msg.Write(__rmiID);
			// Two marshalers are used: the rank list goes through Shared.Marshaler, while rank and
			// beyondLevel are plain ints written by the library's Nettention.Proud.Marshaler. The
			// list is written before both ints.
			Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.Marshaler.Write(__msg, rank);
			Nettention.Proud.Marshaler.Write(__msg, beyondLevel);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_Beyond_Level_RankPage(HostID[] remotes,RmiContext rmiContext, List<Shared.BeyondLevelRankData> datas, int rank, int beyondLevel)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27544;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			// rank and beyondLevel are both ints. Swapping them would still decode without error
			// but would silently exchange their values on the receiver.
			Nettention.Proud.Marshaler.Write(__msg, rank);
			Nettention.Proud.Marshaler.Write(__msg, beyondLevel);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_GuildWarRankDatas
		public bool Res_GuildWarRankDatas(HostID remote,RmiContext rmiContext, List<Shared.GuildWarRankData> datas, int myWarRank, int MyGuildWarPoint)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27545;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			// myWarRank precedes MyGuildWarPoint. Because both are ints, their order must match on
			// both sides even though a swap would not fail to decode.
			Nettention.Proud.Marshaler.Write(__msg, myWarRank);
			Nettention.Proud.Marshaler.Write(__msg, MyGuildWarPoint);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_GuildWarRankDatas(HostID[] remotes,RmiContext rmiContext, List<Shared.GuildWarRankData> datas, int myWarRank, int MyGuildWarPoint)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27545;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			// The same list-then-two-ints layout as the single-recipient form, under ID 27545.
			Nettention.Proud.Marshaler.Write(__msg, myWarRank);
			Nettention.Proud.Marshaler.Write(__msg, MyGuildWarPoint);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_WarMVPDatas
		public bool Res_WarMVPDatas(HostID remote,RmiContext rmiContext, List<Shared.WarMvpData> datas, byte warMvpType, int myRank, int Count)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27546;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			// warMvpType is a byte written through the primitive marshaler, not a game enum
			// through Shared.Marshaler, so the receiver must read a byte between the list and the
			// two ints.
			Nettention.Proud.Marshaler.Write(__msg, warMvpType);
			Nettention.Proud.Marshaler.Write(__msg, myRank);
			// Count is the last field. Like myRank it is an int, so the order of these two must
			// match on both sides.
			Nettention.Proud.Marshaler.Write(__msg, Count);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_WarMVPDatas(HostID[] remotes,RmiContext rmiContext, List<Shared.WarMvpData> datas, byte warMvpType, int myRank, int Count)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27546;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.Marshaler.Write(__msg, warMvpType);
			Nettention.Proud.Marshaler.Write(__msg, myRank);
			Nettention.Proud.Marshaler.Write(__msg, Count);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_DragonBlood_Synthesis
		public bool Res_DragonBlood_Synthesis(HostID remote,RmiContext rmiContext, Shared.Error_DragonBlood errorResult, List<Shared.ItemData> itemDatas, 
			List<Shared.CostData> costDatas, List<Shared.ItemData> resultitemDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27547;
			__msg.Write(__rmiID);
			// Error_DragonBlood is its own type, separate from the ErrorResult used by 27542 and
			// 27543, and it is written first.
			Shared.Marshaler.Write(__msg, errorResult);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);
			// resultitemDatas has the same element type as itemDatas. Swapping the two item lists
			// would decode without error but mix up their meanings, so their positions, second and
			// fourth, are fixed.
			Shared.Marshaler.Write(__msg, resultitemDatas);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_DragonBlood_Synthesis(HostID[] remotes,RmiContext rmiContext, Shared.Error_DragonBlood errorResult, List<Shared.ItemData> itemDatas, 
			List<Shared.CostData> costDatas, List<Shared.ItemData> resultitemDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27547;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, errorResult);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);
			Shared.Marshaler.Write(__msg, resultitemDatas);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_GuildTributeInfo
		public bool Res_GuildTributeInfo(HostID remote,RmiContext rmiContext, int TotalPoint, List<Shared.TributeDonationCount> donationList, 
			List<Shared.GuildTributeDonationInfo> donationHeroInfos)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27548;
			__msg.Write(__rmiID);
			// TotalPoint leads this message as an int through the primitive marshaler, unlike the
			// messages above that start with a list or an error value.
			Nettention.Proud.Marshaler.Write(__msg, TotalPoint);
			Shared.Marshaler.Write(__msg, donationList);
			// The donation counts come before the per-hero donation info. The two lists have
			// different element types, so a swapped read fails to decode rather than mixing values
			// silently.
			Shared.Marshaler.Write(__msg, donationHeroInfos);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_GuildTributeInfo(HostID[] remotes,RmiContext rmiContext, int TotalPoint, List<Shared.TributeDonationCount> donationList, 
			List<Shared.GuildTributeDonationInfo> donationHeroInfos)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27548;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, TotalPoint);
			Shared.Marshaler.Write(__msg, donationList);
			Shared.Marshaler.Write(__msg, donationHeroInfos);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_GuildTributeDonationPoint
		public bool Res_GuildTributeDonationPoint(HostID remote,RmiContext rmiContext, Shared.Error_TributeResult result, List<Shared.CostData> costDatas, 
			List<Shared.ItemData> itemDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27549;
			__msg.Write(__rmiID);
			// Error_TributeResult comes first, then costs before items. This is the reverse of the
			// item-then-cost order in Res_RestoreBeyondExp and Res_DragonBlood_Synthesis, so those
			// readers cannot be reused for this message.
			Shared.Marshaler.Write(__msg, result);
			Shared.Marshaler.Write(__msg, costDatas);
			Shared.Marshaler.Write(__msg, itemDatas);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_GuildTributeDonationPoint(HostID[] remotes,RmiContext rmiContext, Shared.Error_TributeResult result, List<Shared.CostData> costDatas, 
			List<Shared.ItemData> itemDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27549;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, result);
			Shared.Marshaler.Write(__msg, costDatas);
			Shared.Marshaler.Write(__msg, itemDatas);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_GuildRaidDungeonInfo
		public bool Res_GuildRaidDungeonInfo(HostID remote,RmiContext rmiContext, bool firstReq, int DungeonID, int RemainTimeSec, int GuildTributePoint, 
			int RewardCount, int enterCount)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27550;
			__msg.Write(__rmiID);
			// Six primitive fields follow with no list, one bool and five ints. Their order is the
			// whole contract for 27550, and any two of the five ints could be swapped without a
			// decode failure.
			Nettention.Proud.Marshaler.Write(__msg, firstReq);
			Nettention.Proud.Marshaler.Write(__msg, DungeonID);
			Nettention.Proud.Marshaler.Write(__msg, RemainTimeSec);
			Nettention.Proud.Marshaler.Write(__msg, GuildTributePoint);
			Nettention.Proud.Marshaler.Write(__msg, RewardCount);
			// enterCount is the last field, written after RewardCount.
			Nettention.Proud.Marshaler.Write(__msg, enterCount);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_GuildRaidDungeonInfo(HostID[] remotes,RmiContext rmiContext, bool firstReq, int DungeonID, int RemainTimeSec, int GuildTributePoint, 
			int RewardCount, int enterCount)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27550;
			__msg.Write(__rmiID);
			// The order is the same as in the single-recipient form: firstReq, DungeonID,
			// RemainTimeSec, GuildTributePoint, RewardCount, enterCount.
			Nettention.Proud.Marshaler.Write(__msg, firstReq);
			Nettention.Proud.Marshaler.Write(__msg, DungeonID);
			Nettention.Proud.Marshaler.Write(__msg, RemainTimeSec);
			Nettention.Proud.Marshaler.Write(__msg, GuildTributePoint);
			Nettention.Proud.Marshaler.Write(__msg, RewardCount);
			Nettention.Proud.Marshaler.Write(__msg, enterCount);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_GuildRaidDungeonOpen
		public bool Res_GuildRaidDungeonOpen(HostID remote,RmiContext rmiContext, Shared.Error_GuildRaidDungeon result)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27551;
			__msg.Write(__rmiID);
			// 27551 carries only the Error_GuildRaidDungeon value and no payload list.
			Shared.Marshaler.Write(__msg, result);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_GuildRaidDungeonOpen(HostID[] remotes,RmiContext rmiContext, Shared.Error_GuildRaidDungeon result)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27551;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, result);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Send_GuildRaidOpenInfo
		public bool Send_GuildRaidOpenInfo(HostID remote,RmiContext rmiContext, Shared.GuildDungeonOpenType openType, string HeroName, int DungeonID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27552;
			__msg.Write(__rmiID);
			// openType is a game type written by Shared.Marshaler. HeroName, a string, and
			// DungeonID, an int, follow through the library's marshaler.
			Shared.Marshaler.Write(__msg, openType);
			Nettention.Proud.Marshaler.Write(__msg, HeroName);
			Nettention.Proud.Marshaler.Write(__msg, DungeonID);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Send_GuildRaidOpenInfo(HostID[] remotes,RmiContext rmiContext, Shared.GuildDungeonOpenType openType, string HeroName, int DungeonID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27552;
			__msg.Write(__rmiID);
			// The same three-field layout as the single-recipient form, under ID 27552.
			Shared.Marshaler.Write(__msg, openType);
			Nettention.Proud.Marshaler.Write(__msg, HeroName);
			Nettention.Proud.Marshaler.Write(__msg, DungeonID);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Send_GuildDungeonRaidResult
		public bool Send_GuildDungeonRaidResult(HostID remote,RmiContext rmiContext, Shared.GuildDungeonResult result_data)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27553;
			__msg.Write(__rmiID);
			// The whole result is a single Shared.GuildDungeonResult value, so its inner field
			// order is set by Shared.Marshaler, not by this method.
			Shared.Marshaler.Write(__msg, result_data);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Send_GuildDungeonRaidResult(HostID[] remotes,RmiContext rmiContext, Shared.GuildDungeonResult result_data)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27553;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, result_data);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_GuildRaidDungeonEnterEnableCheck
		public bool Res_GuildRaidDungeonEnterEnableCheck(HostID remote,RmiContext rmiContext, Shared.Error_GuildRaidDungeon result, List<Shared.CostData> cost_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27554;
			__msg.Write(__rmiID);
			// This uses the same Error_GuildRaidDungeon type as Res_GuildRaidDungeonOpen, followed
			// by a cost list.
			Shared.Marshaler.Write(__msg, result);
			Shared.Marshaler.Write(__msg, cost_datas);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_GuildRaidDungeonEnterEnableCheck(HostID[] remotes,RmiContext rmiContext, Shared.Error_GuildRaidDungeon result, List<Shared.CostData> cost_datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27554;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, result);
			Shared.Marshaler.Write(__msg, cost_datas);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_ExtraExchangedItem
		public bool Res_ExtraExchangedItem(HostID remote,RmiContext rmiContext, Shared.Error_Exchange Error, List<Shared.ItemData> itemDatas, 
			List<Shared.CostData> costDatas, List<Shared.ExtraExchangeHistory> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27555;
			__msg.Write(__rmiID);
			// There are four fields: the Error_Exchange value, items, costs, then exchange
			// history. The history list has the same element type as the only field of
			// Res_ExtraExchangePurchaseInfo.
			Shared.Marshaler.Write(__msg, Error);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);
			Shared.Marshaler.Write(__msg, datas);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_ExtraExchangedItem(HostID[] remotes,RmiContext rmiContext, Shared.Error_Exchange Error, List<Shared.ItemData> itemDatas, 
			List<Shared.CostData> costDatas, List<Shared.ExtraExchangeHistory> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27555;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, Error);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);
			Shared.Marshaler.Write(__msg, datas);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_CollectionInfo
		public bool Res_CollectionInfo(HostID remote,RmiContext rmiContext, List<Shared.Collection> datas, int NextUpdateUnixTime)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27556;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			// NextUpdateUnixTime is written as an int after the collection list, so a receiver
			// reads the list first.
			Nettention.Proud.Marshaler.Write(__msg, NextUpdateUnixTime);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_CollectionInfo(HostID[] remotes,RmiContext rmiContext, List<Shared.Collection> datas, int NextUpdateUnixTime)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27556;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			// The same list-then-int layout as the single-recipient form, under ID 27556.
			Nettention.Proud.Marshaler.Write(__msg, NextUpdateUnixTime);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_ApplyCollection
		public bool Res_ApplyCollection(HostID remote,RmiContext rmiContext, Shared.Error_Collection Error, List<Shared.CostData> costDatas, 
			List<Shared.ItemData> itemDatas, List<Shared.TalismanData> talismanDatas, List<Shared.Collection> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27557;
			__msg.Write(__rmiID);
			// With five fields this is the longest layout here: error, costs, items, talismans,
			// collections. Costs precede items, as in Res_GuildTributeDonationPoint.
			Shared.Marshaler.Write(__msg, Error);
			Shared.Marshaler.Write(__msg, costDatas);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, talismanDatas);
			Shared.Marshaler.Write(__msg, datas);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Res_ApplyCollection(HostID[] remotes,RmiContext rmiContext, Shared.Error_Collection Error, List<Shared.CostData> costDatas, 
			List<Shared.ItemData> itemDatas, List<Shared.TalismanData> talismanDatas, List<Shared.Collection> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27557;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, Error);
			Shared.Marshaler.Write(__msg, costDatas);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, talismanDatas);
			Shared.Marshaler.Write(__msg, datas);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Send_CollectionInfo
		public bool Send_CollectionInfo(HostID remote,RmiContext rmiContext, List<Shared.Collection> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27558;
			__msg.Write(__rmiID);
			// 27558 carries only the collection list, whereas 27556 appends NextUpdateUnixTime
			// after the same list type, so the two IDs need different readers.
			Shared.Marshaler.Write(__msg, datas);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
		public bool Send_CollectionInfo(HostID[] remotes,RmiContext rmiContext, List<Shared.Collection> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27558;
			__msg.Write(__rmiID);
			// The same single-list layout as the single-recipient form.
			Shared.Marshaler.Write(__msg, datas);

			return RmiSend(remotes, rmiContext, __msg,"",__rmiID );
		}

		// S2C Res_ExtraExchangePurchaseInfo
		public bool Res_ExtraExchangePurchaseInfo(HostID remote,RmiContext rmiContext, List<Shared.ExtraExchangeHistory> datas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)27559;
			__msg.Write(__rmiID);
			// The history list is the only field. With just this single-recipient overload, each
			// call sends ID 27559 to one host.
			Shared.Marshaler.Write(__msg, datas);

			HostID[] __sendTo = new HostID[1];
			__sendTo[0] = remote;
			// The recipient is wrapped in a one-element array before the call, as in the other
			// single-recipient overloads.
			return RmiSend(__sendTo,rmiContext, __msg,"",__rmiID );
		}
	}
}
