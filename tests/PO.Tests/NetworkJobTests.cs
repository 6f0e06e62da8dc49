using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using PO;
using PO.Network;
using PO.Webman;
using PParam3;
using PParamDTO;
using SharedWeb;
using UnityEngine;
using Xunit;
using ZENMERO;
using Assert = Xunit.Assert;
using static Tests.GameSetup;

namespace Tests
{
    // The network jobs, started as the game starts them: the boot object, the Prepare state's singletons and
    // Interface.setup(); servers are listeners of the test on 127.0.0.1, found through the game's own settings.
    public class NetworkJobTests : IDisposable
    {
        public NetworkJobTests()
        {
            Prepare();
        }

        // The boot object (Main.Start creates the core singletons; Main.Update runs the network each frame), then what
        // GameState_Prepare sets up before and after Hive's sign-in (enter, _onSceneLoadComplete, _prepare).
        internal static void Prepare()
        {
            if (UnityEngine.Object.FindObjectOfType<Main>() == null)
                new GameObject("Main").AddComponent<Main>();
            EngineLoop.Step(1f / 30f);
            // A world object an earlier test left half made would stop the world state's leave.
            SingletonMB<World>._destroySingleton();
            Main.PlayWithoutServer = false;
            Options.InitLanguageType();
            WebSocketMessenger._createSingleton();
            Login_WebPostRequest._createSingleton();
            Content_WebPostRequest._createSingleton();
            Interface.setup();
            Singleton<Account>._destroySingleton();
            HiveMain.initAuthSystem((ready, error, code) => Singleton<Account>._createSingleton());
            Loading._createSingleton();
            Loading.Instance.Init();
            LoadingCircle();
        }

        public void Dispose()
        {
            Interface.disconnect();
            WebmanAuthConfig.SetUserApiBaseUrl(string.Empty);
            PParam.Destroy();
        }

        // Frames of the engine's loop until done.
        internal static void Pump(Func<bool> done)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(10);
            while (!done() && DateTime.UtcNow < until)
            {
                EngineLoop.Step(1f / 30f);
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        // A web server of the test: each request ("POST /path", body) is recorded and answered with the given JSON.
        internal sealed class WebListener : IDisposable
        {
            readonly HttpListener _http = new HttpListener();
            public readonly string Url;
            public readonly List<string> Requests = new List<string>();

            public WebListener(Func<string, string, string> answer)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                _http.Prefixes.Add(Url + "/");
                _http.Start();
                new Thread(() =>
                {
                    while (_http.IsListening)
                    {
                        HttpListenerContext ctx;
                        try { ctx = _http.GetContext(); }
                        catch (Exception) { return; }
                        string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        string request = ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath;
                        lock (Requests) Requests.Add(request + " " + body);
                        byte[] reply = Encoding.UTF8.GetBytes(answer(request, body) ?? "{}");
                        ctx.Response.ContentType = "application/json";
                        ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                        ctx.Response.Close();
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() { _http.Close(); }
        }

        // LoginModule_DevLS as the title state runs it; its steps are reached the way TitleUI's buttons reach them.
        sealed class DevLogin : LoginModule_DevLS
        {
            public DevLogin() : base(null) { }
            public List<ResGetServerGroupInfos_ServerGroupData> Groups { get { return _listServerGroupData; } }
            public void GetServerList(Action done) { _getSeverList(done); }
            public void Login(short group, Action done)
            {
                _selectServerGroupID = group;
                _loginToLoginServer(done);
            }
        }

        [Fact]
        public void SignsInGetsTheServerGroupsAndLogsInButABlackListedAnswerSetsNoKey()
        {
            Error_Login loginAnswer = Error_Login.SUCCESS;
            using (var server = new WebListener((request, body) =>
            {
                if (request == "POST /open/game/login")
                    return body == "account=hero01&password=secret" ? "{\"code\":0,\"data\":{\"user\":{\"id\":77},\"token\":\"tk-1\"}}" : "{\"code\":1}";
                if (request == "POST /login/ReqGetServerGroupInfos")
                    return "{\"LastSGID\":2,\"ResponseCode\":200,\"ServerGroupList\":[{\"ID\":1,\"ServerName\":\"Dawn\",\"CurUser\":120,\"MaxUser\":2000},{\"ID\":2,\"ServerName\":\"Dusk\",\"CurUser\":1900,\"MaxUser\":2000}]}";
                if (request == "POST /login/ReqLogin")
                    return "{\"ErrorResult\":" + (int)loginAnswer + ",\"LoginKey\":5150,\"ResponseCode\":200}";
                return null;
            }))
            {
                // The title screen's settings: the web account server and the saved account.
                WebmanAuthConfig.SetUserApiBaseUrl(server.Url);
                WebmanAuthConfig.PersistSuccessfulWebmanLogin("hero01", "secret");
                hive.ResultAPI.ErrorCode? signedIn = null;
                WebmanAccountGate.BeginLoginFlow(null, (code, player) => signedIn = code, false);
                Pump(() => signedIn != null);
                Assert.Equal(hive.ResultAPI.ErrorCode.SUCCESS, signedIn);
                Assert.Equal(("77", "tk-1", "wm:77"), (WebmanSession.UserIdNumeric, WebmanSession.Token, Main.LoginAuthKey));

                // The login server's address, as the region row gives it to the title state.
                Main.LoginServerIP = server.Url + "/login/";
                Interface.client<ILogin>().connect(Main.LoginServerIP, 0, null);
                var login = new DevLogin();
                bool listed = false;
                login.GetServerList(() => listed = true);
                Pump(() => listed);
                Assert.Equal(new[] { "1 Dawn 120/2000", "2 Dusk 1900/2000" }, login.Groups.ConvertAll(g => g.ID + " " + g.ServerName + " " + g.CurUser + "/" + g.MaxUser));

                bool loggedIn = false;
                login.Login(2, () => loggedIn = true);
                Pump(() => loggedIn);
                Assert.Equal(5150, Singleton<Account>.Instance.LoginKey);
                Assert.Contains(server.Requests, r => r.StartsWith("POST /login/ReqLogin") && r.Contains("\"ServiceGroupID\":2") && r.Contains("\"WebmanToken\":\"tk-1\""));

                // A black-listed answer: the login goes no further (the network response is hidden once it is read).
                Singleton<Account>.Instance.LoginKey = 0;
                loginAnswer = Error_Login.FAILED_IN_BLACK_LIST;
                bool blackListedIn = false;
                login.Login(2, () => blackListedIn = true);
                Pump(() => !Singleton<PO.UI.Manager>.Instance.IsWaitingNetworkResponse());
                Assert.False(blackListedIn);
                Assert.Equal(0, Singleton<Account>.Instance.LoginKey);
            }
        }

        // A ProudNet server of the test on 127.0.0.1: the game's client connects to it; what the server's own proxy
        // writes (carried by a NetClient of the test) is read back here and sent on to the game's client.
        internal sealed class ProudListener : IDisposable
        {
            readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            readonly Nettention.Proud.NetClient _writer = new Nettention.Proud.NetClient();
            Socket _client, _written;
            public readonly int Port;

            public ProudListener()
            {
                _listener.Start();
                Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            }

            public void Accept()
            {
                Pump(() => _listener.Pending());
                _client = _listener.AcceptSocket();
            }

            // The client's calls, until the stub has taken one it handles (a heartbeat may come first).
            public void Read(Nettention.Proud.RmiStub stub, Func<bool> handled)
            {
                while (!handled())
                {
                    Pump(() => _client.Available > 0);
                    stub.ProcessReceivedMessage(new Nettention.Proud.ReceivedMessage(new Nettention.Proud.Message(ProtocolTests.ReadFrame(_client)), (Nettention.Proud.HostID)7), null);
                }
            }

            public byte[] Written<T>(T proxy, Action<T> send) where T : Nettention.Proud.RmiProxy
            {
                if (_written == null)
                {
                    bool joined = false;
                    _writer.JoinServerCompleteHandler = (info, reply) => joined = true;
                    _writer.Connect(new Nettention.Proud.NetConnectionParam { serverIP = "127.0.0.1", serverPort = (ushort)Port });
                    _written = _listener.AcceptSocket();
                    Pump(() => { _writer.FrameMove(); return joined; });
                }
                _writer.AttachProxy(proxy);
                send(proxy);
                return ProtocolTests.ReadFrame(_written);
            }

            public void Send(byte[] frame) { ProtocolTests.WriteFrame(_client, frame); }

            public void Dispose()
            {
                _writer.Disconnect();
                if (_client != null) _client.Close();
                if (_written != null) _written.Close();
                _listener.Stop();
            }
        }

        [Fact]
        public void WorldStateEntersTheGameAndTheServersAnswersReachTheReceiverButAnUnknownIdReachesNone()
        {
            const int Map = 1478, Warrior = (int)PParamData_One._ID_Hero.H_Warrior;
            LoadGameData(Table("Map", new[] { "ID" }, Map), Table("Hero", new[] { "ID" }, Warrior));
            using (var server = new ProudListener())
            {
                // What the character-select state does on the contents server's answer: the login key, the game
                // server's address, the chosen hero, the world state and (once the state before it has left, as
                // leaving a world removes them) the account's containers.
                Account account = Singleton<Account>.Instance;
                account.LoginKey = 5150;
                account.AccountIDX = 31;
                account.ConnectedHeroIdx = 9001;
                account.LastZonePParamID = Map;
                Interface.client<IGame>().IP = "127.0.0.1";
                Interface.client<IGame>().Port = server.Port;
                Singleton<GameStateManager>.Instance.changeState(GameState.Type.World);
                EngineLoop.Step(1f / 30f);
                account.prepareContainers(false);
                server.Accept();

                var got = new List<string>();
                var c2s = new GameC2S.Stub();
                c2s.Req_GetPParamVersion = (remote, ctx) => { got.Add("version"); return true; };
                c2s.Req_EnterGame = (remote, ctx, accountIdx, hero, zone, info, key) => { got.Add(accountIdx + " " + hero + " " + zone + " " + info.market + " " + key); return true; };
                server.Read(c2s, () => got.Count == 1);
                var s2c = new GameS2C.Proxy();
                server.Send(server.Written(s2c, p => p.Res_GetPParamVersion(Nettention.Proud.HostID.HostID_Server, Nettention.Proud.RmiContext.ReliableSend, 1, 0, 0)));
                server.Read(c2s, () => got.Count == 2);
                Assert.Equal(new[] { "version", "31 9001 1478 100 5150" }, got);

                // The server's answers, written by the game's own GameS2C proxy; before them, one of an id no call has.
                byte[] answer = server.Written(s2c, p => p.Res_EnterGame(Nettention.Proud.HostID.HostID_Server, Nettention.Proud.RmiContext.ReliableSend, Shared.ErrorResult.SUCCESS, 4242));
                byte[] unknown = (byte[])answer.Clone();
                BitConverter.GetBytes(9999999).CopyTo(unknown, 0);
                BitConverter.GetBytes(1111).CopyTo(unknown, unknown.Length - 4);
                Guid mode = Guid.NewGuid();
                var hero9001 = new Shared.HeroData { HIDX = 9001, PParamID = Warrior, HeroName = "Ria", LastZonePParamID = Map, GuildSimpleData = new Shared.GuildSimpleData(), HeroShapeData = new Shared._HeroShapeData() };
                server.Send(unknown);
                server.Send(answer);
                server.Send(server.Written(s2c, p => p.Send_ServerLoadComplete(Nettention.Proud.HostID.HostID_Server, Nettention.Proud.RmiContext.ReliableSend, hero9001, mode)));
                Pump(() => account.CurrentHeroData != null);

                Assert.Equal(4242, account.CurrentUnitIdx);
                Assert.Equal(mode, account.Mode_GUID);
                Assert.Equal(("Ria", PParamData_One._ID_Hero.H_Warrior), (account.CurrentHeroData.HeroName, account.CurrentHeroID));
                Assert.True(Interface.client<IGame>().isConnected());

                // The talisman storage, one of the world's first requests: its callback runs once the answer has filled it.
                c2s.Req_TalismanListInStorage = (remote, ctx) => { got.Add("talismans"); return true; };
                PO.Logic.Talisman.prepare();
                int stored = -1;
                PO.Logic.Talisman.Req_TalismanListInStorage(() => stored = account.TalismanContainer.GetInvenList().Count);
                server.Read(c2s, () => got.Count == 3);
                Assert.Equal(-1, stored);
                var talisman = new Shared.TalismanData { ItemIdx = 5, StorageType = Shared.TalismanStorageType.Inven };
                server.Send(server.Written(s2c, p => p.Res_TalismanListInStorage(Nettention.Proud.HostID.HostID_Server, Nettention.Proud.RmiContext.ReliableSend,
                    Shared.TalismanMessage.TALISMAN_SUCCESS, new List<Shared.TalismanData>(), new List<Shared.TalismanData> { talisman }, 25, 500)));
                Pump(() => stored >= 0);
                Assert.Equal(1, stored);
            }
        }
    }
}
