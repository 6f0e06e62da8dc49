/*
 * Client-side send stubs for guild ranking, event shop, awakening, guild raid and territory, spell
 * pattern, piece exchange, jewel and board requests, built on the Nettention.Proud RMI proxy base.
 * Every method follows one path: make a new Message, copy the core's simple-packet mode onto it,
 * write the request's RmiID, write each argument in parameter order, then pass the message, the
 * target hosts, the context and the same RmiID to RmiSend and return its bool. Most requests come
 * as a pair: one overload takes a single HostID and wraps it in a one-element array, the other
 * takes a HostID array as given. The only state the methods touch is base.core, which they read
 * for the packet mode. The order of the writes is the wire layout, so any change to it has to
 * match wherever these messages are read.
 */
using Nettention.Proud;

namespace GameC2S
{
	public partial class Proxy : RmiProxy 
	{
		/// <summary>
		/// One RmiID per request, numbered consecutively from 26268 to 26293, so there are 26 ids.
		/// Each id is written at the front of its message and passed again to RmiSend. Changing a
		/// value changes what goes on the wire, and the values must stay distinct so no two
		/// requests share an id.
		/// </summary>
		private const RmiID RequestGuildRankData = (RmiID)26268;
		private const RmiID RequestGuildRankBattlePowerData = (RmiID)26269;
		private const RmiID RequestGetEventShopInfo = (RmiID)26270;
		private const RmiID RequestPurchasEventShopGoods = (RmiID)26271;
		private const RmiID RequestHollOfHeros = (RmiID)26272;
		private const RmiID RequestReceiveAwakenReward = (RmiID)26273;
		private const RmiID RequestUseAwakenBonusExp = (RmiID)26274;
		private const RmiID RequestGuildRaidInfo = (RmiID)26275;
		private const RmiID RequestEscapeGuildTerritory = (RmiID)26276;
		private const RmiID RequestUsurpTheGuildMaster = (RmiID)26277;
		private const RmiID RequestGetEventSpecial = (RmiID)26278;
		private const RmiID RequestAttendEventSpecial = (RmiID)26279;
		private const RmiID RequestReserveGuildTerritoryEnter = (RmiID)26280;
		private const RmiID RequestUseChangeHeroNameItem = (RmiID)26281;
		private const RmiID RequestGetSpellPatterns = (RmiID)26282;
		private const RmiID RequestLockSpellPattern = (RmiID)26283;
		private const RmiID RequestTurnSpellPatterns = (RmiID)26284;
		private const RmiID RequestExchangedPieceItem = (RmiID)26285;
		private const RmiID RequestGuildRaidBossInfo = (RmiID)26286;
		private const RmiID RequestForceSpawnGuildRaidBoss = (RmiID)26287;
		private const RmiID RequestJewelSocketOpen = (RmiID)26288;
		private const RmiID RequestJewelInsertSocket = (RmiID)26289;
		private const RmiID RequestJewelItemExtract = (RmiID)26290;
		private const RmiID RequestEnchantJewel = (RmiID)26291;
		private const RmiID RequestJewelSynthesis = (RmiID)26292;
		/// <summary>
		/// Last id in the block. A request added after it would take the next number, 26294, unless
		/// that number is already used elsewhere in the class.
		/// </summary>
		private const RmiID RequestGreatBattle_Board = (RmiID)26293;

		/// <summary>
		/// This request has only the array overload. To reach one host, pass a one-element array.
		/// The body writes startNum before count, so a call with (…, 10, 20) puts 10 and then 20
		/// after the id.
		/// </summary>
		public bool Req_GuildRankDatas(
			HostID[] remotes, 
			RmiContext rmiContext, 
			int startNum,
			int count)
		{
			// Each call builds its own Message and never reuses one, so calls made one after
			// another do not share a buffer.
			Message __msg = new Message();
			// The mode is read from the core on every call rather than cached, so a change in the
			// core's mode applies to the very next message built.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGuildRankData;
			// The id is written ahead of any argument. The remaining writes follow in parameter
			// order.
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, startNum);
			Marshaler.Write(__msg, count);
			// The bool from RmiSend is returned unchanged. The request id is passed a second time
			// here, alongside the message that already carries it.
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGuildRankData);
		}

		/// <summary>
		/// Single-host form of a request that carries no arguments, so the message holds only the
		/// id.
		/// </summary>
		public bool Req_GuildRankBattlePowerData(
			HostID remote, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGuildRankBattlePowerData;
			__msg.Write(__msgIDType);
			// Wrapping the one host in a one-element array lets this overload reach the same
			// RmiSend call as the array overload.
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGuildRankBattlePowerData);
		}

		/// <summary>
		/// Array form: the caller's array goes straight to RmiSend, and no copy is made here.
		/// </summary>
		public bool Req_GuildRankBattlePowerData(
			HostID[] remotes, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGuildRankBattlePowerData;
			__msg.Write(__msgIDType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGuildRankBattlePowerData);
		}

		/// <summary>
		/// Another request with no arguments. Both overloads send a message that holds only
		/// RequestGetEventShopInfo.
		/// </summary>
		public bool Req_GetEventShopInfo(
			HostID remote, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGetEventShopInfo;
			__msg.Write(__msgIDType);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGetEventShopInfo);
		}

		public bool Req_GetEventShopInfo(
			HostID[] remotes, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGetEventShopInfo;
			__msg.Write(__msgIDType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGetEventShopInfo);
		}

		/// <summary>
		/// The goods value goes through Shared.Marshaler, not the plain Marshaler used for ints and
		/// longs. Its wire form is therefore whatever that Write overload produces for
		/// Shared.EventShopGoods.
		/// </summary>
		public bool Req_PurchasEventShopGoods(
			HostID remote, 
			RmiContext rmiContext, 
			Shared.EventShopGoods goods)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestPurchasEventShopGoods;
			__msg.Write(__msgIDType);
			// This is the only payload after the id.
			Shared.Marshaler.Write(__msg, goods);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestPurchasEventShopGoods);
		}

		/// <summary>
		/// Array counterpart, with the same id and the same single goods write.
		/// </summary>
		public bool Req_PurchasEventShopGoods(
			HostID[] remotes, 
			RmiContext rmiContext, 
			Shared.EventShopGoods goods)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestPurchasEventShopGoods;
			__msg.Write(__msgIDType);
			Shared.Marshaler.Write(__msg, goods);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestPurchasEventShopGoods);
		}

		/// <summary>
		/// Request with no arguments. The message contains just RequestHollOfHeros.
		/// </summary>
		public bool Req_HollOfHeros(
			HostID remote, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestHollOfHeros;
			__msg.Write(__msgIDType);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestHollOfHeros);
		}

		public bool Req_HollOfHeros(
			HostID[] remotes, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestHollOfHeros;
			__msg.Write(__msgIDType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestHollOfHeros);
		}

		/// <summary>
		/// Writes low and then high. Both are int, so swapping them at a call site compiles and
		/// sends the swapped values: (…, 3, 7) sends 3 then 7, while (…, 7, 3) sends 7 then 3.
		/// </summary>
		public bool Req_ReceiveAwakenReward(
			HostID remote, 
			RmiContext rmiContext, 
			int low,
			int high)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestReceiveAwakenReward;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, low);
			// high comes second, right after low.
			Marshaler.Write(__msg, high);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestReceiveAwakenReward);
		}

		public bool Req_ReceiveAwakenReward(
			HostID[] remotes, 
			RmiContext rmiContext, 
			int low,
			int high)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestReceiveAwakenReward;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, low);
			Marshaler.Write(__msg, high);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestReceiveAwakenReward);
		}

		/// <summary>
		/// HIDX is written as a long, followed by deltaExp as an int. The two differ in type, so
		/// each uses its own Marshaler.Write overload.
		/// </summary>
		public bool Req_UseAwakenBonusExp(
			HostID remote, 
			RmiContext rmiContext, 
			long HIDX,
			int deltaExp)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestUseAwakenBonusExp;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, HIDX);
			// deltaExp is passed through as given, with no sign or range check before it is
			// written.
			Marshaler.Write(__msg, deltaExp);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestUseAwakenBonusExp);
		}

		public bool Req_UseAwakenBonusExp(
			HostID[] remotes, 
			RmiContext rmiContext, 
			long HIDX,
			int deltaExp)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestUseAwakenBonusExp;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, HIDX);
			Marshaler.Write(__msg, deltaExp);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestUseAwakenBonusExp);
		}

		/// <summary>
		/// Request with no arguments for guild raid info. Both overloads differ only in how the
		/// targets are supplied.
		/// </summary>
		public bool Req_GuildRaidInfo(
			HostID remote, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGuildRaidInfo;
			__msg.Write(__msgIDType);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGuildRaidInfo);
		}

		public bool Req_GuildRaidInfo(
			HostID[] remotes, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGuildRaidInfo;
			__msg.Write(__msgIDType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGuildRaidInfo);
		}

		/// <summary>
		/// Request with no arguments. The message is just RequestEscapeGuildTerritory.
		/// </summary>
		public bool Req_EscapeGuildTerritory(
			HostID remote, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestEscapeGuildTerritory;
			__msg.Write(__msgIDType);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestEscapeGuildTerritory);
		}

		public bool Req_EscapeGuildTerritory(
			HostID[] remotes, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestEscapeGuildTerritory;
			__msg.Write(__msgIDType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestEscapeGuildTerritory);
		}

		/// <summary>
		/// Request with no arguments. Nothing about the caller is written into the message, only
		/// the id.
		/// </summary>
		public bool Req_UsurpTheGuildMaster(
			HostID remote, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestUsurpTheGuildMaster;
			__msg.Write(__msgIDType);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestUsurpTheGuildMaster);
		}

		public bool Req_UsurpTheGuildMaster(
			HostID[] remotes, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestUsurpTheGuildMaster;
			__msg.Write(__msgIDType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestUsurpTheGuildMaster);
		}

		/// <summary>
		/// Request with no arguments. Its paired request with an argument, AttendEventSpecial,
		/// follows.
		/// </summary>
		public bool Req_GetEventSpecial(
			HostID remote, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGetEventSpecial;
			__msg.Write(__msgIDType);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGetEventSpecial);
		}

		public bool Req_GetEventSpecial(
			HostID[] remotes, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGetEventSpecial;
			__msg.Write(__msgIDType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGetEventSpecial);
		}

		/// <summary>
		/// Carries one int, eventID, written directly after the id.
		/// </summary>
		public bool Req_AttendEventSpecial(
			HostID remote, 
			RmiContext rmiContext, 
			int eventID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestAttendEventSpecial;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, eventID);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestAttendEventSpecial);
		}

		public bool Req_AttendEventSpecial(
			HostID[] remotes, 
			RmiContext rmiContext, 
			int eventID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestAttendEventSpecial;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, eventID);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestAttendEventSpecial);
		}

		/// <summary>
		/// GIDX is the only argument and is written as a long.
		/// </summary>
		public bool Req_ReserveGuildTerritoryEnter(
			HostID remote, 
			RmiContext rmiContext, 
			long GIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestReserveGuildTerritoryEnter;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, GIDX);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestReserveGuildTerritoryEnter);
		}

		public bool Req_ReserveGuildTerritoryEnter(
			HostID[] remotes, 
			RmiContext rmiContext, 
			long GIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestReserveGuildTerritoryEnter;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, GIDX);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestReserveGuildTerritoryEnter);
		}

		/// <summary>
		/// Request with no arguments. No name or item value is written, only
		/// RequestUseChangeHeroNameItem.
		/// </summary>
		public bool Req_UseChangeHeroNameItem(
			HostID remote, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestUseChangeHeroNameItem;
			__msg.Write(__msgIDType);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestUseChangeHeroNameItem);
		}

		public bool Req_UseChangeHeroNameItem(
			HostID[] remotes, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestUseChangeHeroNameItem;
			__msg.Write(__msgIDType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestUseChangeHeroNameItem);
		}

		/// <summary>
		/// Request with no arguments for spell patterns. The lock and turn requests below do carry
		/// arguments.
		/// </summary>
		public bool Req_GetSpellPatterns(
			HostID remote, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGetSpellPatterns;
			__msg.Write(__msgIDType);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGetSpellPatterns);
		}

		public bool Req_GetSpellPatterns(
			HostID[] remotes, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGetSpellPatterns;
			__msg.Write(__msgIDType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGetSpellPatterns);
		}

		/// <summary>
		/// Writes pageNum, index and isLock in that order. A call with (…, 2, 5, true) yields the
		/// id followed by 2, 5 and true. The byte parameters limit pageNum and index to 0–255 at
		/// compile time.
		/// </summary>
		public bool Req_LockSpellPattern(
			HostID remote, 
			RmiContext rmiContext, 
			byte pageNum,
			byte index,
			bool isLock)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestLockSpellPattern;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, pageNum);
			Marshaler.Write(__msg, index);
			// The bool goes last and uses the Marshaler overload for bool.
			Marshaler.Write(__msg, isLock);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestLockSpellPattern);
		}

		/// <summary>
		/// Array counterpart, with the same three writes in the same order.
		/// </summary>
		public bool Req_LockSpellPattern(
			HostID[] remotes, 
			RmiContext rmiContext, 
			byte pageNum,
			byte index,
			bool isLock)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestLockSpellPattern;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, pageNum);
			Marshaler.Write(__msg, index);
			Marshaler.Write(__msg, isLock);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestLockSpellPattern);
		}

		/// <summary>
		/// Mixes the two marshalers: pageNum, a byte, goes through Marshaler, then type goes
		/// through Shared.Marshaler for Shared.SpellPatternCost.
		/// </summary>
		public bool Req_TurnSpellPatterns(
			HostID remote, 
			RmiContext rmiContext, 
			byte pageNum,
			Shared.SpellPatternCost type)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestTurnSpellPatterns;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, pageNum);
			// type is written after pageNum, so the two cannot trade places on the wire.
			Shared.Marshaler.Write(__msg, type);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestTurnSpellPatterns);
		}

		public bool Req_TurnSpellPatterns(
			HostID[] remotes, 
			RmiContext rmiContext, 
			byte pageNum,
			Shared.SpellPatternCost type)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestTurnSpellPatterns;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, pageNum);
			Shared.Marshaler.Write(__msg, type);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestTurnSpellPatterns);
		}

		/// <summary>
		/// Three int writes in parameter order: ConsumPiece, TargetPiece, ExchangeCount. (…, 11,
		/// 22, 3) sends 11, 22, 3. Any reordering of these writes changes which value is read as
		/// which.
		/// </summary>
		public bool Req_ExchangedPieceItem(
			HostID remote, 
			RmiContext rmiContext, 
			int ConsumPiece,
			int TargetPiece,
			int ExchangeCount)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestExchangedPieceItem;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, ConsumPiece);
			Marshaler.Write(__msg, TargetPiece);
			// ExchangeCount is written as given. Zero or negative counts are not checked here.
			Marshaler.Write(__msg, ExchangeCount);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestExchangedPieceItem);
		}

		public bool Req_ExchangedPieceItem(
			HostID[] remotes, 
			RmiContext rmiContext, 
			int ConsumPiece,
			int TargetPiece,
			int ExchangeCount)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestExchangedPieceItem;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, ConsumPiece);
			Marshaler.Write(__msg, TargetPiece);
			Marshaler.Write(__msg, ExchangeCount);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestExchangedPieceItem);
		}

		/// <summary>
		/// Request with no arguments for raid boss info.
		/// </summary>
		public bool Req_GuildRaidBossInfo(
			HostID remote, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGuildRaidBossInfo;
			__msg.Write(__msgIDType);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGuildRaidBossInfo);
		}

		public bool Req_GuildRaidBossInfo(
			HostID[] remotes, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGuildRaidBossInfo;
			__msg.Write(__msgIDType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGuildRaidBossInfo);
		}

		/// <summary>
		/// Carries one int, GuildRaidBossID, right after the id.
		/// </summary>
		public bool Req_ForceSpawnGuildRaidBoss(
			HostID remote, 
			RmiContext rmiContext, 
			int GuildRaidBossID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestForceSpawnGuildRaidBoss;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, GuildRaidBossID);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestForceSpawnGuildRaidBoss);
		}

		public bool Req_ForceSpawnGuildRaidBoss(
			HostID[] remotes, 
			RmiContext rmiContext, 
			int GuildRaidBossID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestForceSpawnGuildRaidBoss;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, GuildRaidBossID);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestForceSpawnGuildRaidBoss);
		}

		/// <summary>
		/// itemIdx is written as a long, then the whole opensockets list goes through
		/// Shared.Marshaler. The list's length and element encoding are left to that Write
		/// overload.
		/// </summary>
		public bool Req_Jewel_Socket_Open(
			HostID remote, 
			RmiContext rmiContext, 
			long itemIdx,
			System.Collections.Generic.List<int> opensockets)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestJewelSocketOpen;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, itemIdx);
			// The list is passed by reference into the write, and this method does not copy it
			// first.
			Shared.Marshaler.Write(__msg, opensockets);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestJewelSocketOpen);
		}

		public bool Req_Jewel_Socket_Open(
			HostID[] remotes, 
			RmiContext rmiContext, 
			long itemIdx,
			System.Collections.Generic.List<int> opensockets)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestJewelSocketOpen;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, itemIdx);
			Shared.Marshaler.Write(__msg, opensockets);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestJewelSocketOpen);
		}

		/// <summary>
		/// Writes itemIdx as a long, socket as a byte, then jewelIdx as a long. itemIdx and
		/// jewelIdx share a type, so swapping them at a call site compiles and sends them reversed.
		/// </summary>
		public bool Req_Jewel_Insert_Socket(
			HostID remote, 
			RmiContext rmiContext, 
			long itemIdx,
			byte socket,
			long jewelIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestJewelInsertSocket;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, itemIdx);
			Marshaler.Write(__msg, socket);
			Marshaler.Write(__msg, jewelIdx);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestJewelInsertSocket);
		}

		/// <summary>
		/// Array counterpart, with the same long, byte, long order.
		/// </summary>
		public bool Req_Jewel_Insert_Socket(
			HostID[] remotes, 
			RmiContext rmiContext, 
			long itemIdx,
			byte socket,
			long jewelIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestJewelInsertSocket;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, itemIdx);
			Marshaler.Write(__msg, socket);
			Marshaler.Write(__msg, jewelIdx);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestJewelInsertSocket);
		}

		/// <summary>
		/// Two longs in order: itemIdx, then jewelIdx. As with the insert request, transposed
		/// arguments are not caught here.
		/// </summary>
		public bool Req_Jewel_Item_extract(
			HostID remote, 
			RmiContext rmiContext, 
			long itemIdx,
			long jewelIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestJewelItemExtract;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, itemIdx);
			Marshaler.Write(__msg, jewelIdx);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestJewelItemExtract);
		}

		public bool Req_Jewel_Item_extract(
			HostID[] remotes, 
			RmiContext rmiContext, 
			long itemIdx,
			long jewelIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestJewelItemExtract;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, itemIdx);
			Marshaler.Write(__msg, jewelIdx);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestJewelItemExtract);
		}

		/// <summary>
		/// enchantJewelIdx is written as a long, then stuffJewelList, a list of Shared.LongPair,
		/// through Shared.Marshaler.
		/// </summary>
		public bool Req_Enchant_Jewel(
			HostID remote, 
			RmiContext rmiContext, 
			long enchantJewelIdx,
			System.Collections.Generic.List<Shared.LongPair> stuffJewelList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestEnchantJewel;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, enchantJewelIdx);
			Shared.Marshaler.Write(__msg, stuffJewelList);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestEnchantJewel);
		}

		/// <summary>
		/// Array counterpart, with the same two writes.
		/// </summary>
		public bool Req_Enchant_Jewel(
			HostID[] remotes, 
			RmiContext rmiContext, 
			long enchantJewelIdx,
			System.Collections.Generic.List<Shared.LongPair> stuffJewelList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestEnchantJewel;
			__msg.Write(__msgIDType);
			Marshaler.Write(__msg, enchantJewelIdx);
			Shared.Marshaler.Write(__msg, stuffJewelList);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestEnchantJewel);
		}

		/// <summary>
		/// The only payload is jewel_idxs, a list of longs, written through Shared.Marshaler with
		/// no other fields.
		/// </summary>
		public bool Req_Jewel_Synthesis(
			HostID remote, 
			RmiContext rmiContext, 
			System.Collections.Generic.List<long> jewel_idxs)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestJewelSynthesis;
			__msg.Write(__msgIDType);
			Shared.Marshaler.Write(__msg, jewel_idxs);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestJewelSynthesis);
		}

		public bool Req_Jewel_Synthesis(
			HostID[] remotes, 
			RmiContext rmiContext, 
			System.Collections.Generic.List<long> jewel_idxs)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestJewelSynthesis;
			__msg.Write(__msgIDType);
			Shared.Marshaler.Write(__msg, jewel_idxs);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestJewelSynthesis);
		}

		/// <summary>
		/// Request with no arguments and the last id in the block. Both overloads send only
		/// RequestGreatBattle_Board.
		/// </summary>
		public bool Req_GreatBattle_Board(
			HostID remote, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGreatBattle_Board;
			__msg.Write(__msgIDType);
			HostID[] remotes = new HostID[1] {remote};
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGreatBattle_Board);
		}

		/// <summary>
		/// Array form: the same message goes to every host in remotes through one RmiSend call.
		/// </summary>
		public bool Req_GreatBattle_Board(
			HostID[] remotes, 
			RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgIDType = RequestGreatBattle_Board;
			__msg.Write(__msgIDType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, RequestGreatBattle_Board);
		}

	}
}
