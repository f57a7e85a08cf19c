// Stands in for the game server: a console program serving the Spring.Comms protocol on loopback.
// Usage: dotnet run --project stubs/GameServer [port]   (else GAMESERVER_PORT, else the client's default port)
using System;
using System.Threading;
using Spring.Comms;

namespace GameServer
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string defaultAddress = SpringCommManager.DefaultServerAddress;
            string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAMESERVER_PORT") ?? defaultAddress.Substring(defaultAddress.LastIndexOf(':') + 1);
            StandInServer server = new StandInServer();
            server.Start(int.Parse(port));
            Console.WriteLine("Game server stand-in listening on 127.0.0.1:" + server.Port);

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
            stop.WaitOne();
            server.Stop();
        }
    }
}
