using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using Newtonsoft.Json;
using Spring.Comms.Core;
using Spring.Comms.Core.Region;
using Spring.Comms.Errors;
using Spring.Comms.Interface;
using Spring.Comms.Main;
using Spring.Comms.Request;
using Spring.Comms.Response;
using Spring.Comms.TCP;

namespace Spring.Comms
{
    /// <summary>
    /// The game's connection to its server: connects over TCP, opens the session (Session, then
    /// SessionFinalizeRequest with an RSA-encrypted key), logs in, then sends requests and matches
    /// each reply to its request by id. Every request sent gets exactly one answer: the reply, or an
    /// ErrorDataPacket (from the server, or CommsError.TIMEOUT / NO_CONNECTION made here).
    /// RequestProcessed callbacks and SpringTCPSocketInterface events run on the thread that calls
    /// PumpAndDump.
    /// </summary>
    public class SpringCommManager
    {
        static SpringCommManager localSingleton;
        public static SpringCommManager Singleton
        {
            get
            {
                if (localSingleton == null)
                {
                    localSingleton = new SpringCommManager();
                }

                return localSingleton;
            }
        }

        /// <summary>
        /// Setting read at connect: "host:port" of the server. When null, the environment variable
        /// SPRINGCOMMS_&lt;SERVER&gt; (e.g. SPRINGCOMMS_LIVE) is used, else DefaultServerAddress.
        /// </summary>
        public static string ServerAddress;
        public static string DefaultServerAddress = "127.0.0.1:7340";

        /// <summary>
        /// "host:port" this manager connects to when set, before the setting above.
        /// </summary>
        public string Address;

        public int mPixBoxCheckTime = 30000;
        public int RequestTimeout = 20000;

        public RequestPumpManager RequestPump = new RequestPumpManager();
        public List<SpringTCPSocketInterface> SocketInterfaces = new List<SpringTCPSocketInterface>();
        public ServerRequestStatusEnums Status = ServerRequestStatusEnums.NOT_CONNECTED;

        public bool IsSessionConnected { get; private set; }
        public bool ConnectedToServer { get; private set; }

        /// <summary>
        /// Id ("PIX|...") and access token of the logged-in account.
        /// </summary>
        public string PIXID;
        public string ATOK;

        class PendingRequest
        {
            public Type ResponseType;
            public Action<object> Complete;
            public DateTime Deadline;
        }

        object connectionLock = new object();
        object sendLock = new object();
        Dictionary<uint, PendingRequest> pending = new Dictionary<uint, PendingRequest>();
        uint lastRequestID;
        TcpClient client;
        NetworkStream stream;
        Timer timeoutTimer;

        public static string GetServerAddress(Servers inServer)
        {
            return ServerAddress ?? Environment.GetEnvironmentVariable("SPRINGCOMMS_" + inServer) ?? DefaultServerAddress;
        }

        public void AddInterface(SpringTCPSocketInterface inInterface)
        {
            SocketInterfaces.Add(inInterface);
        }

        /// <summary>
        /// Connects, opens the session and sends inLogin on a background thread; the outcome comes as
        /// SpringTCPSocketInterface events (FailedConnection, Connected, SessionConnected,
        /// LoginSucceded or LoginFailed).
        /// </summary>
        public void Connect(Servers inServer, Login inLogin)
        {
            string address = Address ?? GetServerAddress(inServer);
            Thread connectThread = new Thread(() => RunConnect(address, inLogin));
            connectThread.IsBackground = true;
            connectThread.Start();
        }

        void RunConnect(string inAddress, Login inLogin)
        {
            int portAt = inAddress.LastIndexOf(':');
            TcpClient newClient = new TcpClient();
            try
            {
                newClient.Connect(inAddress.Substring(0, portAt), int.Parse(inAddress.Substring(portAt + 1)));
            }
            catch (Exception)
            {
                newClient.Dispose();
                Notify(listener => listener.FailedConnection());
                return;
            }

            lock (connectionLock)
            {
                if (client != null)
                {
                    // Already connected: this second connection is not used.
                    newClient.Dispose();
                    return;
                }
                client = newClient;
                stream = newClient.GetStream();
                timeoutTimer = new Timer(state => ExpireRequests(), null, 250, 250);
            }
            NetworkStream readStream = newClient.GetStream();
            Thread readThread = new Thread(() => ReadReplies(newClient, readStream));
            readThread.IsBackground = true;
            readThread.Start();
            Notify(listener => listener.Connected());

            Session session = new Session();
            session.SCOMMKEY = session.GenerateSessionUID();
            SessionResponse sessionResponse = Exchange(session, typeof(SessionResponse)) as SessionResponse;
            SessionFinalizeResponse finalizeResponse = null;
            if (sessionResponse != null)
            {
                SessionFinalizeRequest finalize = new SessionFinalizeRequest();
                finalize.SCOMMKEY = session.SCOMMKEY;
                finalize.CSPK = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
                finalize.Encrypt(sessionResponse.SMO, sessionResponse.SEX);
                finalizeResponse = Exchange(finalize, typeof(SessionFinalizeResponse)) as SessionFinalizeResponse;
            }
            if (finalizeResponse == null || !finalizeResponse.SUCCED)
            {
                Status = ServerRequestStatusEnums.SESSION_FAILED;
                Drop(newClient);
                return;
            }
            if (!SetConnected(newClient, false))
            {
                return;
            }
            Notify(listener => listener.SessionConnected());

            inLogin.REG = RegionHelper.GetRegionString();
            object loginReply = Exchange(inLogin, typeof(LoginResponse));
            LoginResponse loginResponse = loginReply as LoginResponse;
            if (loginResponse == null)
            {
                Status = ServerRequestStatusEnums.LOGIN_FAILED;
                Notify(listener => listener.LoginFailed(loginReply as ErrorDataPacket));
                return;
            }
            PIXID = loginResponse.PIXID;
            ATOK = loginResponse.ATOK;
            if (SetConnected(newClient, true))
            {
                Notify(listener => listener.LoginSucceded(loginResponse));
            }
        }

        /// <summary>
        /// Marks the session open, or the login done, unless inClient has been dropped meanwhile.
        /// </summary>
        bool SetConnected(TcpClient inClient, bool inLoggedIn)
        {
            lock (connectionLock)
            {
                if (client != inClient)
                {
                    return false;
                }
                IsSessionConnected = true;
                ConnectedToServer = inLoggedIn;
                Status = inLoggedIn ? ServerRequestStatusEnums.SUCCEDED : Status;
                return true;
            }
        }

        /// <summary>
        /// Closes the connection; requests still waiting get CommsError.NO_CONNECTION.
        /// </summary>
        public void Disconnect()
        {
            Drop(client);
        }

        public bool DoRequest<RESP>(DataPacket inRequest, RequestProcessed inCallback)
        {
            return DoRequest<RESP>(inRequest, inCallback, false);
        }

        /// <summary>
        /// Sends inRequest once logged in and returns true; inCallback later gets a RESP or an
        /// ErrorDataPacket, through PumpAndDump. Returns false, and never calls back, when not
        /// logged in. A blocking call (nonBlocking false) returns once the answer has arrived.
        /// </summary>
        public bool DoRequest<RESP>(DataPacket inRequest, RequestProcessed inCallback, bool nonBlocking)
        {
            if (!ConnectedToServer)
            {
                return false;
            }
            Core.RequestProcessed toGameThread = new Core.RequestProcessed(inCallback);
            if (nonBlocking)
            {
                return Send(inRequest, typeof(RESP), reply => RequestPump.AddEventToCall(toGameThread, reply));
            }
            ManualResetEventSlim answered = new ManualResetEventSlim();
            bool sent = Send(inRequest, typeof(RESP), reply => { RequestPump.AddEventToCall(toGameThread, reply); answered.Set(); });
            if (sent)
            {
                answered.Wait(RequestTimeout + 1000);
            }
            return sent;
        }

        /// <summary>
        /// Sends inRequest with a handler that gets the answer on a background thread.
        /// </summary>
        public bool DoRequest<RESP>(DataPacket inRequest, ClientResponseHandler<RESP> inHandler)
        {
            if (!ConnectedToServer)
            {
                return false;
            }
            return Send(inRequest, typeof(RESP), reply => ThreadPool.QueueUserWorkItem(state => inHandler.ProcessResponse(reply)));
        }

        /// <summary>
        /// Links a sub-account (subId, "PFX|uid") to the account pixId ("PIX|id", or "" to find or
        /// make one); the answer is a Sub_LoginResponse or an ErrorDataPacket with a LoginError head.
        /// </summary>
        public bool LoginWithSubAccount(string aToken, SocialType inSocialType, RequestProcessed inCallback, string pixId, string subId)
        {
            Sub_Login subLogin = new Sub_Login();
            subLogin.ATokenID = aToken;
            subLogin.SType = inSocialType;
            subLogin.PIXID = pixId;
            subLogin.SubAccID = subId;
            subLogin.SubAcc = true;
            subLogin.REG = RegionHelper.GetRegionString();
            return DoRequest<Sub_LoginResponse>(subLogin, inCallback, true);
        }

        public bool DoGoogleIAPValidation(IAP_GoogleCheck inRequest, RequestProcessed inCallback)
        {
            return DoRequest<IAP_GoogleCheckResponse>(inRequest, inCallback, true);
        }

        public bool DoAmazonIAPValidation(IAP_AmazonCheck inRequest, RequestProcessed inCallback)
        {
            return DoRequest<IAP_AmazonCheckResponse>(inRequest, inCallback, true);
        }

        /// <summary>
        /// Runs the callbacks and events that have arrived; call once a frame from the game thread.
        /// </summary>
        public void PumpAndDump()
        {
            RequestPump.ProcessPump();
        }

        public void CheckInbox()
        {
            CheckPixBoxInbox request = new CheckPixBoxInbox();
            request.PID = PIXID;
            DoRequest(request, new CheckPixBoxInboxResponseHandler());
        }

        public void CheckOutbox()
        {
            CheckPixBoxOutbox request = new CheckPixBoxOutbox();
            request.PID = PIXID;
            DoRequest(request, new CheckPixBoxOutboxResponseHandler());
        }

        public void ConfirmPackage(List<PixPackage> inPackages)
        {
            ConfirmPixBoxInbox request = new ConfirmPixBoxInbox();
            request.PID = PIXID;
            request.MSGRec = inPackages;
            DoRequest(request, new ConfirmPixBoxInboxResponseHandler());
        }

        public void ConfirmOutbox(List<PixPackage> inPackages)
        {
            ConfirmPixBoxOutbox request = new ConfirmPixBoxOutbox();
            request.PID = PIXID;
            request.MSGRec = inPackages;
            DoRequest(request, new ConfirmPixBoxOutboxResponseHandler());
        }

        /// <summary>
        /// Sends one request and waits for its answer (used while connecting).
        /// </summary>
        object Exchange(DataPacket inRequest, Type inResponseType)
        {
            object answer = null;
            using (ManualResetEventSlim answered = new ManualResetEventSlim())
            {
                if (!Send(inRequest, inResponseType, reply => { answer = reply; answered.Set(); }))
                {
                    return MakeError(CommsError.NO_CONNECTION);
                }
                answered.Wait();
            }
            return answer;
        }

        bool Send(DataPacket inRequest, Type inResponseType, Action<object> inComplete)
        {
            uint requestID;
            NetworkStream sendStream;
            TcpClient sendClient;
            lock (connectionLock)
            {
                if (stream == null)
                {
                    return false;
                }
                requestID = ++lastRequestID;
                pending[requestID] = new PendingRequest() { ResponseType = inResponseType, Complete = inComplete, Deadline = DateTime.UtcNow.AddMilliseconds(RequestTimeout) };
                sendStream = stream;
                sendClient = client;
            }
            byte[] packet = PacketBuffer.MakePacket(requestID, inRequest.GetType().Name, JsonConvert.SerializeObject(inRequest));
            try
            {
                lock (sendLock)
                {
                    sendStream.Write(packet, 0, packet.Length);
                }
            }
            catch (Exception)
            {
                // Drop answers this request, with the others waiting, as NO_CONNECTION.
                Drop(sendClient);
            }
            return true;
        }

        void ReadReplies(TcpClient inClient, NetworkStream inStream)
        {
            try
            {
                PacketBuffer.ReadPackets(inStream, packet => Complete(packet.RequestID, ReadReply(packet)));
            }
            catch (Exception)
            {
            }
            Drop(inClient);
        }

        object ReadReply(PacketBuffer inPacket)
        {
            PendingRequest request;
            lock (connectionLock)
            {
                if (!pending.TryGetValue(inPacket.RequestID, out request))
                {
                    return null;
                }
            }
            try
            {
                if (ErrorDataPacket.IsErrorDataPacket(inPacket.Json))
                {
                    return JsonConvert.DeserializeObject<ErrorDataPacket>(inPacket.Json);
                }
                return JsonConvert.DeserializeObject(inPacket.Json, request.ResponseType);
            }
            catch (JsonException)
            {
                return MakeError(CommsError.BAD_RESPONSE);
            }
        }

        /// <summary>
        /// Answers a waiting request once; later answers for the same id are dropped.
        /// </summary>
        void Complete(uint inRequestID, object inReply)
        {
            PendingRequest request;
            lock (connectionLock)
            {
                if (!pending.TryGetValue(inRequestID, out request))
                {
                    return;
                }
                pending.Remove(inRequestID);
            }
            request.Complete(inReply ?? MakeError(CommsError.BAD_RESPONSE));
        }

        void ExpireRequests()
        {
            List<uint> expired = new List<uint>();
            lock (connectionLock)
            {
                foreach (KeyValuePair<uint, PendingRequest> request in pending)
                {
                    if (request.Value.Deadline < DateTime.UtcNow)
                    {
                        expired.Add(request.Key);
                    }
                }
            }
            foreach (uint requestID in expired)
            {
                Complete(requestID, MakeError(CommsError.TIMEOUT));
            }
        }

        /// <summary>
        /// Closes inClient if it is still the current connection, answers every waiting request with
        /// NO_CONNECTION and reports the loss.
        /// </summary>
        void Drop(TcpClient inClient)
        {
            bool hadSession;
            List<uint> waiting;
            lock (connectionLock)
            {
                if (inClient == null || inClient != client)
                {
                    inClient?.Dispose();
                    return;
                }
                client = null;
                stream = null;
                timeoutTimer.Dispose();
                hadSession = IsSessionConnected;
                IsSessionConnected = false;
                ConnectedToServer = false;
                if (Status == ServerRequestStatusEnums.SUCCEDED)
                {
                    Status = ServerRequestStatusEnums.NOT_CONNECTED;
                }
                waiting = new List<uint>(pending.Keys);
            }
            inClient.Dispose();
            foreach (uint requestID in waiting)
            {
                Complete(requestID, MakeError(CommsError.NO_CONNECTION));
            }
            if (hadSession)
            {
                Notify(listener => listener.SessionDisconnected());
            }
            Notify(listener => listener.Disconnected());
        }

        static ErrorDataPacket MakeError(string inHead)
        {
            ErrorDataPacket error = new ErrorDataPacket();
            error.MsgHeadStacks.Add(inHead);
            error.MsgBodyStacks.Add(inHead);
            return error;
        }

        void Notify(Action<SpringTCPSocketInterface> inEvent)
        {
            foreach (SpringTCPSocketInterface listener in SocketInterfaces.ToArray())
            {
                RequestPump.AddEventToCall(state => inEvent(listener), null);
            }
        }
    }
}
