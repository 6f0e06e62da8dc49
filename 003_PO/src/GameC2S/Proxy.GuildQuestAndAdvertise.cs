/*
 * Builds and sends client-to-server remote calls for talisman storage, guild quests, jumping
 * events, guild enchants, item growth and random options, advertisements and ranker buffs. Each
 * method creates a new Proud message, copies the packet mode from the shared core, writes a fixed
 * numeric call ID, then writes its arguments in parameter order. The message is handed to RmiSend
 * with the same ID, and RmiSend's boolean result is returned unchanged. Most calls come in two
 * overloads: a single-host form that wraps its remote in a one-element array, and an array form
 * that sends to every host given. The IDs in this file run in consecutive order from 26368 to
 * 26393, one per call name.
 */
namespace GameC2S
{
    public partial class Proxy : Nettention.Proud.RmiProxy
    {
        /// <summary>
        /// Extends talisman storage of the given type by ExtendCount. The layout is the call ID,
        /// then StorageType written through Shared.Marshaler, then ExtendCount as a ushort through
        /// Nettention.Proud.Marshaler, so counts above 65535 cannot reach this call.
        /// </summary>
        public bool Req_TalismanExtendStorage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.TalismanStorageType StorageType, ushort ExtendCount)
        {
            // A new message is built on every call, so no buffer state carries over between sends
            // and concurrent calls do not share a message object.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            // The mode is read from core at send time rather than cached, so a mode change on the
            // core applies to the next message built by any method here.
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // The ID is written as the first field and is also passed to RmiSend below; both
            // places must carry the same value, or the header and the send call disagree about
            // which call this is.
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26368);
            // Write order is the wire layout: first the ID, then StorageType, then ExtendCount.
            // Swapping two writes changes the byte layout even when the parameter list stays the
            // same.
            __msg.Write(__msgID); Shared.Marshaler.Write(__msg, StorageType);  Nettention.Proud.Marshaler.Write(__msg, ExtendCount); 
            // Returns RmiSend's result directly; this method does no retry, queueing or error
            // handling of its own.
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26368));
        }
        /// <summary>
        /// Single-host form of the talisman lock request. isLock selects lock or unlock, and
        /// lockItemUIDs lists the item UIDs it applies to. The whole list goes out in one message,
        /// so locking three items is one call with three UIDs, not three calls.
        /// </summary>
        public bool Req_TalismanLock(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool isLock, System.Collections.Generic.List<long> lockItemUIDs)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26369);
            // The bool comes before the list, so a receiver reads the lock flag first and the list
            // after it; the list is written through Shared.Marshaler, not the Proud marshaler used
            // for the bool.
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, isLock);  Shared.Marshaler.Write(__msg, lockItemUIDs); 
            // The one remote is wrapped in a one-element array so that this overload reaches
            // RmiSend through the same array path as the multi-host form.
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26369));
        }

        /// <summary>
        /// Array form of the lock request: the same message, with ID 26369, a bool and then a UID
        /// list, is sent to every host in remotes.
        /// </summary>
        public bool Req_TalismanLock(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool isLock, System.Collections.Generic.List<long> lockItemUIDs)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26369);
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, isLock);  Shared.Marshaler.Write(__msg, lockItemUIDs); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26369));
        }
        /// <summary>
        /// Asks for cumulative event purchase data. It takes no arguments, so the message body is
        /// only the call ID.
        /// </summary>
        public bool Req_GetEventPurchaseGoodsCumulate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26370);
            // With no parameters, the ID is the only payload, and it alone tells the receiver
            // which request arrived.
            __msg.Write(__msgID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26370));
        }

        /// <summary>
        /// Array form of the cumulative purchase request; it sends the same ID-only message to each
        /// listed host.
        /// </summary>
        public bool Req_GetEventPurchaseGoodsCumulate(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26370);
            __msg.Write(__msgID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26370));
        }
        /// <summary>
        /// Requests the guild quest list with an ID-only message carrying 26371.
        /// </summary>
        public bool Req_GuildQuestList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26371);
            __msg.Write(__msgID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26371));
        }

        /// <summary>
        /// Array form of the guild quest list request, using the same ID 26371 as the single-host
        /// form.
        /// </summary>
        public bool Req_GuildQuestList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26371);
            __msg.Write(__msgID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26371));
        }
        /// <summary>
        /// Registers a guild quest. For guildQuestPParamID 5 and seasonIDX 2, the message holds ID
        /// 26372, then the int 5, then the int 2, and the host list holds just remote.
        /// </summary>
        public bool Req_GuildQuestRegist(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int guildQuestPParamID, int seasonIDX)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26372);
            // The quest param ID is written before the season index; the two ints share one type,
            // so swapping them would still compile and send but would carry each value in the
            // other's place.
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, guildQuestPParamID);  Nettention.Proud.Marshaler.Write(__msg, seasonIDX); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26372));
        }

        /// <summary>
        /// Array form of guild quest registration, with the same layout: the ID, then the quest
        /// param ID, then the season index.
        /// </summary>
        public bool Req_GuildQuestRegist(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int guildQuestPParamID, int seasonIDX)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26372);
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, guildQuestPParamID);  Nettention.Proud.Marshaler.Write(__msg, seasonIDX); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26372));
        }
        /// <summary>
        /// Retrieve request for a guild quest. It has the same two-int layout as registration but
        /// its own ID, 26373, which is the only thing that separates the two on the wire.
        /// </summary>
        public bool Req_GuildQuestRetrieve(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int questPParamID, int seasonIDX)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26373);
            // The order is questPParamID and then seasonIDX, the same order registration uses.
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, questPParamID);  Nettention.Proud.Marshaler.Write(__msg, seasonIDX); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26373));
        }

        /// <summary>
        /// Array form of the guild quest retrieve request.
        /// </summary>
        public bool Req_GuildQuestRetrieve(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int questPParamID, int seasonIDX)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26373);
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, questPParamID);  Nettention.Proud.Marshaler.Write(__msg, seasonIDX); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26373));
        }
        /// <summary>
        /// Cancels a guild quest with the same two-int body as retrieve. Only the ID 26374
        /// separates it, so copying a retrieve call without changing the ID would send a retrieve
        /// instead.
        /// </summary>
        public bool Req_GuildQuestCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int questPParamID, int seasonIDX)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26374);
            // The fields are questPParamID and then seasonIDX, each written as an int through the
            // Proud marshaler.
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, questPParamID);  Nettention.Proud.Marshaler.Write(__msg, seasonIDX); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26374));
        }

        /// <summary>
        /// Array form of guild quest cancel, sent to each host in remotes.
        /// </summary>
        public bool Req_GuildQuestCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int questPParamID, int seasonIDX)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26374);
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, questPParamID);  Nettention.Proud.Marshaler.Write(__msg, seasonIDX); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26374));
        }
        /// <summary>
        /// Changes the guild point distribution setting, which is passed as one byte; any value
        /// from 0 to 255 is written as given, with no range check here.
        /// </summary>
        public bool Req_GuildQuestPointDistributeChange(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte guildPointDistribute)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26375);
            // A single byte follows the ID; no other fields are written.
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, guildPointDistribute); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26375));
        }

        /// <summary>
        /// Array form of the distribution change; it uses the same ID 26375 and the same one-byte
        /// body.
        /// </summary>
        public bool Req_GuildQuestPointDistributeChange(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte guildPointDistribute)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26375);
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, guildPointDistribute); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26375));
        }
        /// <summary>
        /// Sends a jumping event request. isCostReward is the only argument and is written as a
        /// bool after the ID.
        /// </summary>
        public bool Req_JumpingEvent(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool isCostReward)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26376);
            // The bool is the entire body; its two values produce two different messages under the
            // same ID 26376.
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, isCostReward); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26376));
        }

        /// <summary>
        /// Array form of the jumping event request.
        /// </summary>
        public bool Req_JumpingEvent(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool isCostReward)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26376);
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, isCostReward); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26376));
        }
        /// <summary>
        /// Requests jumping event info with an ID-only message of 26377, which differs from the
        /// jumping event request by ID and by carrying no bool.
        /// </summary>
        public bool Req_GetEventJumpingInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26377);
            __msg.Write(__msgID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26377));
        }

        /// <summary>
        /// Array form of the jumping event info request.
        /// </summary>
        public bool Req_GetEventJumpingInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26377);
            __msg.Write(__msgID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26377));
        }
        /// <summary>
        /// Requests guild active enchant data; the message is ID-only, with 26378.
        /// </summary>
        public bool Req_GuildActiveEnchantDatas(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26378);
            __msg.Write(__msgID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26378));
        }

        /// <summary>
        /// Array form of the guild active enchant data request.
        /// </summary>
        public bool Req_GuildActiveEnchantDatas(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26378);
            __msg.Write(__msgID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26378));
        }
        /// <summary>
        /// Applies a guild active enchant of the given enchantType, which is sent as one byte after
        /// the ID.
        /// </summary>
        public bool Req_GuildActiveEnchant(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte enchantType)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26379);
            // enchantType is written as a raw byte, so the sender and the receiver have to agree
            // on what each byte value means.
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, enchantType); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26379));
        }

        /// <summary>
        /// Array form of the guild active enchant request.
        /// </summary>
        public bool Req_GuildActiveEnchant(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte enchantType)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26379);
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, enchantType); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26379));
        }
        /// <summary>
        /// Item growth request naming two items by UID: the item being grown and the resource item.
        /// </summary>
        public bool Req_GrowthItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long growthItemUID, long resourceItemUID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26380);
            // growthItemUID goes first and resourceItemUID second; both are longs, so swapping the
            // arguments at a call site would compile but would swap the roles of the two items.
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, growthItemUID);  Nettention.Proud.Marshaler.Write(__msg, resourceItemUID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26380));
        }

        /// <summary>
        /// Array form of the item growth request, with the same two-long layout under ID 26380.
        /// </summary>
        public bool Req_GrowthItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long growthItemUID, long resourceItemUID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26380);
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, growthItemUID);  Nettention.Proud.Marshaler.Write(__msg, resourceItemUID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26380));
        }
        /// <summary>
        /// Asks for advertisement info filtered by advertiseMainType, an enum written through
        /// Shared.Marshaler.
        /// </summary>
        public bool Req_GetAdvertiseInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseType advertiseMainType)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26381);
            // The AdvertiseType value follows the ID and is serialized by Shared.Marshaler, not by
            // the Proud marshaler.
            __msg.Write(__msgID); Shared.Marshaler.Write(__msg, advertiseMainType); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26381));
        }

        /// <summary>
        /// Array form of the advertisement info request.
        /// </summary>
        public bool Req_GetAdvertiseInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseType advertiseMainType)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26381);
            __msg.Write(__msgID); Shared.Marshaler.Write(__msg, advertiseMainType); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26381));
        }
        /// <summary>
        /// Requests advertisement choice info; it carries no arguments, so the body is only ID
        /// 26382.
        /// </summary>
        public bool Req_GetAdvertiseChoiceInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26382);
            __msg.Write(__msgID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26382));
        }

        /// <summary>
        /// Array form of the advertisement choice info request.
        /// </summary>
        public bool Req_GetAdvertiseChoiceInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26382);
            __msg.Write(__msgID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26382));
        }
        /// <summary>
        /// Starts an advertisement by sending a whole AdvertiseData value; its field layout is
        /// decided by Shared.Marshaler's writer for that type.
        /// </summary>
        public bool Req_StartAdvertise(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseData advertiseData)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26383);
            // AdvertiseData is the only field after the ID.
            __msg.Write(__msgID); Shared.Marshaler.Write(__msg, advertiseData); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26383));
        }

        /// <summary>
        /// Array form of the start advertisement request.
        /// </summary>
        public bool Req_StartAdvertise(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseData advertiseData)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26383);
            __msg.Write(__msgID); Shared.Marshaler.Write(__msg, advertiseData); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26383));
        }
        /// <summary>
        /// Ends an advertisement. The message carries the same AdvertiseData shape used to start
        /// it, an int serial key and a list of chosen reward IDs.
        /// </summary>
        public bool Req_EndAdvertise(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseData advertiseData, int adSerialKey, System.Collections.Generic.List<int> choiceRewardID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26384);
            // The order is AdvertiseData, then adSerialKey, then choiceRewardID; the first and
            // last go through Shared.Marshaler and the int goes through the Proud marshaler. For
            // key 7 and rewards [3, 4], the body is the data, then 7, then the list.
            __msg.Write(__msgID); Shared.Marshaler.Write(__msg, advertiseData);  Nettention.Proud.Marshaler.Write(__msg, adSerialKey);  Shared.Marshaler.Write(__msg, choiceRewardID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26384));
        }

        /// <summary>
        /// Array form of ending an advertisement, with the same three-field layout under ID 26384.
        /// </summary>
        public bool Req_EndAdvertise(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseData advertiseData, int adSerialKey, System.Collections.Generic.List<int> choiceRewardID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26384);
            __msg.Write(__msgID); Shared.Marshaler.Write(__msg, advertiseData);  Nettention.Proud.Marshaler.Write(__msg, adSerialKey);  Shared.Marshaler.Write(__msg, choiceRewardID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26384));
        }
        /// <summary>
        /// Ends the advertisement used to restore beyond experience. It adds a long selectedIndex
        /// and a RestoreBeyondExpCostType after the AdvertiseData and the serial key.
        /// </summary>
        public bool Req_EndRestoreBeyondExpAdvertise(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseData advertiseData, int adSerialKey, long selectedIndex, Shared.RestoreBeyondExpCostType costType)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26385);
            // The layout is AdvertiseData, int adSerialKey, long selectedIndex, then costType
            // through Shared.Marshaler; selectedIndex is a long here, wider than the int serial
            // key.
            __msg.Write(__msgID); Shared.Marshaler.Write(__msg, advertiseData);  Nettention.Proud.Marshaler.Write(__msg, adSerialKey);  Nettention.Proud.Marshaler.Write(__msg, selectedIndex);  Shared.Marshaler.Write(__msg, costType); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26385));
        }

        /// <summary>
        /// Array form of the restore-beyond-experience advertisement end request.
        /// </summary>
        public bool Req_EndRestoreBeyondExpAdvertise(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.AdvertiseData advertiseData, int adSerialKey, long selectedIndex, Shared.RestoreBeyondExpCostType costType)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26385);
            __msg.Write(__msgID); Shared.Marshaler.Write(__msg, advertiseData);  Nettention.Proud.Marshaler.Write(__msg, adSerialKey);  Nettention.Proud.Marshaler.Write(__msg, selectedIndex);  Shared.Marshaler.Write(__msg, costType); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26385));
        }
        /// <summary>
        /// Requests advertisement skip data with an ID-only message, 26386.
        /// </summary>
        public bool Req_AdvertiseSkipData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26386);
            __msg.Write(__msgID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26386));
        }

        /// <summary>
        /// Array form of the advertisement skip data request.
        /// </summary>
        public bool Req_AdvertiseSkipData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26386);
            __msg.Write(__msgID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26386));
        }
        /// <summary>
        /// Rerolls all random options on one item, which is named only by its ItemUID.
        /// </summary>
        public bool Req_ItemRandomOptionAllChange(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long ItemUID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26387);
            // The long ItemUID is the entire body after the ID.
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, ItemUID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26387));
        }

        /// <summary>
        /// Array form of the reroll-all request.
        /// </summary>
        public bool Req_ItemRandomOptionAllChange(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long ItemUID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26387);
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, ItemUID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26387));
        }
        /// <summary>
        /// Changes one chosen random option on an item: ItemUID names the item and SelectOptionID
        /// names the option.
        /// </summary>
        public bool Req_ItemRandomOptionSelectChange(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long ItemUID, long SelectOptionID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26388);
            // ItemUID is written before SelectOptionID, and both are longs; the shared type means
            // a swapped call still compiles.
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, ItemUID);  Nettention.Proud.Marshaler.Write(__msg, SelectOptionID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26388));
        }

        /// <summary>
        /// Array form of the single-option change request.
        /// </summary>
        public bool Req_ItemRandomOptionSelectChange(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long ItemUID, long SelectOptionID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26388);
            __msg.Write(__msgID); Nettention.Proud.Marshaler.Write(__msg, ItemUID);  Nettention.Proud.Marshaler.Write(__msg, SelectOptionID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26388));
        }
        /// <summary>
        /// Requests the BP bonus ability index with an ID-only message, 26389.
        /// </summary>
        public bool Req_BPBonusAbilityIndex(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26389);
            __msg.Write(__msgID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26389));
        }

        /// <summary>
        /// Array form of the BP bonus ability index request.
        /// </summary>
        public bool Req_BPBonusAbilityIndex(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26389);
            __msg.Write(__msgID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26389));
        }
        /// <summary>
        /// Requests view rank reward data; it takes no arguments, so only ID 26390 is written.
        /// </summary>
        public bool Req_GetViewRankReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26390);
            __msg.Write(__msgID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26390));
        }

        /// <summary>
        /// Array form of the view rank reward request.
        /// </summary>
        public bool Req_GetViewRankReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26390);
            __msg.Write(__msgID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26390));
        }
        /// <summary>
        /// Requests the ranker buff list with ID 26391 and no body fields.
        /// </summary>
        public bool Req_RankerBuffList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26391);
            __msg.Write(__msgID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26391));
        }

        /// <summary>
        /// Array form of the ranker buff list request.
        /// </summary>
        public bool Req_RankerBuffList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26391);
            __msg.Write(__msgID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26391));
        }
        /// <summary>
        /// Requests every active ranker buff; the message is ID-only, 26392, and differs from the
        /// list request only by that ID.
        /// </summary>
        public bool Req_GetAllActiveRankerBuff(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26392);
            __msg.Write(__msgID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26392));
        }

        /// <summary>
        /// Array form of the all-active ranker buff request.
        /// </summary>
        public bool Req_GetAllActiveRankerBuff(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26392);
            __msg.Write(__msgID); 
            return this.RmiSend(remotes, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26392));
        }
        /// <summary>
        /// Deploys a ranker buff with an ID-only message, 26393. This file gives it only the
        /// single-host form.
        /// </summary>
        public bool Req_DeployRankerBuff(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msgID = (Nettention.Proud.RmiID)(26393);
            // The ID is the whole message: the request names no buff and carries no parameters.
            __msg.Write(__msgID); 
            Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
            // The single remote is placed in a one-element array before the call to RmiSend, as in
            // every other single-host form here.
            __list[0] = remote;
            return this.RmiSend(__list, rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(26393));
        }
    }
}
