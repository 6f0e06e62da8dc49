/*
 * Keeps the process-wide registry of network clients and senders, keyed by the interface name used
 * at registration, and drives their updates. setup must run before client<T> or sender<T>. It
 * clears the registries and builds login, contents, game and chat clients with their senders,
 * choosing the _Internal classes when Main.PlayWithoutServer is set. update advances ServerTime,
 * Disconnection and every registered client, and disconnect asks each client to disconnect.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using Newtonsoft.Json;

namespace PO.Network
{
    public class Interface
    {
        /// <summary>
        /// 각 서버의 이벤트 update 메소드 호출
        /// </summary>
        /// <param name="elapsed_time"></param>
        public static void update(Single elapsed_time)
        {
            ServerTime.update(elapsed_time);
            Disconnection.update(elapsed_time);

            // The loop walks _clients directly, so registering or removing a client from inside a
            // client update would invalidate the enumerator and throw.
            Dictionary<string, IClient>.Enumerator it = _clients.GetEnumerator();
            while (it.MoveNext() == true)
            {
                KeyValuePair<string, IClient> pair = it.Current;
                if (pair.Value == null)
                    continue;

                // Each client is wrapped on its own, so an exception in one is logged with its key
                // and the other clients still update.
                try
                {
                    pair.Value.update(elapsed_time);
                }
                catch (Exception ex)
                {
                    Logger.error("Network.Interface.update client exception. key={0}, ex={1}", pair.Key, ex.Message);
                }
            }
        }


        /// <summary>
        /// 서버들의 리시버 및 센더 인스턴스 생성
        /// </summary>
        public static void setup()
        {
            // Clearing first lets setup run again; register uses Dictionary.Add, which throws on a
            // key that is already present.
            _clients.Clear();
            _senders.Clear();
            _receivers.Clear();

            ResponseLock.Init();

            // Both branches wire the same graph. Each sender is initialised from its client's web
            // service or proxy, and the game and chat senders and receivers are linked to each
            // other. Receivers are reached only through those links; none is registered here.
            if (Main.PlayWithoutServer == true)
            {
                // client
                ILogin loginClient = new Login_Internal();
                loginClient.init();

                ILoginSender loginSender = new LoginSender_Internal();
                loginSender.init(loginClient.webService(), loginClient.isConnected, loginClient.logging);

                IContents contentsClient = new Contents_Internal();
                contentsClient.init();

                IContentsSender contentsSender = new ContentsSender_Internal();
                contentsSender.init(contentsClient.webService(), contentsClient.isConnected, contentsClient.logging);

                IGame gameClient = new Game_Internal();
                gameClient.init();

                IGameSender gameSender = new GameSender_Internal();
                gameSender.init(gameClient.proxy(), gameClient.isConnected, gameClient.logging);

                IReceiver gameReceiver = new GameReceiver();
                gameReceiver.init(gameClient.stub(), gameClient.logging, gameClient.logging_error);
                gameSender.setReceiver(gameReceiver);
                gameReceiver.setSender(gameSender);

                IChat chatClient = new Chat_Internal();
                chatClient.init();

                IChatSender chatSender = new ChatSender_Internal();
                chatSender.init(chatClient.proxy(), chatClient.isConnected, chatClient.logging);

                IReceiver chatReceiver = new ChatReceiver();
                chatReceiver.init(chatClient.stub(), chatClient.logging, chatClient.logging_error);
                chatSender.setReceiver(chatReceiver);
                chatReceiver.setSender(chatSender);

                // logic
                register<ILogin>(loginClient);
                register<ILoginSender>(loginSender);

                register<IContents>(contentsClient);
                register<IContentsSender>(contentsSender);

                register<IGame>(gameClient);
                register<IGameSender>(gameSender);
                
                register<IChat>(chatClient);
                register<IChatSender>(chatSender);

            }
            else
            {
                // client
                ILogin loginClient = new Login();
                loginClient.init();

                ILoginSender loginSender = new LoginSender();
                loginSender.init(loginClient.webService(), loginClient.isConnected, loginClient.logging);

                IContents contentsClient = new Contents();
                contentsClient.init();

				IContentsSender contentsSender = new ContentsSender();
                contentsSender.init(contentsClient.webService(), contentsClient.isConnected, contentsClient.logging);

				// The casts hold because both objects were just created as these concrete types.
				// Only the server-backed contents sender gets the client's timeout callback.
				ContentsSender sender = (ContentsSender)contentsSender;
				Contents v = (Contents)contentsClient;
				sender.setTimeoutCallback(v.timeoutCallback);

                IGame gameClient = new Game();
                gameClient.init();

                IGameSender gameSender = new GameSender();
                gameSender.init(gameClient.proxy(), gameClient.isConnected, gameClient.logging);

                IReceiver gameReceiver = new GameReceiver();
                gameReceiver.init(gameClient.stub(), gameClient.logging, gameClient.logging_error);
                gameSender.setReceiver(gameReceiver);
                gameReceiver.setSender(gameSender);

                IChat chatClient = new Chat();
                chatClient.init();

                IChatSender chatSender = new ChatSender();
                chatSender.init(chatClient.proxy(), chatClient.isConnected, chatClient.logging);

                IReceiver chatReceiver = new ChatReceiver();
                chatReceiver.init(chatClient.stub(), chatClient.logging, chatClient.logging_error);
                chatSender.setReceiver(chatReceiver);
                chatReceiver.setSender(chatSender);

                // logic
                register<ILogin>(loginClient);
                register<ILoginSender>(loginSender);

                register<IContents>(contentsClient);
                register<IContentsSender>(contentsSender);

                register<IGame>(gameClient);
                register<IGameSender>(gameSender);
                
                register<IChat>(chatClient);
                register<IChatSender>(chatSender);
            }
        }

        /// <summary>
        /// The key is typeof(T).Name, the interface name, not the instance's class, so Login and
        /// Login_Internal both land under ILogin.
        /// </summary>
        public static void register<T>(IClient instance) where T : IClient
        {
            _clients.Add(typeof(T).Name, instance);
        }

        public static void register<T>(ISender instance) where T : ISender
        {
            _senders.Add(typeof(T).Name, instance);
        }

        public static void register<T>(IReceiver instance) where T : IReceiver
        {
            _receivers.Add(typeof(T).Name, instance);
        }

        /// <summary>
        /// Throws KeyNotFoundException when T was never registered, so check with
        /// containsKey&lt;T&gt; first if that can happen.
        /// </summary>
        public static T client<T>() where T : IClient
        {
            return (T)_clients[typeof(T).Name];
        }

        /// <summary>
        /// Same lookup for senders; there is no containsKey counterpart for them.
        /// </summary>
        public static T sender<T>() where T : ISender
        {
            return (T)_senders[typeof(T).Name];
        }

        public static Boolean containsKey<T>() where T : IClient
        {
            return _clients.ContainsKey(typeof(T).Name);
        }

        /// <summary>
        /// Calls disconnect on every registered client in dictionary order. The registries are
        /// kept, so update still runs these clients afterwards.
        /// </summary>
        public static void disconnect()
        {
            Dictionary<string, IClient>.Enumerator it = _clients.GetEnumerator();
            while (it.MoveNext() == true)
            {
                it.Current.Value.disconnect();
            }
        }

        /// <summary>
        /// Static, so one registry serves the whole process.
        /// </summary>
        private static Dictionary<string, IClient> _clients = new Dictionary<string, IClient>();
        private static Dictionary<string, ISender> _senders = new Dictionary<string, ISender>();
        private static Dictionary<string, IReceiver> _receivers = new Dictionary<string, IReceiver>();
    }
}
