// Stands in for the game server: accepts Spring.Comms clients on loopback and answers each request
// from the state it keeps in memory (ServerState). A test can start one in-process on a free port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using Newtonsoft.Json;
using Spring.Comms;
using Spring.Comms.TCP;

namespace GameServer
{
    /// <summary>
    /// One client connection, with its session key pair and the account it logged in as.
    /// </summary>
    public class ClientConnection
    {
        public RSA SessionRsa;
        public string SessionKey;
        public string ClientKey;
        public bool SessionOpen;
        public string LoggedInPix;
    }

    public class StandInServer
    {
        public int Port;
        public ServerState State = new ServerState();

        /// <summary>
        /// Request class name to handler; requests other than these answer "UNKNOWN REQUEST".
        /// </summary>
        Dictionary<string, Func<ClientConnection, string, object>> handlers = new Dictionary<string, Func<ClientConnection, string, object>>();
        HashSet<string> allowedBeforeLogin = new HashSet<string>();
        TcpListener listener;
        List<TcpClient> clients = new List<TcpClient>();

        public StandInServer()
        {
            SpringCommsHandlers.Register(this);
            BrasaVelHandlers.Register(this);
        }

        /// <summary>
        /// Answers requests of class TReq with inHandler; beforeLogin lets a connection that has not
        /// logged in send it.
        /// </summary>
        public void Handle<TReq>(Func<ClientConnection, TReq, object> inHandler, bool beforeLogin = false) where TReq : DataPacket
        {
            handlers[typeof(TReq).Name] = (connection, json) => inHandler(connection, JsonConvert.DeserializeObject<TReq>(json));
            if (beforeLogin)
            {
                allowedBeforeLogin.Add(typeof(TReq).Name);
            }
        }

        /// <summary>
        /// Makes IAP checks carrying inToken answer paid; every other token answers unpaid.
        /// </summary>
        public void RegisterPurchaseToken(string inToken)
        {
            lock (State)
            {
                State.PurchaseTokens.Add(inToken);
            }
        }

        /// <summary>
        /// Listens on 127.0.0.1:inPort (0 picks a free port, then read Port).
        /// </summary>
        public void Start(int inPort)
        {
            listener = new TcpListener(IPAddress.Loopback, inPort);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread acceptThread = new Thread(AcceptClients);
            acceptThread.IsBackground = true;
            acceptThread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient client in clients)
                {
                    client.Dispose();
                }
                clients.Clear();
            }
        }

        void AcceptClients()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                    {
                        clients.Add(client);
                    }
                    Thread clientThread = new Thread(() => Serve(client));
                    clientThread.IsBackground = true;
                    clientThread.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        void Serve(TcpClient inClient)
        {
            ClientConnection connection = new ClientConnection();
            NetworkStream stream = inClient.GetStream();
            try
            {
                PacketBuffer.ReadPackets(stream, packet =>
                {
                    object reply = Dispatch(connection, packet.TypeName, packet.Json);
                    byte[] bytes = PacketBuffer.MakePacket(packet.RequestID, reply.GetType().Name, JsonConvert.SerializeObject(reply));
                    stream.Write(bytes, 0, bytes.Length);
                });
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
            lock (clients)
            {
                clients.Remove(inClient);
            }
            inClient.Dispose();
        }

        public object Dispatch(ClientConnection inConnection, string inTypeName, string inJson)
        {
            Func<ClientConnection, string, object> handler;
            if (!handlers.TryGetValue(inTypeName, out handler))
            {
                return Error("UNKNOWN REQUEST", inTypeName);
            }
            if (inConnection.LoggedInPix == null && !allowedBeforeLogin.Contains(inTypeName))
            {
                return Error("NOT LOGGED IN", inTypeName);
            }
            try
            {
                lock (State)
                {
                    return handler(inConnection, inJson);
                }
            }
            catch (Exception e) when (e is JsonException || e is FormatException || e is NullReferenceException || e is ArgumentException)
            {
                return Error("BAD REQUEST", inTypeName + ": " + e.Message);
            }
        }

        public static ErrorDataPacket Error(string inHead, string inBody = null)
        {
            ErrorDataPacket error = new ErrorDataPacket();
            error.MsgHeadStacks.Add(inHead);
            error.MsgBodyStacks.Add(inBody ?? inHead);
            error.ErrorPayload = 1;
            return error;
        }
    }
}
