using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nettention.Proud;
using Shared;
using Xunit;

namespace Tests
{
    // The job "send a request and handle its answer": the client's GameC2S proxy writes a call that
    // the ProudNet stand-in carries over TCP to this machine, where the matching GameC2S stub decodes
    // it; the server's GameS2C answer comes back the same way into the client's GameS2C stub.
    public class ProtocolTests : IDisposable
    {
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        readonly NetClient _client = new NetClient();
        readonly NetClient _server = new NetClient();
        readonly Socket _clientConn;
        readonly Socket _serverConn;

        public ProtocolTests()
        {
            _listener.Start();
            _clientConn = Join(_client);
            _serverConn = Join(_server);
        }

        public void Dispose()
        {
            _client.Disconnect();
            _server.Disconnect();
            _clientConn.Close();
            _serverConn.Close();
            _listener.Stop();
        }

        Socket Join(NetClient netClient)
        {
            bool joined = false;
            netClient.JoinServerCompleteHandler = (info, reply) => joined = info.errorType == ErrorType.Ok;
            netClient.Connect(new NetConnectionParam { serverIP = "127.0.0.1", serverPort = (ushort)((IPEndPoint)_listener.LocalEndpoint).Port });
            Socket conn = _listener.AcceptSocket();
            Pump(netClient, () => joined);
            return conn;
        }

        static void Pump(NetClient netClient, Func<bool> done)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(10);
            while (!done() && DateTime.UtcNow < until)
            {
                netClient.FrameMove();
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        // One frame as the stand-in sends it: its length (4 bytes, little-endian), then the message.
        static byte[] ReadFrame(Socket conn)
        {
            byte[] header = ReadBytes(conn, 4);
            return ReadBytes(conn, BitConverter.ToInt32(header, 0));
        }

        static byte[] ReadBytes(Socket conn, int count)
        {
            byte[] buffer = new byte[count];
            for (int done = 0; done < count;)
            {
                int n = conn.Receive(buffer, done, count - done, SocketFlags.None);
                Assert.True(n > 0);
                done += n;
            }
            return buffer;
        }

        static void WriteFrame(Socket conn, byte[] payload)
        {
            conn.Send(BitConverter.GetBytes(payload.Length));
            conn.Send(payload);
        }

        // What the server's GameS2C proxy sent, as it reached this machine.
        byte[] SendHealToArea(Action<GameS2C.Proxy> send)
        {
            GameS2C.Proxy s2c = new GameS2C.Proxy();
            _server.AttachProxy(s2c);
            send(s2c);
            return ReadFrame(_serverConn);
        }

        [Fact]
        public void RequestReachesTheServerStubWithItsValues()
        {
            GameC2S.Proxy c2s = new GameC2S.Proxy();
            _client.AttachProxy(c2s);
            HeroSkillStartData_Full sent = new HeroSkillStartData_Full { Time = 1.5f, TargetUnitIdx = 77, SkillPParamID = 30012, remainTimeMS = 900, X = -12.25f, Z = 40.5f, AniIndex = 2, Direction = 5, StackCnt = 3 };
            Assert.True(c2s.Sync_HeroSkillStartData_Full(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, 4000000001u, 9000000000000000001ul, sent));

            GameC2S.Stub stub = new GameC2S.Stub();
            uint key = 0;
            ulong time = 0;
            HeroSkillStartData_Full got = null;
            stub.Sync_HeroSkillStartData_Full = (remote, ctx, k, t, data) => { key = k; time = t; got = data; return true; };
            Message msg = new Message(ReadFrame(_clientConn));

            Assert.True(stub.ProcessReceivedMessage(new ReceivedMessage(msg, (HostID)7), null));
            Assert.Equal(4000000001u, key);
            Assert.Equal(9000000000000000001ul, time);
            Assert.Equal(new object[] { 1.5f, 77, 30012, 900, -12.25f, 40.5f, (byte)2, (byte)5, (byte)3 },
                new object[] { got.Time, got.TargetUnitIdx, got.SkillPParamID, got.remainTimeMS, got.X, got.Z, got.AniIndex, got.Direction, got.StackCnt });
        }

        [Fact]
        public void AnswerReachesTheClientHandler()
        {
            GameS2C.Stub stub = new GameS2C.Stub();
            _client.AttachStub(stub);
            object[] got = null;
            stub.Send_Heal_ToAREA = (remote, ctx, unit, heal, hp, actor, objType, objIdx, buffs) =>
            {
                got = new object[] { remote, unit, heal, hp, actor, objType, objIdx, buffs.SkillPParamID, buffs.SkillEffectPParamID, buffs.BuffPParamID };
                return true;
            };
            byte[] frame = SendHealToArea(s2c => s2c.Send_Heal_ToAREA(HostID.HostID_Server, RmiContext.ReliableSend, 31, 250, 1800, 12, (byte)1, 4, new BuffIDSet { SkillPParamID = 501, SkillEffectPParamID = 502, BuffPParamID = 503 }));

            WriteFrame(_clientConn, frame);
            Pump(_client, () => got != null);
            Assert.Equal(new object[] { HostID.HostID_Server, 31, 250, 1800, 12, (byte)1, 4, 501, 502, 503 }, got);
        }

        [Fact]
        public void CutShortAnswerFailsTheReadCheckAndReachesNoHandler()
        {
            GameS2C.Stub stub = new GameS2C.Stub();
            _client.AttachStub(stub);
            bool handled = false;
            Exception refused = null;
            stub.Send_Heal_ToAREA = (remote, ctx, unit, heal, hp, actor, objType, objIdx, buffs) => handled = true;
            _client.ExceptionHandler = (remote, e) => refused = e;
            byte[] frame = SendHealToArea(s2c => s2c.Send_Heal_ToAREA(HostID.HostID_Server, RmiContext.ReliableSend, 31, 250, 1800, 12, (byte)1, 4, new BuffIDSet { SkillPParamID = 501, SkillEffectPParamID = 502, BuffPParamID = 503 }));

            byte[] cut = new byte[frame.Length - 2];
            Array.Copy(frame, cut, cut.Length);
            WriteFrame(_clientConn, cut);
            Pump(_client, () => refused != null);
            Assert.IsType<InvalidOperationException>(refused);
            Assert.False(handled);
        }
    }
}
