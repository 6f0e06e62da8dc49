/*
 * Turns each server-to-client chat call into a ProudNet message and hands it to the base class's
 * RmiSend for delivery. Every call comes in two overloads, one for a single HostID and one for an
 * array of HostIDs, and both build the payload the same way. A fresh Message gets the core's
 * simple packet mode, then the call's RmiID from Common is written first, then the arguments in
 * parameter order, and RmiSend's bool is returned to the caller. Shared types go through
 * Shared.Marshaler, while strings and longs go through Nettention.Proud.Marshaler. GetRmiIDList
 * returns Common's id list, the same class the methods take their ids from.
 */
namespace ChatS2C
{
    // Serialization code for remote procedures(calls in the other computer) of S2C.
    public class Proxy : Nettention.Proud.RmiProxy
    {

        /// <summary>
        /// Sends a pong string to one host. The payload is two fields: the Res_Test id, then the
        /// string.
        /// </summary>
        public bool Res_Test(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string pong) 
        {
        
            {
                // A new Message is built on every call, so nothing written by an earlier send is
                // carried into this one.
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                // The mode is set before any Write, so it is already in place when the id and
                // every argument are written.
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                // The id is read from Common rather than stored here, so the proxy and anything
                // else using Common.Res_Test share one value.
                Nettention.Proud.RmiID __id = Common.Res_Test;
                // The id has to be the first field, because it tells the receiving side which call
                // this is before any argument is read; writing an argument first would shift the
                // whole layout.
                __msg.Write(__id);
                    					

                Nettention.Proud.Marshaler.Write(__msg, pong);

                
                // Wrapping remote in a one-element array lets the single-host overload reuse the
                // same RmiSend path as the multi-host one.
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                // RmiSend's bool is passed back unchanged; this method adds no result of its own.
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_Res_Test, __id);
            }
        }
        
        /// <summary>
        /// Builds the same payload as the single-host Res_Test, but passes remotes straight to
        /// RmiSend with no wrapping or check. With two hosts in the array, the message is still
        /// built only once and handed over with both ids.
        /// </summary>
        public bool Res_Test(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string pong) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.Res_Test;
                __msg.Write(__id);
                    					

                Nettention.Proud.Marshaler.Write(__msg, pong);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_Res_Test, __id);
            }
        }
        /// <summary>
        /// Passed to RmiSend together with Common.Res_Test by both Res_Test overloads, so the name
        /// and the id always travel as a pair.
        /// </summary>
        public const string RmiName_Res_Test = "";
        /// <summary>
        /// Reports an ErrorResult to one host. ErrorResult is a Shared type, so it is written with
        /// Shared.Marshaler rather than the ProudNet marshaler.
        /// </summary>
        public bool ResEnterChat(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult errorResult) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.ResEnterChat;
                __msg.Write(__id);
                    					

                // This single Write is the whole body after the id; how ErrorResult's fields are
                // laid out is decided by the Shared.Marshaler overload.
                Shared.Marshaler.Write(__msg, errorResult);

                
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_ResEnterChat, __id);
            }
        }
        
        /// <summary>
        /// Multi-host form of ResEnterChat; it has the same two-field payload and hands the
        /// caller's array to RmiSend as is.
        /// </summary>
        public bool ResEnterChat(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult errorResult) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.ResEnterChat;
                __msg.Write(__id);
                    					

                Shared.Marshaler.Write(__msg, errorResult);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_ResEnterChat, __id);
            }
        }
        /// <summary>
        /// Paired with Common.ResEnterChat in both ResEnterChat overloads.
        /// </summary>
        public const string RmiName_ResEnterChat = "";
        /// <summary>
        /// Sends a result plus a code string to one host. The payload order is the id, then
        /// errorResult, then csCode.
        /// </summary>
        public bool ResChat(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult errorResult, string csCode) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.ResChat;
                __msg.Write(__id);
                    					

                // The result is written before the string; a reader of ResChat has to take the
                // fields in this same order.
                Shared.Marshaler.Write(__msg, errorResult);
                    					

                // csCode uses the ProudNet string overload even though errorResult beside it used
                // Shared.Marshaler, so one message mixes both marshalers. Swapping these two
                // Writes would put the string where the result is expected.
                Nettention.Proud.Marshaler.Write(__msg, csCode);

                
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_ResChat, __id);
            }
        }
        
        /// <summary>
        /// Multi-host ResChat, with the same three-field layout of id, errorResult and csCode.
        /// </summary>
        public bool ResChat(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult errorResult, string csCode) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.ResChat;
                __msg.Write(__id);
                    					

                Shared.Marshaler.Write(__msg, errorResult);
                    					

                Nettention.Proud.Marshaler.Write(__msg, csCode);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_ResChat, __id);
            }
        }
        /// <summary>
        /// Paired with Common.ResChat in both ResChat overloads.
        /// </summary>
        public const string RmiName_ResChat = "";
        /// <summary>
        /// Delivers one ChatData record to one host. The whole record goes in a single
        /// Shared.Marshaler call, so its inner layout lives there and not here.
        /// </summary>
        public bool SendChat(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ChatData chatData) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.SendChat;
                __msg.Write(__id);
                    					

                Shared.Marshaler.Write(__msg, chatData);

                
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_SendChat, __id);
            }
        }
        
        /// <summary>
        /// Multi-host SendChat. Because the message is built once for the whole array, every host
        /// in remotes is sent the same ChatData bytes.
        /// </summary>
        public bool SendChat(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ChatData chatData) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.SendChat;
                __msg.Write(__id);
                    					

                Shared.Marshaler.Write(__msg, chatData);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_SendChat, __id);
            }
        }
        /// <summary>
        /// Paired with Common.SendChat in both SendChat overloads.
        /// </summary>
        public const string RmiName_SendChat = "";
        /// <summary>
        /// Has the same payload shape as ResEnterChat, a lone ErrorResult, but under
        /// Common.ResWhisperChat. The two messages differ only in their first field.
        /// </summary>
        public bool ResWhisperChat(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult errorResult) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.ResWhisperChat;
                __msg.Write(__id);
                    					

                Shared.Marshaler.Write(__msg, errorResult);

                
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_ResWhisperChat, __id);
            }
        }
        
        /// <summary>
        /// Multi-host ResWhisperChat, with the id then the ErrorResult.
        /// </summary>
        public bool ResWhisperChat(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult errorResult) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.ResWhisperChat;
                __msg.Write(__id);
                    					

                Shared.Marshaler.Write(__msg, errorResult);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_ResWhisperChat, __id);
            }
        }
        /// <summary>
        /// Paired with Common.ResWhisperChat in both ResWhisperChat overloads.
        /// </summary>
        public const string RmiName_ResWhisperChat = "";
        /// <summary>
        /// Delivers a whisper to one host as four fields in order: the id, fromHeroName, fromHIDX,
        /// content. For example, a sender name, the number 42 and a text are written as the id,
        /// string, long, string.
        /// </summary>
        public bool SendWhisperChat(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string fromHeroName, long fromHIDX, string content) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.SendWhisperChat;
                __msg.Write(__id);
                    					

                Nettention.Proud.Marshaler.Write(__msg, fromHeroName);
                    					

                // fromHIDX is a long, so the ProudNet marshaler's long overload is chosen here and
                // the number sits between the two strings.
                Nettention.Proud.Marshaler.Write(__msg, fromHIDX);
                    					

                // content comes last; a reader of SendWhisperChat that takes it before fromHIDX
                // would misread both fields.
                Nettention.Proud.Marshaler.Write(__msg, content);

                
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_SendWhisperChat, __id);
            }
        }
        
        /// <summary>
        /// Multi-host SendWhisperChat, with the same id, name, number and text order as the
        /// single-host form.
        /// </summary>
        public bool SendWhisperChat(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string fromHeroName, long fromHIDX, string content) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.SendWhisperChat;
                __msg.Write(__id);
                    					

                Nettention.Proud.Marshaler.Write(__msg, fromHeroName);
                    					

                Nettention.Proud.Marshaler.Write(__msg, fromHIDX);
                    					

                Nettention.Proud.Marshaler.Write(__msg, content);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_SendWhisperChat, __id);
            }
        }
        /// <summary>
        /// Paired with Common.SendWhisperChat in both SendWhisperChat overloads.
        /// </summary>
        public const string RmiName_SendWhisperChat = "";
        /// <summary>
        /// Sends one content string to one host under Common.SendSystemChat.
        /// </summary>
        public bool SendSystemChat(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string content) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.SendSystemChat;
                __msg.Write(__id);
                    					

                Nettention.Proud.Marshaler.Write(__msg, content);

                
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_SendSystemChat, __id);
            }
        }
        
        /// <summary>
        /// Multi-host SendSystemChat; the single string is written once and sent to the whole
        /// array.
        /// </summary>
        public bool SendSystemChat(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string content) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.SendSystemChat;
                __msg.Write(__id);
                    					

                Nettention.Proud.Marshaler.Write(__msg, content);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_SendSystemChat, __id);
            }
        }
        /// <summary>
        /// Paired with Common.SendSystemChat in both SendSystemChat overloads.
        /// </summary>
        public const string RmiName_SendSystemChat = "";
        /// <summary>
        /// Builds exactly the same one-string payload as SendSystemChat. Only the id,
        /// Common.SendSystemChatOnlyChatWindow, is different, so the id alone is what tells the two
        /// calls apart.
        /// </summary>
        public bool SendSystemChatOnlyChatWindow(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string content) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.SendSystemChatOnlyChatWindow;
                __msg.Write(__id);
                    					

                Nettention.Proud.Marshaler.Write(__msg, content);

                
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_SendSystemChatOnlyChatWindow, __id);
            }
        }
        
        /// <summary>
        /// Multi-host SendSystemChatOnlyChatWindow, with the id then content.
        /// </summary>
        public bool SendSystemChatOnlyChatWindow(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string content) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.SendSystemChatOnlyChatWindow;
                __msg.Write(__id);
                    					

                Nettention.Proud.Marshaler.Write(__msg, content);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_SendSystemChatOnlyChatWindow, __id);
            }
        }
        /// <summary>
        /// Paired with Common.SendSystemChatOnlyChatWindow in both of its overloads.
        /// </summary>
        public const string RmiName_SendSystemChatOnlyChatWindow = "";
        /// <summary>
        /// Answers a join with two Shared values, ret then config, both written through
        /// Shared.Marshaler after the id.
        /// </summary>
        public bool Res_Join(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult ret, Shared.ChatConfigData config) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.Res_Join;
                __msg.Write(__id);
                    					

                // ret goes before config; this order is part of the Res_Join layout.
                Shared.Marshaler.Write(__msg, ret);
                    					

                Shared.Marshaler.Write(__msg, config);

                
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_Res_Join, __id);
            }
        }
        
        /// <summary>
        /// Multi-host Res_Join, with the same id, ret, config order.
        /// </summary>
        public bool Res_Join(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ErrorResult ret, Shared.ChatConfigData config) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.Res_Join;
                __msg.Write(__id);
                    					

                Shared.Marshaler.Write(__msg, ret);
                    					

                Shared.Marshaler.Write(__msg, config);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_Res_Join, __id);
            }
        }
        /// <summary>
        /// Paired with Common.Res_Join in both Res_Join overloads.
        /// </summary>
        public const string RmiName_Res_Join = "";
        /// <summary>
        /// Sends a long chatIndx followed by a ChatData record. The long uses the ProudNet
        /// marshaler and the record uses Shared.Marshaler.
        /// </summary>
        public bool Send_Guild(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long chatIndx, Shared.ChatData chatData) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.Send_Guild;
                __msg.Write(__id);
                    					

                // The index is written ahead of the record, so it is the first argument field
                // after the id.
                Nettention.Proud.Marshaler.Write(__msg, chatIndx);
                    					

                Shared.Marshaler.Write(__msg, chatData);

                
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_Send_Guild, __id);
            }
        }
        
        /// <summary>
        /// Multi-host Send_Guild, with the id, chatIndx, then chatData.
        /// </summary>
        public bool Send_Guild(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long chatIndx, Shared.ChatData chatData) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.Send_Guild;
                __msg.Write(__id);
                    					

                Nettention.Proud.Marshaler.Write(__msg, chatIndx);
                    					

                Shared.Marshaler.Write(__msg, chatData);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_Send_Guild, __id);
            }
        }
        /// <summary>
        /// Paired with Common.Send_Guild in both Send_Guild overloads.
        /// </summary>
        public const string RmiName_Send_Guild = "";
        /// <summary>
        /// Sends a lone long, chatIdx, under its own id Common.Send_GuildChatIndx.
        /// </summary>
        public bool Send_GuildChatIndx(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long chatIdx) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.Send_GuildChatIndx;
                __msg.Write(__id);
                    					

                Nettention.Proud.Marshaler.Write(__msg, chatIdx);

                
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_Send_GuildChatIndx, __id);
            }
        }
        
        /// <summary>
        /// Multi-host Send_GuildChatIndx, with the id then one long.
        /// </summary>
        public bool Send_GuildChatIndx(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long chatIdx) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.Send_GuildChatIndx;
                __msg.Write(__id);
                    					

                Nettention.Proud.Marshaler.Write(__msg, chatIdx);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_Send_GuildChatIndx, __id);
            }
        }
        /// <summary>
        /// Paired with Common.Send_GuildChatIndx in both of its overloads.
        /// </summary>
        public const string RmiName_Send_GuildChatIndx = "";
        /// <summary>
        /// Sends a whole list of ChatLogData in one Shared.Marshaler call. How the count and the
        /// elements are encoded is up to that overload.
        /// </summary>
        public bool Res_GuildChatLog(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ChatLogData> list) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.Res_GuildChatLog;
                __msg.Write(__id);
                    					

                // The list is passed as it is; this method neither copies it nor looks at its
                // length before writing.
                Shared.Marshaler.Write(__msg, list);

                
                Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1] { remote } ;
                return RmiSend(__sendTo, rmiContext, __msg, RmiName_Res_GuildChatLog, __id);
            }
        }
        
        /// <summary>
        /// Multi-host Res_GuildChatLog; the list is serialized once and the same bytes go to every
        /// host in remotes.
        /// </summary>
        public bool Res_GuildChatLog(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ChatLogData> list) 
        {
        
            {
                Nettention.Proud.Message __msg = new Nettention.Proud.Message();
                __msg.SimplePacketMode = core.IsSimplePacketMode();
                Nettention.Proud.RmiID __id = Common.Res_GuildChatLog;
                __msg.Write(__id);
                    					

                Shared.Marshaler.Write(__msg, list);

                
                return RmiSend(remotes, rmiContext, __msg, RmiName_Res_GuildChatLog, __id);
            }
        }
        /// <summary>
        /// Paired with Common.Res_GuildChatLog in both Res_GuildChatLog overloads.
        /// </summary>
        public const string RmiName_Res_GuildChatLog = "";
        public const string RmiName_First = "";
        /// <summary>
        /// Returns Common.RmiIDList, so the listed ids and the ids written at the head of each
        /// message come from the same Common class.
        /// </summary>
        public override Nettention.Proud.RmiID[] GetRmiIDList() 
        { 
            return Common.RmiIDList; 
        }

    }
}
