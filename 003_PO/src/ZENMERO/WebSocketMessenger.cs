/*
 * Keeps one hero's chat client in step with a pub/sub chat server, using HTTP calls for setup and
 * a WebSocket for live traffic. ConnectToServer stores the hero's identity and callbacks and
 * starts a health check; when it passes, each pending channel is fetched or created, and then the
 * client record is fetched or created. The returned ClientData gets its channel details, party
 * channels are queued for unsubscription, pending unsubscribe and subscribe calls are sent, the
 * WebSocket opens with the client token, and guild history is requested. History replies reach
 * receivedHistoryHandler through a static event and are routed to chat or system notices. The
 * static RegionPrefix, set by Init, prefixes every hero ID and channel name, so Init must run
 * before connecting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using PO;
using WebSocketMessage = PO.WebSocketMessage;

namespace ZENMERO
{
    public class WebSocketMessenger : SingletonMB<WebSocketMessenger>
    {
        // Web Socket support

        Unity.WebSockets.UnityWebSocketScript unityWebSocket;
        /// <summary>
        /// The handler and receiver are added to the same GameObject as the socket, inside the
        /// websocketServer getter.
        /// </summary>
        WebSocketMessage.MessageHandler messageHandler;
        WebsocketMessage websocketMessage;
        WebSocketMessage.MessageReceiver messageReceiver;
        Action OnErrorCallback;

        /// <summary>
        /// Shared by all instances and by WebsocketMessage.ConvertChatData, so it must hold the
        /// current region's ID before any ID is built or trimmed.
        /// </summary>
        public static string RegionPrefix;
        /// <summary>
        /// Strips RegionPrefix only when the value starts with it. With prefix "3", "3105" becomes
        /// "105", while "1305" has the prefix at index 1 and comes back unchanged. IndexOf throws
        /// if RegionPrefix is still null.
        /// </summary>
        public static string TrimRegionPrefix(string value)
        {
            var index = value.IndexOf(RegionPrefix, StringComparison.Ordinal);
            if (index == 0)
            {
                return value.Remove(index, RegionPrefix.Length);
            }
            return value;
        }

        /// <summary>
        /// This header name and value go on every request built by newPOST, newGET and newPUT.
        /// </summary>
        string authTokenKey = "X-AUTH-TOKEN";
        string authTokenValue = "YOUR_AUTH_TOKEN";

        Shared.AudienceData audienceData = new Shared.AudienceData();
        ClientData heroClientData;

        /// <summary>
        /// Server-side client ID: the region prefix joined to the hero index, so prefix "3" and
        /// HIDX 105 give "3105". convertToServerID builds IDs the same way.
        /// </summary>
        string uniqueHeroID { get { return RegionPrefix + audienceData.HIDX.ToString(); } }

        // health check
        string healthCheckAPI { get { return websocketServer.HttpUrl + "/_healthcheck"; } }

        // history
        string historyAPI { get { return websocketServer.HttpUrl + "/api/history"; } }

        // channel
        string channelAPI { get { return websocketServer.HttpUrl + "/api/channel"; } }

        // client
        string clientAPI { get { return websocketServer.HttpUrl + "/api/client"; } }
        /// <summary>
        /// Client URLs are built from uniqueHeroID, so they change when HIDX or RegionPrefix
        /// changes.
        /// </summary>
        string clientEndPoint { get { return clientAPI + "/" + uniqueHeroID; } }
        string subscribeAPI { get { return clientEndPoint + "/subscribe"; } }
        string unsubscribeAPI { get { return clientEndPoint + "/unsubscribe"; } }

        /// <summary>
        /// Becomes true only after connectClientToServer stores a client record from the server.
        /// Connect, disconnect and server updates all wait on it.
        /// </summary>
        bool isValidClient { get { return heroClientData != null; } }


        /// <summary>
        /// Channels waiting to be subscribed or unsubscribed on the server. The subscribe and
        /// unsubscribe requests clear them after each attempt, whether or not it succeeded.
        /// </summary>
        List<ChannelRequest> subscribeChannelList = new List<ChannelRequest>();
        List<ChannelRequest> unsubscribeChannelList = new List<ChannelRequest>();
        /// <summary>
        /// Keeps history requests already sent, so the same channel/start/stop triple is asked for
        /// only once per ConnectToServer call.
        /// </summary>
        List<ChannelHistoryRequest> histroyChannelList = new List<ChannelHistoryRequest>();

        private PubSubChannels pubSubChannels = new PubSubChannels();

        /// <summary>
        /// The first read adds the socket, handler and receiver components, so any URL property or
        /// IsConnected read also creates them.
        /// </summary>
        public Unity.WebSockets.UnityWebSocketScript websocketServer
        {
            get
            {
                if (unityWebSocket == null)
                {
                    unityWebSocket = gameObject.AddComponent<Unity.WebSockets.UnityWebSocketScript>();
                    messageHandler = gameObject.AddComponent<WebSocketMessage.MessageHandler>();
                    messageReceiver = gameObject.AddComponent<WebSocketMessage.MessageReceiver>();
                }
                return unityWebSocket;
            }
        }

        /// <summary>
        /// Returns one cached WebsocketMessage. SetAndToJson overwrites its fields on each use, so
        /// only the last message's data stays in it.
        /// </summary>
        WebsocketMessage NewMessage
        {
            get
            {
                if (websocketMessage == null)
                {
                    websocketMessage = new WebsocketMessage();
                }
                return websocketMessage;
            }
        }

        public bool IsConnected
        {
            get 
            {
                return websocketServer.IsConnected;
            }
        }

        public delegate void ReceivedHistory(ChannelHistoryResponse data);
        /// <summary>
        /// Static, so it is shared by every instance. RequestHistory raises it once for each
        /// successful history response.
        /// </summary>
        public static event ReceivedHistory OnReceivedHistory;

        private void Start()
        {

        }

        /// <summary>
        /// Each call adds one more subscription to the static event, so a second call makes every
        /// history response get handled twice.
        /// </summary>
        public void Init()
        {
            OnReceivedHistory += (receivedHistoryHandler);
            RegionPrefix = Singleton<Account>.Instance.CurrentRegionData.ID.ToString();
        }

        /// <summary>
        /// Does nothing until a client record exists and the socket is connected.
        /// </summary>
        public void DisconnectServer()
        {
            tryDisconnectWebsocket();
        }

        /// <summary>
        /// Connects only when a client record exists and the socket is not already open.
        /// </summary>
        public void ConnectedToServer()
        {
            tryConnnectWebsockect();
        }

        string convertToServerID(long heroID)
        {
            return RegionPrefix + heroID.ToString();
        }

        /// <summary>
        /// Returns early only when the alliance is None and the hero name is empty. Otherwise it
        /// stores identity and callbacks and starts the health-check chain.
        /// </summary>
        public void ConnectToServer(string IP, int port, long accountIdx, long heroIdx, string heroName, AllianceType allianceType, int partyUID, long guildUID, int zonePParamID, byte langaugeType,
            Action openCallback, Action closeCallback, Action errorCallback)
        {
            if (allianceType == AllianceType.None && heroName.Length == 0)
            {
                return;
            }

            // Clearing this lets history for the new session be requested again, even if the same
            // requests were made before.
            histroyChannelList.Clear();
            audienceData.AIDX = accountIdx;
            audienceData.HIDX = heroIdx;
            audienceData.HeroName = heroName;
            websocketServer.ServerAddress = IP;
            websocketServer.ServerPort = port;
            websocketServer.OnOpenCallback = openCallback;
            websocketServer.OnCloseCallback = closeCallback;
            websocketServer.OnErrorCallback = errorCallback;
            // Kept apart from the socket's own callback so a failed health check can call it once
            // and then drop it.
            OnErrorCallback = errorCallback;

            // Set after HIDX is assigned, because uniqueHeroID reads HIDX.
            websocketServer.UserID = uniqueHeroID;

            registerChannels(partyUID, guildUID, (byte)allianceType);

            startConnection();
        }

        bool registerChannels(int partyUID, long guildUID, byte allianceType)
        {
            return true;
        }

        /// <summary>
        /// Adds a request only if no entry with the same name and type is already there.
        /// ChannelRequest equality compares both fields.
        /// </summary>
        void addChannelByType(Shared.ChannelType type, List<ChannelRequest> channelList)
        {
            var channel = new ChannelRequest { name = channelToName(type), type = WebsocketUtilty.EnumToString(type) };
            if (!channelList.Contains(channel))
            {
                channelList.Add(channel);
            }
        }

        /// <summary>
        /// Runs one channel at a time: each get-or-create (and any create it falls back to)
        /// finishes before the next one starts.
        /// </summary>
        IEnumerator getOrCreateChannels()
        {
            foreach (var channelRequest in subscribeChannelList)
            {
                string url = channelAPI + "/" + channelRequest.name;
                yield return StartCoroutine(RequestGetOrCreateChannel(url, JsonUtility.ToJson(channelRequest)));
            }
            yield return null;
        }

        List<string> collectChannelNames(List<ChannelRequest> channelList)
        {
            var outputList = new List<string>();
            foreach (var channelRequest in channelList)
            {
                outputList.Add(channelRequest.name);
            }
            return outputList;
        }

        /// <summary>
        /// Sends any channel changes to the server, but only once a client record exists.
        /// </summary>
        public void UpdateUserChannels(int partyUID, long guildUID)
        {
            if (registerChannels(partyUID, guildUID, audienceData.AllianceType))
            {
                StartCoroutine(updateServer());
            }
        }

        /// <summary>
        /// Unsubscribes before subscribing, then refreshes the connection and history. With no
        /// client record it does nothing.
        /// </summary>
        IEnumerator updateServer()
        {
            if (isValidClient)
            {
                // The JSON bodies are built here, before the request coroutines clear the lists.
                yield return StartCoroutine(RequestUnsubscribeChannel(unsubscribeAPI, pubSubChannels.ToJson(collectChannelNames(unsubscribeChannelList))));
                yield return StartCoroutine(RequestSubscribeChannel(subscribeAPI, pubSubChannels.ToJson(collectChannelNames(subscribeChannelList))));
                yield return StartCoroutine(updateServerData());
            }
            else
            {
                yield return null;
            }
        }
        void tryConnnectWebsockect()
        {
            if (isValidClient && !IsConnected)
            {
                // The token from the server's client record must be set before Connect.
                websocketServer.Token = heroClientData.token;
                websocketServer.Connect();
            }
        }

        void tryDisconnectWebsocket()
        {
            if (isValidClient && IsConnected)
            {
                websocketServer.Close();
            }
        }

        /// <summary>
        /// Builds a region-prefixed, lower-cased channel name. Most types use their own enum name
        /// (prefix "3" with Guild gives "3guild"). Alliance uses the hero's alliance name instead,
        /// and Field joins the alliance name with "Field" (AllianceType.None gives "3nonefield").
        /// </summary>
        string channelToName(Shared.ChannelType channelType)
        {
            var baseNameStr = WebsocketUtilty.EnumToString(channelType);
            if (channelType == Shared.ChannelType.Alliance)
            {
                baseNameStr = WebsocketUtilty.EnumToString((AllianceType)audienceData.AllianceType);
            }            
            else if (channelType == Shared.ChannelType.Field)
            {
                baseNameStr = WebsocketUtilty.EnumToString((AllianceType)audienceData.AllianceType) + WebsocketUtilty.EnumToString(channelType);
            }
            
            return RegionPrefix + baseNameStr.ToLower();
        }

        string allianceTypeToChannelName(AllianceType allianceType)
        {
            return WebsocketUtilty.EnumToString(allianceType).ToLower();
        }

        public void sendChannelMessage(Shared.ChatType chat_type, Shared.ChannelType channel_type, string content)
        {
        }

        public void sendDirectMessage(string to_hero_name, long to_hero_idx, string content)
        {
        }

        public void sendBoastingMessage(byte allianceType, string content)
        {
        }

        /// <summary>
        /// The default stop of -1 is sent as is. A request that matches an earlier one in
        /// histroyChannelList is skipped.
        /// </summary>
        void getHistory(string channel, int start = 0, int stop = -1)
        {
            var chatHistoryRequest = new ChannelHistoryRequest { channel = channel, start = start, stop = stop };
            if (!histroyChannelList.Contains(chatHistoryRequest))
            {
                histroyChannelList.Add(chatHistoryRequest);
                StartCoroutine(RequestHistory(historyAPI, JsonUtility.ToJson(chatHistoryRequest)));
            }
        }

        public void startConnection()
        {
            StartCoroutine(TryServerConnection(healthCheckAPI));
        }

        /// <summary>
        /// The new client's channel list is taken from the names waiting in subscribeChannelList.
        /// </summary>
        void createClient()
        {
            var client = new ClientRequest { ID = uniqueHeroID, Token = websocketServer.Token, channels = collectChannelNames(subscribeChannelList) };
            StartCoroutine(RequestCreateClient(clientAPI, JsonUtility.ToJson(client)));
        }

        /// <summary>
        /// Stores the server's client record, loads each channel's details one at a time, and
        /// queues party channels for unsubscription. It then sends the pending changes through
        /// updateServer.
        /// </summary>
        IEnumerator connectClientToServer(ClientData clientData)
        {
            heroClientData = clientData;

            // get channels data
            foreach (var channelName in heroClientData.channels)
            {
                string url = channelAPI + "/" + channelName;
                yield return StartCoroutine(RequestChannelDataAddToClient(url));
            }

            // remove unsubscribed channels
            heroClientData.unsubscribeChannels(unsubscribeChannelList);
            yield return StartCoroutine(updateServer());
        }

        /// <summary>
        /// The body is sent as UTF-8 JSON. The buffered download handler lets callers read
        /// downloadHandler.text afterwards.
        /// </summary>
        UnityWebRequest newPOST(string url, string JsonString)
        {
            UnityWebRequest request = new UnityWebRequest(url);
            byte[] jsonToSend = new System.Text.UTF8Encoding().GetBytes(JsonString);
            request.method = UnityWebRequest.kHttpVerbPOST;
            request.uploadHandler = new UploadHandlerRaw(jsonToSend);
            request.downloadHandler = new DownloadHandlerBuffer();
            request.SetRequestHeader("Content-Type", "application/json");
            request.SetRequestHeader(authTokenKey, authTokenValue);
            return request;
        }

        /// <summary>
        /// UnityWebRequest.Get already attaches a download buffer, so only the headers are added.
        /// </summary>
        UnityWebRequest newGET(string url)
        {
            UnityWebRequest request = UnityWebRequest.Get(url);
            request.SetRequestHeader("Content-Type", "application/json");
            request.SetRequestHeader(authTokenKey, authTokenValue);
            return request;
        }

        /// <summary>
        /// Same as newPOST except for the PUT verb. It is used for the subscribe and unsubscribe
        /// calls.
        /// </summary>
        UnityWebRequest newPUT(string url, string JsonString)
        {
            UnityWebRequest request = new UnityWebRequest(url);
            byte[] jsonToSend = new System.Text.UTF8Encoding().GetBytes(JsonString);
            request.method = UnityWebRequest.kHttpVerbPUT;
            request.uploadHandler = new UploadHandlerRaw(jsonToSend);
            request.downloadHandler = new DownloadHandlerBuffer();
            request.SetRequestHeader("Content-Type", "application/json");
            request.SetRequestHeader(authTokenKey, authTokenValue);
            return request;
        }

        /// <summary>
        /// Returns true only for 200 OK or 201 Created. A 401 is logged on its own but still
        /// returns false like any other failure, and nothing is re-sent here.
        /// </summary>
        bool verifyHttpResponse(UnityWebRequest request)
        {
            if (request.isNetworkError || request.isHttpError)
            {
                Debug.Log("Something went wrong, and returned error: " + request.error);
            }
            else
            {
                if (request.responseCode == (long)System.Net.HttpStatusCode.OK || request.responseCode == (long)System.Net.HttpStatusCode.Created)
                {
                    Debug.Log("Request finished successfully!");
                    return true;
                }
                if (request.responseCode == (long)System.Net.HttpStatusCode.Unauthorized)
                {
                    Debug.Log("Error 401: Unauthorized. Resubmitted request!");
                }
                else
                {
                    Debug.Log("Request failed (status:" + request.responseCode + ")");
                }
            }
            return false;
        }

        /// <summary>
        /// Entry point of the connection chain. The channel and client steps run only after the
        /// health check passes.
        /// </summary>
        public IEnumerator TryServerConnection(string url)
        {            
            // health check before login to server
            Debug.Log(string.Format("Request HealthCheck => {0}", url));
            using (UnityWebRequest request = newGET(url))
            {
                yield return request.SendWebRequest();

                if (verifyHttpResponse(request))
                {
                    yield return StartCoroutine(getOrCreateChannels());
                    yield return StartCoroutine(RequestGetOrCreateClient(clientEndPoint));
                }
                else
                {
                    // The error callback fires at most once; it is nulled so it will not fire
                    // again until ConnectToServer sets a new one.
                    if(OnErrorCallback != null)
                    {
                        OnErrorCallback();
                        OnErrorCallback = null;
                    }
                }

                yield return null;
            }
        }

        /// <summary>
        /// Any failed GET, not only a missing client, leads to creating a new client.
        /// </summary>
        public IEnumerator RequestGetOrCreateClient(string url)
        {
            Debug.Log(string.Format("Request Get Client => {0}", url));
            using (UnityWebRequest request = newGET(url))
            {
                yield return request.SendWebRequest();

                if (verifyHttpResponse(request))
                {
                    // Started without yield, so this coroutine ends before the client setup
                    // finishes.
                    StartCoroutine(connectClientToServer(JsonUtility.FromJson<ClientData>(request.downloadHandler.text)));
                }
                else
                {
                    createClient();
                }

                yield return null;
            }
        }

        /// <summary>
        /// On failure nothing more happens: no client record is stored and the socket stays closed.
        /// </summary>
        public IEnumerator RequestCreateClient(string url, string JsonString)
        {
            Debug.Log(string.Format("Request CreateClient => {0}", url));            
            using (UnityWebRequest request = newPOST(url, JsonString))
            {
                yield return request.SendWebRequest();

                if (verifyHttpResponse(request))
                {
                    StartCoroutine(connectClientToServer(JsonUtility.FromJson<ClientData>(request.downloadHandler.text)));
                }

                yield return null;
            }
        }

        /// <summary>
        /// Opens the socket if needed, then asks for history only for the channel whose name
        /// matches the guild channel.
        /// </summary>
        IEnumerator updateServerData()
        {
            tryConnnectWebsockect();

            // get history
            string targetChannelName = channelToName(Shared.ChannelType.Guild);
            foreach (var channelName in heroClientData.channels)
            {
                if (channelName != targetChannelName)
                {
                    continue;
                }

                getHistory(channelName, 0, Config.ChatHistoryCount);                
            }
            yield return null;
        }

        /// <summary>
        /// With an empty list no request is sent. On success each channel is added to the local
        /// client record. The list is cleared either way, so failed subscriptions are not retried.
        /// </summary>
        public IEnumerator RequestSubscribeChannel(string url, string JsonString)
        {
            if (subscribeChannelList.Count > 0)
            {
                Debug.Log(string.Format("Request SubscribeChannel => {0} : {1}", url, JsonString));
                using (UnityWebRequest request = newPUT(url, JsonString))
                {
                    yield return request.SendWebRequest();

                    if (verifyHttpResponse(request))
                    {
                        foreach (var channelRequest in subscribeChannelList)
                        {
                            heroClientData.SubscribeChannelData(channelRequest);
                        }
                    }
                    else
                    {
                        Debug.LogWarning("RequestSubscribeChannel error!");
                    }
                    subscribeChannelList.Clear();
                    yield return null;
                }
            }
            else
            {
                yield return null;
            }
        }

        /// <summary>
        /// Mirrors RequestSubscribeChannel but logs no warning on failure. Channels leave the local
        /// record only if the server accepts the request.
        /// </summary>
        public IEnumerator RequestUnsubscribeChannel(string url, string JsonString)
        {
            if (unsubscribeChannelList.Count > 0)
            {
                Debug.Log(string.Format("Request UnsubscribeChannel => {0} : {1}", url, JsonString));
                using (UnityWebRequest request = newPUT(url, JsonString))
                {
                    yield return request.SendWebRequest();

                    if (verifyHttpResponse(request))
                    {
                        foreach (var channelRequest in unsubscribeChannelList)
                        {
                            heroClientData.UnsubscribeChannelData(channelRequest);
                        }
                    }
                    unsubscribeChannelList.Clear();
                    yield return null;
                }
            }
            else
            {
                yield return null;
            }
        }

        /// <summary>
        /// Posts to the channel API root, with the channel name and type in the JSON body.
        /// </summary>
        public IEnumerator RequestCreateChannel(string url, string JsonString)
        {
            Debug.Log(string.Format("Request CreateChannel => {0} : {1}", url, JsonString));
            using (UnityWebRequest request = newPOST(url, JsonString))
            {
                yield return request.SendWebRequest();

                if (!verifyHttpResponse(request))
                {
                    Debug.LogErrorFormat("Error on creating chat channel : {0}", JsonString);
                }

                yield return null;
            }
        }

        /// <summary>
        /// Tries a GET on the named channel. Any failed response leads to creating the channel and
        /// waiting for that to finish.
        /// </summary>
        public IEnumerator RequestGetOrCreateChannel(string url, string JsonString)
        {
            Debug.Log(string.Format("Request Get Client => {0}", url));            
            using (UnityWebRequest request = newGET(url))
            {
                yield return request.SendWebRequest();

                if (!verifyHttpResponse(request))
                {
                    yield return StartCoroutine(RequestCreateChannel(channelAPI, JsonString));
                }

                yield return null;
            }
        }

        /// <summary>
        /// Appends the parsed channel details to the client record without checking for duplicates.
        /// </summary>
        public IEnumerator RequestChannelDataAddToClient(string url)
        {
            Debug.Log(string.Format("Request Get Client => {0}", url));
            using (UnityWebRequest request = newGET(url))
            {
                yield return request.SendWebRequest();

                if (verifyHttpResponse(request))
                {
                    var channelData = JsonUtility.FromJson<ChannelData>(request.downloadHandler.text);
                    heroClientData.AddChannelData(channelData);
                }

                yield return null;
            }
        }

        /// <summary>
        /// Only a successful response raises OnReceivedHistory. A failure is only logged inside
        /// verifyHttpResponse.
        /// </summary>
        public IEnumerator RequestHistory(string url, string JsonString)
        {
            Debug.Log(string.Format("Request History => {0} : {1}", url, JsonString));
            using (UnityWebRequest request = newPOST(url, JsonString))
            {
                yield return request.SendWebRequest();

                if (verifyHttpResponse(request))
                {
                    var channelHistoryResponse = JsonUtility.FromJson<ChannelHistoryResponse>(request.downloadHandler.text);
                    OnReceivedHistory?.Invoke(channelHistoryResponse);
                }
                yield return null;
            }
        }

        /// <summary>
        /// Routes one message by chat type: whispers go to the whisper handler, system messages to
        /// the notice deliverer, and everything else to normal chat.
        /// </summary>
        IEnumerator sendChatData(Shared.ChatData chatData)
        {
            if (chatData.ChatType == Shared.ChatType.Whisper)        // Post Whisper
            {
                Singleton<ChatManager>.Instance.ReceivedMessageWhisper(chatData.FromHeroName, chatData.FromHIDX, chatData.Content);
            }
            else if (chatData.ChatType == Shared.ChatType.System)
            {
                // Notice!
                World.Instance.SystemMsgDeliverer.PushNoticeMessageFromServer(chatData.Content, "", true, true, Config.SystemMessageRemainTime_FromServer);
            }
            else     // other chat messages
            {
                Singleton<ChatManager>.Instance.ReceivedMessageNormal(0, false, chatData);
            }
            yield return null;
        }

        /// <summary>
        /// One ChatData instance is reused for every entry. StartCoroutine runs sendChatData up to
        /// its first yield at once, so each entry is routed before the next conversion overwrites
        /// it.
        /// </summary>
        void receivedHistoryHandler(ChannelHistoryResponse data)
        {
            var chatData = new Shared.ChatData();
            foreach (string content in data.contents)
            {
                WebsocketMessage.ConvertChatDataFromJson(content, ref chatData);
                StartCoroutine(sendChatData(chatData));
            }
        }

        private void handleChannelData(ChannelData data)
        {
            Shared.ChannelType channelType = WebsocketUtilty.StringToEunm<Shared.ChannelType>(data.type);
        }
    }

    /// <summary>
    /// JsonUtility writes its field names as the JSON keys of the create-client body.
    /// </summary>
    class ClientRequest
    {
        public string ID;
        public string Token;
        public List<string> channels;
    }

    /// <summary>
    /// Filled from the server's JSON. channelDataList is private and not marked for serialization,
    /// so JsonUtility leaves it alone and it is built up locally.
    /// </summary>
    public class ClientData
    {
        public string id;
        public string token;
        public List<string> channels;
        public int created_at;
        public int updated_at;

        List<ChannelData> channelDataList = new List<ChannelData>();

        public void AddChannelData(ChannelData data)
        {
            channelDataList.Add(data);
        }

        /// <summary>
        /// Removes the name from channels but removes details only where both name and type match.
        /// </summary>
        public void UnsubscribeChannelData(ChannelRequest channelRequest)
        {
            channels.RemoveAll(a => a == channelRequest.name);
            channelDataList.RemoveAll(a => (a.name == channelRequest.name && a.type == channelRequest.type));
        }

        /// <summary>
        /// Checks only the name. A name that is already there is not added again to either list,
        /// whatever its type.
        /// </summary>
        public void SubscribeChannelData(ChannelRequest channelRequest)
        {
            if (channels.Contains(channelRequest.name) == false)
            {
                channels.Add(channelRequest.name);
                var channelData = new ChannelData { name = channelRequest.name, type = channelRequest.type };
                channelDataList.Add(channelData);
            }
        }

        /// <summary>
        /// Does not change this record. It adds a request for each party channel in channelDataList
        /// to the given list, skipping ones already there.
        /// </summary>
        public void unsubscribeChannels(List<ChannelRequest> list)
        {
            foreach (var channelData in channelDataList)
            {
                if (channelData.GetChannelType() == Shared.ChannelType.Party)
                {
                    var request = new ChannelRequest { name = channelData.name, type = channelData.type };
                    if (!list.Contains(request))
                    {
                        list.Add(request);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The field names are the JSON keys of a chat message on the wire.
    /// </summary>
    public class WebsocketMessage
    {
        public string from_client;
        public string from_client_name;
        public string to_client;
        public string to_client_name;
        public string channel;
        public string data;
        public string message_type;
        public string channel_type;
        public byte langauge_type;

        public string SetAndToJson(string from_client, string from_client_name, string to_client, string to_client_name, string channel, string data, 
            Shared.ChatType chatType, Shared.ChannelType channelType, byte langaugeType)
        {
            this.from_client = from_client;
            this.from_client_name = from_client_name;
            this.to_client = to_client;
            this.to_client_name = to_client_name;
            this.channel = channel;
            this.data = data;
            this.message_type = WebsocketUtilty.EnumToString(chatType);
            this.channel_type = WebsocketUtilty.EnumToString(channelType);
            this.langauge_type = langaugeType;
            return JsonUtility.ToJson(this);
        }

        /// <summary>
        /// The sender ID must be the region prefix followed by digits. With prefix "3", "3105"
        /// gives FromHIDX 105. long.Parse throws on anything that is not a number.
        /// </summary>
        public void ConvertChatData(ref Shared.ChatData chatData)
        {
            var heroID = WebSocketMessenger.TrimRegionPrefix(from_client);
            chatData.ChatType = WebsocketUtilty.StringToEunm<Shared.ChatType>(message_type);
            chatData.ChannelType = WebsocketUtilty.StringToEunm<Shared.ChannelType>(channel_type);
            chatData.FromHeroName = from_client_name;
            chatData.FromHIDX = long.Parse(heroID);
            chatData.Content = data;
        }

        public static void ConvertChatDataFromJson(string JsonText, ref Shared.ChatData chatData)
        {
            var message = JsonUtility.FromJson<WebsocketMessage>(JsonText);
            message.ConvertChatData(ref chatData);
        }
    }

    /// <summary>
    /// Serializes with JsonFx to an object holding a channels array, such as
    /// {"channels":["3guild"]}. The field is overwritten on every call.
    /// </summary>
    class PubSubChannels
    {
        public List<string> channels;
        public string ToJson(List<string> channels)
        {
            this.channels = channels;
            return JsonFx.Json.JsonWriter.Serialize(this);
        }
    }
    
    public class ChannelData
    {
        public int created_at;
        public int listeners_count;
        public string name;
        public int subscribers_count;
        public string type;
        public int updated_at;
        /// <summary>
        /// Enum.Parse is case-sensitive and throws if type is not a ChannelType member name.
        /// </summary>
        public Shared.ChannelType GetChannelType()
        {
            return WebsocketUtilty.StringToEunm<Shared.ChannelType>(type);
        }
    }

    /// <summary>
    /// Equal when name and type both match. The hash uses the name only, which still agrees with
    /// Equals, because equal requests always share a name. A null name throws.
    /// </summary>
    public class ChannelRequest : IEquatable<ChannelRequest>
    {
        public string name;
        public string type;
        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ChannelRequest objAsPart = obj as ChannelRequest;
            if (objAsPart == null) return false;
            else return Equals(objAsPart);
        }
        public override int GetHashCode()
        {
            return name.GetHashCode();
        }
        public bool Equals(ChannelRequest other)
        {
            if (other == null) return false;
            return (this.name.Equals(other.name) && this.type.Equals(other.type));
        }
    }

    /// <summary>
    /// Equal only when channel, start and stop all match. The hash uses the channel only.
    /// </summary>
    public class ChannelHistoryRequest : IEquatable<ChannelHistoryRequest>
    {
        public string channel;
        public int start;
        public int stop;
        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ChannelHistoryRequest objAsPart = obj as ChannelHistoryRequest;
            if (objAsPart == null) return false;
            else return Equals(objAsPart);
        }
        public override int GetHashCode()
        {
            return channel.GetHashCode();
        }
        public bool Equals(ChannelHistoryRequest other)
        {
            if (other == null) return false;
            return (this.channel.Equals(other.channel) && this.start.Equals(other.start) && this.stop.Equals(other.stop));
        }
    }

    /// <summary>
    /// Serializable so JsonUtility can fill its public fields from the history API response.
    /// </summary>
    [System.Serializable]
    public class ChannelHistoryResponse
    {
        public string[] contents;
        public string name;
        public int start;
        public int stop;
        public ChannelHistoryResponse(string[] contents, string name, int start, int stop)
        {
            this.contents = contents;
            this.name = name;
            this.start = start;
            this.stop = stop;
        }
    }

    /// <summary>
    /// Enum-to-name conversion and back. Parsing is case-sensitive and throws ArgumentException on
    /// names that are not members.
    /// </summary>
    public class WebsocketUtilty
    {
        public static string EnumToString(System.Enum type)
        {
            return type.ToString();
        }
        public static T StringToEunm<T>(string type)
        {
            return (T)System.Enum.Parse(typeof(T), type);
        }
    }
}
