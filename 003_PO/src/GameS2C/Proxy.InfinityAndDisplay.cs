/*
 * Builds and sends remote calls through a Nettention ProudNet RmiProxy. Each public method creates
 * a new Message, writes a fixed RmiID, then writes its arguments in parameter order, and passes
 * the result to the inherited RmiSend along with the target hosts. Most methods come in pairs that
 * share one id: the single-HostID form wraps its remote in a one-element array, and the HostID[]
 * form passes its array straight through, so both end in the same RmiSend call. The only state
 * these methods read is this.core, which supplies the packet mode before any write. Built-in types
 * go through Nettention.Proud.Marshaler and Shared types and lists go through
 * global::Shared.Marshaler, and the receiver must read the fields back in exactly the same order.
 */
namespace GameS2C
{
    public partial class Proxy : Nettention.Proud.RmiProxy
    {
        /// <summary>
        /// The payload after the id is AttackUnitIDX and then TotalDamage. TotalDamage is a long,
        /// so a sum above int.MaxValue (2,147,483,647), such as 3,000,000,000, still fits.
        /// Narrowing it to int on either end would clip the value and would also change the field
        /// layout the receiver expects.
        /// </summary>
        public bool Sync_GreateBattle_BossDamage(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int AttackUnitIDX,long TotalDamage)
        {

            // Each call builds a new Message, so nothing written during one send carries over into
            // a later one.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            // The packet mode is copied from core before the first Write, so the id and every
            // argument are written under the mode the core reports at call time.
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // The receiver uses this id to pick the handler and the argument layout. In this file
            // the ids run from 27475 to 27497, one per method name, and both overloads of a name
            // use the same value, so an id must not be reused by another name here.
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27475;
            
            // The id is written first so the receiver can dispatch before reading any argument,
            // and every argument write has to come after it.
            __msg.Write( __id);
            // The receiver reads the arguments back in this order. Reordering, adding or retyping
            // a field here without the matching change on the receiving side makes every later
            // field decode wrongly.
            Nettention.Proud.Marshaler.Write( __msg, AttackUnitIDX);
            Nettention.Proud.Marshaler.Write( __msg, TotalDamage);

            // Wrapping the single remote in a one-element array lets this overload finish with the
            // same RmiSend call as the array form.
            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            // Whatever RmiSend returns is passed back unchanged, and this method neither retries
            // nor logs when the result is false.
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// The serialization is repeated here rather than shared with the single-remote form, so
        /// any change to the fields or their order has to be made in both bodies.
        /// </summary>
        public bool Sync_GreateBattle_BossDamage(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int AttackUnitIDX,long TotalDamage)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27475;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, AttackUnitIDX);
            Nettention.Proud.Marshaler.Write( __msg, TotalDamage);

            // remotes is handed to RmiSend as given, and this method does no check of its own for
            // a null, empty or duplicated array.
            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// mapType is sent as a byte, so only values 0 to 255 can travel. A map identifier of 300
        /// would not fit without changing the type on both ends.
        /// </summary>
        public bool Sync_ModeEnterCompleted(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,byte mapType)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27476;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, mapType);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the mode-entry send. Its body matches the single-remote form
        /// except for how the host list is supplied, so the same byte layout must be kept in both.
        /// </summary>
        public bool Sync_ModeEnterCompleted(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,byte mapType)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27476;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, mapType);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// msg is the string argument and __msg is the outgoing Message. The two names differ only
        /// by the leading underscores, so an edit must not swap them.
        /// </summary>
        public bool Send_MngNotice(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string msg)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27477;
            
            __msg.Write( __id);
            // The string goes through the ProudNet marshaler, which decides how a null or empty
            // string is encoded; this method adds no handling of its own.
            Nettention.Proud.Marshaler.Write( __msg, msg);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the notice send, and its single-field layout must stay the
        /// same as in the single-remote form.
        /// </summary>
        public bool Send_MngNotice(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,string msg)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27477;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, msg);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// The payload is the datas list, then rank, then winCount. The list of Shared.ViewRankData
        /// goes through global::Shared.Marshaler, while the two ints use the ProudNet marshaler.
        /// </summary>
        public bool Res_GetRankPerModeWinCountList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.ViewRankData> datas,int rank,int winCount)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27478;
            
            __msg.Write( __id);
            // The global:: prefix makes Shared resolve from the root namespace, so a Shared name
            // visible inside GameS2C cannot capture this call.
            global::Shared.Marshaler.Write( __msg, datas);
            Nettention.Proud.Marshaler.Write( __msg, rank);
            // rank and winCount are both ints, so a swapped write would not fail on the receiving
            // side. It would just show a rank of 15 as a win count and the reverse.
            Nettention.Proud.Marshaler.Write( __msg, winCount);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the rank-list send. It keeps the same three fields in the same
        /// order, so the receiver needs only one decoder for both overloads.
        /// </summary>
        public bool Res_GetRankPerModeWinCountList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.ViewRankData> datas,int rank,int winCount)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27478;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, datas);
            Nettention.Proud.Marshaler.Write( __msg, rank);
            Nettention.Proud.Marshaler.Write( __msg, winCount);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// Writes a board snapshot in four fields: state, remainTime, teamPoint and members. The
        /// two lists come after the scalar remainTime, and the receiver must follow that sequence.
        /// </summary>
        public bool Res_Occupy_Board(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.Occupy_ModeState state,int remainTime,System.Collections.Generic.List<Shared.IntBytePair> teamPoint,System.Collections.Generic.List<Shared.Occupy_Board_Member> members)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27479;
            
            __msg.Write( __id);
            // state is a Shared type, so it is written with global::Shared.Marshaler rather than
            // the ProudNet one, and the receiver has to read it with the matching overload.
            global::Shared.Marshaler.Write( __msg, state);
            Nettention.Proud.Marshaler.Write( __msg, remainTime);
            global::Shared.Marshaler.Write( __msg, teamPoint);
            global::Shared.Marshaler.Write( __msg, members);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the board send. Passing several hosts delivers one Message to
        /// all of them in a single RmiSend call instead of building one per host.
        /// </summary>
        public bool Res_Occupy_Board(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.Occupy_ModeState state,int remainTime,System.Collections.Generic.List<Shared.IntBytePair> teamPoint,System.Collections.Generic.List<Shared.Occupy_Board_Member> members)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27479;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, state);
            Nettention.Proud.Marshaler.Write( __msg, remainTime);
            global::Shared.Marshaler.Write( __msg, teamPoint);
            global::Shared.Marshaler.Write( __msg, members);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// eventIDs is a List&lt;int&gt;, but the code writes it through global::Shared.Marshaler
        /// rather than the ProudNet marshaler. The receiver must therefore decode it with the same
        /// Shared list overload.
        /// </summary>
        public bool Res_CollaboEvents(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<int> eventIDs)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27480;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, eventIDs);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the event-list send, and its payload is identical to the
        /// single-remote form.
        /// </summary>
        public bool Res_CollaboEvents(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<int> eventIDs)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27480;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, eventIDs);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// The whole list of Shared.ByteLongPair entries is a single field after the id. What a
        /// null or empty list produces is decided inside global::Shared.Marshaler.
        /// </summary>
        public bool Res_DisplayItemInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.ByteLongPair> DisplayItemInfos)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27481;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, DisplayItemInfos);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the display-item-info send, with the same one-list payload.
        /// </summary>
        public bool Res_DisplayItemInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.ByteLongPair> DisplayItemInfos)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27481;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, DisplayItemInfos);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// Only a bool follows the id, so the receiver learns the outcome from that single value.
        /// </summary>
        public bool Res_ChangeDisplayItem(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,bool success)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27482;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, success);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the change-display-item result. It writes the same single bool
        /// after id 27482.
        /// </summary>
        public bool Res_ChangeDisplayItem(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,bool success)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27482;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, success);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// Writes three fields: actorUnitIdx as a ProudNet int, then ItemType and DisplayInfo
        /// through the Shared marshaler. The mixed marshalers mean both sides must agree on the
        /// overload as well as the order.
        /// </summary>
        public bool Send_SyncChangeDisplayItem(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int actorUnitIdx,Shared.ItemType ItemType,Shared.IntShortPair DisplayInfo)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27483;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, actorUnitIdx);
            // ItemType is written before DisplayInfo, and the receiver's read order must match
            // this.
            global::Shared.Marshaler.Write( __msg, ItemType);
            global::Shared.Marshaler.Write( __msg, DisplayInfo);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the display-item sync. It uses the same three fields in the
        /// same order so that every listed host decodes it identically.
        /// </summary>
        public bool Send_SyncChangeDisplayItem(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int actorUnitIdx,Shared.ItemType ItemType,Shared.IntShortPair DisplayInfo)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27483;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, actorUnitIdx);
            global::Shared.Marshaler.Write( __msg, ItemType);
            global::Shared.Marshaler.Write( __msg, DisplayInfo);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// Only the int messageID follows the id, and no text is included in this message.
        /// </summary>
        public bool Send_MapBuffNoticeMessage(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int messageID)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27484;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, messageID);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the map-buff notice, carrying the same single int after id
        /// 27484.
        /// </summary>
        public bool Send_MapBuffNoticeMessage(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int messageID)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27484;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, messageID);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// The list of Shared.SubHeroData is the only field, and it is written by the Shared list
        /// overload.
        /// </summary>
        public bool Res_SubHeroDatas(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.SubHeroData> infos)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27485;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, infos);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the sub-hero data send, with the same single-list payload.
        /// </summary>
        public bool Res_SubHeroDatas(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.SubHeroData> infos)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27485;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, infos);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// error is a Shared.Error_Revival value written through global::Shared.Marshaler, so its
        /// wire form is whatever that overload produces.
        /// </summary>
        public bool Res_RevivalSubHero(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.Error_Revival error)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27486;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, error);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the revival result, carrying the same single Shared value.
        /// </summary>
        public bool Res_RevivalSubHero(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.Error_Revival error)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27486;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, error);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// stage and battlePower are both ints, so a misordered write would still decode without
        /// error. It would silently put a stage of 12 into battlePower and the power value into
        /// stage.
        /// </summary>
        public bool Res_InfinityDungeonInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int stage,int battlePower)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27487;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, stage);
            Nettention.Proud.Marshaler.Write( __msg, battlePower);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the dungeon info send. Keep stage before battlePower here
        /// exactly as in the single-remote form.
        /// </summary>
        public bool Res_InfinityDungeonInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int stage,int battlePower)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27487;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, stage);
            Nettention.Proud.Marshaler.Write( __msg, battlePower);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// Writes the datas list, then myRank, then myStage. The two trailing ints share a type, so
        /// swapping them would go unnoticed at decode time and show the rank as the stage.
        /// </summary>
        public bool Res_Infinity_RankPage(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.InfinityRankData> datas,int myRank,int myStage)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27488;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, datas);
            Nettention.Proud.Marshaler.Write( __msg, myRank);
            Nettention.Proud.Marshaler.Write( __msg, myStage);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the rank page send, with the same three fields in the same
        /// order.
        /// </summary>
        public bool Res_Infinity_RankPage(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.InfinityRankData> datas,int myRank,int myStage)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27488;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, datas);
            Nettention.Proud.Marshaler.Write( __msg, myRank);
            Nettention.Proud.Marshaler.Write( __msg, myStage);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// error_result is written through the Shared marshaler before Energy, which is a ProudNet
        /// int. Both are always sent, whatever value error_result holds.
        /// </summary>
        public bool Res_Infinity_UseFairySkill(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.ErrorResult error_result,int Energy)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27489;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, error_result);
            Nettention.Proud.Marshaler.Write( __msg, Energy);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the fairy-skill result, with the same two fields.
        /// </summary>
        public bool Res_Infinity_UseFairySkill(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.ErrorResult error_result,int Energy)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27489;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, error_result);
            Nettention.Proud.Marshaler.Write( __msg, Energy);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// Writes error_result followed by the cost_datas list. The list is written even when
        /// error_result reports a failure, so the receiver always reads both fields.
        /// </summary>
        public bool Res_EnterSingleGame_Infinity(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.ErrorResult error_result, System.Collections.Generic.List<Shared.CostData> cost_datas)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27490;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, error_result);
            global::Shared.Marshaler.Write( __msg, cost_datas);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the single-game entry result, with the same two-field layout.
        /// </summary>
        public bool Res_EnterSingleGame_Infinity(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.ErrorResult error_result, System.Collections.Generic.List<Shared.CostData> cost_datas)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27490;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, error_result);
            global::Shared.Marshaler.Write( __msg, cost_datas);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// Only the Shared.Error_GuildRename value follows the id.
        /// </summary>
        public bool Res_GuildReName(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.Error_GuildRename Result)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27491;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, Result);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the guild rename result, with the same single field.
        /// </summary>
        public bool Res_GuildReName(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.Error_GuildRename Result)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27491;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, Result);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// There are no arguments, so the message consists of id 27492 alone and the receiver acts
        /// on the id only.
        /// </summary>
        public bool Send_RefreshGuildinfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27492;
            
            __msg.Write( __id);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the guild refresh send. It is also only the id, so several
        /// hosts can be notified with one call.
        /// </summary>
        public bool Send_RefreshGuildinfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27492;
            
            __msg.Write( __id);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// There are no arguments, so the message consists of id 27493 alone.
        /// </summary>
        public bool Res_UseEmotion(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27493;
            
            __msg.Write( __id);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the emotion result, which also carries only the id.
        /// </summary>
        public bool Res_UseEmotion(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27493;
            
            __msg.Write( __id);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// emotionID is written before actorUnitIdx. Both are ints, so a swapped order on either
        /// side would decode cleanly but mix up which unit used which emotion.
        /// </summary>
        public bool Send_UsedEmotion(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int emotionID,int actorUnitIdx)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27494;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, emotionID);
            Nettention.Proud.Marshaler.Write( __msg, actorUnitIdx);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the used-emotion send. Passing every nearby host here delivers
        /// the same two-int payload to each of them.
        /// </summary>
        public bool Send_UsedEmotion(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int emotionID,int actorUnitIdx)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27494;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, emotionID);
            Nettention.Proud.Marshaler.Write( __msg, actorUnitIdx);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// Writes five fields: state, then the four ints remainSec, crownOwnerOIDX, scoreA and
        /// scoreB. Because four same-typed ints sit in a row, a misorder such as swapping scoreA
        /// and scoreB produces no decode error, only wrong values.
        /// </summary>
        public bool Res_SyncArena(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.Arena_ModeState state,int remainSec,int crownOwnerOIDX,int scoreA,int scoreB)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27495;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, state);
            Nettention.Proud.Marshaler.Write( __msg, remainSec);
            Nettention.Proud.Marshaler.Write( __msg, crownOwnerOIDX);
            Nettention.Proud.Marshaler.Write( __msg, scoreA);
            Nettention.Proud.Marshaler.Write( __msg, scoreB);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the arena sync, with the same five fields in the same order.
        /// </summary>
        public bool Res_SyncArena(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.Arena_ModeState state,int remainSec,int crownOwnerOIDX,int scoreA,int scoreB)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27495;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, state);
            Nettention.Proud.Marshaler.Write( __msg, remainSec);
            Nettention.Proud.Marshaler.Write( __msg, crownOwnerOIDX);
            Nettention.Proud.Marshaler.Write( __msg, scoreA);
            Nettention.Proud.Marshaler.Write( __msg, scoreB);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// targetUintIDX is written as an int before the infos list of Shared.StochasticSkill,
        /// which goes through the Shared list overload.
        /// </summary>
        public bool Sync_StochasticSkills_NewTarget(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int targetUintIDX,System.Collections.Generic.List<Shared.StochasticSkill> infos)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27496;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, targetUintIDX);
            global::Shared.Marshaler.Write( __msg, infos);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// This is the array form of the new-target skill sync, with the same int-then-list layout.
        /// </summary>
        public bool Sync_StochasticSkills_NewTarget(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int targetUintIDX,System.Collections.Generic.List<Shared.StochasticSkill> infos)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27496;
            
            __msg.Write( __id);
            Nettention.Proud.Marshaler.Write( __msg, targetUintIDX);
            global::Shared.Marshaler.Write( __msg, infos);

            return RmiSend(remotes, rmiContext, __msg, "", __id);
        }

        /// <summary>
        /// Writes two lists, skills then passives, both through global::Shared.Marshaler. This
        /// method takes one HostID, so reaching several hosts takes one call per remote, each
        /// building its own Message.
        /// </summary>
        public bool Sync_HeroSkillNPassiveDatas(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.SkillData> skills,System.Collections.Generic.List<Shared.PassiveData> passives)
        {

            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27497;
            
            __msg.Write( __id);
            global::Shared.Marshaler.Write( __msg, skills);
            global::Shared.Marshaler.Write( __msg, passives);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr, rmiContext, __msg, "", __id);
        }

    }
}
