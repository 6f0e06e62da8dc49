/*
 * Serializes buff, passive-skill, damage, heal and knockback results into Nettention.Proud
 * messages and sends them to one or more remote hosts through the RMI proxy's RmiSend. Each method
 * comes in two overloads that build the same message: one takes a single HostID and wraps it in a
 * one-element array, and the other passes a caller-supplied HostID array through unchanged. Every
 * method starts a fresh Message, copies the core's simple-packet setting onto it, writes its own
 * RmiID, writes the arguments in signature order, and returns the bool that RmiSend reports. The
 * receiving side must read the fields back in exactly this order, so reordering, adding or
 * retyping an argument changes the wire format for that ID. The IDs run consecutively from 27174
 * to 27193, one per method pair, with no state shared between calls.
 */
using System;
using Nettention.Proud;

using UnityEngine;
using System.Collections.Generic;

namespace GameS2C 
{
        public partial class Proxy : Nettention.Proud.RmiProxy
        {
            /// <summary>
            /// Sends the remaining passive skill point count followed by the full passive list
            /// under RmiID 27174, using the same ID in the header and in the RmiSend call.
            /// </summary>
            public bool Res_SetPassiveSkills( HostID remote, RmiContext rmiContext, int passiveSkillPoint , System.Collections.Generic.List<Shared.PassiveData> passiveDatas  )
            {
                // A new Message is built on every call, so no buffered data from an earlier send
                // can leak into this one.
                Message __msg = new Message();
                // The packet mode is copied from the proxy's core before anything is written, so
                // the whole message is encoded under the core's current setting.
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                // This ID appears twice in every method, once written into the message and once
                // handed to RmiSend; the two must stay identical or the header and the send call
                // disagree about the message type.
                RmiID __msgid = (RmiID)27174;
                // The ID is the first value written, ahead of every argument, so a reader can
                // dispatch on it before parsing the payload.
                __msg.Write(__msgid);
                // The int goes through Marshaler while the list goes through Shared.Marshaler; the
                // receiver must read them in this same order, int first, then the list.
                Marshaler.Write ( __msg, passiveSkillPoint );
                Shared.Marshaler.Write ( __msg, passiveDatas );
                // The single-remote overload only differs from the array overload by this
                // one-element wrapper, so both produce the same bytes for the same arguments.
                HostID[] __msgSendTo = new HostID[1] {remote};
                // The result is RmiSend's bool unchanged; this method adds no retry or error
                // handling of its own, and the empty string argument is passed as is.
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27174);
            }
            /// <summary>
            /// Array overload of the method above: the same payload goes to every host in remotes,
            /// and the array is passed to RmiSend without being copied or checked here.
            /// </summary>
            public bool Res_SetPassiveSkills( HostID[] remotes, RmiContext rmiContext, int passiveSkillPoint , System.Collections.Generic.List<Shared.PassiveData> passiveDatas  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27174;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, passiveSkillPoint );
                Shared.Marshaler.Write ( __msg, passiveDatas );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27174);
            }
            /// <summary>
            /// Sends a unit index followed by that unit's passive list under RmiID 27175, so the
            /// receiver can tell whose passives changed rather than only the local player's.
            /// </summary>
            public bool Send_UpdatePassiveSkills( HostID remote, RmiContext rmiContext, int unitIdx , System.Collections.Generic.List<Shared.PassiveData> passiveDatas  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27175;
                __msg.Write(__msgid);
                // The unit index precedes the list; a reader expecting the list first would
                // misparse the int as list data.
                Marshaler.Write ( __msg, unitIdx );
                Shared.Marshaler.Write ( __msg, passiveDatas );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27175);
            }
            /// <summary>
            /// Same payload as the single-remote version, delivered to every entry in remotes under
            /// RmiID 27175.
            /// </summary>
            public bool Send_UpdatePassiveSkills( HostID[] remotes, RmiContext rmiContext, int unitIdx , System.Collections.Generic.List<Shared.PassiveData> passiveDatas  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27175;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, unitIdx );
                Shared.Marshaler.Write ( __msg, passiveDatas );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27175);
            }
            /// <summary>
            /// Sends two ints under RmiID 27176, gold first and passive skill points second.
            /// </summary>
            public bool Res_ResetPassiveSkills( HostID remote, RmiContext rmiContext, int gold , int passiveSkillpoint  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27176;
                __msg.Write(__msgid);
                // Both arguments are plain ints, so swapping them at a call site compiles without
                // complaint but reverses their meaning on the receiving side.
                Marshaler.Write ( __msg, gold );
                Marshaler.Write ( __msg, passiveSkillpoint );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27176);
            }
            /// <summary>
            /// Multi-host form of the reset response; field order and ID match the single-host form
            /// exactly.
            /// </summary>
            public bool Res_ResetPassiveSkills( HostID[] remotes, RmiContext rmiContext, int gold , int passiveSkillpoint  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27176;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, gold );
                Marshaler.Write ( __msg, passiveSkillpoint );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27176);
            }
            /// <summary>
            /// Sends only the remaining passive skill point count under RmiID 27177, the smallest
            /// payload in this group.
            /// </summary>
            public bool Res_PassiveSkillLevelUp( HostID remote, RmiContext rmiContext, int passiveSkillpoint  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27177;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, passiveSkillpoint );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27177);
            }
            /// <summary>
            /// Broadcast form of the level-up response, writing the same single int after the same
            /// ID.
            /// </summary>
            public bool Res_PassiveSkillLevelUp( HostID[] remotes, RmiContext rmiContext, int passiveSkillpoint  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27177;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, passiveSkillpoint );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27177);
            }
            /// <summary>
            /// Writes ID 27178, then passiveSkillpoint, then dia; for example a call with 3 and 100
            /// puts 27178, 3, 100 into the message in that order.
            /// </summary>
            public bool Res_PurchasePassiveSkillPoint( HostID remote, RmiContext rmiContext, int passiveSkillpoint , int dia  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27178;
                __msg.Write(__msgid);
                // Point count is written before dia, which is the reverse of how the ID-first,
                // payload-second layout would read if the arguments were named alphabetically, so
                // keep the signature order when editing.
                Marshaler.Write ( __msg, passiveSkillpoint );
                Marshaler.Write ( __msg, dia );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27178);
            }
            /// <summary>
            /// Same three writes as the single-remote purchase response, sent to each host in
            /// remotes.
            /// </summary>
            public bool Res_PurchasePassiveSkillPoint( HostID[] remotes, RmiContext rmiContext, int passiveSkillpoint , int dia  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27178;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, passiveSkillpoint );
                Marshaler.Write ( __msg, dia );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27178);
            }
            /// <summary>
            /// Sends one Shared.BuffList under RmiID 27179 with no unit index, so the receiver has
            /// to apply it to its own unit.
            /// </summary>
            public bool Send_BuffList_ToME( HostID remote, RmiContext rmiContext, Shared.BuffList kBuffList  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27179;
                __msg.Write(__msgid);
                Shared.Marshaler.Write ( __msg, kBuffList );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27179);
            }
            /// <summary>
            /// Array overload of the own-unit buff list; the ID stays 27179 and the payload is the
            /// list alone.
            /// </summary>
            public bool Send_BuffList_ToME( HostID[] remotes, RmiContext rmiContext, Shared.BuffList kBuffList  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27179;
                __msg.Write(__msgid);
                Shared.Marshaler.Write ( __msg, kBuffList );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27179);
            }
            /// <summary>
            /// Area variant of the buff list under RmiID 27180: it prefixes the list with
            /// nBuff_Unit_IDX so receivers know which unit the list belongs to.
            /// </summary>
            public bool Send_BuffList_ToAREA( HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX , Shared.BuffList kBuffList  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27180;
                __msg.Write(__msgid);
                // The unit index must come before the list here, matching the order every ToAREA
                // method in this group uses.
                Marshaler.Write ( __msg, nBuff_Unit_IDX );
                Shared.Marshaler.Write ( __msg, kBuffList );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27180);
            }
            /// <summary>
            /// Broadcasts the indexed buff list to every host in remotes, usually the hosts around
            /// the unit, under ID 27180.
            /// </summary>
            public bool Send_BuffList_ToAREA( HostID[] remotes, RmiContext rmiContext, int nBuff_Unit_IDX , Shared.BuffList kBuffList  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27180;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nBuff_Unit_IDX );
                Shared.Marshaler.Write ( __msg, kBuffList );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27180);
            }
            /// <summary>
            /// Sends a single Shared.BuffData under RmiID 27181 without a unit index, the own-unit
            /// counterpart of the area add.
            /// </summary>
            public bool Send_AddBuff_ToME( HostID remote, RmiContext rmiContext, Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27181;
                __msg.Write(__msgid);
                Shared.Marshaler.Write ( __msg, kBuff );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27181);
            }
            public bool Send_AddBuff_ToME( HostID[] remotes, RmiContext rmiContext, Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27181;
                __msg.Write(__msgid);
                Shared.Marshaler.Write ( __msg, kBuff );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27181);
            }
            /// <summary>
            /// Adds the unit index before the BuffData under RmiID 27182; the layout mirrors the
            /// area buff list but carries one buff instead of a list.
            /// </summary>
            public bool Send_AddBuff_ToAREA( HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX , Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27182;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nBuff_Unit_IDX );
                Shared.Marshaler.Write ( __msg, kBuff );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27182);
            }
            /// <summary>
            /// Multi-host version of the area add; same ID and same two writes.
            /// </summary>
            public bool Send_AddBuff_ToAREA( HostID[] remotes, RmiContext rmiContext, int nBuff_Unit_IDX , Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27182;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nBuff_Unit_IDX );
                Shared.Marshaler.Write ( __msg, kBuff );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27182);
            }
            /// <summary>
            /// RmiID 27183 removal for the own unit; the payload is the whole BuffData, not just an
            /// identifier, so the receiver gets the full record.
            /// </summary>
            public bool Send_RemoveBuff_ToME( HostID remote, RmiContext rmiContext, Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27183;
                __msg.Write(__msgid);
                Shared.Marshaler.Write ( __msg, kBuff );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27183);
            }
            public bool Send_RemoveBuff_ToME( HostID[] remotes, RmiContext rmiContext, Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27183;
                __msg.Write(__msgid);
                Shared.Marshaler.Write ( __msg, kBuff );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27183);
            }
            /// <summary>
            /// Area removal under RmiID 27184, written as unit index then BuffData like the other
            /// ToAREA buff methods.
            /// </summary>
            public bool Send_RemoveBuff_ToAREA( HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX , Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27184;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nBuff_Unit_IDX );
                Shared.Marshaler.Write ( __msg, kBuff );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27184);
            }
            public bool Send_RemoveBuff_ToAREA( HostID[] remotes, RmiContext rmiContext, int nBuff_Unit_IDX , Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27184;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nBuff_Unit_IDX );
                Shared.Marshaler.Write ( __msg, kBuff );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27184);
            }
            /// <summary>
            /// Own-unit update under RmiID 27185; its layout is identical to add and remove, so
            /// only the ID distinguishes the three operations on the wire.
            /// </summary>
            public bool Send_UpdateBuff_ToME( HostID remote, RmiContext rmiContext, Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27185;
                __msg.Write(__msgid);
                Shared.Marshaler.Write ( __msg, kBuff );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27185);
            }
            public bool Send_UpdateBuff_ToME( HostID[] remotes, RmiContext rmiContext, Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27185;
                __msg.Write(__msgid);
                Shared.Marshaler.Write ( __msg, kBuff );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27185);
            }
            /// <summary>
            /// Area update under RmiID 27186, unit index first, then BuffData.
            /// </summary>
            public bool Send_UpdateBuff_ToAREA( HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX , Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27186;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nBuff_Unit_IDX );
                Shared.Marshaler.Write ( __msg, kBuff );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27186);
            }
            /// <summary>
            /// Sends the area update to each host in remotes, keeping ID 27186.
            /// </summary>
            public bool Send_UpdateBuff_ToAREA( HostID[] remotes, RmiContext rmiContext, int nBuff_Unit_IDX , Shared.BuffData kBuff  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27186;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nBuff_Unit_IDX );
                Shared.Marshaler.Write ( __msg, kBuff );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27186);
            }
            /// <summary>
            /// Sends a unit index plus a Shared.BuffIDSet under RmiID 27187, carrying the ID set
            /// rather than full buff data.
            /// </summary>
            public bool Send_ResistBuff_ToCaster( HostID remote, RmiContext rmiContext, int UnitIDX , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27187;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, UnitIDX );
                Shared.Marshaler.Write ( __msg, kIDSet );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27187);
            }
            /// <summary>
            /// Array form of the resist message with identical ID and field order.
            /// </summary>
            public bool Send_ResistBuff_ToCaster( HostID[] remotes, RmiContext rmiContext, int UnitIDX , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27187;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, UnitIDX );
                Shared.Marshaler.Write ( __msg, kIDSet );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27187);
            }
            /// <summary>
            /// Own-unit damage under RmiID 27188: damage amount, resulting HP, acting unit index,
            /// then the BuffIDSet.
            /// </summary>
            public bool Send_Damage_ToME( HostID remote, RmiContext rmiContext, int nDamagePoint , int nResultHP , int nActor_UnitIDX , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27188;
                __msg.Write(__msgid);
                // Three ints are written back to back, so the order damage, result HP, actor must
                // be preserved; a swap would still parse but assign values to the wrong fields.
                Marshaler.Write ( __msg, nDamagePoint );
                Marshaler.Write ( __msg, nResultHP );
                Marshaler.Write ( __msg, nActor_UnitIDX );
                Shared.Marshaler.Write ( __msg, kIDSet );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27188);
            }
            /// <summary>
            /// Broadcast form of own-unit damage; the same four fields follow ID 27188.
            /// </summary>
            public bool Send_Damage_ToME( HostID[] remotes, RmiContext rmiContext, int nDamagePoint , int nResultHP , int nActor_UnitIDX , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27188;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nDamagePoint );
                Marshaler.Write ( __msg, nResultHP );
                Marshaler.Write ( __msg, nActor_UnitIDX );
                Shared.Marshaler.Write ( __msg, kIDSet );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27188);
            }
            /// <summary>
            /// Area damage under RmiID 27189 adds nUnit_IDX as the first field ahead of the four
            /// fields used by the own-unit version.
            /// </summary>
            public bool Send_Damage_ToAREA( HostID remote, RmiContext rmiContext, int nUnit_IDX , int nDamagePoint , int nResultHP , int nActor_UnitIDX , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27189;
                __msg.Write(__msgid);
                // Target unit index leads, so the rest of the layout is the own-unit damage layout
                // shifted by one int.
                Marshaler.Write ( __msg, nUnit_IDX );
                Marshaler.Write ( __msg, nDamagePoint );
                Marshaler.Write ( __msg, nResultHP );
                Marshaler.Write ( __msg, nActor_UnitIDX );
                Shared.Marshaler.Write ( __msg, kIDSet );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27189);
            }
            /// <summary>
            /// Multi-host area damage, written exactly as the single-host version.
            /// </summary>
            public bool Send_Damage_ToAREA( HostID[] remotes, RmiContext rmiContext, int nUnit_IDX , int nDamagePoint , int nResultHP , int nActor_UnitIDX , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27189;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nUnit_IDX );
                Marshaler.Write ( __msg, nDamagePoint );
                Marshaler.Write ( __msg, nResultHP );
                Marshaler.Write ( __msg, nActor_UnitIDX );
                Shared.Marshaler.Write ( __msg, kIDSet );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27189);
            }
            /// <summary>
            /// Own-unit heal under RmiID 27190 writes heal amount, result HP, actor index, a
            /// one-byte object type, an object index, then the BuffIDSet.
            /// </summary>
            public bool Send_Heal_ToME( HostID remote, RmiContext rmiContext, int nHealPoint , int nResultHP , int nActor_UnitIDX , System.Byte nObjType , int nObjIDX , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27190;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nHealPoint );
                Marshaler.Write ( __msg, nResultHP );
                Marshaler.Write ( __msg, nActor_UnitIDX );
                // nObjType is a System.Byte, so Marshaler writes it with the byte overload;
                // changing its type here alone would desynchronize the reader for every later
                // field.
                Marshaler.Write ( __msg, nObjType );
                Marshaler.Write ( __msg, nObjIDX );
                Shared.Marshaler.Write ( __msg, kIDSet );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27190);
            }
            /// <summary>
            /// Array overload of own-unit heal with the same six writes after ID 27190.
            /// </summary>
            public bool Send_Heal_ToME( HostID[] remotes, RmiContext rmiContext, int nHealPoint , int nResultHP , int nActor_UnitIDX , System.Byte nObjType , int nObjIDX , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27190;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nHealPoint );
                Marshaler.Write ( __msg, nResultHP );
                Marshaler.Write ( __msg, nActor_UnitIDX );
                Marshaler.Write ( __msg, nObjType );
                Marshaler.Write ( __msg, nObjIDX );
                Shared.Marshaler.Write ( __msg, kIDSet );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27190);
            }
            /// <summary>
            /// Area heal under RmiID 27191 prefixes the own-unit heal layout with the target unit
            /// index, giving seven fields in total.
            /// </summary>
            public bool Send_Heal_ToAREA( HostID remote, RmiContext rmiContext, int nUnit_IDX , int nHealPoint , int nResultHP , int nActor_UnitIDX , System.Byte nObjType , int nObjIDX , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27191;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nUnit_IDX );
                Marshaler.Write ( __msg, nHealPoint );
                Marshaler.Write ( __msg, nResultHP );
                Marshaler.Write ( __msg, nActor_UnitIDX );
                Marshaler.Write ( __msg, nObjType );
                Marshaler.Write ( __msg, nObjIDX );
                Shared.Marshaler.Write ( __msg, kIDSet );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27191);
            }
            /// <summary>
            /// Sends the seven-field area heal to each host in remotes under ID 27191.
            /// </summary>
            public bool Send_Heal_ToAREA( HostID[] remotes, RmiContext rmiContext, int nUnit_IDX , int nHealPoint , int nResultHP , int nActor_UnitIDX , System.Byte nObjType , int nObjIDX , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27191;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nUnit_IDX );
                Marshaler.Write ( __msg, nHealPoint );
                Marshaler.Write ( __msg, nResultHP );
                Marshaler.Write ( __msg, nActor_UnitIDX );
                Marshaler.Write ( __msg, nObjType );
                Marshaler.Write ( __msg, nObjIDX );
                Shared.Marshaler.Write ( __msg, kIDSet );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27191);
            }
            /// <summary>
            /// Sends a unit index, a BuffIDSet and a Shared.BuffCondition under RmiID 27192, the
            /// only method here that carries a condition value.
            /// </summary>
            public bool Send_Unit_Feature( HostID remote, RmiContext rmiContext, int nUnit_IDX , Shared.BuffIDSet kIDSet , Shared.BuffCondition kCondition  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27192;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nUnit_IDX );
                // The ID set is written before the condition; both go through Shared.Marshaler and
                // must be read back in this order.
                Shared.Marshaler.Write ( __msg, kIDSet );
                Shared.Marshaler.Write ( __msg, kCondition );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27192);
            }
            /// <summary>
            /// Multi-host form of the feature message with the same three writes.
            /// </summary>
            public bool Send_Unit_Feature( HostID[] remotes, RmiContext rmiContext, int nUnit_IDX , Shared.BuffIDSet kIDSet , Shared.BuffCondition kCondition  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27192;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nUnit_IDX );
                Shared.Marshaler.Write ( __msg, kIDSet );
                Shared.Marshaler.Write ( __msg, kCondition );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27192);
            }
            /// <summary>
            /// Knockback under RmiID 27193 writes unit index, a UnityEngine.Vector3 position, a
            /// duration in milliseconds and the BuffIDSet.
            /// </summary>
            public bool Send_Unit_KnockBack( HostID remote, RmiContext rmiContext, int nUnit_IDX , UnityEngine.Vector3 kPosition , int nTime_MS , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27193;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nUnit_IDX );
                // The Vector3 goes through Shared.Marshaler because it is not a plain int, unlike
                // the unit index and time around it.
                Shared.Marshaler.Write ( __msg, kPosition );
                // nTime_MS is an int count of milliseconds, so a half-second knockback is passed
                // as 500.
                Marshaler.Write ( __msg, nTime_MS );
                Shared.Marshaler.Write ( __msg, kIDSet );
                HostID[] __msgSendTo = new HostID[1] {remote};
                return RmiSend(__msgSendTo,rmiContext,__msg,"",(RmiID)27193);
            }
            /// <summary>
            /// Array overload of knockback; same ID 27193 and same four writes in the same order.
            /// </summary>
            public bool Send_Unit_KnockBack( HostID[] remotes, RmiContext rmiContext, int nUnit_IDX , UnityEngine.Vector3 kPosition , int nTime_MS , Shared.BuffIDSet kIDSet  )
            {
                Message __msg = new Message();
                __msg.SimplePacketMode = base.core.IsSimplePacketMode();
                RmiID __msgid = (RmiID)27193;
                __msg.Write(__msgid);
                Marshaler.Write ( __msg, nUnit_IDX );
                Shared.Marshaler.Write ( __msg, kPosition );
                Marshaler.Write ( __msg, nTime_MS );
                Shared.Marshaler.Write ( __msg, kIDSet );
                return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27193);
            }
        }
        
}
