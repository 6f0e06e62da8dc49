using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nettention.Proud;
using Shared;
using Xunit;

namespace Tests
{
    // An answer that does not match its call: the server's GameS2C proxy writes it, the ProudNet stand-in
    // carries it over TCP, and the client's GameS2C stub refuses it (NetworkJobTests takes the whole path).
    public class ProtocolTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port. Both NetClients connect here, and the test
        /// relays frames between the two accepted sockets.
        /// </summary>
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
            // Blocks until this client's TCP connection arrives. The join completes only while
            // FrameMove is pumped afterwards.
            Socket conn = _listener.AcceptSocket();
            Pump(netClient, () => joined);
            return conn;
        }

        static void Pump(NetClient netClient, Func<bool> done)
        {
            // Gives up after 10 seconds and fails the assertion, so a missing reply cannot hang
            // the run.
            DateTime until = DateTime.UtcNow.AddSeconds(10);
            while (!done() && DateTime.UtcNow < until)
            {
                netClient.FrameMove();
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        // One frame as the stand-in sends it: its length (4 bytes, little-endian), then the message.
        internal static byte[] ReadFrame(Socket conn)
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
                // Receive returns 0 when the peer has closed; failing here stops an endless loop.
                Assert.True(n > 0);
                done += n;
            }
            return buffer;
        }

        internal static void WriteFrame(Socket conn, byte[] payload)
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
            // The server NetClient's outgoing frame arrives on its accepted socket, _serverConn.
            return ReadFrame(_serverConn);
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

            // Drops the last two bytes of the message. The length header written below matches the
            // shorter payload, so the framing stays intact and only the message is short.
            byte[] cut = new byte[frame.Length - 2];
            Array.Copy(frame, cut, cut.Length);
            WriteFrame(_clientConn, cut);
            // The stub's refusal arrives through ExceptionHandler during FrameMove.
            Pump(_client, () => refused != null);
            Assert.IsType<InvalidOperationException>(refused);
            Assert.False(handled);
        }
    }
}
