/*
 * Sends server-to-client remote calls over a ProudNet connection, covering guild wars, guild
 * rankings, guild raids, guild territory, event shops, attendance events, awakening and guide
 * popups, as part of the partial Proxy class derived from RmiProxy. Every call follows one path:
 * create a fresh Message, copy the packet mode from the shared base core, write a fixed RmiID,
 * marshal the arguments in declaration order, then pass the message and a host list to
 * base.RmiSend and return its bool. Each call exists twice. One overload takes a single HostID and
 * wraps it in a one-element array; the other takes an array of hosts that all receive the same
 * message. The receiver dispatches on the ID and must read the fields in exactly the order and
 * widths written here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ICSharpCode.SharpZipLib.GZip;
using Shared;

namespace GameS2C
{
    public partial class Proxy :Nettention.Proud.RmiProxy
    {
        /// <summary>
        /// 긴급 탈출 응답
        /// </summary>
		public bool Res_EscapeEmergency(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Error_Revival error ,Vector3 Pos ,byte dirAngle ,Int32 nCurHp )
		{
			// Each call builds its own Message, so nothing written by one send carries into
			// another. The object ends up in RmiSend at the bottom of the method.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The simple-packet setting is copied from the shared core before anything is written,
			// so the whole message follows the mode the core reports at the moment of the call.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// 27434 identifies this call. The same number is written into the message and passed
			// again to RmiSend, and the receiver dispatches on it. Both uses must stay equal, and
			// the value must differ from every other ID in this class, which here run from 27434
			// through 27455.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27434;
			// The ID goes first so the receiver can choose a handler before it reads any argument.
			__msg.Write(__rmiID);
            // Game-specific values such as the error enum and the Vector3 go through
            // Shared.Marshaler, while byte and Int32 go through the library's own Marshaler. The
            // receiver must read error, Pos, dirAngle and nCurHp in this same sequence.
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, Pos);
            // dirAngle is one byte, so only values 0 through 255 fit. Widening it would change the
            // layout that the receiver expects.
            Nettention.Proud.Marshaler.Write(__msg, dirAngle);
            Nettention.Proud.Marshaler.Write(__msg, nCurHp);
			// The single-host form builds a new one-element array on each call, so both overloads
			// end in the same RmiSend path.
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			// The bool from RmiSend is returned unchanged. Nothing here retries or reacts to a
			// false result.
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27434);

		}
		/// <summary>
		/// This array form sends one encoded escape response to every host in remotes in a single
		/// RmiSend. Its payload matches the single-host form byte for byte, so any change to the
		/// field list must be made in both overloads.
		/// </summary>
		public bool Res_EscapeEmergency(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Error_Revival error ,Vector3 Pos ,byte dirAngle ,Int32 nCurHp )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27434;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, Pos);
            Nettention.Proud.Marshaler.Write(__msg, dirAngle);
            Nettention.Proud.Marshaler.Write(__msg, nCurHp);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27434);

		}
        /// <summary>
		/// 길드전 매칭 정보
		/// </summary>
		public bool Res_GuildWar_MatchCount(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildWarMatchData ourData ,GuildWarMatchData enemyData )
		{
			// The guild-war match data writes ourData before enemyData, and both are
			// GuildWarMatchData, so only position tells the two sides apart. A receiver that read
			// them in the other order would show the enemy's figures as its own.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27435;
			__msg.Write(__rmiID);
            // Both records use the same Shared.Marshaler overload, so a change to how
            // GuildWarMatchData is encoded moves both fields at once.
            Shared.Marshaler.Write(__msg, ourData);
            Shared.Marshaler.Write(__msg, enemyData);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27435);

		}
		/// <summary>
		/// This form sends the same two-record payload under ID 27435 to every host in remotes.
		/// </summary>
		public bool Res_GuildWar_MatchCount(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , GuildWarMatchData ourData ,GuildWarMatchData enemyData )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27435;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, ourData);
            Shared.Marshaler.Write(__msg, enemyData);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27435);

		}
		/// <summary>
		///길드 내전결과값
		/// </summary>
		public bool Res_GuildWar_Enter(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Error_GuildWar errorResult )
		{
			// The guild-war entry result carries nothing after the ID except the Error_GuildWar
			// code, so this message gives the receiver only that result value.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27436;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, errorResult);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27436);

		}
		/// <summary>
		/// This form sends the same single-code entry result, ID 27436, to all listed hosts.
		/// </summary>
		public bool Res_GuildWar_Enter(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Error_GuildWar errorResult )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27436;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, errorResult);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27436);

		}
        /// <summary>
        /// 길드 랭킹 데이터
        /// </summary>
		public bool Res_GuildRankDatas(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , List<GuildRankData> datas ,Int32 rank ,Int32 param )
		{
			// The ranking list is marshaled first, followed by two Int32 values, rank and param.
			// Because the list has variable length, the receiver can reach rank and param only
			// after it has read the whole list.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27437;
			__msg.Write(__rmiID);
            // An empty list is still written as a list value, so the receiver reads the list first
            // whether or not it has entries.
            Shared.Marshaler.Write(__msg, datas);
            Nettention.Proud.Marshaler.Write(__msg, rank);
            Nettention.Proud.Marshaler.Write(__msg, param);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27437);

		}
		/// <summary>
		/// This form sends one ranking payload, ID 27437, to several hosts at once. List, rank and
		/// param are written in the same order as in the single-host form.
		/// </summary>
		public bool Res_GuildRankDatas(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , List<GuildRankData> datas ,Int32 rank ,Int32 param )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27437;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, datas);
            Nettention.Proud.Marshaler.Write(__msg, rank);
            Nettention.Proud.Marshaler.Write(__msg, param);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27437);

		}
		// 길드 랭킹 전투력 정보
		public bool Res_GuildRankBattlePowerData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int32 rank ,Int32 param )
		{
			// Battle-power ranking sends the same rank and param pair that ends
			// Res_GuildRankDatas, but with no list in front and under its own ID 27438. The ID is
			// the only thing that stops the receiver from parsing one message as the other.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27438;
			__msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, rank);
            Nettention.Proud.Marshaler.Write(__msg, param);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27438);

		}
		/// <summary>
		/// This array form carries the same two Int32 fields under ID 27438.
		/// </summary>
		public bool Res_GuildRankBattlePowerData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Int32 rank ,Int32 param )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27438;
			__msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, rank);
            Nettention.Proud.Marshaler.Write(__msg, param);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27438);

		}
        
		/// <summary>
		/// 길드 매칭 정보
		/// </summary>
		public bool Send_Matching_Guild_Contents(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Guild_Contents contents ,Error_GuildWar error )
		{
			// Guild content matching writes the Guild_Contents value first and the Error_GuildWar
			// code second. It is the only call in this class that writes its error after another
			// field, so code copied from a neighbouring call must not be reordered.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27439;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, contents);
            Shared.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27439);

		}
		/// <summary>
		/// This form sends the same contents-then-error payload, ID 27439, to every listed host.
		/// </summary>
		public bool Send_Matching_Guild_Contents(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Guild_Contents contents ,Error_GuildWar error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27439;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, contents);
            Shared.Marshaler.Write(__msg, error);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27439);

		}
        // 이벤트 상점 정보 응답

        public bool Res_GetEventShopInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , List<IntPair> remainTimes ,List<EventShopGoods> infos )
		{
			// Event shop info sends two separate lists: remainTimes as IntPair entries, then infos
			// as EventShopGoods. Nothing here checks that the two lists have matching lengths or
			// order, so any pairing between them depends on the caller and the receiver.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27440;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, remainTimes);
            Shared.Marshaler.Write(__msg, infos);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27440);

		}
		/// <summary>
		/// The array form writes both lists in the same order under ID 27440.
		/// </summary>
		public bool Res_GetEventShopInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , List<IntPair> remainTimes ,List<EventShopGoods> infos )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27440;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, remainTimes);
            Shared.Marshaler.Write(__msg, infos);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27440);

		}
        // 이벤트 상점 상품 구매 응답

        public bool Res_PurchasEventShopGoods(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Error_Event error ,bool toMail ,EventShopGoods goods )
		{
			// The purchase reply writes the error, then the toMail bool, then the goods record.
			// The bool sits between two Shared-marshaled values, so the receiver must read a
			// library-encoded bool at exactly that point.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27441;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            // toMail is the only bool written between game-specific values in this class. Dropping
            // or moving it would shift the goods record for the reader.
            Nettention.Proud.Marshaler.Write(__msg, toMail);
            Shared.Marshaler.Write(__msg, goods);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27441);

		}
		/// <summary>
		/// This form repeats the error, toMail and goods layout under ID 27441 for several hosts.
		/// </summary>
		public bool Res_PurchasEventShopGoods(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Error_Event error ,bool toMail ,EventShopGoods goods )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27441;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, toMail);
            Shared.Marshaler.Write(__msg, goods);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27441);

		}
        // 영웅의 전당 정보 응답

        public bool Res_HollOfHeros(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , HollOfHerosData data )
		{
			// This reply has a single field: after the ID comes only the HollOfHerosData value,
			// encoded by Shared.Marshaler.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27442;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, data);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27442);

		}
		/// <summary>
		/// The array form sends the same single-record payload, ID 27442.
		/// </summary>
		public bool Res_HollOfHeros(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , HollOfHerosData data )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27442;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, data);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27442);

		}
        // 각성 보상 수령 응답

        public bool Res_ReceiveAwakenReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Error_HollOfHeros error ,List<ItemData> itemDatas ,List<CostData> costDatas )
		{
			// The awakening reward reply writes an Error_HollOfHeros code and then two lists,
			// granted items followed by costs. Both are List types through Shared.Marshaler, so
			// the receiver has to keep the item list before the cost list or the two would be
			// swapped.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27443;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, itemDatas);
            Shared.Marshaler.Write(__msg, costDatas);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27443);

		}
		/// <summary>
		/// This form sends the error, items and costs payload under ID 27443 to each listed host.
		/// </summary>
		public bool Res_ReceiveAwakenReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Error_HollOfHeros error ,List<ItemData> itemDatas ,List<CostData> costDatas )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27443;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, itemDatas);
            Shared.Marshaler.Write(__msg, costDatas);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27443);

		}
		/// <summary>
		/// 각성 보너스 경험치 사용 응답
		/// </summary>
		public bool Res_UseAwakenBonusExp(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Error_HollOfHeros error ,Int32 bonusExp ,bool levelUp )
		{
			// The bonus experience reply writes the error, then bonusExp as an Int32, then the
			// levelUp bool. Send_AwakenInfo also carries a bonusExp Int32, but in last position
			// after four other numbers.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27444;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, bonusExp);
            Nettention.Proud.Marshaler.Write(__msg, levelUp);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27444);

		}
		/// <summary>
		/// The array form keeps the error, Int32 and bool order under ID 27444.
		/// </summary>
		public bool Res_UseAwakenBonusExp(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Error_HollOfHeros error ,Int32 bonusExp ,bool levelUp )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27444;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, bonusExp);
            Nettention.Proud.Marshaler.Write(__msg, levelUp);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27444);

		}
		/// <summary>
		/// 각성 정보
		/// </summary>
		public bool Send_AwakenInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int32 level ,Int64 exp ,Int32 rewardLowAmount ,Int32 rewardHighAmount ,Int32 bonusExp )
		{
			// Awakening info is the largest payload in this class, with five primitive fields all
			// written by the library Marshaler: level as Int32, exp as Int64, then
			// rewardLowAmount, rewardHighAmount and bonusExp as Int32.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27445;
			__msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, level);
            // exp is the only 64-bit field here. A reader that took it as Int32 would misread exp
            // and shift all three values after it.
            Nettention.Proud.Marshaler.Write(__msg, exp);
            Nettention.Proud.Marshaler.Write(__msg, rewardLowAmount);
            Nettention.Proud.Marshaler.Write(__msg, rewardHighAmount);
            Nettention.Proud.Marshaler.Write(__msg, bonusExp);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27445);

		}
		/// <summary>
		/// This form sends the same five-field layout, ID 27445, to every host in remotes.
		/// </summary>
		public bool Send_AwakenInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Int32 level ,Int64 exp ,Int32 rewardLowAmount ,Int32 rewardHighAmount ,Int32 bonusExp )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27445;
			__msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, level);
            Nettention.Proud.Marshaler.Write(__msg, exp);
            Nettention.Proud.Marshaler.Write(__msg, rewardLowAmount);
            Nettention.Proud.Marshaler.Write(__msg, rewardHighAmount);
            Nettention.Proud.Marshaler.Write(__msg, bonusExp);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27445);

		}
        // 길드 레이드 관련 RMI

        public bool Res_GuildRaidInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Error_GuildRaidInfo error ,GuildRaidInfo info )
		{
			// Res_GuildRaidInfo and Send_GuildRaidInfo below take the same parameters and write
			// identical payloads. Only IDs 27446 and 27447 let the receiver tell the two calls
			// apart.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27446;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, info);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27446);

		}
		/// <summary>
		/// The array form of the raid-info reply uses ID 27446.
		/// </summary>
		public bool Res_GuildRaidInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Error_GuildRaidInfo error ,GuildRaidInfo info )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27446;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, info);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27446);

		}
		/// <summary>
		/// This is the second raid-info call, ID 27447. It uses the same error and GuildRaidInfo
		/// layout and the same Shared.Marshaler overloads, so a change to how either type is
		/// encoded affects both calls at once.
		/// </summary>
		public bool Send_GuildRaidInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Error_GuildRaidInfo error ,GuildRaidInfo info )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27447;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, info);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27447);

		}
		/// <summary>
		/// The array form of this raid-info call uses ID 27447.
		/// </summary>
		public bool Send_GuildRaidInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Error_GuildRaidInfo error ,GuildRaidInfo info )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27447;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, info);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27447);

		}
        // 탈출 응답

        public bool Res_EscapeGuildTerritory(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , ErrorResult error ,int escapeZonePParamID )
		{
			// The territory escape reply uses the general ErrorResult type, not a feature-specific
			// error enum, and follows it with escapeZonePParamID. That value is declared as int,
			// which in C# is the same type as Int32, so it takes the same Int32 marshaling as the
			// other integers.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27448;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, escapeZonePParamID);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27448);

		}
		/// <summary>
		/// This form sends the error and zone parameter, ID 27448, to several hosts.
		/// </summary>
		public bool Res_EscapeGuildTerritory(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , ErrorResult error ,int escapeZonePParamID )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27448;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, escapeZonePParamID);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27448);

		}
        // 길드 마스터 지위 찬탈 응답

        public bool Res_UsurpTheGuildMaster(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Error_Guild error ,GuildData data )
		{
			// The guild master reply writes the Error_Guild code and then the whole GuildData
			// record. The receiver gets the guild data in the same message as the result code.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27449;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, data);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27449);

		}
		/// <summary>
		/// The array form sends the error and GuildData payload, ID 27449.
		/// </summary>
		public bool Res_UsurpTheGuildMaster(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Error_Guild error ,GuildData data )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27449;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, data);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27449);

		}

		/// <summary>
		/// 길드 레이드 상태 메시지
		/// </summary>
		public bool Send_GuildRaidMessage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte raidStageStep ,GuildRaidState guildRaidState )
		{
			// The raid state message writes raidStageStep as a single byte, which limits it to 0
			// through 255, and follows it with the GuildRaidState value. Unlike most calls here,
			// no error code is included.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27450;
			__msg.Write(__rmiID);
            // raidStageStep is written before the state, so the receiver must read the byte first.
            Nettention.Proud.Marshaler.Write(__msg, raidStageStep);
            Shared.Marshaler.Write(__msg, guildRaidState);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27450);

		}
		/// <summary>
		/// This form sends the byte and state pair under ID 27450 to every listed host.
		/// </summary>
		public bool Send_GuildRaidMessage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte raidStageStep ,GuildRaidState guildRaidState )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27450;
			__msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, raidStageStep);
            Shared.Marshaler.Write(__msg, guildRaidState);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27450);

		}
        // 출석 이벤트 응답

        public bool Res_GetEventSpecial(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Error_Event error ,List<AttendEventData> datas )
		{
			// The attendance event reply writes an Error_Event code followed by a
			// List<AttendEventData>.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27451;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27451);

		}
		/// <summary>
		/// The array form writes the error and list under ID 27451.
		/// </summary>
		public bool Res_GetEventSpecial(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Error_Event error ,List<AttendEventData> datas )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27451;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Shared.Marshaler.Write(__msg, datas);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27451);

		}
        // 출석 처리 응답

        public bool Res_AttendEventSpecial(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Error_Event error ,Int32 nextRemainTime )
		{
			// The attendance processing reply writes the error plus nextRemainTime as an Int32. No
			// unit or range is applied here; the value is sent exactly as the caller passes it.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27452;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, nextRemainTime);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27452);

		}
		/// <summary>
		/// This form sends the error and Int32 pair, ID 27452, to several hosts.
		/// </summary>
		public bool Res_AttendEventSpecial(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Error_Event error ,Int32 nextRemainTime )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27452;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, nextRemainTime);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27452);

		}
        /// <summary>
        /// The reply for reserving guild territory entry carries only the
        /// Error_ReserveGuildTerritoryEnter value after ID 27453.
        /// </summary>
        public bool Res_ReserveGuildTerritoryEnter(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Error_ReserveGuildTerritoryEnter error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27453;
            __msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27453);

        }
        /// <summary>
        /// The array form sends the same single-code reply under ID 27453.
        /// </summary>
        public bool Res_ReserveGuildTerritoryEnter(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Error_ReserveGuildTerritoryEnter error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27453;
            __msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, error);
            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27453);

        }
        /// <summary>
        /// This call takes no arguments, so the message holds nothing but ID 27454. The receiver
        /// acts on the ID alone and has no payload to read.
        /// </summary>
        public bool Send_ReservedTerritoryEnter(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27454;
            __msg.Write(__rmiID);
            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27454);

        }
        /// <summary>
        /// The array form sends the same ID-only message to every host in remotes.
        /// </summary>
        public bool Send_ReservedTerritoryEnter(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27454;
            __msg.Write(__rmiID);
            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27454);

        }
		// 가이드 팝업 표시
		public bool Send_ShowGuidePopup(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , ServerGuidePopupType type )
		{
			// The guide popup call has one payload field, the ServerGuidePopupType value, written
			// through Shared.Marshaler under ID 27455. Which popup to show is left to the
			// receiver's handling of that value.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27455;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, type);
			Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
			__remoteArr[0] = remote;
			return base.RmiSend(__remoteArr, rmiContext, __msg, "", (Nettention.Proud.RmiID)27455);

		}
		/// <summary>
		/// The array form sends the same popup type, ID 27455, to all listed hosts in one RmiSend.
		/// </summary>
		public bool Send_ShowGuidePopup(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , ServerGuidePopupType type )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27455;
			__msg.Write(__rmiID);
            Shared.Marshaler.Write(__msg, type);
			return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27455);

		}

    }
}
