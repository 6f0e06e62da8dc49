using System;
using System.Collections.Generic;
using System.IO;
using Nettention.Proud;
using PO;
using PO.Network;
using PO.UI;
using PParam3;
using PParamDTO;
using Shared;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    // The chat job: the chat manager joins the chat server of the test through Interface.setup()'s chat client,
    // sends what is typed in the chat window and files what the server pushes.
    public class ChatJobTests : IDisposable
    {
        // The character-select state's chat manager; the contents server's answer prepares the account; the world of the hero.
        public ChatJobTests()
        {
            NetworkJobTests.Prepare();
            LoadSharedConstants();
            ChatManager._createSingleton();
            Singleton<ChatManager>.Instance.Init();
            Account account = Singleton<Account>.Instance;
            account.prepareContainers(false);
            account.AccountIDX = 31;
            account.ConnectedHeroIdx = 9001;
            account.CurrentHeroData = new HeroData { HIDX = 9001, HeroName = "Ria", AllianceType = 1 };
            SingletonMB<World>._createSingleton();
        }

        public void Dispose()
        {
            Interface.disconnect();
            PParam.Destroy();
        }

        // The account's containers read the shared constants of the game data: every one, each 1.
        internal static void LoadSharedConstants()
        {
            var content = new List<int>();
            foreach (int id in Enum.GetValues(typeof(PParamData_One._ID_ShareConstant)))
                content.AddRange(new[] { id, 1 });
            var table = new TableDTO { id_string = "ShareConstant", no_rows = content.Count / 2, content = content.ToArray(), fields = new List<FieldDTO> { new FieldDTO { id_string = "ID", key_value = 1 }, new FieldDTO { id_string = "Value" } } };
            var stream = new MemoryStream();
            new PParamDTOSerializer().Serialize(stream, new PParamData { header = new HeaderDTO { major_version = 1 }, tables = new List<TableDTO> { table } });
            PParam.Destroy();
            PParam.InitByBytes(stream.ToArray());
        }

        // The chat window's prefab holds its list area (engine data): the test builds the window without its art.
        static WinChatting ChatWindow()
        {
            var window = new GameObject("WinChatting");
            window.SetActive(false);
            var area = new GameObject("WigChatListArea");
            area.SetActive(false);
            NetworkJobTests.SetField(window.AddComponent<WinChatting>(), "_chatListArea", area.AddComponent<WigChatListArea>());
            window.SetActive(true);
            return window.GetComponent<WinChatting>();
        }

        [Fact]
        public void JoinsSendsTypedMessagesButNotAnEmptyOneAndFilesPushedOnes()
        {
            using (var server = new NetworkJobTests.ProudListener())
            {
                // The chat server's address, as the contents server's answer gives it to the character-select state.
                ChatManager.serverIP = "127.0.0.1";
                ChatManager.serverPort = server.Port;
                ChatManager chat = Singleton<ChatManager>.Instance;
                bool? joined = null;
                chat.TryConnectChatServer(ok => joined = ok);
                server.Accept();
                var got = new List<string>();
                var c2s = new ChatC2S.Stub();
                c2s.Req_Join = (remote, ctx, serverId, data) => { got.Add(data.AIDX + " " + data.HIDX + " " + data.HeroName + " " + data.AllianceType); return true; };
                c2s.Req_Alliance = (remote, ctx, serverId, alliance, content) => { got.Add(alliance + " " + content); return true; };
                server.Read(c2s, () => got.Count == 1);
                var s2c = new ChatS2C.Proxy();
                server.Send(server.Written(s2c, p => p.Res_Join(HostID.HostID_Server, RmiContext.ReliableSend, ErrorResult.SUCCESS, new ChatConfigData())));
                NetworkJobTests.Pump(() => joined != null);
                Assert.True(joined);
                Assert.True(Interface.client<IChat>().IsLogin);

                WinChatting window = ChatWindow();
                byte[] sent = server.Written(s2c, p => p.ResChat(HostID.HostID_Server, RmiContext.ReliableSend, ErrorResult.SUCCESS, string.Empty));
                foreach (string typed in new[] { "hello", "", "again" })
                {
                    int before = got.Count;
                    window.OnContentSubmitFromMacro(-1, typed);
                    if (typed.Length == 0)
                        continue;
                    server.Read(c2s, () => got.Count > before);
                    server.Send(sent);
                    NetworkJobTests.Pump(() => !ResponseLock.IsWaitingPacket);
                }
                string language = Utility.CheckLanguageCode(TalionUtilPlugin.GetLanguageCode());
                Assert.Equal(new[] { "31 9001 Ria 1", "1 T:0|L:" + language + "|C:-1|M:hello", "1 T:0|L:" + language + "|C:-1|M:again" }, got);

                server.Send(server.Written(s2c, p => p.SendChat(HostID.HostID_Server, RmiContext.ReliableSend, new Shared.ChatData { ChatType = ChatType.Normal, ChannelType = ChannelType.Alliance, FromHeroName = "Kai", FromHIDX = 77, Content = "T:0|L:en|C:-1|M:hi all" })));
                server.Send(server.Written(s2c, p => p.SendWhisperChat(HostID.HostID_Server, RmiContext.ReliableSend, "Mia", 78, "T:0|L:en|C:-1|M:psst")));
                NetworkJobTests.Pump(() => chat.GetListChatDataInfo(ChatMsgType.WHISPER).Count == 1);
                Assert.Equal(new[] { "Kai hi all" }, chat.GetListChatDataInfo(ChatMsgType.ALLIANCE).ConvertAll(c => c.senderName + " " + c.srcMessage));
                Assert.Equal(new[] { "Mia psst" }, chat.GetListChatDataInfo(ChatMsgType.WHISPER).ConvertAll(c => c.senderName + " " + c.srcMessage));
            }
        }
    }
}
