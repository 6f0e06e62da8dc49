using System;
using System.Collections.Generic;
using Nettention.Proud;
using PO;
using PO.Network;
using PO.UI;
using PParam3;
using Shared;
using UnityEngine;
using WebSocketSharp.Server;
using Xunit;
using ZENMERO;
using Assert = Xunit.Assert;

namespace Tests
{
    // The chat job: the chat manager joins the chat server of the test through Interface.setup()'s chat client,
    // sends what is typed in the chat window and files what the server pushes.
    public class ChatJobTests : IDisposable
    {
        // The chat manager (the Prepare state creates it, the character-select state readies it), the account as the
        // contents server's answer and the entered hero leave it, and the world of that hero.
        public ChatJobTests()
        {
            // Runs before the game data is loaded and the chat manager is created and initialised.
            NetworkJobTests.Prepare();
            GameSetup.LoadGameData();
            ChatManager._createSingleton();
            Singleton<ChatManager>.Instance.Init();
            Account account = Singleton<Account>.Instance;
            account.prepareContainers(false);
            // The join request carries these four values in this order, which is the "31 9001 Ria
            // 1" the chat test expects.
            account.AccountIDX = 31;
            account.ConnectedHeroIdx = 9001;
            account.CurrentHeroData = new HeroData { HIDX = 9001, HeroName = "Ria", AllianceType = 1 };
            SingletonMB<World>._createSingleton();
        }

        public void Dispose()
        {
            // The interface is disconnected before the world and the package are destroyed, so
            // each test starts with none of the three.
            Interface.disconnect();
            SingletonMB<World>._destroySingleton();
            PParam.Destroy();
        }

        // The chat window's prefab holds its list area (engine data): the test builds the window without its art.
        static WinChatting ChatWindow()
        {
            var window = new GameObject("WinChatting");
            // Unity runs a component's Awake only once its object is active. Both objects stay
            // inactive until _chatListArea is set, so the window starts with its list area already
            // in place.
            window.SetActive(false);
            var area = new GameObject("WigChatListArea");
            area.SetActive(false);
            GameSetup.SetField(window.AddComponent<WinChatting>(), "_chatListArea", area.AddComponent<WigChatListArea>());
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
                // joined stays null until the callback fires, and the pump below waits on exactly
                // that.
                chat.TryConnectChatServer(ok => joined = ok);
                server.Accept();
                var got = new List<string>();
                var c2s = new ChatC2S.Stub();
                c2s.Req_Join = (remote, ctx, serverId, data) => { got.Add(data.AIDX + " " + data.HIDX + " " + data.HeroName + " " + data.AllianceType); return true; };
                c2s.Req_Alliance = (remote, ctx, serverId, alliance, content) => { got.Add(alliance + " " + content); return true; };
                // The first request read is the join, whose four values go into got.
                server.Read(c2s, () => got.Count == 1);
                var s2c = new ChatS2C.Proxy();
                server.Send(server.Written(s2c, p => p.Res_Join(HostID.HostID_Server, RmiContext.ReliableSend, ErrorResult.SUCCESS, new ChatConfigData())));
                NetworkJobTests.Pump(() => joined != null);
                Assert.True(joined);
                Assert.True(Interface.client<IChat>().IsLogin);

                WinChatting window = ChatWindow();
                // One empty SUCCESS answer serves every typed message.
                byte[] chatAnswer = server.Written(s2c, p => p.ResChat(HostID.HostID_Server, RmiContext.ReliableSend, ErrorResult.SUCCESS, string.Empty));
                foreach (string typed in new[] { "hello", "", "again" })
                {
                    int before = got.Count;
                    window.OnContentSubmitFromMacro(-1, typed); // what the input line submits: no macro (-1)
                    // An empty line sends nothing, so there is nothing to read or answer. Reading
                    // here would wait for a request that never comes.
                    if (typed.Length == 0)
                        continue;
                    server.Read(c2s, () => got.Count > before);
                    server.Send(chatAnswer);
                    // The next message is typed only once the client no longer waits for an answer
                    // packet.
                    NetworkJobTests.Pump(() => !ResponseLock.IsWaitingPacket);
                }
                // Worked out the same way as the message content's L: part, so the expected
                // strings hold on any machine language.
                string language = Utility.CheckLanguageCode(TalionUtilPlugin.GetLanguageCode());
                Assert.Equal(new[] { "31 9001 Ria 1", "1 T:0|L:" + language + "|C:-1|M:hello", "1 T:0|L:" + language + "|C:-1|M:again" }, got);

                server.Send(server.Written(s2c, p => p.SendChat(HostID.HostID_Server, RmiContext.ReliableSend, new Shared.ChatData { ChatType = ChatType.Normal, ChannelType = ChannelType.Alliance, FromHeroName = "Kai", FromHIDX = 77, Content = "T:0|L:en|C:-1|M:hi all" })));
                server.Send(server.Written(s2c, p => p.SendWhisperChat(HostID.HostID_Server, RmiContext.ReliableSend, "Mia", 78, "T:0|L:en|C:-1|M:psst")));
                // Waits on the whisper, the later of the two pushes on the same connection, so the
                // alliance push is filed by then.
                NetworkJobTests.Pump(() => chat.GetListChatDataInfo(ChatMsgType.WHISPER).Count == 1);
                // srcMessage is the part after "M:": "T:0|L:en|C:-1|M:hi all" is filed as "hi
                // all".
                Assert.Equal(new[] { "Kai hi all" }, chat.GetListChatDataInfo(ChatMsgType.ALLIANCE).ConvertAll(c => c.senderName + " " + c.srcMessage));
                Assert.Equal(new[] { "Mia psst" }, chat.GetListChatDataInfo(ChatMsgType.WHISPER).ConvertAll(c => c.senderName + " " + c.srcMessage));
            }
        }
        // The messenger's websocket server (websocket-sharp's): its web API answers the health check and the client
        // request, and its socket service pushes to the client.
        sealed class Pusher : WebSocketBehavior { }

        [Fact]
        public void WebSocketMessengerConnectsAndFilesPushedJsonButDropsTheRest()
        {
            // Binding to port 0 lets the OS pick a free port. The probe is stopped so the HTTP
            // server can take that port.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new HttpServer(System.Net.IPAddress.Loopback, port);
            var asked = new List<string>();
            server.OnGet += (sender, e) =>
            {
                // OnGet runs on the server's threads while the test thread reads asked.
                lock (asked) asked.Add(e.Request.Url.AbsolutePath);
                string path = e.Request.Url.AbsolutePath;
                // Only the health check and this one client path are answered; any other path gets
                // 404 with an empty body.
                string reply = path == "/_healthcheck" ? "{}" : path == "/api/client/39001" ? "{\"id\":\"39001\",\"token\":\"tk-ws\",\"channels\":[]}" : null;
                e.Response.StatusCode = reply == null ? 404 : 200;
                WebSocketSharp.Ext.WriteContent(e.Response, System.Text.Encoding.UTF8.GetBytes(reply ?? string.Empty));
            };
            server.AddWebSocketService<Pusher>("/");
            server.Start();
            // Reset to 0 in finally, so later tests keep the Proud chat path.
            Config.EnableWebSocketChatSever = 1;
            try
            {
                // The character-select state's messenger, of the region the title state chose; the chat server's
                // address, as the contents server's answer gives it.
                Singleton<Account>.Instance.CurrentRegionData = new PParamData_One.Data_LoginServerRegion { ID = 3 };
                SingletonMB<WebSocketMessenger>.Instance.Init();
                ChatManager.serverIP = "127.0.0.1";
                ChatManager.serverPort = port;
                ChatManager chat = Singleton<ChatManager>.Instance;
                var connected = new List<bool>();
                chat.TryConnectServer(connected.Add);
                NetworkJobTests.Pump(() => connected.Count > 0);
                Assert.Equal(new[] { true }, connected);
                // The health check is asked before the client request.
                Assert.Equal(new[] { "/_healthcheck", "/api/client/39001" }, asked);

                WebSocketSessionManager sessions = server.WebSocketServices["/"].Sessions;
                // Each list below expects exactly one entry, so this non-JSON push must be dropped
                // without being filed.
                sessions.Broadcast("not json");
                // The sender's client id "377" is filed as hero 77, and "378" below as 78, as the
                // asserts expect.
                sessions.Broadcast("{\"from_client\":\"377\",\"from_client_name\":\"Kai\",\"data\":\"T:0|L:en|C:-1|M:hi all\",\"message_type\":\"Normal\",\"channel_type\":\"Alliance\"}");
                NetworkJobTests.Pump(() => chat.GetListChatDataInfo(ChatMsgType.ALLIANCE).Count == 1);
                sessions.Broadcast("{\"from_client\":\"378\",\"from_client_name\":\"Mia\",\"data\":\"T:0|L:en|C:-1|M:psst\",\"message_type\":\"Whisper\",\"channel_type\":\"None\"}");
                NetworkJobTests.Pump(() => chat.GetListChatDataInfo(ChatMsgType.WHISPER).Count == 1);

                Assert.Equal(new[] { "Kai 77 hi all" }, chat.GetListChatDataInfo(ChatMsgType.ALLIANCE).ConvertAll(c => c.senderName + " " + c.refHeroIdx + " " + c.srcMessage));
                Assert.Equal(new[] { "Mia 78 psst" }, chat.GetListChatDataInfo(ChatMsgType.WHISPER).ConvertAll(c => c.senderName + " " + c.refHeroIdx + " " + c.srcMessage));
                Assert.True(SingletonMB<WebSocketMessenger>.Instance.IsConnected);
                // The pushes do not call the connect callback again.
                Assert.Equal(new[] { true }, connected);
                // Disconnected before the server stops in finally.
                SingletonMB<WebSocketMessenger>.Instance.DisconnectServer();
            }
            finally
            {
                Config.EnableWebSocketChatSever = 0;
                server.Stop();
            }
        }
    }
}
