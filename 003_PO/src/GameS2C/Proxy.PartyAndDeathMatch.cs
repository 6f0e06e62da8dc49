/*
 * Builds and sends outgoing remote-call messages for skill quick slots, equipment, rides,
 * experience, monster-kill drops, death-match entry, state and results, charged costs, and party
 * invite, join, refuse, accept and leave replies. Every method follows one path: it creates a
 * fresh Message, copies the core's simple-packet mode onto it, writes a fixed RMI ID, marshals
 * each argument in parameter order, and passes the message to the base RmiSend with the same ID.
 * Each of the 21 IDs, from 0x69e6 to 0x69fa, has two overloads: one for a single HostID and one
 * for an array of HostIDs. The receiver must read the fields back in exactly this order and with
 * matching types.
 */
namespace GameS2C
{
    public partial class Proxy : Nettention.Proud.RmiProxy 
    {
        #region stub
        /// <summary>
        /// Sends the quick-slot ID list to one host. Every other single-host sender in this class
        /// has the same body, so the step notes below apply to all of them. The return value is
        /// whatever the base RmiSend reports for this send.
        /// </summary>
        public bool Send_SkillQuickSlots(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<int> pparamIDs) 
        {
            // A new Message is allocated on every call, so no buffer is reused between sends and
            // nothing from an earlier payload can carry into this one.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            // The core's packet mode is read on every call rather than stored, so a change to that
            // setting applies to the next message built by any method here.
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            // 0x69e6 is 27110 in decimal. The IDs in this class step by one per message name, so
            // ChangeEquipped is 0x69e7 and the last one, LeaveFromParty, is 0x69fa, which is
            // 27130.
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69e6);
            // The ID is written before any parameter, so it sits at the front of the payload.
            // Writing a field ahead of it would shift every byte the receiver reads after it.
            __msg.Write(id__);
            // The int list goes through Shared.Marshaler, the project's own overload set, not the
            // library marshaler used for plain ints elsewhere in this class. That overload decides
            // how an empty or null list is encoded.
            Shared.Marshaler.Write(__msg, pparamIDs);

            // RmiSend takes an array of destinations, so the one-host overload wraps its HostID in
            // a length-1 array. Both overloads then reach the same base call with an identical
            // payload.
            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            // The ID is passed again next to the message that already contains it. Both literals
            // must match, so changing one means changing the other. The empty string argument is
            // the same in every method of this class.
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69e6);    
        }
        /// <summary>
        /// Multi-host form of the quick-slot message. It serializes once and hands the caller's
        /// array straight to RmiSend, so every listed host receives the same bytes.
        /// </summary>
        public bool Send_SkillQuickSlots(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<int> pparamIDs) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69e6);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, pparamIDs);

            // The caller's remotes array is passed as it is, with no copy and no check for length
            // or null in this method.
            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69e6);  
        }
        /// <summary>
        /// ChangeEquipped, ID 0x69e7, has this wire order after the ID: actorUnitIdx as an int from
        /// the library marshaler, then the changed ItemData list through Shared.Marshaler.
        /// </summary>
        public bool Send_ChangeEquipped(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int actorUnitIdx, System.Collections.Generic.List<Shared.ItemData> changeItemList) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69e7);
            __msg.Write(id__);
            // The actor index is written before the item list. A reader that took the list first
            // would misread both fields.
            Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
            Shared.Marshaler.Write(__msg, changeItemList);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69e7);    
        }
        /// <summary>
        /// Array overload of ChangeEquipped. It keeps the same field order, so single-host and
        /// multi-host receivers parse it the same way.
        /// </summary>
        public bool Send_ChangeEquipped(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int actorUnitIdx, System.Collections.Generic.List<Shared.ItemData> changeItemList) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69e7);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
            Shared.Marshaler.Write(__msg, changeItemList);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69e7);  
        }
        /// <summary>
        /// EquippedRide, ID 0x69e8, writes the actor index and then a single RideData object, not a
        /// list.
        /// </summary>
        public bool Send_EquippedRide(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int actorUnitIdx, Shared.RideData equippedRideData) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69e8);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
            // How a RideData is laid out on the wire depends on the Shared.Marshaler overload for
            // that type. A change there changes this message without any edit to this file.
            Shared.Marshaler.Write(__msg, equippedRideData);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69e8);    
        }
        /// <summary>
        /// Array form of EquippedRide with the same two fields: the int index first, then the
        /// RideData.
        /// </summary>
        public bool Send_EquippedRide(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int actorUnitIdx, Shared.RideData equippedRideData) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69e8);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
            Shared.Marshaler.Write(__msg, equippedRideData);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69e8);  
        }
        /// <summary>
        /// UpdateExpAndLevel, ID 0x69e9, carries only one ExpLevelData after the ID. Unlike the
        /// equipment messages, it has no separate unit index field.
        /// </summary>
        public bool Send_UpdateExpAndLevel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ExpLevelData expLevelData) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69e9);
            __msg.Write(id__);
            // The whole payload is this one object, so its contents depend entirely on the
            // Shared.Marshaler overload for ExpLevelData.
            Shared.Marshaler.Write(__msg, expLevelData);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69e9);    
        }
        /// <summary>
        /// Multi-host form of UpdateExpAndLevel. It sends the same single object to every host in
        /// the array.
        /// </summary>
        public bool Send_UpdateExpAndLevel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ExpLevelData expLevelData) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69e9);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, expLevelData);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69e9);  
        }
        /// <summary>
        /// DropItemDatasFromMonsterKill_ToMe, ID 0x69ea, has four fields in order: the DropItemData
        /// list, deadUnitIdx, the ItemData list and the CostData list.
        /// </summary>
        public bool Send_DropItemDatasFromMonsterKill_ToMe(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.DropItemData> dropItemDatas, int deadUnitIdx, System.Collections.Generic.List<Shared.ItemData> itemDatas, System.Collections.Generic.List<Shared.CostData> costDatas) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69ea);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, dropItemDatas);
            // The dead unit's index is an int written by the library marshaler between two lists
            // written by Shared.Marshaler. Mixing the two marshalers in one message happens
            // throughout this class.
            Nettention.Proud.Marshaler.Write(__msg, deadUnitIdx);
            Shared.Marshaler.Write(__msg, itemDatas);
            // The cost list is the last field. A new field added after it must be added to the
            // reader as well, after this list.
            Shared.Marshaler.Write(__msg, costDatas);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69ea);    
        }
        /// <summary>
        /// Array overload of the _ToMe drop message with the same four-field order.
        /// </summary>
        public bool Send_DropItemDatasFromMonsterKill_ToMe(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.DropItemData> dropItemDatas, int deadUnitIdx, System.Collections.Generic.List<Shared.ItemData> itemDatas, System.Collections.Generic.List<Shared.CostData> costDatas) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69ea);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, dropItemDatas);
            Nettention.Proud.Marshaler.Write(__msg, deadUnitIdx);
            Shared.Marshaler.Write(__msg, itemDatas);
            Shared.Marshaler.Write(__msg, costDatas);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69ea);  
        }
        /// <summary>
        /// DropItemDatasFromMonsterKill_ToArea, ID 0x69eb, writes the actor index, the drop list
        /// and the dead unit index. Compared with _ToMe, it adds the actor index at the front and
        /// has no item or cost lists.
        /// </summary>
        public bool Send_DropItemDatasFromMonsterKill_ToArea(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int actorUnitIdx, System.Collections.Generic.List<Shared.DropItemData> dropItemDatas, int deadUnitIdx) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69eb);
            __msg.Write(id__);
            // Here the actor index comes first, while _ToMe begins with the drop list. A receiver
            // cannot share one parser between the two messages.
            Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
            Shared.Marshaler.Write(__msg, dropItemDatas);
            Nettention.Proud.Marshaler.Write(__msg, deadUnitIdx);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69eb);    
        }
        /// <summary>
        /// Multi-host form of the area drop message. It suits sending one drop notice to a group of
        /// hosts in a single call.
        /// </summary>
        public bool Send_DropItemDatasFromMonsterKill_ToArea(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int actorUnitIdx, System.Collections.Generic.List<Shared.DropItemData> dropItemDatas, int deadUnitIdx) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69eb);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
            Shared.Marshaler.Write(__msg, dropItemDatas);
            Nettention.Proud.Marshaler.Write(__msg, deadUnitIdx);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69eb);  
        }
        /// <summary>
        /// EnterDeathMatch, ID 0x69ec, has seven fields after the ID: ip, port, zone_idx, a
        /// MapPoint, the HeroSimpleData2 list, HIDX and unit_idx.
        /// </summary>
        public bool Send_EnterDeathMatch(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string ip, int port, int zone_idx, Shared.MapPoint eMapPoint, System.Collections.Generic.List<Shared.HeroSimpleData2> datas, long HIDX, int unit_idx) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69ec);
            __msg.Write(id__);
            // ip is written as a string by the library marshaler, and port follows as a separate
            // int. No combined endpoint value is formed here.
            Nettention.Proud.Marshaler.Write(__msg, ip);
            Nettention.Proud.Marshaler.Write(__msg, port);
            Nettention.Proud.Marshaler.Write(__msg, zone_idx);
            // MapPoint goes through Shared.Marshaler because it is a project type, even though it
            // sits between library-written ints.
            Shared.Marshaler.Write(__msg, eMapPoint);
            Shared.Marshaler.Write(__msg, datas);
            // HIDX is a long, so the receiver must read it as a 64-bit value. Reading it as an int
            // would misalign unit_idx, which follows it.
            Nettention.Proud.Marshaler.Write(__msg, HIDX);
            Nettention.Proud.Marshaler.Write(__msg, unit_idx);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69ec);    
        }
        /// <summary>
        /// Array overload of EnterDeathMatch. All seven fields are in the same order as the
        /// single-host form.
        /// </summary>
        public bool Send_EnterDeathMatch(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string ip, int port, int zone_idx, Shared.MapPoint eMapPoint, System.Collections.Generic.List<Shared.HeroSimpleData2> datas, long HIDX, int unit_idx) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69ec);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, ip);
            Nettention.Proud.Marshaler.Write(__msg, port);
            Nettention.Proud.Marshaler.Write(__msg, zone_idx);
            Shared.Marshaler.Write(__msg, eMapPoint);
            Shared.Marshaler.Write(__msg, datas);
            Nettention.Proud.Marshaler.Write(__msg, HIDX);
            Nettention.Proud.Marshaler.Write(__msg, unit_idx);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69ec);  
        }
        /// <summary>
        /// EnterDeathMatch_AI, ID 0x69ed, starts with the same ip, port and zone_idx as
        /// EnterDeathMatch. In place of the MapPoint and hero list it writes one AI_HeroData,
        /// followed by HIDX and unit_idx.
        /// </summary>
        public bool Send_EnterDeathMatch_AI(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string ip, int port, int zone_idx, Shared.AI_HeroData data, long HIDX, int unit_idx) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69ed);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, ip);
            Nettention.Proud.Marshaler.Write(__msg, port);
            Nettention.Proud.Marshaler.Write(__msg, zone_idx);
            // A single AI_HeroData object sits where EnterDeathMatch writes two fields, so the two
            // messages differ in length and layout after zone_idx.
            Shared.Marshaler.Write(__msg, data);
            Nettention.Proud.Marshaler.Write(__msg, HIDX);
            Nettention.Proud.Marshaler.Write(__msg, unit_idx);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69ed);    
        }
        /// <summary>
        /// Multi-host form of the AI entry message with the same six-field order.
        /// </summary>
        public bool Send_EnterDeathMatch_AI(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string ip, int port, int zone_idx, Shared.AI_HeroData data, long HIDX, int unit_idx) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69ed);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, ip);
            Nettention.Proud.Marshaler.Write(__msg, port);
            Nettention.Proud.Marshaler.Write(__msg, zone_idx);
            Shared.Marshaler.Write(__msg, data);
            Nettention.Proud.Marshaler.Write(__msg, HIDX);
            Nettention.Proud.Marshaler.Write(__msg, unit_idx);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69ed);  
        }
        /// <summary>
        /// DeathMatch_Result, ID 0x69ee, writes the parameter named Guid and then the
        /// DeathMatchResult object.
        /// </summary>
        public bool Send_DeathMatch_Result(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Guid, Shared.DeathMatchResult result_data) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69ee);
            __msg.Write(id__);
            // The parameter named Guid is declared as a string, so it goes through the library's
            // string overload, not a System.Guid overload.
            Nettention.Proud.Marshaler.Write(__msg, Guid);
            Shared.Marshaler.Write(__msg, result_data);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69ee);    
        }
        /// <summary>
        /// Array overload of DeathMatch_Result. It sends the same string and result object to every
        /// host in the array.
        /// </summary>
        public bool Send_DeathMatch_Result(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string Guid, Shared.DeathMatchResult result_data) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69ee);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, Guid);
            Shared.Marshaler.Write(__msg, result_data);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69ee);  
        }
        /// <summary>
        /// Res_DeathMatchAIInfo, ID 0x69ef, writes HIDX, unit_idx and then the AI_HeroData. The AI
        /// data comes last here, while EnterDeathMatch_AI writes it before HIDX and unit_idx.
        /// </summary>
        public bool Res_DeathMatchAIInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long HIDX, int unit_idx, Shared.AI_HeroData data) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69ef);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, HIDX);
            Nettention.Proud.Marshaler.Write(__msg, unit_idx);
            // Because the field order differs from EnterDeathMatch_AI, a reader for one message
            // cannot be reused for the other even though the field types are the same.
            Shared.Marshaler.Write(__msg, data);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69ef);    
        }
        /// <summary>
        /// Multi-host form of Res_DeathMatchAIInfo with the same order: long, int, then the AI
        /// data.
        /// </summary>
        public bool Res_DeathMatchAIInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long HIDX, int unit_idx, Shared.AI_HeroData data) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69ef);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, HIDX);
            Nettention.Proud.Marshaler.Write(__msg, unit_idx);
            Shared.Marshaler.Write(__msg, data);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69ef);  
        }
        /// <summary>
        /// DeathMatch_Progress_State, ID 0x69f0, writes the DeathMatch_ModeState value through
        /// Shared.Marshaler and then nRemainSec as an int.
        /// </summary>
        public bool Send_DeathMatch_Progress_State(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.DeathMatch_ModeState nState, int nRemainSec) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f0);
            __msg.Write(id__);
            // The mode-state enum is written by the project's marshaler, so its width on the wire
            // depends on that overload and not on the enum's declared underlying type.
            Shared.Marshaler.Write(__msg, nState);
            Nettention.Proud.Marshaler.Write(__msg, nRemainSec);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f0);    
        }
        /// <summary>
        /// Array overload of the progress-state message, so one state and one remaining-seconds
        /// value reach every host in the array.
        /// </summary>
        public bool Send_DeathMatch_Progress_State(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.DeathMatch_ModeState nState, int nRemainSec) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f0);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, nState);
            Nettention.Proud.Marshaler.Write(__msg, nRemainSec);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f0);  
        }
        /// <summary>
        /// Res_UpdateChargedCosts, ID 0x69f1, carries only a list of CostData after the ID.
        /// </summary>
        public bool Res_UpdateChargedCosts(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> chargedCostDatas) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f1);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, chargedCostDatas);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f1);    
        }
        /// <summary>
        /// Multi-host form of the charged-cost update with the same single list field.
        /// </summary>
        public bool Res_UpdateChargedCosts(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> chargedCostDatas) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f1);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, chargedCostDatas);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f1);  
        }
        /// <summary>
        /// Send_UpdatePartyMemberDatas, ID 0x69f2, writes the PartyUpdateType, then the
        /// PartyMemberData list, and finally partyUIDX as an int.
        /// </summary>
        public bool Send_UpdatePartyMemberDatas(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.PartyUpdateType party_update_type, System.Collections.Generic.List<Shared.PartyMemberData> party_member_datas, int partyUIDX) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f2);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, party_update_type);
            Shared.Marshaler.Write(__msg, party_member_datas);
            // partyUIDX comes after the member list. A reader expecting it before the list would
            // take list bytes as the party index.
            Nettention.Proud.Marshaler.Write(__msg, partyUIDX);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f2);    
        }
        /// <summary>
        /// Array overload of the party member update with the same three-field order.
        /// </summary>
        public bool Send_UpdatePartyMemberDatas(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.PartyUpdateType party_update_type, System.Collections.Generic.List<Shared.PartyMemberData> party_member_datas, int partyUIDX) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f2);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, party_update_type);
            Shared.Marshaler.Write(__msg, party_member_datas);
            Nettention.Proud.Marshaler.Write(__msg, partyUIDX);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f2);  
        }
        /// <summary>
        /// Res_InviteToParty, ID 0x69f3, writes an Error_Party value and then joinable_party_uidx
        /// as an int.
        /// </summary>
        public bool Res_InviteToParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error, int joinable_party_uidx) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f3);
            __msg.Write(id__);
            // The Error_Party result comes first in each Res_ party reply in this class that
            // carries one, namely Invite, Join, Refuse, Accept and Leave.
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, joinable_party_uidx);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f3);    
        }
        public bool Res_InviteToParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error, int joinable_party_uidx) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f3);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, joinable_party_uidx);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f3);  
        }
        /// <summary>
        /// Send_InviteToParty, ID 0x69f4, carries only the applicant's HeroZoneData.
        /// Res_InviteToParty and Send_InviteToParty have different IDs and payloads, so they are
        /// separate messages.
        /// </summary>
        public bool Send_InviteToParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.HeroZoneData applicant_hero_zone_data) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f4);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, applicant_hero_zone_data);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f4);    
        }
        public bool Send_InviteToParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.HeroZoneData applicant_hero_zone_data) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f4);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, applicant_hero_zone_data);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f4);  
        }
        /// <summary>
        /// Res_JoinToParty, ID 0x69f5, has the smallest party payload: only the Error_Party value
        /// after the ID.
        /// </summary>
        public bool Res_JoinToParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f5);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, error);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f5);    
        }
        /// <summary>
        /// Multi-host form of Res_JoinToParty, which sends one error code to every host in the
        /// array.
        /// </summary>
        public bool Res_JoinToParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f5);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, error);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f5);  
        }
        /// <summary>
        /// Send_JoinToParty, ID 0x69f6, has the same payload shape as Send_InviteToParty, a single
        /// HeroZoneData. Only the RMI ID tells the receiver which of the two arrived.
        /// </summary>
        public bool Send_JoinToParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.HeroZoneData applicant_hero_zone_data) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f6);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, applicant_hero_zone_data);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f6);    
        }
        /// <summary>
        /// Array overload of Send_JoinToParty with the same single HeroZoneData field.
        /// </summary>
        public bool Send_JoinToParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.HeroZoneData applicant_hero_zone_data) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f6);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, applicant_hero_zone_data);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f6);  
        }
        /// <summary>
        /// Res_RefuseToParty, ID 0x69f7, writes Error_Party, the join flag as a bool and
        /// receiveType as a byte.
        /// </summary>
        public bool Res_RefuseToParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error, bool join, byte receiveType) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f7);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, join);
            // receiveType goes through the library's byte overload. Changing the parameter to int
            // would change the message layout the receiver expects.
            Nettention.Proud.Marshaler.Write(__msg, receiveType);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f7);    
        }
        /// <summary>
        /// Multi-host form of Res_RefuseToParty with the same error, bool, byte order.
        /// </summary>
        public bool Res_RefuseToParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error, bool join, byte receiveType) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f7);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, join);
            Nettention.Proud.Marshaler.Write(__msg, receiveType);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f7);  
        }
        /// <summary>
        /// Send_RefuseToParty, ID 0x69f8, has no error field. It writes join, receiveType and then
        /// targetName as a string at the end.
        /// </summary>
        public bool Send_RefuseToParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool join, byte receiveType, string targetName) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f8);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, join);
            Nettention.Proud.Marshaler.Write(__msg, receiveType);
            // targetName is the last field. Because the preceding bool and byte are written first,
            // the receiver reaches the string only after reading them at their declared types.
            Nettention.Proud.Marshaler.Write(__msg, targetName);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f8);    
        }
        /// <summary>
        /// Array overload of Send_RefuseToParty, so the same refusal notice can go to several hosts
        /// at once.
        /// </summary>
        public bool Send_RefuseToParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool join, byte receiveType, string targetName) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f8);
            __msg.Write(id__);
            Nettention.Proud.Marshaler.Write(__msg, join);
            Nettention.Proud.Marshaler.Write(__msg, receiveType);
            Nettention.Proud.Marshaler.Write(__msg, targetName);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f8);  
        }
        /// <summary>
        /// Res_AcceptToParty, ID 0x69f9, writes Error_Party and then two bools, join and
        /// bChannelMove.
        /// </summary>
        public bool Res_AcceptToParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error, bool join, bool bChannelMove) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f9);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, join);
            // The two bools have the same type, so only their position separates them. Swapping
            // join and bChannelMove here or in the reader would switch their meanings without any
            // parse error.
            Nettention.Proud.Marshaler.Write(__msg, bChannelMove);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f9);    
        }
        /// <summary>
        /// Multi-host form of Res_AcceptToParty with the same error-then-two-bools layout.
        /// </summary>
        public bool Res_AcceptToParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error, bool join, bool bChannelMove) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69f9);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, error);
            Nettention.Proud.Marshaler.Write(__msg, join);
            Nettention.Proud.Marshaler.Write(__msg, bChannelMove);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69f9);  
        }
        /// <summary>
        /// Res_LeaveFromParty uses 0x69fa, the highest ID in this class, and carries only the
        /// Error_Party value.
        /// </summary>
        public bool Res_LeaveFromParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69fa);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, error);

            Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1];
            __remote[0] = remote;
            return base.RmiSend(__remote, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69fa);    
        }
        /// <summary>
        /// Array overload of Res_LeaveFromParty. Like every multi-host method here, it returns the
        /// single result of one RmiSend call for the whole array.
        /// </summary>
        public bool Res_LeaveFromParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Party error) 
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            Nettention.Proud.RmiID id__ = (Nettention.Proud.RmiID)(0x69fa);
            __msg.Write(id__);
            Shared.Marshaler.Write(__msg, error);

            return base.RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)0x69fa);  
        }
        #endregion
    }
}
